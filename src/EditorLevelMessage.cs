/*
 * Name and comments text for a level. The copy constructor copies both strings, and because
 * strings are immutable the copy is independent of the original.
 */
using System;
using ProtoBuf;
using Belsavel.Core.Protobuf;

namespace Belsavel.Game
{
	[Serializable]
	[ProtoContract]
	public class EditorLevelMessage : ProtobufMessage
	{
		[ProtoMember(1)]
		public string name;

		[ProtoMember(2)]
		public string comments;
		
		public EditorLevelMessage()
		{
		}

		public EditorLevelMessage(EditorLevelMessage other)
		{
			name = other.name;
			comments = other.comments;
		}
	}
}
