/*
 * Protobuf message holding a splitter tile's hitpoints, with constructors from a raw value or
 * another instance, value equality, and an image-name helper.
 */
namespace Belsavel.Game
{
	using System;
	using ProtoBuf;
	using Belsavel.Core.Protobuf;
	
	[ProtoContract]
	public class TilePrimaryPropertySplitterMessage : ProtobufMessage
	{
		[ProtoMember(1)] public int hitpoints;

        public TilePrimaryPropertySplitterMessage()
		{
		}

        public TilePrimaryPropertySplitterMessage(int hp)
        {
            hitpoints = hp;
        }

        public TilePrimaryPropertySplitterMessage(TilePrimaryPropertySplitterMessage other)
        {
            hitpoints = other.hitpoints;
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            TilePrimaryPropertySplitterMessage o = obj as TilePrimaryPropertySplitterMessage;
            if ((object)o == null) return false;
            if (hitpoints != o.hitpoints) return false;
            return true;
        }

        /// <summary>
        /// The hash is hitpoints itself, because the fold starts at zero.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 0;
            hash = (hash * 397) ^ hitpoints;
            return hash;
        }
        /// <summary>
        /// Builds the texture file name from hitpoints: 3 gives splitter_3_texture.png, and a
        /// negative value keeps its minus sign, as in splitter_-1_texture.png.
        /// </summary>
        public string BossTossImage()
        {
            return String.Format("splitter_{0}_texture.png", hitpoints);
        }
	}

}
