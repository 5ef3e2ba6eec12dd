/*
 * Protobuf message holding eight glass settings for a slot, mixing ints, two bools and a GlassType
 * enum. The copy constructor, Equals and GetHashCode each cover all eight fields in declaration
 * order, so equal messages always hash alike.
 */
namespace Belsavel.Game
{
	using System;
	using ProtoBuf;
	using Belsavel.Core.Protobuf;
	
	[ProtoContract]
	public class TileSlotPropertyGlassMessage : ProtobufMessage
	{
		[ProtoMember(1)] public int count;
		[ProtoMember(2)] public int groupId;
		[ProtoMember(3)] public GlassType glassType;
		[ProtoMember(4)] public bool isAnchor;
		[ProtoMember(5)] public int rotation;
		[ProtoMember(6)] public int width;
		[ProtoMember(7)] public int height;
		[ProtoMember(8)] public bool cantHaveCollectible;
		
		public TileSlotPropertyGlassMessage()
		{
		}

        public TileSlotPropertyGlassMessage(TileSlotPropertyGlassMessage other)
		{
            count = other.count;
            groupId = other.groupId;
            glassType = other.glassType;
            isAnchor = other.isAnchor;
            rotation = other.rotation;
            width = other.width;
            height = other.height;
            cantHaveCollectible = other.cantHaveCollectible;
		}

        /// <summary>
        /// Null or a different message class gives false; otherwise every one of the eight fields
        /// must match.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            TileSlotPropertyGlassMessage o = obj as TileSlotPropertyGlassMessage;
            if ((object)o == null) return false;
            if (count != o.count) return false;
            if (groupId != o.groupId) return false;
            if (glassType != o.glassType) return false;
            if (isAnchor != o.isAnchor) return false;
            if (rotation != o.rotation) return false;
            if (width != o.width) return false;
            if (height != o.height) return false;
            if (cantHaveCollectible != o.cantHaveCollectible) return false;
            return true;
        }

        /// <summary>
        /// Convert.ToInt32 turns the enum into its integer value and each bool into 1 or 0 so they
        /// can join the XOR fold.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 0;
            // Starting values count 1 and groupId 2 give 1, then 397 ^ 2 = 399, before the
            // remaining six fields are folded in the same way.
            hash = (hash * 397) ^ count;
            hash = (hash * 397) ^ groupId;
            hash = (hash * 397) ^ Convert.ToInt32(glassType);
            hash = (hash * 397) ^ Convert.ToInt32(isAnchor);
            hash = (hash * 397) ^ rotation;
            hash = (hash * 397) ^ width;
            hash = (hash * 397) ^ height;
            hash = (hash * 397) ^ Convert.ToInt32(cantHaveCollectible);
            return hash;
        }
	}
}
