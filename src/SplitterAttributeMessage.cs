/*
 * Five integer splitter settings, with a copy constructor that copies every field into a new,
 * independent instance.
 */
using System;
using ProtoBuf;
using Belsavel.Core;
using Belsavel.Core.Protobuf;

namespace Belsavel.Game
{
	[Serializable]
	[ProtoContract]
	public class SplitterAttributeMessage : ProtobufMessage
	{
		/// <summary>
		/// Although fallSize and fillSize are marked S8ServerDefaultValue(1), both are 0 after the
		/// parameterless constructor, because attributes do not set field values.
		/// </summary>
		[ProtoMember(1)]
		[S8ServerDefaultValue(1)]
		public int fallSize;

		[ProtoMember(2)]
		public int minPotentialPieces;

		[ProtoMember(3)]
		public int maxPotentialPieces;

		[ProtoMember(4)]
		public int fillCount;

		[ProtoMember(5)]
		[S8ServerDefaultValue(1)]
		public int fillSize;
		
		public SplitterAttributeMessage()
		{
		}

		public SplitterAttributeMessage(SplitterAttributeMessage other)
		{
			fallSize = other.fallSize;
			minPotentialPieces = other.minPotentialPieces;
			maxPotentialPieces = other.maxPotentialPieces;
			fillCount = other.fillCount;
			fillSize = other.fillSize;
		}
	}
}
