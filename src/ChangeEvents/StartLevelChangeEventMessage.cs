/*
 * Change event marking the start of a level: the shared header, which the constructor creates
 * non-null, plus the level number under tag 2, which stays 0 until assigned.
 */
using ProtoBuf;
using Belsavel.Core;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.Protobuf;

namespace Belsavel.Game.ChangeEvents
{
	[ProtoContract]
	public class StartLevelChangeEventMessage : ProtobufMessage, IChangeEvent, ISerializableByteArray
	{
		[ProtoMember(1, Name=@"changeEventMessage", IsRequired=true)]
		public ChangeEventMessage ChangeEventMessage { get; private set; }

		[ProtoMember(2)]
		public int levelNumber;

		public StartLevelChangeEventMessage()
		{
			ChangeEventMessage = new ChangeEventMessage();
		}
	}
}
