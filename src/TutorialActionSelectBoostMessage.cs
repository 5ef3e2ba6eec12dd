namespace Belsavel.Game
{
	using System;
	using ProtoBuf;
	using Belsavel.Core.Protobuf;
	
	/**
	 * A player selects a boost they have.
	 */
	[Serializable]
	[ProtoContract]
	public class TutorialActionSelectBoostMessage : ProtobufMessage
	{
		/// <summary>
		/// Left at the enum's default value unless set or deserialized.
		/// </summary>
		[ProtoMember(1)]
		public BonusType bonusType;

		public TutorialActionSelectBoostMessage()
		{
		}
	}
}
