/*
 * Two integer settings bounding a sending window for notifications, both 0 until assigned.
 */
using System;
using ProtoBuf;
using Belsavel.Core.Protobuf;

namespace Belsavel.Game
{
	[Serializable]
	[ProtoContract]
	public class LocalNotificationConstantsMessage : ProtobufMessage
	{
		[ProtoMember(1)]
		public int sendingWindowStartTime;

		[ProtoMember(2)]
		public int sendingWindowEndTime;
		
		public LocalNotificationConstantsMessage()
		{
		}
	}
}
