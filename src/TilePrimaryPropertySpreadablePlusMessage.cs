/*
 * Protobuf message holding a layer number for a spreadable-plus tile, with a copy constructor,
 * value equality on layer and an image-name helper.
 */
namespace Belsavel.Game
{
	using System;
	using ProtoBuf;
	using Belsavel.Core.Protobuf;
	
	[ProtoContract]
	public class TilePrimaryPropertySpreadablePlusMessage : ProtobufMessage
	{
		[ProtoMember(1)] public int layer;

        public TilePrimaryPropertySpreadablePlusMessage()
		{
		}

        /// <summary>
        /// other must not be null.
        /// </summary>
        public TilePrimaryPropertySpreadablePlusMessage(TilePrimaryPropertySpreadablePlusMessage other)
		{
            layer = other.layer;
		}

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            TilePrimaryPropertySpreadablePlusMessage o = obj as TilePrimaryPropertySpreadablePlusMessage;
            if ((object)o == null) return false;
            if (layer != o.layer) return false;
            return true;

        }

        /// <summary>
        /// The hash is layer itself, since 0 * 397 ^ layer is layer.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 0;
            hash = (hash * 397) ^ layer;
            return hash;
        }

        /// <summary>
        /// Appends layer with no separator: layer 2 gives spreadable_plus2_texture.png.
        /// </summary>
        public string BossTossImage()
        {
            return String.Format("spreadable_plus{0}_texture.png", layer);
        }
	}
}
