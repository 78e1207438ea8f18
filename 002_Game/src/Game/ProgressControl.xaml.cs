/*
 * Progress bar whose fill box animates toward a fraction of the grid's width whenever
 * LevelProgress changes.
 */
using Common.UI.Animation;
using System;
using Common;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace TouchGame.Game;

public partial class ProgressControl : ContentView
{
    private double __levelProgress;
	
    public double LevelProgress
    {
        get => __levelProgress;
        set
        {
            if (__levelProgress != value)
            {
                __levelProgress = value;
                UpdateUI();
            }
        }
    }
	
    public ProgressControl()
	{
        InitializeComponent();
    }

    private void UpdateUI()
    {
        // Animates linearly over 500 ms from the box's current width to the grid width times the
        // progress, so a 400-wide grid at 0.25 ends at 100; the callback ignores its tag argument.
        AnimationHelper.Manual(
            TimeSpan.FromMilliseconds(500),
            Easing.Linear,
            _progressBoxView.Width,
            _grid.Width * LevelProgress,
            (value, tag) =>
            {
                _progressBoxView.WidthRequest = value;
            },
            null
        );
    }
}
