namespace Belsavel.Game
{
	using System;
	using ProtoBuf;
	using Belsavel.Core.Protobuf;
	
	/**
	 * The information for a dialog box that should be shown.
	 */
	[Serializable]
	[ProtoContract]
	public class TutorialComponentDialogMessage : ProtobufMessage
	{
		[ProtoMember(1)]
		public TutorialComponentMessage component;
		
		// Text to display in the dialog.
		[ProtoMember(2)]
		public string text;
		
		public TutorialComponentDialogMessage()
		{
			// Created eagerly so a new dialog never has a null position.
			component = new TutorialComponentMessage();
		}
	}
}
