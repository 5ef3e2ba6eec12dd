namespace Belsavel.Game
{
	using System;
	using ProtoBuf;
	using Belsavel.Core.Protobuf;
	
	/**
	 * A player uses the currently selected boost on a slot.
	 */
	[Serializable]
	[ProtoContract]
	public class TutorialActionUseBoostOnSlotMessage : ProtobufMessage
	{
		/// <summary>
		/// Board coordinates of the slot the boost is used on.
		/// </summary>
		[ProtoMember(1)]
		public int slotX;
		
		[ProtoMember(2)]
		public int slotY;
		
		public TutorialActionUseBoostOnSlotMessage()
		{
		}
	}
}
