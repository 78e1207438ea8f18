// Stand-in for Microsoft.Maui.Controls' VisualElement and View. No renderer: Layout(Rect) gives an element its
// bounds (raising SizeChanged when the size changes) and lays its children out; Loaded is raised when an element
// joins the shown page.
using Microsoft.Maui.Graphics;

namespace Microsoft.Maui.Controls
{
	public interface IAnimatable
	{
	}

	public class VisualElement : Element, IAnimatable
	{
		internal static void Relayout (BindableObject bindable) => ((VisualElement)bindable).InvalidateInParent ();

		public static readonly BindableProperty BackgroundColorProperty = BindableProperty.Create (nameof (BackgroundColor));
		public static readonly BindableProperty BackgroundProperty = BindableProperty.Create (nameof (Background));
		public static readonly BindableProperty OpacityProperty = BindableProperty.Create (nameof (Opacity), 1.0);
		public static readonly BindableProperty ScaleProperty = BindableProperty.Create (nameof (Scale), 1.0);
		public static readonly BindableProperty RotationProperty = BindableProperty.Create (nameof (Rotation), 0.0);
		public static readonly BindableProperty IsVisibleProperty = BindableProperty.Create (nameof (IsVisible), true, Relayout);
		public static readonly BindableProperty InputTransparentProperty = BindableProperty.Create (nameof (InputTransparent), false);
		public static readonly BindableProperty WidthRequestProperty = BindableProperty.Create (nameof (WidthRequest), -1.0, Relayout);
		public static readonly BindableProperty HeightRequestProperty = BindableProperty.Create (nameof (HeightRequest), -1.0, Relayout);
		public static readonly BindableProperty ZIndexProperty = BindableProperty.Create (nameof (ZIndex), 0);

		public Color BackgroundColor { get => Get<Color> (BackgroundColorProperty); set => SetValue (BackgroundColorProperty, value); }
		public Brush Background { get => Get<Brush> (BackgroundProperty); set => SetValue (BackgroundProperty, value); }
		public double Opacity { get => Get<double> (OpacityProperty); set => SetValue (OpacityProperty, value); }
		/// <summary>
		/// Scale and Rotation are only stored, and no bounds computed here change with them, while
		/// MAUI draws the element scaled and rotated.
		/// </summary>
		public double Scale { get => Get<double> (ScaleProperty); set => SetValue (ScaleProperty, value); }
		public double Rotation { get => Get<double> (RotationProperty); set => SetValue (RotationProperty, value); }
		public bool IsVisible { get => Get<bool> (IsVisibleProperty); set => SetValue (IsVisibleProperty, value); }
		public bool InputTransparent { get => Get<bool> (InputTransparentProperty); set => SetValue (InputTransparentProperty, value); }
		public double WidthRequest { get => Get<double> (WidthRequestProperty); set => SetValue (WidthRequestProperty, value); }
		public double HeightRequest { get => Get<double> (HeightRequestProperty); set => SetValue (HeightRequestProperty, value); }
		public int ZIndex { get => Get<int> (ZIndexProperty); set => SetValue (ZIndexProperty, value); }

		public double X { get; private set; }
		public double Y { get; private set; }
		public double Width { get; private set; } = -1;
		public double Height { get; private set; } = -1;
		public bool IsLoaded { get; private set; }

		public event EventHandler SizeChanged;
		/// <summary>
		/// There is no Unloaded event here: MarkLoaded(false) clears IsLoaded silently, while MAUI
		/// raises Unloaded.
		/// </summary>
		public event EventHandler Loaded;

		public void Layout (Rect bounds)
		{
			bool sizeChanged = bounds.Width != Width || bounds.Height != Height;
			X = bounds.X;
			Y = bounds.Y;
			Width = bounds.Width;
			Height = bounds.Height;
			ArrangeChildren ();
			if (sizeChanged)
				SizeChanged?.Invoke (this, EventArgs.Empty);
		}

		internal void MarkLoaded (bool loaded)
		{
			if (IsLoaded == loaded)
				return;
			IsLoaded = loaded;
			if (loaded)
				Loaded?.Invoke (this, EventArgs.Empty);
			foreach (var child in ChildElements.OfType<VisualElement> ())
				child.MarkLoaded (loaded);
		}

		internal Size Desired ()
		{
			var content = WidthRequest >= 0 && HeightRequest >= 0 ? Size.Zero : MeasureContent ();
			return new Size (WidthRequest >= 0 ? WidthRequest : content.Width, HeightRequest >= 0 ? HeightRequest : content.Height);
		}

		internal virtual Thickness ContentPadding => default;

		internal IEnumerable<VisualElement> VisibleChildren => ChildElements.OfType<VisualElement> ().Where (child => child.IsVisible);

		internal virtual Size MeasureContent ()
		{
			var padding = ContentPadding;
			var sizes = VisibleChildren.Select (child => child.Desired ()).ToList ();
			return new Size ((sizes.Count == 0 ? 0 : sizes.Max (s => s.Width)) + padding.Left + padding.Right,
				(sizes.Count == 0 ? 0 : sizes.Max (s => s.Height)) + padding.Top + padding.Bottom);
		}

