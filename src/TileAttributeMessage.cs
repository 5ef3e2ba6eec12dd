/*
 * Carries two float tile attributes, fill and fall probability, as protobuf fields 1 and 2; the
 * copy constructor copies both, and equality stays by reference.
 */
namespace Belsavel.Game
{
	using System;
	using ProtoBuf;
	using Belsavel.Core.Protobuf;
	
	[Serializable]
	[ProtoContract]
	public class TileAttributeMessage : ProtobufMessage
	{
		[ProtoMember(1)] public float fillProbability;
		
		[ProtoMember(2)] public float fallProbability;
		
		public TileAttributeMessage()
		{
		}

        public TileAttributeMessage(TileAttributeMessage other)
		{
            this.fillProbability = other.fillProbability;
            this.fallProbability = other.fallProbability;
		}
	}

}
