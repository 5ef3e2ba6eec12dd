/*
 * Protobuf message for a pinata tile's color and stage, with a copy constructor and value equality
 * on both.
 */
namespace Belsavel.Game
{
	using ProtoBuf;
	using Belsavel.Core.Protobuf;
	
	[ProtoContract]
	public class TilePrimaryPropertyPinataMessage : ProtobufMessage
	{
		[ProtoMember(1)] public int color;
		[ProtoMember(2)] public int stage;
		
		public TilePrimaryPropertyPinataMessage()
		{
		}

        public TilePrimaryPropertyPinataMessage(TilePrimaryPropertyPinataMessage other)
		{
            color = other.color;
            stage = other.stage;
		}

        /// <summary>
        /// Compares stage before color; both must match for true.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            TilePrimaryPropertyPinataMessage o = obj as TilePrimaryPropertyPinataMessage;
            if ((object)o == null) return false;
            if (stage != o.stage) return false;
            if (color != o.color) return false;
            return true;

        }

        /// <summary>
        /// Hashes stage first, then color, the reverse of field order; stage 1, color 2 gives 1,
        /// then 397 ^ 2 = 399.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 0;
            hash = (hash * 397) ^ stage;
            hash = (hash * 397) ^ color;
            return hash;
        }
	}

}
