/*
 * Builds one sample level with a single fully dressed slot and checks it through protobuf round
 * trips and copy constructors: the layout survives bytes, copies share no mutable parts, goal
 * amounts are picked by level type, and non-positive glass goal amounts are dropped on writing.
 * Level data with nested end-game bundles must also come back and copy. Level() and ColoredTile()
 * are used by EqualityTests too, so changing their values changes what those tests compare.
 */
using System.Collections.Generic;
using System.Linq;
using Belsavel.Core.Protobuf;
using Belsavel.Levels;
using Xunit;

namespace Belsavel.Game.Tests
{
    public class LevelTests
    {
        /// <summary>
        /// Returns a new tile on each call, so two calls give equal but distinct instances; tests
        /// use this to look up tile-keyed dictionaries by value.
        /// </summary>
        internal static AppTileMessage ColoredTile(int color)
        {
            AppTileMessage tile = new AppTileMessage();
            tile.primary.type = (int)TilePrimaryPropertyType.Colored;
            tile.primary.colored = new TilePrimaryPropertyColoredMessage { color = color };
            return tile;
        }

        internal static AppLevelMessage Level()
        {
            AppLevelMessage level = new AppLevelMessage();
            level.goal = new LevelGoalMessage { levelType = LevelType.Recipe };
            level.goal.recipe.tileAmounts.data.Add(new RecipeAmountMessage { tileColor = 3 }, 10);
            level.minMatches = 3;
            level.targetScores.AddRange(new[] { 100, 200, 300 });

            // Slot 0 at (2, 5) carries a coloured tile with special and drop-ingredient parts,
            // glass, trapped, a top wall and a chain over regions 1 and 2; wallRight stays unset
            // so the reads can check an absent side.
            AppTileSlotMessage slot = new AppTileSlotMessage { type = 1, noSplitter = true };
            slot.tileSlot.x = 2;
            slot.tileSlot.y = 5;
            AppTileMessage tile = ColoredTile(4);
            tile.primary.special = new TilePrimaryPropertySpecialMessage { tileColor = 4, specialType = 2 };
            tile.primary.dropIngredient = new TilePrimaryPropertyDropIngredientMessage { type = 1 };
            slot.tileSlot.tile = tile;
            slot.properties.types.AddRange(new[] { (int)TileSlotPropertyType.Glass, (int)TileSlotPropertyType.Chain });
            slot.properties.glass = new TileSlotPropertyGlassMessage { count = 2, glassType = GlassType.Rectangle, width = 2, height = 1 };
            slot.properties.trapped = new TileSlotPropertyTrappedMessage { count = 3 };
            slot.properties.wallTop = new TileSlotPropertyWallMessage { type = 1, permanent = true, count = 2 };
            slot.properties.chain = new TileSlotPropertyChainMessage();
            slot.properties.chain.regions.AddRange(new[] { 1, 2 });
            level.slots.Add(slot);

            ConveyorBeltMessage belt = new ConveyorBeltMessage { conveyorBeltType = ConveyorBeltType.Type2 };
            belt.sections.Add(new ConveyorBeltSectionMessage { x = 1, y = 1, direction = ConveyorBeltDirection.DownLeft });
            level.conveyorBelts.Add(belt);
            level.chainLocks.Add(new ChainLockMessage { x = 1, y = 2, region = 1, color = 3, count = 4 });
            level.splitterAttributes.fallSize = 1;
            level.splitterAttributes.maxPotentialPieces = 6;
            // The key is a fresh tile equal to the slot's tile but not the same object; lookups
            // elsewhere build yet another ColoredTile(4).
            level.tileAttributes.data.Add(ColoredTile(4), new TileAttributeMessage { fillProbability = 0.25f, fallProbability = 0.5f });
            return level;
        }

