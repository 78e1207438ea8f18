/*
 * Shows one category or one game as a tappable tile with image, name, a "won of total levels"
 * label and a 0–5 star rating. Each public constructor first chains to the private one, which
 * builds the XAML tree and applies platform-specific sizes. It then stores its single model, fills
 * the image and name, and calls Update. Update reads each level's record from
 * LevelInfoManager.Instance to compute the label and the rating, and can be called again later to
 * refresh them.
 */
using MR.Gestures;
using System;
using AbsoluteLayout = Microsoft.Maui.Controls.AbsoluteLayout;
using Grid = Microsoft.Maui.Controls.Grid;
using Image = Microsoft.Maui.Controls.Image;
using TouchGame.Utils;

namespace TouchGame.UI.Common.Controls;

public partial class CategoryOrGameItem
{
    /// <summary>
    /// Only one of Category and Game is set, by whichever public constructor ran; Update checks
    /// Category first.
    /// </summary>
    public Game.Category Category { get; private set; }
    public Game.Game Game { get; private set; }

    public CategoryOrGameItem(Game.Category category) :
        this()
    {
        Category = category;

        _image.Source = ImageSourceHelper.GetImageSource(category.ImageSource);
        _nameLabel.Text = category.Name;
        
        Update();
    }

    public CategoryOrGameItem(Game.Game game) :
        this()
    {
        Game = game;

        _image.Source = ImageSourceHelper.GetImageSource(game.GameImageSource);
        _nameLabel.Text = game.Name;

        Update();
    }

    /// <summary>
    /// Starting with an empty delegate lets Tapped be raised without a null check even when nobody
    /// subscribed.
    /// </summary>
    public event EventHandler Tapped = delegate { };
    
    /// <summary>
    /// Private so that every item is built with a Category or a Game; it only applies sizing, fonts
    /// and AbsoluteLayout bounds.
    /// </summary>
    private CategoryOrGameItem()
    {
        InitializeComponent();

        HeightRequest = PlatformsSpecificValues.CategoryOrGameItem_Height;

        _imageGrid.Padding = PlatformsSpecificValues.CategoryOrGameItem_ImagePadding;
        _detailsGrid.WidthRequest = PlatformsSpecificValues.CategoryOrGameItem_DetailsWidth;

        _nameLabel.FontSize = PlatformsSpecificValues.CategoryOrGameItem_NameLabelFontSize;
        _progressLabel.FontSize = PlatformsSpecificValues.CategoryOrGameItem_ProgressLabelFontSize;

        AbsoluteLayout.SetLayoutBounds(_nameLabel, PlatformsSpecificValues.CategoryOrGameItem_NameLabelLayoutBounds);
        AbsoluteLayout.SetLayoutBounds(_progressLabel, PlatformsSpecificValues.CategoryOrGameItem_ProgressLabelLayoutBounds);
        AbsoluteLayout.SetLayoutBounds(_starsControl, PlatformsSpecificValues.CategoryOrGameItem_StarsLayoutBounds);
    }

    private void this_OnClick(object sender, EventArgs e)
    {
        // Re-raises the click as Tapped with this item as sender, so handlers can read its
        // Category or Game.
        Tapped(this, EventArgs.Empty);
    }

    /// <summary>
    /// Each level counts 5 possible stars, but only completed levels (CompletedCount &gt; 0) add
    /// their Stars and count as won, so stars on uncompleted levels are ignored.
    /// </summary>
    public void Update()
    {
        int totalStars = 0;
        int wonStars = 0;

        int totalLevels = 0;
        int wonLevels = 0;

        if (Category is not null)
        {
            // A category aggregates every level of every one of its games into one total.
            foreach (var game in Category.Games)
            {
                foreach (var levelId in game.LevelIds)
                {
                    var levelInfo = TouchGame.Game.LevelInfoManager.Instance.GetLevelInfo(levelId);
                    
                    totalStars += 5;
                    totalLevels++;
                    
                    if (levelInfo.CompletedCount > 0)
                    {
                        wonStars += levelInfo.Stars;
                        wonLevels++;
                    }
                }
            }
            
            _progressLabel.Text = string.Format(System.Globalization.CultureInfo.CurrentCulture, AppResources.CategoriesPage_ProgressText, wonLevels, totalLevels);
        }
        else if (Game is not null)
        {
            foreach (var levelId in Game.LevelIds)
            {
                totalLevels++;

                var levelInfo = TouchGame.Game.LevelInfoManager.Instance.GetLevelInfo(levelId);

                totalStars += 5;

                if (levelInfo.CompletedCount > 0)
                {
                    wonStars += levelInfo.Stars;
                    wonLevels++;
                }
            }
            
            _progressLabel.Text = string.Format(System.Globalization.CultureInfo.CurrentCulture, AppResources.GamesPage_ProgressText, wonLevels, totalLevels);
        }

        // With neither model set, both totals stay 0, the label is left untouched and the rating
        // comes out 0.
        _starsControl.Stars = CalculateAverageStars(totalStars, wonStars);
    }

    /// <summary>
    /// Buckets the earned share of possible stars: with 2 levels, totalStars is 10, and wonStars 7
    /// gives 0.7, which is below 0.75 but at least 0.5, so the result is 3.
    /// </summary>
    private static int CalculateAverageStars(int totalStars, int wonStars)
    {
        // When totalStars is 0, 0.0/0 is NaN, every comparison below is false, and the result is
        // 0.
        var percentage = (double)wonStars / totalStars;

        if (percentage == 1)
            return 5;
        if (percentage >= 0.75)
            return 4;
        if (percentage >= 0.5)
            return 3;
        if (percentage >= 0.25)
            return 2;
        if (percentage > 0)
            return 1;

        return 0;
    }
}
