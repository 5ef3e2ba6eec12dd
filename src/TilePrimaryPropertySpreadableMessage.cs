/*
 * Protobuf message with no fields; only its presence carries meaning, so every instance equals
 * every other and all hash to 0.
 */
namespace Belsavel.Game
{
	using ProtoBuf;
	using Belsavel.Core.Protobuf;
	
	[ProtoContract]
	public class TilePrimaryPropertySpreadableMessage : ProtobufMessage
	{
		public TilePrimaryPropertySpreadableMessage()
		{
		}

        public TilePrimaryPropertySpreadableMessage(TilePrimaryPropertySpreadableMessage other)
		{
		}

        /// <summary>
        /// Only null or a different class make this false; there is no data to compare.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            TilePrimaryPropertySpreadableMessage o = obj as TilePrimaryPropertySpreadableMessage;
            if ((object)o == null) return false;
            return true;
        }

        public override int GetHashCode()
        {
            int hash = 0;
            return hash;
        }
	}

}
