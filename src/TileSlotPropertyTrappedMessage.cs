/*
 * Protobuf message for a trapped slot's count, defaulting to 1, with value equality on count and a
 * fixed image name.
 */
namespace Belsavel.Game
{
	using System;
	using ProtoBuf;
	using Belsavel.Core.Protobuf;
	
	[Serializable]
	[ProtoContract]
	public class TileSlotPropertyTrappedMessage : ProtobufMessage
	{
		/// <summary>
		/// IsRequired makes protobuf-net always write count, even 0, so reading back into a new
		/// instance, whose constructor sets 1, keeps the stored value.
		/// </summary>
		[ProtoMember(1, IsRequired = true)]
		public int count;
		
		public TileSlotPropertyTrappedMessage()
		{
			count = 1;
		}

        public TileSlotPropertyTrappedMessage(TileSlotPropertyTrappedMessage other)
        {
            count = other.count;
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            TileSlotPropertyTrappedMessage o = obj as TileSlotPropertyTrappedMessage;
            if ((object)o == null) return false;
            if (count != o.count) return false;
            return true;
        }

        public override int GetHashCode()
        {
            int hash = 0;
            hash = (hash * 397) ^ count;
            return hash;
        }

        /// <summary>
        /// Returns the same name whatever count is.
        /// </summary>
        public string BossTossImage()
        {
            return "trapped0_texture.png";
        }
	}
}
