/*
 * Change event payload holding only the shared ChangeEventMessage header, which the constructor
 * creates so that it is never null on a new instance.
 */
using ProtoBuf;
using Belsavel.Core;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.Protobuf;

namespace Belsavel.Game.ChangeEvents
{
	[ProtoContract]
	public class DeclinedFBConnectChangeEventMessage : ProtobufMessage, IChangeEvent, ISerializableByteArray
	{
		public DeclinedFBConnectChangeEventMessage()
		{
			ChangeEventMessage = new ChangeEventMessage();
		}

		[ProtoMember(1, Name = @"changeEventMessage", IsRequired = true)]
		public ChangeEventMessage ChangeEventMessage { get; private set; }
	}
}
