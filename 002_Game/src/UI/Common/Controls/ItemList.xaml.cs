/*
 * A Grid that places a set of equally tall ContentViews column by column, using as many rows as
 * fit in AvailableHeight. Setting Items, AvailableHeight or Spacing rebuilds the whole grid, with
 * fixed Spacing-wide tracks between the item tracks.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace TouchGame.UI.Common.Controls;

public partial class ItemList : Grid
{
    public IReadOnlyCollection<ContentView> Items
    {
        get => __items;
        
        set
        {
            __items = value;

            LayoutItems();
        }
    }

    public double AvailableHeight
    {
        get => __availableHeight;
        
        set
        {
            __availableHeight = value;

            LayoutItems();
        }
    }
    
    public double Spacing
    {
        get => __spacing;

        set
        {
            __spacing = value;

            LayoutItems();
        }
    }

    /// <summary>
    /// A value of -1 means "not yet known"; layout does nothing until a value of 0 or more is set.
    /// </summary>
    private double __availableHeight = -1;
    private IReadOnlyCollection<ContentView> __items;
    private double __spacing;

    public ItemList()
    {
        InitializeComponent();
    }

    private void LayoutItems()
    {
        // Children and track definitions are cleared first, so an empty or unready list leaves a
        // blank grid.
        Children.Clear();

        RowDefinitions.Clear();
        ColumnDefinitions.Clear();

        if (__availableHeight >= 0 && Items is not null && Items.Any())
        {
            // The first item's height stands in for every item.
            double itemHeight = Items.First().HeightRequest;

            int rows = Items.Count;
            // Drops rows until they fit, keeping at least one: with 5 items 100 high, Spacing 10
            // and 250 available, the total height goes 540, 430, 320, then 210, so rows ends at 2.
            while (rows * itemHeight + (rows - 1) * Spacing > __availableHeight && rows > 1)
                rows--;

            // In that case, columns is ceil(5/2) = 3.
            int columns = (int)Math.Ceiling((double)Items.Count / rows);

            // Even tracks are Auto-sized item tracks and odd ones are Spacing gaps, so n items
            // need 2n-1 tracks.
            for (int columnIndex = 0; columnIndex < columns * 2 - 1; columnIndex++)
            {
                var columnDefinition = new ColumnDefinition();
                columnDefinition.Width = columnIndex % 2 == 0 ? GridLength.Auto : new GridLength(Spacing, GridUnitType.Absolute);

                ColumnDefinitions.Add(columnDefinition);
            }
            
            for (int rowIndex = 0; rowIndex < rows * 2 - 1; rowIndex++)
            {
                var rowDefinition = new RowDefinition();
                rowDefinition.Height = rowIndex % 2 == 0 ? GridLength.Auto : new GridLength(Spacing, GridUnitType.Absolute);

                RowDefinitions.Add(rowDefinition);
            }

            for (int index = 0; index < Items.Count; index++)
            {
                var item = Items.ElementAt(index);

                // Fills column-major: in the example, item 3 goes to column 2 and row 2, skipping
                // the gap tracks.
                var columnIndex = (index / rows) * 2;
                var rowIndex = (index % rows) * 2;
                
                SetColumn(item, columnIndex);
                SetRow(item, rowIndex);

                Children.Add(item);
            }
        }
    }
}
