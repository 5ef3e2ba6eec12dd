/*
 * Plain enumerations for level kinds, glass shapes, bonus kinds, conveyor belt directions and
 * types, local notifications and item quantities; members without an explicit value count up from
 * zero in declaration order, so inserting or reordering a member changes the numbers of the
 * members after it.
 */
namespace Belsavel.Game
{
	public enum LevelType
	{
		Recipe,
		Boss,
		Drop,
        Glass,
	}

    public enum GlassType
    {
        None,
        Blank,
        Square,
        Rectangle,
        Special,
    }

	public enum BonusType
	{
		BonusTypeNone,
		BonusTypeCrossBlaster,
		BonusTypeExtraMoves,
		BonusTypeTypeDestroyer,
		BonusTypeEnergy,
		BonusTypeTileRemover,
		BonusTypeGemKey,
		BonusTypeGems,
		BonusTypeInfiniteEnergy,
		BonusTypeReplayToken,
		BonusTypeFireworkBarrage,
	}

    public enum ConveyorBeltDirection
    {
        None,
        
        Up,
        Right,
        Down,
        Left,

        UpRight,
        UpLeft,

        DownRight,
        DownLeft,

        LeftUp,
        LeftDown,

        RightUp,
        RightDown,
    }

    public enum ConveyorBeltType
    {
        None,

        Type1,
        Type2,
        Type3,
        Type4,
        Type5,
        Type6,
    }

	public enum LocalNotificationType
	{
		None,
		EnergyRefilled,
		Lapsed,
		MembershipCollectReady,
		MembershipExpired,
	}

    public enum ItemQuantityType
    {
        /// <summary>
        /// Set to 1, so this enum's default value 0 names no member.
        /// </summary>
        InGamePaidItemsQuantity = 1,
    }
}
