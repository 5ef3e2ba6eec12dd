/*
 * A level's goal: a level type plus one sub-goal for each kind. Both constructors leave all four
 * sub-goals non-null.
 */
using System;
using ProtoBuf;
using Belsavel.Core.Protobuf;

namespace Belsavel.Game
{
	[Serializable]
	[ProtoContract]
	public class LevelGoalMessage : ProtobufMessage
	{
		[ProtoMember(1)]
		public LevelType levelType;

		[ProtoMember(2)]
		public GoalRecipeMessage recipe;

		[ProtoMember(3)]
		public GoalGlassMessage glass;

		[ProtoMember(4)]
		public GoalDropMessage drop;

		[ProtoMember(5)]
		public GoalBossMessage boss;
		
		public LevelGoalMessage()
		{
			recipe = new GoalRecipeMessage();
			glass = new GoalGlassMessage();
            boss = new GoalBossMessage();
            drop = new GoalDropMessage();
        }

		/// <summary>
		/// Chaining to this() first fills every sub-goal with an empty default, and the switch then
		/// copies only the sub-goal that matches levelType. For a Glass level, glass is copied from
		/// other while recipe, drop and boss stay empty. A levelType outside the four cases copies
		/// none of them.
		/// </summary>
		public LevelGoalMessage(LevelGoalMessage other) : this()
		{
			levelType = other.levelType;

			switch (levelType)
			{
			case LevelType.Glass: 
				{
					glass = new GoalGlassMessage(other.glass);
				}
				break;
			case LevelType.Recipe: 
				{
					recipe = new GoalRecipeMessage(other.recipe);
				}
				break;
            case LevelType.Drop:
                {
                    drop = new GoalDropMessage(other.drop);
                }
                break;

            case LevelType.Boss:
                {
                    boss = new GoalBossMessage(other.boss);
                }
                break;
			}     
		}
	}
}
