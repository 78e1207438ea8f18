/*
 * Shows one game's levels as LevelItem rows under a header with a back button. Tapping an unlocked
 * row pushes a GameView for that level, and showing the page again refreshes every row.
 */
using Common.UI.ViewController;
using TouchGame.UI.Common.Controls;

namespace TouchGame.UI.Common.Pages;

public class LevelsView : ViewBase
{
    private readonly ItemList _itemList = new() { Spacing = 10 };
    private readonly List<LevelItem> _items = new();

    public LevelsView(Game.Game game)
    {
        // The first level gets Guid.Empty as its predecessor, and each later item receives the id
        // of the level listed just before it.
        var previousLevelId = Guid.Empty;
        foreach (var levelId in game.LevelIds)
        {
            var item = new LevelItem(game, levelId, previousLevelId);
            item.Tapped += Item_Tapped;
            _items.Add(item);
            previousLevelId = levelId;
        }
        _itemList.Items = _items;

        Content = MenuView.CreateScreen(MenuView.CreateHeader(this, game.Name, true), _itemList);
        // The list gets the page height minus the fixed header row.
        SizeChanged += (sender, e) => _itemList.AvailableHeight = Height - MenuView.HeaderHeight;
    }

    public override void Shown(bool firstShow)
    {
        // Items were just built on the first show, so only later shows refresh them.
        if (!firstShow)
        {
            foreach (var item in _items)
                item.Update();
        }
    }

    public override void Hided(bool lastHide)
    {
    }

    private void Item_Tapped(object sender, EventArgs e)
    {
        var item = (LevelItem)sender;
        if (!item.Locked)
            ViewController.Push(new GameView(item.Game, item.LevelId));
    }
}
