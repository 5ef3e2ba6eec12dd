/*
 * Protobuf message for a wall: an int type, a permanent flag and a count, with a copy constructor
 * and value equality over all three.
 */
namespace Belsavel.Game
{
	using System;
	using ProtoBuf;
	using Belsavel.Core.Protobuf;
	
	[Serializable]
	[ProtoContract]
	public class TileSlotPropertyWallMessage : ProtobufMessage
	{
		[ProtoMember(1)] public int type;
		[ProtoMember(2)] public bool permanent;
		[ProtoMember(3)] public int count;
		
		public TileSlotPropertyWallMessage()
		{
		}

        public TileSlotPropertyWallMessage(TileSlotPropertyWallMessage other)
        {
            type = other.type;
            permanent = other.permanent;
            count = other.count;
        }

        /// <summary>
        /// Null or another class gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            TileSlotPropertyWallMessage o = obj as TileSlotPropertyWallMessage;
            if ((object)o == null) return false;
            if (type != o.type) return false;
            if (permanent != o.permanent) return false;
            if (count != o.count) return false;
            return true;
        }

        /// <summary>
        /// Folds type, permanent as 1 or 0, then count; type 1, permanent true, count 0 gives 1,
        /// then 397 ^ 1 = 396, then 396 * 397 = 157212.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 0;
            hash = (hash * 397) ^ type;
            hash = (hash * 397) ^ Convert.ToInt32(permanent);
            hash = (hash * 397) ^ count;
            return hash;
        }
	}
}
