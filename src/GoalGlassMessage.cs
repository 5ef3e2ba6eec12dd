/*
 * Glass goal holding two dictionary messages, recipe amounts and glass descriptors to add. The
 * parameterless constructor creates both empty, and the copy constructor rebuilds both from
 * other's.
 */
using System;
using ProtoBuf;
using Belsavel.Core.Protobuf;

namespace Belsavel.Game
{
	[Serializable]
	[ProtoContract]
	public class GoalGlassMessage : ProtobufMessage
	{
		[ProtoMember(1)]
		public RecipeAmountToIntDictionaryMessage amounts;

		[ProtoMember(2)]
		public GlassDescriptorToIntDictionaryMessage collectiblesToAdd;

		public GoalGlassMessage()
		{
			amounts = new RecipeAmountToIntDictionaryMessage();
			collectiblesToAdd = new GlassDescriptorToIntDictionaryMessage(); 
		}

		public GoalGlassMessage(GoalGlassMessage other)
		{
			amounts = new RecipeAmountToIntDictionaryMessage(other.amounts);
			collectiblesToAdd = new GlassDescriptorToIntDictionaryMessage(other.collectiblesToAdd);
		}
	}
}
