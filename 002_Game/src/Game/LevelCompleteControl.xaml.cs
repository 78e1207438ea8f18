/*
 * Shows the end-of-level screen. It fills in the earned stars one at a time on a timer, then
 * reveals the replay, levels and next-or-levels buttons and raises the matching event when one is
 * clicked. Activate resets the visuals, starts the timer and adds two banner ads. Deactivate
 * removes those ads, so the two calls are meant to be paired each time the control is shown and
 * hidden.
 */
using Common;
using Common.Ads;
using Common.UI.Animation;
using Common.Utils;
using Plugin.Maui.Audio;
using TouchGame.UI.Common;
using TouchGame.UI.Common.Controls;
using TouchGame.Utils;
using Timer = Common.Utils.Timer;

namespace TouchGame.Game;

public partial class LevelCompleteControl : ContentView
{
    private Timer _timer;

    /// <summary>
    /// Target star count from Activate; the timer handler stops revealing once _shownStars reaches
    /// it.
    /// </summary>
    private int _stars = 0;
    private int _shownStars = 0;

    /// <summary>
    /// Decides whether the large button acts as "next level" or as a second "levels" button.
    /// </summary>
    private bool _enableNextLevel;

    public event EventHandler ReplayLevelButtonClicked = (sender, e) => { };
    public event EventHandler NextLevelButtonClicked = (sender, e) => { };
    public event EventHandler LevelsButtonClicked = (sender, e) => { };

    public LevelCompleteControl()
    {
	InitializeComponent();
	_starsControl.WidthRequest = PlatformsSpecificValues.LevelCompleteControl_StarsWidth;
	_starsControl.HeightRequest = PlatformsSpecificValues.LevelCompleteControl_StarsWidth / 5;

	_buttonsGrid.ColumnSpacing = PlatformsSpecificValues.LevelCompleteControl_ButtonsSpacing;
	_levelsButton.WidthRequest = PlatformsSpecificValues.LevelCompleteControl_SmallButtonsSize;
	_levelsButton.HeightRequest = PlatformsSpecificValues.LevelCompleteControl_SmallButtonsSize;
	_replayButton.WidthRequest = PlatformsSpecificValues.LevelCompleteControl_SmallButtonsSize;
	_replayButton.HeightRequest = PlatformsSpecificValues.LevelCompleteControl_SmallButtonsSize;
	_nextOrLevelsButton.WidthRequest = PlatformsSpecificValues.LevelCompleteControl_LargeButtonsSize;
	_nextOrLevelsButton.HeightRequest = PlatformsSpecificValues.LevelCompleteControl_LargeButtonsSize;

	_centerGrid.RowSpacing = PlatformsSpecificValues.LevelCompleteControl_StarsToButtonsSpacing;

	_timer = new Timer();
	_timer.TimerElapsed += _timer_TimerElapsed;
    }

    /// <summary>
    /// Resets every button to hidden and non-interactive so nothing can be clicked before the stars
    /// finish.
    /// </summary>
    public void Activate(int stars, bool enableNextLevel)
    {
	_stars = stars;
	_shownStars = 0;

	_enableNextLevel = enableNextLevel;

	_starsControl.Stars = 0;

	_buttonsGrid.Opacity = 0;

	_replayButtonImage.Source = ImageSourceHelper.GetImageSource("TouchGame.Assets.Images.button-retry.png");
	_replayButton.Opacity = 0;
	_replayButton.InputTransparent = true;

	_nextButtonImage.Source = ImageSourceHelper.GetImageSource("TouchGame.Assets.Images.button-next.png");
	_nextOrLevelsButton.Opacity = 0;
	_nextOrLevelsButton.InputTransparent = true;

	_levelsButtonImage.Source = ImageSourceHelper.GetImageSource("TouchGame.Assets.Images.button-menu.png");
	_levelsButton.Opacity = 0;
	_levelsButton.InputTransparent = true;

	_levelsButton2Image.Source = ImageSourceHelper.GetImageSource("TouchGame.Assets.Images.button-menu.png");

	// Each tick reveals one star. With stars = 3, three ticks show 1, 2 and 3 stars, and the third
	// tick reveals the buttons.
	_timer.Start(TimeSpan.FromSeconds(1));

	// New ad views are added on every call; Deactivate clears them so repeated activations do not
	// pile up.
	var topAd = new HorizontalBannerAd() { AdsId = "YOUR_AD_UNIT_ID" };
	_adGridTop.Children.Add(topAd);
	var bottomAd = new HorizontalBannerAd() { AdsId = "YOUR_AD_UNIT_ID" };
	_adGridBottom.Children.Add(bottomAd);
    }

    public void Deactivate()
    {
	_adGridTop.Children.Clear();
	_adGridBottom.Children.Clear();
    }

    /// <summary>
    /// Advances the displayed star count by one and plays that star's sound. It returns false on
    /// the tick that shows the last earned star and true on all earlier ticks.
    /// </summary>
    private bool _timer_TimerElapsed(object? sender, object tag)
    {
	switch (_shownStars)
	{
	    case 0:
		_starsControl.Stars = 1;
		SoundPlayer.PlayStar1();
		break;
	    case 1:
		_starsControl.Stars = 2;
		SoundPlayer.PlayStar2();
		break;
	    case 2:
		_starsControl.Stars = 3;
		SoundPlayer.PlayStar3();
		break;
	    case 3:
		_starsControl.Stars = 4;
		SoundPlayer.PlayStar4();
		break;
	    case 4:
		_starsControl.Stars = 5;
		SoundPlayer.PlayStar5();
		break;
	}

	_shownStars++;

	if (_shownStars == _stars)
	{
	    _replayButton.InputTransparent = false;
	    _replayButton.Opacity = 1;

	    _nextOrLevelsButton.InputTransparent = false;
	    _nextOrLevelsButton.Opacity = 1;

	    // Only one of the two images on the large button is shown, matching the event it will
	    // raise.
	    _nextButtonImage.IsVisible = _enableNextLevel;
	    _levelsButton2Image.IsVisible = !_enableNextLevel;

	    _levelsButton.Opacity = 1;
	    _levelsButton.InputTransparent = false;

	    // The buttons' own opacity is already 1, so this fade on the grid is what brings them into
	    // view.
	    AnimationHelper.Opacity(_buttonsGrid, TimeSpan.FromMilliseconds(500), Easing.Linear, 1);
	    return false;
	}

	return true;
    }

    private void _replayButton_OnClick(object? sender, EventArgs e)
    {
	// Clicks on a button that is still input-transparent are dropped, which blocks presses during
	// the star animation.
	if (!_replayButton.InputTransparent)
	{
	    ReplayLevelButtonClicked(this, new EventArgs());
	}
    }

    private void _nextOrLevelsButton_OnClick(object? sender, EventArgs e)
    {
	if (!_nextOrLevelsButton.InputTransparent)
	{
	    if (_enableNextLevel)
	    {
		NextLevelButtonClicked(this, new EventArgs());
	    }
	    else
	    {
		LevelsButtonClicked(this, new EventArgs());
	    }
	}
    }

    private void _levelsButton_OnClick(object? sender, EventArgs e)
    {
	if (!_levelsButton.InputTransparent)
	{
	    LevelsButtonClicked(this, new EventArgs());
	}
    }
}
