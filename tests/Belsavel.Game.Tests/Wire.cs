using System.IO;
using ProtoBuf;

namespace Belsavel.Game.Tests
{
    static class Wire
    {
        // Writes a message to protobuf bytes and reads it back, as a caller of the library does
        public static T RoundTrip<T>(T message)
        {
            ProtoContractTemplateAttribute.Apply();
            MemoryStream stream = new MemoryStream();
            Serializer.Serialize(stream, message);
            // Rewind, or Deserialize starts at the end of the written bytes and reads an empty
            // message.
            stream.Position = 0;
            return Serializer.Deserialize<T>(stream);
        }
    }
}
