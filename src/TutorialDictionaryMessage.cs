/*
 * Protobuf dictionary from ints to tutorials; TutorialDictionary returns this same instance, not a
 * copy.
 */
using ProtoBuf;

using Belsavel.Core.Protobuf;

namespace Belsavel.Game
{
    [ProtoContractTemplate]
    public class TutorialDictionaryMessage : ProtobufDictionary<int, TutorialMessage>
    {
        public TutorialDictionaryMessage TutorialDictionary
        {
            get { return this; }
        }
    }
}
