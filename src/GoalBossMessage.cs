/*
 * Settings for a boss goal: recipe amounts, hitpoints, obstacle counts and rates, tile and slot
 * property types with per-type layer counts, and extra throwable tiles. The parameterless
 * constructor creates every collection empty, so a fresh instance has no null collections. The
 * copy constructor builds new collections from another instance's.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using Belsavel.Core;
using Belsavel.Core.Protobuf;

namespace Belsavel.Game
{
	[Serializable]
	[ProtoContract]
	public class GoalBossMessage : ProtobufMessage
	{
		[ProtoMember(1)]
		public List<RecipeAmountMessage> amounts;

        [ProtoMember(2)]
		public int hitpoints;

        [ProtoMember(3)]
        public int startingObstacleCount;

        [ProtoMember(4)]
        public int maximumObstacleCount;

        [ProtoMember(5)]
        public int obstacleChangePercentage;

        [ProtoMember(6)]
        public int movesBetweenAddingObstacles;

        [ProtoMember(7)]
		public List<int> tilePropertyTypes;

		[ProtoMember(8)]
		public List<int> tileSlotPropertyTypes;

		/// <summary>
		/// The C# field starts false whatever the S8ServerDefaultValue attribute says, because
		/// attributes do not initialise fields.
		/// </summary>
		[ProtoMember(9)]
		[S8ServerDefaultValue(0)]
		public bool allowObstacleCombinations;

		[ProtoMember(10)]
		public IntToIntDictionaryMessage tilePropertyLayerCounts;

		[ProtoMember(11)]
		public IntToIntDictionaryMessage tileSlotPropertyLayerCounts;

		[ProtoMember(12)]
		public List<TilePrimaryPropertyMessage> extraThrowableTiles;

		public GoalBossMessage()
		{
			amounts = new List<RecipeAmountMessage>();
			tilePropertyTypes = new List<int>();
			tileSlotPropertyTypes = new List<int>();
			tilePropertyLayerCounts = new IntToIntDictionaryMessage();
            tileSlotPropertyLayerCounts = new IntToIntDictionaryMessage();
            extraThrowableTiles = new List<TilePrimaryPropertyMessage>();
        }

		public GoalBossMessage(GoalBossMessage other)
		{
			// The copied lists are new lists, but their RecipeAmountMessage and
			// TilePrimaryPropertyMessage elements are shared references, so changing an element
			// through the copy also changes it in other. Every list in other must be non-null, or
			// the List constructor throws ArgumentNullException.
			amounts = new List<RecipeAmountMessage>(other.amounts);
			tilePropertyTypes = new List<int>(other.tilePropertyTypes);
			tileSlotPropertyTypes = new List<int>(other.tileSlotPropertyTypes);
			hitpoints = other.hitpoints;
            startingObstacleCount = other.startingObstacleCount;
            maximumObstacleCount = other.maximumObstacleCount;
            obstacleChangePercentage = other.obstacleChangePercentage;
            movesBetweenAddingObstacles = other.movesBetweenAddingObstacles;
			allowObstacleCombinations = other.allowObstacleCombinations;
			tilePropertyLayerCounts = new IntToIntDictionaryMessage(other.tilePropertyLayerCounts);
			tileSlotPropertyLayerCounts = new IntToIntDictionaryMessage(other.tileSlotPropertyLayerCounts);
			extraThrowableTiles = new List<TilePrimaryPropertyMessage>(other.extraThrowableTiles);
        }
	}
}
