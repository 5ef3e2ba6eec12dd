/*
 * Enumerations for tutorial content kinds, tutorial component kinds and highlight targets; members
 * count up from zero in declaration order.
 */
namespace Belsavel.Game
{
    #region Tutorial Enums

	public enum TutorialContentType
	{
		/// <summary>
		/// Because this is the first member, a default-initialized content type is an image display
		/// rather than none.
		/// </summary>
		TutorialContentTypeImageDisplay,
		TutorialContentTypeImageSequence,
		TutorialContentTypeImageSlideshow,
		TutorialContentTypeVideo,
	};

	public enum TutorialComponentType
	{
		None,
		Arrow,
		Dialog,
		Spotlight,
        LargeDialog,
	};

    public enum TutorialHighlightType
    {
        TutorialHighlightTypeNone,
        TutorialHighlightTypeReplayEventButton,
        TutorialHighlightTypeReplayEventRewards,
        TutorialHighlightTypeLevelNode,
        TutorialHighlightTypeReplayEventLeaderboardHeader,
        TutorialHighlightTypeReplayEventLeaderboardTier,
        TutorialHighlightTypeFullScreen,
        TutorialHighlightTypeKingOfTheHillHUDButton
    };

    #endregion Tutorial Enums
}
