/*
 * Protobuf dictionary from int keys to WorldMapVignetteMessage values, adding no members.
 */
using System;

using ProtoBuf;

using Belsavel.Core.Protobuf;

namespace Belsavel.Game
{
    [ProtoContractTemplate]
    [Serializable]
    public class WorldMapVignetteDictionaryMessage : ProtobufDictionary<int, WorldMapVignetteMessage>
    {
    }
}
