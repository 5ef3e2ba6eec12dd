/*
 * Protobuf list of SpecialWorldEventMessage entries; it adds no members of its own.
 */
using System;

using ProtoBuf;

using Belsavel.Core.Protobuf;

namespace Belsavel.Game.LimitedTimeEvents
{
	[ProtoContractTemplate]
	[Serializable]
	public class AppLimitedTimeEventListMessage : ProtobufList<SpecialWorldEventMessage>
	{
	}
}
