// Stand-in for the plain value types and enums of Microsoft.Maui, Microsoft.Maui.Controls, Microsoft.Maui.Layouts
// and Microsoft.Maui.Controls.Xaml that the project's code and designer files use.
namespace Microsoft.Maui
{
	public enum GridUnitType
	{
		Absolute,
		Star,
		Auto,
	}

	/// <summary>
	/// Has no implicit conversion from double here, unlike MAUI's GridLength.
	/// </summary>
	public readonly struct GridLength
	{
		public GridLength (double value) : this (value, GridUnitType.Absolute)
		{
		}

		public GridLength (double value, GridUnitType type)
		{
			Value = value;
			GridUnitType = type;
		}

		public static readonly GridLength Auto = new (1, GridUnitType.Auto);
		public static readonly GridLength Star = new (1, GridUnitType.Star);

		public double Value { get; }
		public GridUnitType GridUnitType { get; }
		public bool IsAbsolute => GridUnitType == GridUnitType.Absolute;
		public bool IsAuto => GridUnitType == GridUnitType.Auto;
		public bool IsStar => GridUnitType == GridUnitType.Star;
	}

	/// <summary>
	/// Has no implicit conversion from double, unlike MAUI's Thickness, so a plain number cannot
	/// stand for a uniform thickness.
	/// </summary>
	public readonly struct Thickness
	{
		public Thickness (double uniformSize) : this (uniformSize, uniformSize, uniformSize, uniformSize)
		{
		}

		public Thickness (double horizontalSize, double verticalSize) : this (horizontalSize, verticalSize, horizontalSize, verticalSize)
		{
		}

		public Thickness (double left, double top, double right, double bottom)
		{
			Left = left;
			Top = top;
			Right = right;
			Bottom = bottom;
		}

		public double Left { get; }
		public double Top { get; }
		public double Right { get; }
		public double Bottom { get; }
	}

	public enum Aspect
	{
		AspectFit,
		AspectFill,
		Fill,
		Center,
	}

	public enum LineBreakMode
	{
		NoWrap,
		WordWrap,
		CharacterWrap,
		HeadTruncation,
		TailTruncation,
		MiddleTruncation,
	}

	/// <summary>
	/// An empty class here; MAUI's is an Android activity base, so none of its lifecycle runs.
	/// </summary>
	public class MauiAppCompatActivity
	{
	}
}

namespace Microsoft.Maui.Controls
{
	public enum LayoutAlignment
	{
		Start,
		Center,
		End,
		Fill,
	}

	public readonly struct LayoutOptions
	{
		public LayoutOptions (LayoutAlignment alignment, bool expands)
		{
			Alignment = alignment;
			Expands = expands;
		}

		public static readonly LayoutOptions Start = new (LayoutAlignment.Start, false);
		public static readonly LayoutOptions Center = new (LayoutAlignment.Center, false);
		public static readonly LayoutOptions End = new (LayoutAlignment.End, false);
		public static readonly LayoutOptions Fill = new (LayoutAlignment.Fill, false);

		public LayoutAlignment Alignment { get; }
		public bool Expands { get; }
	}

	[Flags]
	public enum FontAttributes
	{
		None = 0,
		Bold = 1,
		Italic = 2,
	}
}

namespace Microsoft.Maui.Controls.Compatibility
{
	public abstract class Layout : View
	{
		public IReadOnlyList<Element> Children => ChildElements.ToList ();
	}
}

namespace Microsoft.Maui.Layouts
{
	[Flags]
	public enum AbsoluteLayoutFlags
	{
		None = 0,
		XProportional = 1,
		YProportional = 2,
		WidthProportional = 4,
		HeightProportional = 8,
		PositionProportional = XProportional | YProportional,
		SizeProportional = WidthProportional | HeightProportional,
		All = PositionProportional | SizeProportional,
	}
}

namespace Microsoft.Maui.Controls.Xaml
{
	public enum XamlCompilationOptions
	{
		Skip = 1,
		Compile = 2,
	}

	[AttributeUsage (AttributeTargets.Class)]
	public sealed class XamlFilePathAttribute : Attribute
	{
		public XamlFilePathAttribute (string filePath) => FilePath = filePath;

		public string FilePath { get; }
	}

	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Assembly | AttributeTargets.Module)]
	public sealed class XamlCompilationAttribute : Attribute
	{
		public XamlCompilationAttribute (XamlCompilationOptions xamlCompilationOptions) => XamlCompilationOptions = xamlCompilationOptions;

		public XamlCompilationOptions XamlCompilationOptions { get; }
	}
}
