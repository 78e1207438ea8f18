/*
 * Fixed layout numbers for category or game list items, level list items and the level-complete
 * control; none of them change at run time.
 */
namespace TouchGame.UI.Common;

public static class PlatformsSpecificValues
{
    public const double CategoryOrGameItem_Height = 100;
    public static readonly Thickness CategoryOrGameItem_ImagePadding = new Thickness(5);
    public const double CategoryOrGameItem_DetailsWidth = 260;
    public const double CategoryOrGameItem_NameLabelFontSize = 20;
    public const double CategoryOrGameItem_ProgressLabelFontSize = 14;
    /// <summary>
    /// In an item 100 high, the name label spans y 10 to 40, the progress label 42 to 64 and the
    /// stars 68 to 90, which leaves a margin of 10 at the bottom.
    /// </summary>
    public static readonly Rect CategoryOrGameItem_NameLabelLayoutBounds = new Rect(10, 10, 0.9, 30);
    public static readonly Rect CategoryOrGameItem_ProgressLabelLayoutBounds = new Rect(10, 42, 0.9, 22);
    public static readonly Rect CategoryOrGameItem_StarsLayoutBounds = new Rect(10, 68, 110, 22);

    public const double LevelItem_Height = 80;
    public static readonly Thickness LevelItem_LeftGridPadding = new Thickness(0);
    public const double LevelItem_LevelNumberLabelFontSize = 32;
    public const double LevelItem_LockImageSize = 24;
    public const double LevelItem_StarsGridWidth = 150;
    /// <summary>
    /// Thickness(10, 27) is 10 on the left and right and 27 on the top and bottom, so a grid 80
    /// high leaves 26 for the stars.
    /// </summary>
    public static readonly Thickness LevelItem_StarsGridPadding = new Thickness(10, 27);

    public const double LevelCompleteControl_StarsWidth = 400;
    public const double LevelCompleteControl_ButtonsSpacing = 20;
    public const double LevelCompleteControl_SmallButtonsSize = 80;
    public const double LevelCompleteControl_LargeButtonsSize = 120;
    public const double LevelCompleteControl_StarsToButtonsSpacing = 40;
}
