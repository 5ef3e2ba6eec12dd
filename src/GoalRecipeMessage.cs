/*
 * Recipe goal wrapping one dictionary message of tile amounts. Both constructors leave it
 * non-null, the copy constructor by building it from other's.
 */
using System;
using ProtoBuf;
using Belsavel.Core.Protobuf;

namespace Belsavel.Game
{
	[Serializable]
	[ProtoContract]
	public class GoalRecipeMessage : ProtobufMessage
	{
		[ProtoMember(1)]
		public RecipeAmountToIntDictionaryMessage tileAmounts;
		
		public GoalRecipeMessage()
		{
			tileAmounts = new RecipeAmountToIntDictionaryMessage();
		}

		public GoalRecipeMessage(GoalRecipeMessage other)
		{
			tileAmounts = new RecipeAmountToIntDictionaryMessage(other.tileAmounts);
		}
	}
}
