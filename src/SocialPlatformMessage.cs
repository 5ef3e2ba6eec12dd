/*
 * Leaderboard id plus two int-to-string dictionary messages of achievement ids. Unlike its
 * neighbours it lacks [Serializable], and both dictionaries stay null until assigned.
 */
using ProtoBuf;
using Belsavel.Core.Protobuf;

namespace Belsavel.Game
{
	[ProtoContract]
	public class SocialPlatformMessage : ProtobufMessage
	{
		[ProtoMember(1)]
		public string leaderboardId;

		[ProtoMember(2)]
		public IntToStringDictionaryMessage levelAchievementIds;

		[ProtoMember(3)]
		public IntToStringDictionaryMessage starAchievementIds;
		
		public SocialPlatformMessage()
		{
		}
	}
}
