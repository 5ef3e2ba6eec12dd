/*
 * Protobuf list of AppItemMessage entries; it adds no members.
 */
using System;

using ProtoBuf;

using Belsavel.Core.Protobuf;

namespace Belsavel.Game.Items
{
    [ProtoContractTemplate]
    [Serializable]
    public class AppItemListMessage : ProtobufList<AppItemMessage>
    {
    }
}
