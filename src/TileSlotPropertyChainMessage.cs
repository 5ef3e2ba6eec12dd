/*
 * Protobuf message holding a list of chain region ids, with a list-copying constructor and
 * order-sensitive value equality.
 */
namespace Belsavel.Game
{
	using System;
	using System.Collections.Generic;
	using ProtoBuf;
	using Belsavel.Core.Protobuf;
	
	[Serializable]
	[ProtoContract]
	public class TileSlotPropertyChainMessage : ProtobufMessage
	{
		[ProtoMember(1)] public List<int> regions;
		
		public TileSlotPropertyChainMessage()
		{
			regions = new List<int>();
		}

        public TileSlotPropertyChainMessage(TileSlotPropertyChainMessage other)
        {
            regions = new List<int>(other.regions);
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            TileSlotPropertyChainMessage o = obj as TileSlotPropertyChainMessage;
            if ((object)o == null) return false;
            // Checks length first so the index loop cannot run past the shorter list; [1, 2] and
            // [2, 1] differ because elements are compared by position.
            if (regions.Count != o.regions.Count) return false;
            for (int i = 0; i < regions.Count; i++)
            {
                if (regions[i] != o.regions[i]) return false;
            }
            return true;
        }

        /// <summary>
        /// Folds regions in order; an empty list hashes to 0, and [1, 2] gives 399.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 0;
            foreach (int r in regions)
            {
                hash = (hash * 397) ^ r;
            }
            return hash;
        }
	}
}
