/*
 * Describes a board slot's properties: a list of type ids plus optional glass, trapped, chain and
 * two wall sub-messages, right and top, which share the wall message type. The copy constructor
 * copies the list and deep-copies each non-null sub-message, and Equals and GetHashCode compare
 * the same six serialized members in the same order.
 */
namespace Belsavel.Game
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using ProtoBuf;
	using Belsavel.Core.Protobuf;
	
	[Serializable]
	[ProtoContract]
	public class TileSlotPropertiesMessage : ProtobufMessage
	{
		[ProtoMember(1)]
		public List<int> types;
		
		[ProtoMember(2)]
		public TileSlotPropertyGlassMessage glass;
		
		[ProtoMember(3)]
		public TileSlotPropertyTrappedMessage trapped;
		
		[ProtoMember(4)]
		public TileSlotPropertyWallMessage wallRight;
		
		[ProtoMember(5)]
		public TileSlotPropertyWallMessage wallTop;
		
		[ProtoMember(6)]
		public TileSlotPropertyChainMessage chain;
		
		/// <summary>
		/// Has no ProtoMember attribute, so protobuf-net does not serialize it, and Equals and
		/// GetHashCode ignore it.
		/// </summary>
		public Dictionary<int, ProtobufMessage> properties;

        public TileSlotPropertiesMessage()
		{
			// Starting with an empty list lets Equals, GetHashCode and the copy constructor use
			// types without a null check.
			types = new List<int>();
		}

        public TileSlotPropertiesMessage(TileSlotPropertiesMessage other)
        {
            types = new List<int>(other.types);
            if (other.glass != null)
            {
                glass = new TileSlotPropertyGlassMessage(other.glass);
            }
            if (other.trapped != null)
            {
                trapped = new TileSlotPropertyTrappedMessage(other.trapped);
            }
            if (other.wallRight != null)
            {
                wallRight = new TileSlotPropertyWallMessage(other.wallRight);
            }
            if (other.wallTop != null)
            {
                wallTop = new TileSlotPropertyWallMessage(other.wallTop);
            }
            if (other.chain != null)
            {
                chain = new TileSlotPropertyChainMessage(other.chain);
            }
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            TileSlotPropertiesMessage o = obj as TileSlotPropertiesMessage;
            if ((object)o == null) return false;
            // SequenceEqual is order-sensitive: types [1, 2] and [2, 1] are unequal.
            if (!types.SequenceEqual(o.types)) return false;
            if (!Equals(glass, o.glass)) return false;
            if (!Equals(trapped, o.trapped)) return false;
            if (!Equals(wallRight, o.wallRight)) return false;
            if (!Equals(wallTop, o.wallTop)) return false;
            if (!Equals(chain, o.chain)) return false;
            return true;
        }

        /// <summary>
        /// Folds each type id in list order, then the sub-messages, with null ones adding 0; types
        /// [1, 2] gives 1, then 397 ^ 2 = 399, then five more multiplications by 397.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 0;
            foreach (int t in types)
            {
                hash = (hash * 397) ^ t;
            }
            hash = (hash * 397) ^ (glass != null ? glass.GetHashCode() : 0);
            hash = (hash * 397) ^ (trapped != null ? trapped.GetHashCode() : 0);
            hash = (hash * 397) ^ (wallRight != null ? wallRight.GetHashCode() : 0);
            hash = (hash * 397) ^ (wallTop != null ? wallTop.GetHashCode() : 0);
            hash = (hash * 397) ^ (chain != null ? chain.GetHashCode() : 0);
            return hash;
        }
	}
}
