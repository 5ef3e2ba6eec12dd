/*
 * Protobuf message for a breakable tile's count and color, with a field-by-field copy constructor
 * and value equality over both fields.
 */
namespace Belsavel.Game
{
	using ProtoBuf;
	using Belsavel.Core.Protobuf;
	
	[ProtoContract]
	public class TilePrimaryPropertyBreakableMessage : ProtobufMessage
	{
		[ProtoMember(1)] public int count;
		[ProtoMember(2)] public int color;

        public TilePrimaryPropertyBreakableMessage()
		{
		}

        /// <summary>
        /// Throws on a null other, since its fields are read directly.
        /// </summary>
        public TilePrimaryPropertyBreakableMessage(TilePrimaryPropertyBreakableMessage other)
        {
            this.color = other.color;
            this.count = other.count;
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            TilePrimaryPropertyBreakableMessage o = obj as TilePrimaryPropertyBreakableMessage;
            if ((object)o == null) return false;
            if (count != o.count) return false;
            if (color != o.color) return false;
            return true;

        }

        /// <summary>
        /// Folds count then color with multiply-by-397 and XOR, so order matters: count 2, color 3
        /// gives 2, then 794 ^ 3 = 793.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 0;
            hash = (hash * 397) ^ count;
            hash = (hash * 397) ^ color;
            return hash;
        }
	}
}
