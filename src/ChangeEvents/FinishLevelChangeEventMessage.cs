/*
 * Protobuf contract for a change event that carries one level's end-of-play statistics next to the
 * shared ChangeEventMessage header. The constructor creates the header. Every other member keeps
 * its default of zero, false or null until it is assigned or read from a stream.
 */
using System.Collections.Generic;
using ProtoBuf;
using Belsavel.Core;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.Protobuf;

namespace Belsavel.Game.ChangeEvents
{
    [ProtoContract]
    public class FinishLevelChangeEventMessage : ProtobufMessage, IChangeEvent, ISerializableByteArray
    {
        /// <summary>
        /// Tag 1 is marked required, and the private setter means outside code cannot replace the
        /// header the constructor created.
        /// </summary>
        [ProtoMember(1, Name=@"changeEventMessage", IsRequired=true)]
        public ChangeEventMessage ChangeEventMessage { get; private set; }

        [ProtoMember(2)]
        public int levelNumber;

        [ProtoMember(3)]
        public int score;

        [ProtoMember(4)]
        public int stars;

        [ProtoMember(5)]
        public int movesMade;

        [ProtoMember(6)]
        public int timesReshuffled;

        [ProtoMember(7)]
        public int resourcesAtEndOfGame;

        /// <summary>
        /// Both item lists start null, so code that adds to them must create them first.
        /// </summary>
        [ProtoMember(8)]
        public List<int> allItemsUsed;

        [ProtoMember(9)]
        public List<int> allPaidItemsUsed;

        [ProtoMember(10)]
        public int revision;

        [ProtoMember(11)]
        public int winConditionRemaining;

        [ProtoMember(12)]
        public bool leftGameEarly;

        [ProtoMember(13)]
        public int attempts;

        [ProtoMember(14)]
        public int seed;

        [ProtoMember(15)]
        public int goalType;

        [ProtoMember(16)]
        public int startingMoves;

        [ProtoMember(17)]
        public string goalProgress;

        [ProtoMember(18)]
        public int replayTokensEarned;

        /// <summary>
        /// Tags jump from 18 to 21. The wire format follows these numbers, not the field order, so
        /// renaming or moving a field keeps stored data readable, but changing or reusing a number
        /// does not.
        /// </summary>
        [ProtoMember(21)]
        public int globalEventPointsEarned;

        [ProtoMember(22)]
        public long globalEventRewardedPoints;

        [ProtoMember(23)]
        public int globalEventPromotionEventId;

        [ProtoMember(24)]
        public string matchedTileCountLogString;

        [ProtoMember(25)]
        public int movesLeftAtEarlyLeave;

        [ProtoMember(26)]
        public int movesMadeAfterUpsell;
        
        [ProtoMember(27)]
        public int tuningRevisionNumber;

        public FinishLevelChangeEventMessage()
        {
            ChangeEventMessage = new ChangeEventMessage();
        }
    }
}
