/*
 * Protobuf message for one tutorial: a list of steps, a seed, three flags that disable pause,
 * replay and the end-game bonus, and disabled special tile types stored as ints.
 */
using System.Collections.Generic;
using System;

using ProtoBuf;

using Belsavel.Core.Protobuf;

namespace Belsavel.Game
{
    [ProtoContract]
    [Serializable]
    public class TutorialMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public List<TutorialStepMessage> steps;

        [ProtoMember(2)]
        public int seed;

        [ProtoMember(3)]
        public bool disablePauseButton = false;

        [ProtoMember(4)]
        public bool disableReplayButton = false;

        [ProtoMember(5)]
        public bool disableEndGameBonus = false;

        [ProtoMember(6)]
        public List<int> disabledSpecialTileTypes;

        public TutorialMessage()
            :base()
        {
            // Both lists start empty rather than null, so steps and types can be added straight
            // away.
            steps = new List<TutorialStepMessage>();
            disabledSpecialTileTypes = new List<int>();
        }
    }
}
