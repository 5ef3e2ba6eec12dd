/*
 * Protobuf message with a tutorial component plus portrait and landscape width and height and a
 * highlight type; unlike the arrow message, its constructor leaves component null until set or
 * deserialized.
 */
namespace Belsavel.Game
{
	using System;
	using ProtoBuf;
	using Belsavel.Core.Protobuf;
	
	/**
	 * The information for a spotlight that should be shown.
	 */
	[Serializable]
	[ProtoContract]
	public class TutorialComponentSpotlightMessage : ProtobufMessage
	{
		[ProtoMember(1)]
		public TutorialComponentMessage component;
		
		[ProtoMember(2)]
		public int portraitWidth;
		
		[ProtoMember(3)]
		public int portraitHeight;
		
		[ProtoMember(4)]
		public int landscapeWidth;
		
		[ProtoMember(5)]
		public int landscapeHeight;
		
		[ProtoMember(6)]
		public int _highlightType;

		public TutorialComponentSpotlightMessage()
		{
		}
	}
}
