// The game core's messages of this namespace that the client files use; the core is not here, so a
// message whose fields no file uses is an empty stand-in that round-trips as present and carries nothing.
using ProtoBuf;
using Belsavel.Core.Protobuf;

namespace Belsavel.Levels
{
    public interface ILevelDataMessage
    {
        LevelDataMessage LevelData { get; }
    }
}
namespace Belsavel.Levels
{
    public interface ILevelProgressMessage
    {
        LevelProgressMessage LevelProgress { get; }
    }
}
namespace Belsavel.Levels
{
    [ProtoContract]
    public class LevelDataMessage : ProtobufMessage
    {
        public LevelDataMessage()
        {
        }

        public LevelDataMessage(LevelDataMessage other)
        {
        }
    }
}
namespace Belsavel.Levels
{
    [ProtoContract]
    public class LevelProgressMessage : ProtobufMessage
    {
    }
}
