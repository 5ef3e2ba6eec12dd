/*
 * Seven integer settings for dialog, popup and inbox timing and limits, with no logic of their
 * own. Each is 0 after the parameterless constructor until it is assigned or read from a stream.
 */
using System;
using ProtoBuf;
using Belsavel.Core.Protobuf;

namespace Belsavel.Game
{
	[Serializable]
	[ProtoContract]
	public class FacebookDialogConstantsMessage : ProtobufMessage
	{
		[ProtoMember(1)]
		public int incentivizationThreshold;

		[ProtoMember(2)]
		public int connectDialogInterval;

		[ProtoMember(3)]
		public int appStartPopupInterval;

		[ProtoMember(4)]
		public int appStartPopupTime;

		[ProtoMember(5)]
		public int appStartInboxInterval;

		[ProtoMember(6)]
		public int appStartInboxMinMessages;

		[ProtoMember(7)]
		public int maxInboxMessages;
		
		public FacebookDialogConstantsMessage()
		{
		}
	}
}