        [Fact]
        public void LevelLayoutComesBackFromBytes()
        {
            AppLevelMessage read = Wire.RoundTrip(Level());

            Assert.Equal(new[] { 100, 200, 300 }, read.targetScores);
            Assert.Equal(3, read.minMatches);
            AppTileSlotMessage slot = Assert.Single(read.slots);
            Assert.Equal(5, slot.tileSlot.y);
            Assert.True(slot.noSplitter);
            // The tile field is typed ProtobufMessage and is written only while it holds an
            // AppTileMessage, so the read must give back that type.
            AppTileMessage tile = Assert.IsType<AppTileMessage>(slot.tileSlot.tile);
            Assert.Equal(4, tile.primary.colored.color);
            Assert.Equal(2, tile.primary.special.specialType);
            Assert.Equal(1, tile.primary.dropIngredient.type);
            Assert.Equal(GlassType.Rectangle, slot.properties.glass.glassType);
            Assert.Equal(3, slot.properties.trapped.count);
            Assert.True(slot.properties.wallTop.permanent);
            // A side that was never set reads back as null, not as an empty wall.
            Assert.Null(slot.properties.wallRight);
            Assert.Equal(new[] { 1, 2 }, slot.properties.chain.regions);
            Assert.Equal(ConveyorBeltDirection.DownLeft, Assert.Single(Assert.Single(read.conveyorBelts).sections).direction);
            Assert.Equal(4, Assert.Single(read.chainLocks).count);
            Assert.Equal(6, read.splitterAttributes.maxPotentialPieces);
            Assert.Equal(0.5f, Assert.Single(read.tileAttributes.data).Value.fallProbability);
            // A trapped count of 0 is written too, not read back as the constructor's 1
            Assert.Equal(0, Wire.RoundTrip(new TileSlotPropertyTrappedMessage { count = 0 }).count);
        }

        [Fact]
        public void LevelCopyIsDeepAndIndependent()
        {
            AppLevelMessage level = Level();
            AppLevelMessage copy = new AppLevelMessage(level);

            // Each change reaches a different depth: a slot property, the nested tile, a belt
            // section and the goal dictionary.
            copy.slots[0].properties.glass.count = 9;
            ((AppTileMessage)copy.slots[0].tileSlot.tile).primary.colored.color = 7;
            copy.conveyorBelts[0].sections[0].x = 8;
            copy.goal.recipe.tileAmounts.data.Clear();

            // The source keeps glass 2, colour 4, x 1 and its one recipe amount, so none of these
            // parts is shared with the copy.
            Assert.Equal(2, level.slots[0].properties.glass.count);
            Assert.Equal(4, ((AppTileMessage)level.slots[0].tileSlot.tile).primary.colored.color);
            Assert.Equal(1, level.conveyorBelts[0].sections[0].x);
            Assert.Single(level.goal.recipe.tileAmounts.data);
            Assert.Equal(0.25f, copy.tileAttributes.data[ColoredTile(4)].fillProbability);
            // Equal but distinct keys show that the copy built new tile keys instead of sharing
            // the source's.
            Assert.NotSame(level.tileAttributes.data.Keys.Single(), copy.tileAttributes.data.Keys.Single());
        }

        [Fact]
        public void GoalsGiveTheirAmountsForEachLevelType()
        {
            // Three amounts that differ in one field each, so each goal type's entry can be told
            // apart.
            RecipeAmountMessage red = new RecipeAmountMessage { tileColor = 1 };
            RecipeAmountMessage jar = new RecipeAmountMessage { dropIngredientType = 2 };
            RecipeAmountMessage glass = new RecipeAmountMessage { glassType = 3 };
            AppLevelMessage level = new AppLevelMessage();
            level.goal = new LevelGoalMessage();
            level.goal.recipe.tileAmounts.data.Add(red, 5);
            level.goal.drop.amounts.data.Add(jar, 6);
            level.goal.glass.amounts.data.Add(glass, 7);
            // The boss goal holds a plain list of amounts plus layer counts, unlike the
            // amount-to-count dictionaries of the other goals.
            level.goal.boss.amounts.Add(red);
            level.goal.boss.tilePropertyLayerCounts.data.Add(5, 2);

            var expected = new Dictionary<LevelType, KeyValuePair<RecipeAmountMessage, int>>
            {
                { LevelType.Recipe, new KeyValuePair<RecipeAmountMessage, int>(red, 5) },
                { LevelType.Drop, new KeyValuePair<RecipeAmountMessage, int>(jar, 6) },
                { LevelType.Glass, new KeyValuePair<RecipeAmountMessage, int>(glass, 7) },
            };
            // All four goals stay filled and only levelType changes; each pass expects the pair
            // from the matching goal alone, e.g. Drop gives (jar, 6).
            foreach (var entry in expected)
            {
                level.goal.levelType = entry.Key;
                AppLevelMessage read = Wire.RoundTrip(level);
                Assert.Equal(entry.Value, Assert.Single(read.RecipeAmounts()));
                Assert.Equal(entry.Value.Key, Assert.Single(read.RecipeMessages()));
            }
            // For Boss, RecipeAmounts gives null yet RecipeMessages still lists the boss amounts,
            // here checked on copies of the read level so the copy constructor must carry the boss
            // goal too.
            level.goal.levelType = LevelType.Boss;
            AppLevelMessage boss = Wire.RoundTrip(level);
            Assert.Null(boss.RecipeAmounts());
            Assert.Equal(red, Assert.Single(new AppLevelMessage(boss).RecipeMessages()));
            Assert.Equal(2, new AppLevelMessage(boss).goal.boss.tilePropertyLayerCounts.data[5]);
        }

