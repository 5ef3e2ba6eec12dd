// The game core's messages of this namespace that the client files use; the core is not here, so a
// message whose fields no file uses is an empty stand-in that round-trips as present and carries nothing.
using ProtoBuf;
using Belsavel.Core.Protobuf;

namespace Belsavel.Core.ChangeEvents
{
    /// <summary>
    /// Both change event messages return the instance their constructors create here.
    /// </summary>
    public interface IChangeEvent
    {
        ChangeEventMessage ChangeEventMessage { get; }
    }
}
namespace Belsavel.Core.ChangeEvents
{
    [ProtoContract]
    public class ChangeEventMessage : ProtobufMessage
    {
    }
}
