/*
 * Protobuf message recording a special tile's color and special type as ints, with a copy
 * constructor and value equality over both.
 */
namespace Belsavel.Game
{
	using System;
	using ProtoBuf;
	using Belsavel.Core.Protobuf;
	
	[Serializable]
	[ProtoContract]
	public class TilePrimaryPropertySpecialMessage : ProtobufMessage
	{
		// The color of the Special tile.
		[ProtoMember(1)]
		public int tileColor;
		// The SpecialType of the special tile.
		[ProtoMember(2)]
		public int specialType;

        public TilePrimaryPropertySpecialMessage()
		{
		}

        public TilePrimaryPropertySpecialMessage(TilePrimaryPropertySpecialMessage other)
		{
            tileColor = other.tileColor;
            specialType = other.specialType;
		}

        /// <summary>
        /// Returns false for null or any other message class, else true only when tileColor and
        /// specialType both match.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            TilePrimaryPropertySpecialMessage o = obj as TilePrimaryPropertySpecialMessage;
            if ((object)o == null) return false;
            if (tileColor != o.tileColor) return false;
            if (specialType != o.specialType) return false;
            return true;
        }

        /// <summary>
        /// tileColor 1, specialType 0 gives 1, then 397 ^ 0 = 397; swapping the values gives 0 then
        /// 1, so order matters.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 0;
            hash = (hash * 397) ^ tileColor;
            hash = (hash * 397) ^ specialType;
            return hash;
        }
	}
}
