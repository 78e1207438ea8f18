// Stand-in for Microsoft.Maui.Controls' layouts, content views and pages: Grid places its children in rows and
// columns (absolute, auto and star sizes), AbsoluteLayout by their LayoutBounds and LayoutFlags.
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Layouts;

namespace Microsoft.Maui.Controls
{
	public abstract class Layout : View
	{
		public static readonly BindableProperty PaddingProperty = BindableProperty.Create (nameof (Padding), default (Thickness),
			bindable => ((Layout)bindable).OnChildInvalidated (null));

		protected Layout () => Children = new ElementCollection (this);

		public IList<IView> Children { get; }

		public Thickness Padding { get => Get<Thickness> (PaddingProperty); set => SetValue (PaddingProperty, value); }

		internal override Thickness ContentPadding => Padding;

		internal override IEnumerable<Element> ChildElements => Children.Cast<Element> ();
	}

	public class RowDefinition : BindableObject
	{
		public static readonly BindableProperty HeightProperty = BindableProperty.Create (nameof (Height), GridLength.Star);

		public GridLength Height { get => Get<GridLength> (HeightProperty); set => SetValue (HeightProperty, value); }
	}

	public class ColumnDefinition : BindableObject
	{
		public static readonly BindableProperty WidthProperty = BindableProperty.Create (nameof (Width), GridLength.Star);

		public GridLength Width { get => Get<GridLength> (WidthProperty); set => SetValue (WidthProperty, value); }
	}

	public class Grid : Layout
	{
		public static readonly BindableProperty RowProperty = BindableProperty.Create ("Row", 0, Relayout);
		public static readonly BindableProperty ColumnProperty = BindableProperty.Create ("Column", 0, Relayout);
		public static readonly BindableProperty RowSpacingProperty = BindableProperty.Create (nameof (RowSpacing), 0.0, bindable => ((Grid)bindable).OnChildInvalidated (null));
		public static readonly BindableProperty ColumnSpacingProperty = BindableProperty.Create (nameof (ColumnSpacing), 0.0, bindable => ((Grid)bindable).OnChildInvalidated (null));

		/// <summary>
		/// In this stub the definitions are kept in a plain list, and a RowDefinition or
		/// ColumnDefinition has no change callback, so adding a definition or changing its size
		/// does not make the Grid lay itself out again. In MAUI, RowDefinitionCollection and
		/// ColumnDefinitionCollection make the Grid invalidate when they change.
		/// </summary>
		public List<RowDefinition> RowDefinitions { get; } = new ();
		public List<ColumnDefinition> ColumnDefinitions { get; } = new ();

		public double RowSpacing { get => Get<double> (RowSpacingProperty); set => SetValue (RowSpacingProperty, value); }
		public double ColumnSpacing { get => Get<double> (ColumnSpacingProperty); set => SetValue (ColumnSpacingProperty, value); }

		public static int GetRow (BindableObject bindable) => (int)bindable.GetValue (RowProperty);
		public static int GetColumn (BindableObject bindable) => (int)bindable.GetValue (ColumnProperty);
		public static void SetRow (BindableObject bindable, int value) => bindable.SetValue (RowProperty, value);
		public static void SetColumn (BindableObject bindable, int value) => bindable.SetValue (ColumnProperty, value);

		List<GridLength> Lengths (bool rows)
			=> rows ? RowDefinitions.Select (d => d.Height).DefaultIfEmpty (GridLength.Star).ToList ()
				: ColumnDefinitions.Select (d => d.Width).DefaultIfEmpty (GridLength.Star).ToList ();

		double[] Sizes (bool rows, double available)
		{
			var lengths = Lengths (rows);
			var sizes = new double[lengths.Count];
			foreach (var child in VisibleChildren) {
				int index = Math.Min (rows ? GetRow (child) : GetColumn (child), lengths.Count - 1);
				if (!lengths[index].IsAbsolute && (lengths[index].IsAuto || double.IsInfinity (available))) {
					var desired = child.Desired ();
					sizes[index] = Math.Max (sizes[index], rows ? desired.Height : desired.Width);
				}
			}
			double spacing = (rows ? RowSpacing : ColumnSpacing) * (lengths.Count - 1);
			for (int i = 0; i < lengths.Count; i++)
				if (lengths[i].IsAbsolute)
					sizes[i] = lengths[i].Value;
			if (!double.IsInfinity (available)) {
				double stars = lengths.Where (l => l.IsStar).Sum (l => l.Value);
				double left = Math.Max (0, available - spacing - sizes.Where ((_, i) => !lengths[i].IsStar).Sum ());
				for (int i = 0; i < lengths.Count; i++)
					if (lengths[i].IsStar)
						sizes[i] = left * lengths[i].Value / stars;
			}
			return sizes;
		}

