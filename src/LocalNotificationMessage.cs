/*
 * Definition of one local notification: id, type, interval, priority and a list of texts. The
 * constructor does not create the texts list, so it stays null until assigned or deserialized.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using Belsavel.Core.Protobuf;

namespace Belsavel.Game
{
	[Serializable]
	[ProtoContract]
	public class LocalNotificationMessage : ProtobufMessage
	{
		[ProtoMember(1)]
		public int notificationId;

		[ProtoMember(2)]
		public LocalNotificationType notificationType;

		[ProtoMember(3)]
		public int interval;

		[ProtoMember(4)]
		public int priority;

		[ProtoMember(5)]
		public List<string> texts;
		
		public LocalNotificationMessage()
		{
		}
	}
}
