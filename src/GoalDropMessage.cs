/*
 * Drop goal made of a dictionary message of recipe amounts plus a minimum amount. The
 * parameterless constructor creates the dictionary, and the copy constructor builds a new one from
 * other's and copies minAmount.
 */
using System;
using ProtoBuf;
using Belsavel.Core.Protobuf;

namespace Belsavel.Game
{
	[Serializable]
	[ProtoContract]
	public class GoalDropMessage : ProtobufMessage
	{
		[ProtoMember(1)]
		public RecipeAmountToIntDictionaryMessage amounts;
		[ProtoMember(2)]
		public int minAmount;

		
		public GoalDropMessage()
		{
			amounts = new RecipeAmountToIntDictionaryMessage();
		}

		public GoalDropMessage(GoalDropMessage other)
		{
			amounts = new RecipeAmountToIntDictionaryMessage(other.amounts);
			minAmount = other.minAmount;
		}
	}
}