		internal override Size MeasureContent ()
		{
			var padding = Padding;
			var widths = Sizes (false, double.PositiveInfinity);
			var heights = Sizes (true, double.PositiveInfinity);
			return new Size (widths.Sum () + ColumnSpacing * (widths.Length - 1) + padding.Left + padding.Right,
				heights.Sum () + RowSpacing * (heights.Length - 1) + padding.Top + padding.Bottom);
		}

		internal override void ArrangeChildren ()
		{
			var padding = Padding;
			var widths = Sizes (false, Width - padding.Left - padding.Right);
			var heights = Sizes (true, Height - padding.Top - padding.Bottom);
			foreach (var child in Children.Cast<VisualElement> ()) {
				int column = Math.Min (GetColumn (child), widths.Length - 1);
				int row = Math.Min (GetRow (child), heights.Length - 1);
				var cell = new Rect (padding.Left + widths.Take (column).Sum () + ColumnSpacing * column,
					padding.Top + heights.Take (row).Sum () + RowSpacing * row, widths[column], heights[row]);
				child.Layout (Place (child, cell));
			}
		}
	}

	public class AbsoluteLayout : Layout
	{
		public static readonly BindableProperty LayoutBoundsProperty = BindableProperty.Create ("LayoutBounds", new Rect (0, 0, -1, -1), Relayout);
		public static readonly BindableProperty LayoutFlagsProperty = BindableProperty.Create ("LayoutFlags", AbsoluteLayoutFlags.None, Relayout);

		public static Rect GetLayoutBounds (BindableObject bindable) => (Rect)bindable.GetValue (LayoutBoundsProperty);
		public static AbsoluteLayoutFlags GetLayoutFlags (BindableObject bindable) => (AbsoluteLayoutFlags)bindable.GetValue (LayoutFlagsProperty);
		public static void SetLayoutBounds (BindableObject bindable, Rect bounds) => bindable.SetValue (LayoutBoundsProperty, bounds);
		public static void SetLayoutFlags (BindableObject bindable, AbsoluteLayoutFlags flags) => bindable.SetValue (LayoutFlagsProperty, flags);

		internal override void ArrangeChildren ()
		{
			foreach (var child in Children.Cast<VisualElement> ())
				LayoutChild (child);
		}

		internal override void OnChildInvalidated (VisualElement child)
		{
			if (Width < 0)
				return;
			if (child == null)
				ArrangeChildren ();
			else
				LayoutChild (child);
		}

		internal override Size MeasureContent ()
		{
			var padding = Padding;
			var childBounds = VisibleChildren.Select (child => Bounds (child, 0, 0)).ToList ();
			return new Size ((childBounds.Count == 0 ? 0 : childBounds.Max (r => r.Right)) + padding.Left + padding.Right,
				(childBounds.Count == 0 ? 0 : childBounds.Max (r => r.Bottom)) + padding.Top + padding.Bottom);
		}

		void LayoutChild (VisualElement child)
		{
			var padding = Padding;
			var bounds = Bounds (child, Width - padding.Left - padding.Right, Height - padding.Top - padding.Bottom);
			child.Layout (bounds.Offset (padding.Left, padding.Top));
		}

		static Rect Bounds (VisualElement child, double width, double height)
		{
			var bounds = GetLayoutBounds (child);
			var flags = GetLayoutFlags (child);
			var desired = child.Desired ();
			double w = flags.HasFlag (AbsoluteLayoutFlags.WidthProportional) ? bounds.Width * width : bounds.Width < 0 ? desired.Width : bounds.Width;
			double h = flags.HasFlag (AbsoluteLayoutFlags.HeightProportional) ? bounds.Height * height : bounds.Height < 0 ? desired.Height : bounds.Height;
			double x = flags.HasFlag (AbsoluteLayoutFlags.XProportional) ? (width - w) * bounds.X : bounds.X;
			double y = flags.HasFlag (AbsoluteLayoutFlags.YProportional) ? (height - h) * bounds.Y : bounds.Y;
			return new Rect (x, y, w, h);
		}
	}

	public class ContentView : View
	{
		public static readonly BindableProperty ContentProperty = BindableProperty.Create (nameof (Content), null,
			bindable => ((ContentView)bindable).ReplaceChild (ref ((ContentView)bindable)._content, ((ContentView)bindable).Content));

		View _content;

		public View Content { get => Get<View> (ContentProperty); set => SetValue (ContentProperty, value); }

		internal override IEnumerable<Element> ChildElements => Content == null ? Array.Empty<Element> () : new Element[] { Content };
	}
}
