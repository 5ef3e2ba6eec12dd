/*
 * Protobuf dictionary keyed by glass descriptor messages with int values.
 */
using System;
using System.Collections.Generic;

using ProtoBuf;

using Belsavel.Core.Protobuf;

namespace Belsavel.Game
{
	[ProtoContractTemplate]
	[Serializable]
	public class GlassDescriptorToIntDictionaryMessage : ProtobufDictionary<GlassDescriptorMessage, int>
    {
        public GlassDescriptorToIntDictionaryMessage()
            :base()
        {
        }

        public GlassDescriptorToIntDictionaryMessage(GlassDescriptorToIntDictionaryMessage other)
            :base()
        {
            // Builds a new dictionary from other's entries, so later edits to either message don't
            // reach the other; the key message objects themselves stay shared.
            data = new Dictionary<GlassDescriptorMessage, int>(other.data);
        }
	}
}
