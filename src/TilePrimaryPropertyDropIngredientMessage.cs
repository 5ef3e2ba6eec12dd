/*
 * Protobuf message holding one ingredient type with a copy constructor; it keeps reference
 * equality, so TilePrimaryPropertyMessage compares its type field directly.
 */
namespace Belsavel.Game
{
	using System;
	using ProtoBuf;
	using Belsavel.Core.Protobuf;
	
	[Serializable]
	[ProtoContract]
	public class TilePrimaryPropertyDropIngredientMessage : ProtobufMessage
	{
		[ProtoMember(1)] public int type;

        public TilePrimaryPropertyDropIngredientMessage()
		{
		}

        public TilePrimaryPropertyDropIngredientMessage(TilePrimaryPropertyDropIngredientMessage other)
        {
            this.type = other.type;
        }
	}
}
