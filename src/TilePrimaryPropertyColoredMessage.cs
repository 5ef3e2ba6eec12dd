/*
 * Protobuf message for a tile color, marked Serializable too, with a copy constructor and equality
 * that compares only color.
 */
namespace Belsavel.Game
{
	using System;
	using ProtoBuf;
	using Belsavel.Core.Protobuf;
	
	[Serializable]
	[ProtoContract]
	public class TilePrimaryPropertyColoredMessage : ProtobufMessage
	{
		[ProtoMember(1)] public int color;
		
		public TilePrimaryPropertyColoredMessage()
		{
		}

        /// <summary>
        /// Reads other.color directly, so other must not be null.
        /// </summary>
        public TilePrimaryPropertyColoredMessage(TilePrimaryPropertyColoredMessage other)
		{
            this.color = other.color;
		}

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            TilePrimaryPropertyColoredMessage o = obj as TilePrimaryPropertyColoredMessage;
            if ((object)o == null) return false;
            if (color != o.color) return false;
            return true;
        }

        /// <summary>
        /// The hash equals color itself, since 0 * 397 ^ color leaves color unchanged; color 4
        /// hashes to 4.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 0;
            hash = (hash * 397) ^ color;
            return hash;
        }
	}
}
