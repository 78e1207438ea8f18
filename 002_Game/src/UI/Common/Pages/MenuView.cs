/*
 * Builds the menu pages. With no category it lists every category and adds a clear-progress button
 * to the header; with a category it lists that category's games. Tapping a row pushes either
 * another MenuView for a category or a LevelsView for a game. CreateHeader and CreateScreen are
 * shared with LevelsView, so both pages have the same fixed-height header above a star-sized body,
 * and both refresh their rows when shown again.
 */
using Common.UI.ViewController;
using TouchGame.Game;
using TouchGame.UI.Common.Controls;
using TouchGame.Utils;

namespace TouchGame.UI.Common.Pages;

public class MenuView : ViewBase
{
    /// <summary>
    /// Sets the header row height in CreateScreen and is subtracted from the page height to give
    /// item lists their room, so a 720-tall page leaves 656.
    /// </summary>
    internal const double HeaderHeight = 64;

    private readonly ItemList _itemList = new() { Spacing = 10 };
    private readonly List<CategoryOrGameItem> _items = new();

    public MenuView(Category category)
    {
        // A null category means the root page, which takes its title from resources and has no
        // back button.
        var header = CreateHeader(this, category?.Name ?? AppResources.CategoriesPage_TitleLabelText, category != null);

        if (category == null)
        {
            foreach (var item in Game.Game.Categories)
                _items.Add(new CategoryOrGameItem(item));

            var clearProgressButton = new MR.Gestures.Grid { Padding = new Thickness(10), HorizontalOptions = LayoutOptions.End };
            clearProgressButton.Children.Add(new Label { Text = AppResources.SettingsCommand_ClearProgress, TextColor = Colors.White, VerticalOptions = LayoutOptions.Center });
            clearProgressButton.Tapping += ClearProgressButton_Tapping;
            // Column 1 is the header's star column, so with End alignment the button sits at the
            // right edge, while the title stays in the Auto column 0.
            Grid.SetColumn(clearProgressButton, 1);
            header.Children.Add(clearProgressButton);
        }
        else
        {
            foreach (var game in category.Games)
                _items.Add(new CategoryOrGameItem(game));
        }

        // Handlers are attached after both branches, so category rows and game rows share
        // Item_Tapped.
        foreach (var item in _items)
            item.Tapped += Item_Tapped;
        _itemList.Items = _items;

        Content = CreateScreen(header, _itemList);
        SizeChanged += (sender, e) => _itemList.AvailableHeight = Height - HeaderHeight;
    }

    internal static Grid CreateHeader(ViewBase view, string title, bool withBackButton)
    {
        var header = new Grid { ColumnSpacing = 10, Padding = new Thickness(10, 0) };
        header.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        header.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

        var titleLabel = new Label { Text = title, TextColor = Colors.White, FontSize = 24, VerticalOptions = LayoutOptions.Center };
        // The back button takes column 0 and the title moves to column 1. Without it, the title
        // stays in column 0.
        if (withBackButton)
        {
            var backButton = new MR.Gestures.Grid { WidthRequest = 48, HeightRequest = 48, VerticalOptions = LayoutOptions.Center };
            backButton.Children.Add(new Image { Source = ImageSourceHelper.GetImageSource("TouchGame.Assets.Images.button-back.png") });
            // The lambda captures view, so it pops whichever page this header was built for.
            backButton.Tapping += (sender, e) => view.ViewController.Pop();
            header.Children.Add(backButton);
            Grid.SetColumn(titleLabel, 1);
        }
        header.Children.Add(titleLabel);
        return header;
    }

    internal static Grid CreateScreen(View header, View body)
    {
        var screen = new Grid { BackgroundColor = Colors.Black };
        screen.RowDefinitions.Add(new RowDefinition { Height = new GridLength(HeaderHeight, GridUnitType.Absolute) });
        screen.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
        // The body goes to row 1, and the header stays in the default row 0.
        Grid.SetRow(body, 1);
        screen.Children.Add(header);
        screen.Children.Add(body);
        return screen;
    }

    public override void Shown(bool firstShow)
    {
        if (!firstShow)
            UpdateItems();
    }

    public override void Hided(bool lastHide)
    {
    }

    private void UpdateItems()
    {
        foreach (var item in _items)
            item.Update();
    }

    private void ClearProgressButton_Tapping(object sender, EventArgs e)
    {
        // The page stays visible after clearing progress, so its rows are refreshed at once.
        LevelInfoManager.Instance.ClearProgress();
        UpdateItems();
    }

    private void Item_Tapped(object sender, EventArgs e)
    {
        var item = (CategoryOrGameItem)sender;
        // A row with a Category is a category row; otherwise it holds a game.
        if (item.Category != null)
            ViewController.Push(new MenuView(item.Category));
        else
            ViewController.Push(new LevelsView(item.Game));
    }
}
