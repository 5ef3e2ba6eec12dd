// The game core's messages of this namespace that the client files use; the core is not here, so a
// message whose fields no file uses is an empty stand-in that round-trips as present and carries nothing.
using System;
using ProtoBuf;
using Belsavel.Core.Protobuf;
using Belsavel.Game;

namespace Belsavel.Puzzle
{
    public interface ITileSlotMessage
    {
        TileSlotMessage TileSlot { get; }
    }
}
namespace Belsavel.Puzzle
{
    public interface IPuzzleUserInfoMessage
    {
        PuzzleUserInfoMessage PuzzleUserInfo { get; }
    }
}
namespace Belsavel.Puzzle
{
    [ProtoContract]
    public class PuzzleUserInfoMessage : ProtobufMessage
    {
    }
}
namespace Belsavel.Puzzle
{
    [ProtoContract]
    public class PuzzleItemRewardListMessage : ProtobufMessage
    {
    }
}
namespace Belsavel.Puzzle
{
    [ProtoContract]
    public class TileSlotMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public Int32 x;

        [ProtoMember(2)]
        public Int32 y;

        // The app's tile; written as field 3 while it is an AppTileMessage
        public ProtobufMessage tile;

        [ProtoMember(3)]
        AppTileMessage appTile
        {
            get { return tile as AppTileMessage; }
            set { tile = value; }
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            TileSlotMessage o = obj as TileSlotMessage;
            if ((object)o == null) return false;
            if (x != o.x) return false;
            if (y != o.y) return false;
            if (!Equals(tile, o.tile)) return false;
            return true;
        }

        public override int GetHashCode()
        {
            int hash = 0;
            hash = (hash * 397) ^ x;
            hash = (hash * 397) ^ y;
            hash = (hash * 397) ^ (tile != null ? tile.GetHashCode() : 0);
            return hash;
        }
    }
}
