/*
 * Shows a piece as a grid of nine colored boxes, one per ColorN property. Each setter stores its
 * color in a field and copies it to the matching box view's background, skipping the write when
 * the color is unchanged. The constructor builds the view first and then paints all nine boxes
 * white.
 */
using Microsoft.Maui.Graphics;

namespace TouchGame.Game.Pieces;

public sealed partial class Color9PieceControl : PieceControl
{
   /// <summary>
   /// Backing values for Color1 to Color9; they start null, so the constructor's first assignment
   /// to each property never takes the early return.
   /// </summary>
   Color __color1, __color2, __color3, __color4, __color5, __color6, __color7, __color8, __color9;

   public Color9PieceControl() 
   {
      // Must run before the color assignments below, because each setter writes to a box view that
      // is set up during component initialization.
      InitializeComponent();

      Color1 = Colors.White;
      Color2 = Colors.White;
      Color3 = Colors.White;
      Color4 = Colors.White;
      Color5 = Colors.White;
      Color6 = Colors.White;
      Color7 = Colors.White;
      Color8 = Colors.White;
      Color9 = Colors.White;
   }

   public Color Color1
   {
      get => __color1;

      set
      {
         // An equal value returns early and leaves the box view untouched; for example, setting
         // Color1 to White twice updates the box only once.
         if (__color1 == value)
            return;

         __color1 = value;

         // The getter returns the field just stored, so the box gets the new value.
         _colorBoxView1.BackgroundColor = Color1;
      }
   }

   public Color Color2
   {
      get => __color2;

      set
      {
         if (__color2 == value)
            return;

         __color2 = value;

         _colorBoxView2.BackgroundColor = Color2;
      }
   }

   public Color Color3
   {
      get => __color3;

      set
      {
         if (__color3 == value)
            return;

         __color3 = value;

         _colorBoxView3.BackgroundColor = Color3;
      }
   }

   public Color Color4
   {
      get => __color4;

      set
      {
         if (__color4 == value)
            return;

         __color4 = value;

         _colorBoxView4.BackgroundColor = Color4;
      }
   }

   public Color Color5
   {
      get => __color5;

      set
      {
         if (__color5 == value)
            return;

         __color5 = value;

         _colorBoxView5.BackgroundColor = Color5;
      }
   }

   public Color Color6
   {
      get => __color6;

      set
      {
         if (__color6 == value)
            return;

         __color6 = value;

         _colorBoxView6.BackgroundColor = Color6;
      }
   }

   public Color Color7
   {
      get => __color7;

      set
      {
         if (__color7 == value)
            return;

         __color7 = value;

         _colorBoxView7.BackgroundColor = Color7;
      }
   }

   public Color Color8
   {
      get => __color8;

      set
      {
         if (__color8 == value)
            return;

         __color8 = value;

         _colorBoxView8.BackgroundColor = Color8;
      }
   }

   public Color Color9
   {
      get => __color9;

      set
      {
         // Same early return as Color1; a new color goes only to _colorBoxView9.
         if (__color9 == value)
            return;

         __color9 = value;

         _colorBoxView9.BackgroundColor = Color9;
      }
   }
}