        [Fact]
        public void GoalAmountsOfZeroOrLessNeitherReachTheWireNorComeBack()
        {
            // Amounts 4, 0 and -1 go in; only the entry with glassType 1 and amount 4 should
            // survive.
            GoalGlassMessage goal = new GoalGlassMessage();
            goal.amounts.data.Add(new RecipeAmountMessage { glassType = 1 }, 4);
            goal.amounts.data.Add(new RecipeAmountMessage { glassType = 2 }, 0);
            goal.amounts.data.Add(new RecipeAmountMessage { glassType = 3 }, -1);
            goal.collectiblesToAdd.data.Add(new GlassDescriptorMessage { width = 2, height = 2 }, 0);

            // After writing, the source dictionary itself also holds a single entry, so
            // serializing removes the other two from the message.
            GoalGlassMessage read = Wire.RoundTrip(goal);

            Assert.Equal(1, Assert.Single(read.amounts.data).Key.glassType);
            Assert.Single(goal.amounts.data);
            // collectiblesToAdd keeps its zero, so the filter is limited to amounts; the lookup
            // with a new descriptor works by value equality.
            Assert.Equal(0, read.collectiblesToAdd.data[new GlassDescriptorMessage { width = 2, height = 2 }]);
        }

        [Fact]
        public void LevelDataWithNestedEndGameBundlesComesBackAndCopies()
        {
            // Nests the sample level, item ids, tutorial step names and bundle 7, whose single
            // criterion maps movesLeft to 3.
            AppLevelDataMessage data = new AppLevelDataMessage { appLevel = Level(), endGameUpsellItemId = 12, displayLevelType = 2 };
            data.preGameItemIds.Add(4);
            data.inGameTutorialStepNames.Add("swap");
            AppLevelDataEndGameBundleCriterionMessage criterion = new AppLevelDataEndGameBundleCriterionMessage();
            criterion.data.Add("movesLeft", 3);
            data.endGameBundles.data.Add(7, new AppLevelDataEndGameBundleCriteriaMessage { entries = new List<AppLevelDataEndGameBundleCriterionMessage> { criterion } });

            AppLevelDataMessage read = Wire.RoundTrip(data);
            // The copy is made from the read message and then changed, while read must still list
            // only item 4.
            AppLevelDataMessage copy = new AppLevelDataMessage(read);
            copy.preGameItemIds.Add(5);

            Assert.Equal(3, Assert.Single(read.endGameBundles.data[7].entries).data["movesLeft"]);
            Assert.Single(read.appLevel.slots);
            Assert.Equal(new[] { 4 }, read.preGameItemIds);
            Assert.Equal("swap", Assert.Single(copy.inGameTutorialStepNames));
            Assert.Equal(12, copy.endGameUpsellItemId);
            Assert.Equal(2, copy.displayLevelType);
            Assert.Equal(3, Assert.Single(copy.endGameBundles.data[7].entries).data["movesLeft"]);
            Assert.IsType<LevelDataMessage>(((ILevelDataMessage)copy).LevelData);

            // Even an empty progress message read back exposes a non-null LevelProgress.
            AppLevelProgressMessage progress = Wire.RoundTrip(new AppLevelProgressMessage());
            Assert.NotNull(((ILevelProgressMessage)progress).LevelProgress);
        }
    }
}
