/*
 * Two separate property enums, one for primary tile properties and one for slot properties; each
 * starts at None, so None is the default value 0.
 */
namespace Belsavel.Game
{
    public enum TilePrimaryPropertyType
    {
        None,
        Colored,
        Special,
        DropIngredient,
        Deadweight,
        Breakable,
        BreakableSpillable,
        Alarm,
        BreakableMining,
        BreakableMiningRecipe,
        Gopher,
        FallingObstacle,
        Vortex,
        Spreadable,
        Morph,
        SuperBreakableMining,
        SuperBreakableMiningRecipe,
        SuperBreakable,
        BreakableOrangutan,
        Butterfly,
    }

    public enum TileSlotPropertyType
    {
        None,
        DropTarget,
        Glass,
        Trapped,
        WallRight,
        WallTop,
        Chain,
        Honey,
        /// <summary>
        /// Butterfly is 8 here but 19 in the primary enum, so the two can't be matched by number.
        /// </summary>
        Butterfly,
        Plate,
    }
}
