/*
 * Builds one row of a level list. The constructor sizes the parts from platform values, then shows
 * either the level's own image or a coloured tile with its 1-based number. It then calls Update,
 * which reads LevelInfoManager to set the star count and the lock. Update can be called again
 * later to refresh both. A tap is passed on through the Tapped event.
 */
using System;
using System.Globalization;
using System.Linq;
using MR.Gestures;
using TouchGame.Game;
using TouchGame.Utils;

namespace TouchGame.UI.Common.Controls;

public partial class LevelItem : ContentView
{
    /// <summary>
    /// Thirty-eight colours ordered from green through yellow and orange to red, so earlier levels
    /// get greener tiles.
    /// </summary>
    static Color[] LevelColors = new[]
    {
        Color.FromRgb(38, 255, 0), // green
        Color.FromRgb(51, 255, 0),
        Color.FromRgb(63, 255, 0),
        Color.FromRgb(76, 255, 0),
        Color.FromRgb(89, 255, 0),
        Color.FromRgb(102, 255, 0),
        Color.FromRgb(114, 255, 0),
        Color.FromRgb(127, 255, 0),
        Color.FromRgb(140, 255, 0),
        Color.FromRgb(153, 255, 0),
        Color.FromRgb(165, 255, 0),
        Color.FromRgb(178, 255, 0),
        Color.FromRgb(191, 255, 0),
        Color.FromRgb(204, 255, 0),
        Color.FromRgb(216, 255, 0),
        Color.FromRgb(229, 255, 0),
        Color.FromRgb(242, 255, 0),
        Color.FromRgb(252, 255, 0), // yellow
        Color.FromRgb(252, 243, 0),
        Color.FromRgb(252, 230, 0),
        Color.FromRgb(252, 217, 0),
        Color.FromRgb(252, 204, 0),
        Color.FromRgb(252, 192, 0),
        Color.FromRgb(252, 179, 0),
        Color.FromRgb(253, 166, 0),
        Color.FromRgb(253, 153, 0),
        Color.FromRgb(253, 141, 0), // orange
        Color.FromRgb(253, 128, 0),
        Color.FromRgb(253, 115, 0),
        Color.FromRgb(253, 102, 0),
        Color.FromRgb(253, 90, 0),
        Color.FromRgb(254, 77, 0),
        Color.FromRgb(254, 64, 0),
        Color.FromRgb(254, 51, 0),
        Color.FromRgb(254, 39, 0),
        Color.FromRgb(254, 26, 0),
        Color.FromRgb(254, 13, 0), // red
        Color.FromRgb(255, 0, 0)
    };

    /// <summary>
    /// Maps a level's position onto the whole palette, so the first level is always green and the
    /// last always red, whatever the count. Example: count 10, index 4 gives floor(37 * 4/9) =
    /// floor(16.44) = 16. Index 9 gives 37, the last colour. When count is 0 or 1 the first colour
    /// is used. The index should lie in 0..count-1, or the array index falls outside the palette.
    /// </summary>
    public static Color GetLevelColor(int index, int count)
    {
        int colorIndex = 0;
        if (count > 1)
        {
            colorIndex = (int)Math.Floor((LevelColors.Length - 1) * (index / (double)(count - 1)));
        }

        return LevelColors[colorIndex];
    }

    /// <summary>
    /// Starts with an empty handler so the event can be raised with no null check.
    /// </summary>
    public event EventHandler Tapped = delegate { };

    public Game.Game Game { get; private set; }
    public Guid LevelId { get; private set; }
    public Guid PreviousLevelId { get; private set; }

    /// <summary>
    /// Set only by Update.
    /// </summary>
    public bool Locked { get; private set; } = false;

    public LevelItem(Game.Game game, Guid levelId, Guid previousLevelId)
    {
        InitializeComponent();

        this.HeightRequest = PlatformsSpecificValues.LevelItem_Height;
        this._leftGrid.WidthRequest = PlatformsSpecificValues.LevelItem_Height;
        this._leftGrid.Padding = PlatformsSpecificValues.LevelItem_LeftGridPadding;
        this._levelNumberLabel.FontSize = PlatformsSpecificValues.LevelItem_LevelNumberLabelFontSize;
        this._lockImage.WidthRequest = PlatformsSpecificValues.LevelItem_LockImageSize;
        this._lockImage.HeightRequest = PlatformsSpecificValues.LevelItem_LockImageSize;
        this._starsGrid.WidthRequest = PlatformsSpecificValues.LevelItem_StarsGridWidth;
        this._starsGrid.Padding = PlatformsSpecificValues.LevelItem_StarsGridPadding;

        this.Game = game;

        this.LevelId = levelId;
        this.PreviousLevelId = previousLevelId;

        // A blank or whitespace source means the level has no image, so the numbered tile is shown
        // instead.
        var source = this.Game.GetLevelImageSource(levelId);
        if (!string.IsNullOrWhiteSpace(source))
        {
            this._levelImage.Source = ImageSourceHelper.GetImageSource(source);
        }
        else
        {
            // The number is the level's position in Game.LevelIds plus one.
            this._levelNumberLabel.Text = (this.Game.LevelIds.IndexOf(levelId) + 1).ToString(CultureInfo.InvariantCulture);
            this._levelNumberGrid.BackgroundColor = GetLevelColor(this.Game.LevelIds.IndexOf(levelId), this.Game.LevelIds.Count);
        }

        this.Update();
    }

    public void Update()
    {
        var levelInfo = LevelInfoManager.Instance.GetLevelInfo(this.LevelId);
        this._starsControl.Stars = levelInfo.Stars;

        // A previous id of Guid.Empty marks a level with no predecessor, which is never locked.
        // Any other level stays locked until its previous level has been completed at least once.
        if (this.PreviousLevelId != Guid.Empty && LevelInfoManager.Instance.GetLevelInfo(this.PreviousLevelId).CompletedCount == 0)
        {
            this._lockImage.Source = ImageSourceHelper.GetImageSource("TouchGame.Assets.Images.lock.png");
            this._lockImage.IsVisible = true;
            this.Locked = true;
        }
        else
        {
            this._lockImage.IsVisible = false;
            this.Locked = false;
        }

    }

    /// <summary>
    /// Raises Tapped with this control as the sender, so handlers can read LevelId and Locked.
    /// </summary>
    private void this_OnClick(object sender, EventArgs e)
    {
        this.Tapped(this, EventArgs.Empty);
    }
}
