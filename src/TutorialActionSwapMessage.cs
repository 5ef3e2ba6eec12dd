/*
 * Protobuf message giving the X and Y coordinates of the two slots in a tutorial swap, with no
 * copy or equality logic.
 */
namespace Belsavel.Game
{
	using System;
	using ProtoBuf;
	using Belsavel.Core.Protobuf;
	
	/**
	 * A player matches two tiles together.
	 */
	[Serializable]
	[ProtoContract]
	public class TutorialActionSwapMessage : ProtobufMessage
	{
		[ProtoMember(1)]
		public int slot1X;
		
		[ProtoMember(2)]
		public int slot1Y;
		
		[ProtoMember(3)]
		public int slot2X;
		
		[ProtoMember(4)]
		public int slot2Y;
		
		public TutorialActionSwapMessage()
		{
		}
	}
}
