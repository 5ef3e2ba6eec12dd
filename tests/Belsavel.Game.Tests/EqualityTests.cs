/*
 * Checks value equality of tile slots and tiles: a copied slot equals and hashes like its source,
 * a tile read back from bytes still finds its entry in a tile-keyed dictionary, and changing any
 * single part of a copied slot, on either side, breaks equality.
 */
using System;
using Xunit;

namespace Belsavel.Game.Tests
{
    public class EqualityTests
    {
        [Fact]
        public void SlotEqualsItsCopyAndTileFindsItsAttributeAfterReading()
        {
            AppLevelMessage level = LevelTests.Level();
            AppLevelMessage copy = new AppLevelMessage(level);

            Assert.Equal(level.slots[0], copy.slots[0]);
            Assert.Equal(level.slots[0].GetHashCode(), copy.slots[0].GetHashCode());

            // The tile is read back on its own, so it is a different instance from the dictionary
            // key; the lookup finds 0.25 only through value equality and hash.
            AppLevelMessage read = Wire.RoundTrip(level);
            AppTileMessage tile = Wire.RoundTrip(LevelTests.ColoredTile(4));
            Assert.Equal(0.25f, read.tileAttributes.data[tile].fillProbability);
            Assert.Equal(level.slots[0], read.slots[0]);
        }

        [Theory]
        [InlineData("colour")]
        [InlineData("tile type")]
        [InlineData("drop ingredient")]
        [InlineData("glass count")]
        [InlineData("chain region")]
        [InlineData("slot types")]
        [InlineData("slot x")]
        [InlineData("wall set on one side")]
        [InlineData("special set on one side")]
        [InlineData("tile set on one side")]
        public void OneChangedPartMakesSlotsUnequal(string change)
        {
            AppTileSlotMessage slot = LevelTests.Level().slots[0];
            AppTileSlotMessage other = new AppTileSlotMessage(slot);
            // The lambdas change the copy through this alias; slot keeps its values only while the
            // copy constructor copies the tile too.
            AppTileMessage tile = (AppTileMessage)other.tileSlot.tile;
            Action apply = new System.Collections.Generic.Dictionary<string, Action>
            {
                { "colour", () => tile.primary.colored.color = 5 },
                { "tile type", () => tile.primary.type = (int)TilePrimaryPropertyType.Special },
                { "drop ingredient", () => tile.primary.dropIngredient.type = 2 },
                { "glass count", () => other.properties.glass.count = 1 },
                { "chain region", () => other.properties.chain.regions[1] = 3 },
                { "slot types", () => other.properties.types.RemoveAt(1) },
                { "slot x", () => other.tileSlot.x = 3 },
                { "wall set on one side", () => other.properties.wallRight = new TileSlotPropertyWallMessage() },
                { "special set on one side", () => tile.primary.special = null },
                { "tile set on one side", () => other.tileSlot.tile = null },
            }[change];

            // Equality is checked before the change and then in both directions, since a side set
            // to null on one slot must fail from either end.
            Assert.Equal(slot, other);
            apply();
            Assert.NotEqual(slot, other);
            Assert.NotEqual(other, slot);
        }
    }
}
