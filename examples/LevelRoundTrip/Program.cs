// Builds a recipe level, writes it to protobuf bytes, reads it back and copies it.
using System;
using System.Collections.Generic;
using System.IO;
using Belsavel.Game;
using ProtoBuf;

static class Program
{
    static AppTileMessage ColoredTile(int color)
    {
        AppTileMessage tile = new AppTileMessage();
        tile.primary.type = (int)TilePrimaryPropertyType.Colored;
        tile.primary.colored = new TilePrimaryPropertyColoredMessage { color = color };
        return tile;
    }

    static AppTileSlotMessage Slot(int x, int y, int color)
    {
        AppTileSlotMessage slot = new AppTileSlotMessage();
        slot.tileSlot.x = x;
        slot.tileSlot.y = y;
        // A tile slot's tile is written only while it is an AppTileMessage, which ColoredTile
        // returns, so this tile survives the round trip.
        slot.tileSlot.tile = ColoredTile(color);
        return slot;
    }

    static void Main()
    {
        // Must run before Serialize and Deserialize, because it registers the
        // ProtoContractTemplate-marked classes, such as the dictionary messages, with
        // protobuf-net's default model; later calls return at once.
        ProtoContractTemplateAttribute.Apply();

        AppLevelMessage level = new AppLevelMessage();
        level.goal = new LevelGoalMessage { levelType = LevelType.Recipe };
        // Dictionary.Add throws if an equal key is already present; here colour 1 needs 12 tiles
        // and colour 2 needs 8.
        level.goal.recipe.tileAmounts.data.Add(new RecipeAmountMessage { tileColor = 1 }, 12);
        level.goal.recipe.tileAmounts.data.Add(new RecipeAmountMessage { tileColor = 2 }, 8);
        level.slots.Add(Slot(0, 0, 1));
        level.slots.Add(Slot(1, 0, 2));
        // Index 1 is the slot at (1, 0); the glass type goes into the types list and its settings
        // into the glass field.
        level.slots[1].properties.types.Add((int)TileSlotPropertyType.Glass);
        level.slots[1].properties.glass = new TileSlotPropertyGlassMessage { count = 2, glassType = GlassType.Square };
        ConveyorBeltMessage belt = new ConveyorBeltMessage { conveyorBeltType = ConveyorBeltType.Type1 };
        belt.sections.Add(new ConveyorBeltSectionMessage { x = 0, y = 1, direction = ConveyorBeltDirection.Right });
        level.conveyorBelts.Add(belt);
        level.tileAttributes.data.Add(ColoredTile(1), new TileAttributeMessage { fillProbability = 0.5f });

        MemoryStream stream = new MemoryStream();
        Serializer.Serialize(stream, level);
        // ToArray copies the whole buffer whatever the position, which sits at the end after
        // Serialize.
        byte[] bytes = stream.ToArray();
        // A new stream over the bytes starts at position 0, so Deserialize reads the whole level.
        AppLevelMessage read = Serializer.Deserialize<AppLevelMessage>(new MemoryStream(bytes));
        AppLevelMessage copy = new AppLevelMessage(read);

        Console.WriteLine("bytes: " + bytes.Length);
        foreach (KeyValuePair<RecipeAmountMessage, int> amount in read.RecipeAmounts())
            Console.WriteLine("goal: color " + amount.Key.tileColor + " x " + amount.Value);
        Console.WriteLine("slots: " + read.slots.Count);
        Console.WriteLine("copy's first slot equals the read one: " + copy.slots[0].Equals(read.slots[0]));
    }
}
