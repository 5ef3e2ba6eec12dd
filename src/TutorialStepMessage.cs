/*
 * Protobuf message for one tutorial step: the action, the components to show, a delay, the slots,
 * slot properties and tile properties to highlight, and flags for graying out the board and for
 * highlighting targeting.
 */
using System.Collections.Generic;
using System;

using ProtoBuf;

using Belsavel.Puzzle;
using Belsavel.Core.Protobuf;


namespace Belsavel.Game
{
	[ProtoContract]
	[Serializable]
	public class TutorialStepMessage : ProtobufMessage
	{
		[ProtoMember(1)]
		public TutorialActionMessage action;

        [ProtoMember(2)]
        public TutorialComponentsMessage components;

		[ProtoMember(3)]
		public float delay;

        [ProtoMember(4)]
        public List<TileSlotMessage> slotsToHighlight;

        [ProtoMember(5)]
        public List<int> slotPropertiesToHighlight;

        [ProtoMember(6)]
        public List<int> tilePropertiesToHighlight;

        [ProtoMember(7)]
        public bool grayOutBoard;

        [ProtoMember(8)]
        public bool highlightTargeting;

        public TutorialStepMessage()
            :base()
        {
            // Every reference field is created here, so a new step has no null members.
            action = new TutorialActionMessage();
            components = new TutorialComponentsMessage();
            slotsToHighlight = new List<TileSlotMessage>();
            slotPropertiesToHighlight = new List<int>();
            tilePropertiesToHighlight = new List<int>();
        }
	};
}
