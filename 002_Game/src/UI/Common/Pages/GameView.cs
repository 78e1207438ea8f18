/*
 * Builds the level screen as a white grid that stacks three things: the board, a top header
 * holding the progress bar, and a level-complete panel that stays hidden until the board reports
 * completion. Board events update the progress bar and show the panel. Each panel button hides the
 * panel before it replays the level, moves to the next level or pops this view. The board gets the
 * game and level only after every handler is attached.
 */
using Common.UI.ViewController;
using TouchGame.Game;

namespace TouchGame.UI.Common.Pages;

public class GameView : ViewBase
{
    private readonly Board _board = new();
    private readonly ProgressControl _progressControl = new() { HeightRequest = 24, VerticalOptions = LayoutOptions.Center };
    private readonly LevelCompleteControl _levelCompleteControl = new() { IsVisible = false };

    public GameView(Game.Game game, Guid levelId)
    {
        var header = MenuView.CreateHeader(this, null, true);
        header.HeightRequest = MenuView.HeaderHeight;
        header.VerticalOptions = LayoutOptions.Start;
        Grid.SetColumn(_progressControl, 1);
        header.Children.Add(_progressControl);

        var screen = new Grid { BackgroundColor = Colors.White };
        screen.Children.Add(_board);
        screen.Children.Add(header);
        screen.Children.Add(_levelCompleteControl);
        Content = screen;

        _board.ProgressInfoChanged += (sender, e) => _progressControl.LevelProgress = _board.Progress;
        _board.LevelComplete += Board_LevelComplete;
        _levelCompleteControl.ReplayLevelButtonClicked += (sender, e) => CloseLevelComplete(_board.ReplayLevel);
        _levelCompleteControl.NextLevelButtonClicked += (sender, e) => CloseLevelComplete(_board.NextLevel);
        _levelCompleteControl.LevelsButtonClicked += (sender, e) => CloseLevelComplete(ViewController.Pop);

        _board.SetGame(game, levelId);
    }

    public override void Shown(bool firstShow)
    {
    }

    public override void Hided(bool lastHide)
    {
    }

    private void Board_LevelComplete(object sender, EventArgs e)
    {
        // Stars start at five and fall by one per mistake, never below one: 0 mistakes give 5, 2
        // give 3, and 6 give 1.
        int stars = Math.Max(1, 5 - _board.Mistakes);
        LevelInfoManager.Instance.LevelCompleted(_board.LevelId, stars);
        _levelCompleteControl.IsVisible = true;
        _levelCompleteControl.Activate(stars, _board.HasNextLevel);
    }

    private void CloseLevelComplete(Action then)
    {
        _levelCompleteControl.Deactivate();
        _levelCompleteControl.IsVisible = false;
        then();
    }
}
