namespace Belsavel.Game
{
	using System;
	using ProtoBuf;
	using Belsavel.Core.Protobuf;
	
	/**
	 * The information for a large dialog box that should be shown.
	 */
	[Serializable]
	[ProtoContract]
	public class TutorialComponentLargeDialogMessage : ProtobufMessage
	{
		[ProtoMember(1)]
		public TutorialComponentMessage component;
		
		[ProtoMember(2)]
		public int _contentType;
		
		// Big area for text.
		[ProtoMember(3)]
		public string text;
		
		// Primary header text for large dialog.
		[ProtoMember(4)]
		public string headerText;
		
		[ProtoMember(5)]
		public string dialogVideo;
		
		/// <summary>
		/// Unlike the arrow and dialog, component is not created here and stays null until set or
		/// deserialized.
		/// </summary>
		public TutorialComponentLargeDialogMessage()
		{
		}
	}
}
