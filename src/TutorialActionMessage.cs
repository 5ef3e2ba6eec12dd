namespace Belsavel.Game
{
	using System;
	using ProtoBuf;
	using Belsavel.Core.Protobuf;
	
	/**
	 * One action in a tutorial step.
	 */
	[Serializable]
	[ProtoContract]
	public class TutorialActionMessage : ProtobufMessage
	{
		// What type of action this is.
		[ProtoMember(1)]
		public int actionType;
		
		// Different variations of action.  Only one of these should be set at a time.
		[ProtoMember(2)]
		public TutorialActionSwapMessage swap;

		/// <summary>
		/// Nothing here enforces the one-variant rule; all three variants start null.
		/// </summary>
		[ProtoMember(3)]
		public TutorialActionSelectBoostMessage selectBoost;
		
		[ProtoMember(4)]
		public TutorialActionUseBoostOnSlotMessage useBoostOnSlot;
		
		public TutorialActionMessage()
		{
		}
	}
}
