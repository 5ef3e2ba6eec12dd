/*
 * Protobuf message pairing shared tutorial positions with portrait and landscape directions; the
 * constructor creates an empty component so a new instance never starts with it null.
 */
namespace Belsavel.Game
{
	using System;
	using ProtoBuf;
	using Belsavel.Core.Protobuf;
	
	/**
	 * An arrow that should be shown.
	 */
	[Serializable]
	[ProtoContract]
	public class TutorialComponentArrowMessage : ProtobufMessage
	{
		[ProtoMember(1)]
		public TutorialComponentMessage component;
		
		[ProtoMember(2)]
		public int portraitDirection;
		
		[ProtoMember(3)]
		public int landscapeDirection;
		
		public TutorialComponentArrowMessage()
		{
			component = new TutorialComponentMessage();
		}
	}
}