		/// <summary>
		/// Each child is placed in the whole padded area, one over another, by its own alignment,
		/// unlike MAUI, where each layout type arranges its children in its own way.
		/// </summary>
		internal virtual void ArrangeChildren ()
		{
			var padding = ContentPadding;
			var area = new Rect (padding.Left, padding.Top, Math.Max (0, Width - padding.Left - padding.Right), Math.Max (0, Height - padding.Top - padding.Bottom));
			foreach (var child in ChildElements.OfType<VisualElement> ())
				child.Layout (Place (child, area));
		}

		internal virtual void OnChildInvalidated (VisualElement child)
		{
			if (Width >= 0)
				ArrangeChildren ();
		}

		internal void InvalidateInParent ()
		{
			if (Parent is VisualElement parent)
				parent.OnChildInvalidated (this);
		}

		internal static Rect Place (VisualElement child, Rect cell)
		{
			var desired = child.Desired ();
			var view = child as View;
			var (x, width) = Align (view?.HorizontalOptions.Alignment ?? LayoutAlignment.Fill, cell.X, cell.Width, child.WidthRequest, desired.Width);
			var (y, height) = Align (view?.VerticalOptions.Alignment ?? LayoutAlignment.Fill, cell.Y, cell.Height, child.HeightRequest, desired.Height);
			return new Rect (x, y, width, height);
		}

		static (double, double) Align (LayoutAlignment alignment, double start, double space, double request, double desired)
		{
			double length = request >= 0 ? request : alignment == LayoutAlignment.Fill ? space : Math.Min (desired, space);
			return alignment switch {
				LayoutAlignment.Start => (start, length),
				LayoutAlignment.End => (start + space - length, length),
				_ => (start + (space - length) / 2, length),
			};
		}
	}

	public class View : VisualElement, IView
	{
		public static readonly BindableProperty HorizontalOptionsProperty = BindableProperty.Create (nameof (HorizontalOptions), LayoutOptions.Fill, Relayout);
		public static readonly BindableProperty VerticalOptionsProperty = BindableProperty.Create (nameof (VerticalOptions), LayoutOptions.Fill, Relayout);

		public LayoutOptions HorizontalOptions { get => Get<LayoutOptions> (HorizontalOptionsProperty); set => SetValue (HorizontalOptionsProperty, value); }
		public LayoutOptions VerticalOptions { get => Get<LayoutOptions> (VerticalOptionsProperty); set => SetValue (VerticalOptionsProperty, value); }
	}

	public class Brush
	{
		public static implicit operator Brush (Color color) => new SolidColorBrush (color);
	}

	public class SolidColorBrush : Brush
	{
		public SolidColorBrush (Color color) => Color = color;

		public Color Color { get; }
	}

	public class BoxView : View
	{
	}

	public class Label : View
	{
		public static readonly BindableProperty TextProperty = BindableProperty.Create (nameof (Text), null, Relayout);
		public static readonly BindableProperty TextColorProperty = BindableProperty.Create (nameof (TextColor));
		public static readonly BindableProperty FontSizeProperty = BindableProperty.Create (nameof (FontSize), 14.0, Relayout);
		public static readonly BindableProperty FontAttributesProperty = BindableProperty.Create (nameof (FontAttributes), FontAttributes.None);
		public static readonly BindableProperty LineBreakModeProperty = BindableProperty.Create (nameof (LineBreakMode), LineBreakMode.WordWrap);

		public string Text { get => Get<string> (TextProperty); set => SetValue (TextProperty, value); }
		public Color TextColor { get => Get<Color> (TextColorProperty); set => SetValue (TextColorProperty, value); }
		public double FontSize { get => Get<double> (FontSizeProperty); set => SetValue (FontSizeProperty, value); }
		public FontAttributes FontAttributes { get => Get<FontAttributes> (FontAttributesProperty); set => SetValue (FontAttributesProperty, value); }
		public LineBreakMode LineBreakMode { get => Get<LineBreakMode> (LineBreakModeProperty); set => SetValue (LineBreakModeProperty, value); }

		/// <summary>
		/// Text is measured with no font: each character is 0.6 × FontSize wide on a single line,
		/// and the height is 1.2 × FontSize, so "12:05" at size 20 measures 60×24. MAUI measures
		/// with the real font and with wrapping.
		/// </summary>
		internal override Size MeasureContent () => new Size ((Text?.Length ?? 0) * FontSize * 0.6, string.IsNullOrEmpty (Text) ? 0 : FontSize * 1.2);
	}

	/// <summary>
	/// An Image has no measured size here, because with no children its content measures 0×0;
	/// unless requests or a filling layout size it, it gets zero. MAUI measures the loaded image.
	/// </summary>
	public class Image : View
	{
		public static readonly BindableProperty SourceProperty = BindableProperty.Create (nameof (Source));
		public static readonly BindableProperty AspectProperty = BindableProperty.Create (nameof (Aspect), Aspect.AspectFit);

		public ImageSource Source { get => Get<ImageSource> (SourceProperty); set => SetValue (SourceProperty, value); }
		public Aspect Aspect { get => Get<Aspect> (AspectProperty); set => SetValue (AspectProperty, value); }
	}

	public class ImageSource
	{
		readonly string _resource;

		ImageSource (string resource) => _resource = resource;

		/// <summary>
		/// The assembly argument is ignored and no image is loaded; the source only keeps the
		/// resource name.
		/// </summary>
		public static ImageSource FromResource (string resource, System.Reflection.Assembly sourceAssembly = null) => new ImageSource (resource);

		public override string ToString () => _resource;
	}
}
