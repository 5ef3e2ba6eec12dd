namespace Belsavel.Game
{
	using System;
	using ProtoBuf;
	using Belsavel.Core.Protobuf;
	
	[Serializable]
	[ProtoContract]
	public class TutorialComponentMessage : ProtobufMessage
	{
		// Portrait x position in percent.
		[ProtoMember(1)]
		public float portraitX;
		
		// Portrait y position in percent.
		[ProtoMember(2)]
		public float portraitY;
		
		/// <summary>
		/// Landscape counterparts of portraitX and portraitY, one position per orientation.
		/// </summary>
		[ProtoMember(3)]
		public float landscapeX;
		
		[ProtoMember(4)]
		public float landscapeY;
		
		public TutorialComponentMessage()
		{
		}
	}
}
