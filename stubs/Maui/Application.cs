// Stand-in for Microsoft.Maui.Controls' Page, ContentPage, Application and ResourceDictionary, and for
// Microsoft.Maui.Hosting's MauiApp builder. DisplayAlert opens an alert that stays open until it is answered.
using Microsoft.Maui.Graphics;

namespace Microsoft.Maui.Controls
{
	public class PageAlert
	{
		readonly TaskCompletionSource<bool> _answer = new ();

		internal PageAlert (string title, string message, string accept, string cancel)
		{
			Title = title;
			Message = message;
			Buttons = cancel == null ? new[] { accept } : new[] { accept, cancel };
		}

		public string Title { get; }
		public string Message { get; }
		public IReadOnlyList<string> Buttons { get; }

		internal Task<bool> Task => _answer.Task;

		public void Answer (string button) => _answer.TrySetResult (button == Buttons[0] && Buttons.Count > 1);
	}

	public class Page : VisualElement
	{
		public PageAlert Alert { get; private set; }

		public event EventHandler Appearing;

		internal void SendAppearing () => Appearing?.Invoke (this, EventArgs.Empty);

		public Task<bool> DisplayAlert (string title, string message, string accept, string cancel)
			=> ShowAlert (new PageAlert (title, message, accept, cancel));

		public Task DisplayAlert (string title, string message, string cancel)
			=> ShowAlert (new PageAlert (title, message, cancel, null));

		async Task<bool> ShowAlert (PageAlert alert)
		{
			Alert = alert;
			try {
				return await alert.Task;
			}
			finally {
				if (Alert == alert)
					Alert = null;
			}
		}
	}

	public class ContentPage : Page
	{
		public static readonly BindableProperty ContentProperty = BindableProperty.Create (nameof (Content), null,
			bindable => ((ContentPage)bindable).ReplaceChild (ref ((ContentPage)bindable)._content, ((ContentPage)bindable).Content));

		View _content;

		public View Content { get => Get<View> (ContentProperty); set => SetValue (ContentProperty, value); }

		internal override IEnumerable<Element> ChildElements => Content == null ? Array.Empty<Element> () : new Element[] { Content };
	}

	public class ResourceDictionary
	{
		public IList<ResourceDictionary> MergedDictionaries { get; } = new List<ResourceDictionary> ();

		/// <summary>
		/// Source is only stored: no dictionary is loaded from it, and this class holds no keyed
		/// resources, unlike MAUI's ResourceDictionary.
		/// </summary>
		public Uri Source { get; set; }
	}

	public class Application : Element, IApplication
	{
		Page _mainPage;

		public Application () => Current = this;

		public static Application Current { get; set; }

		public ResourceDictionary Resources { get; set; } = new ();

		public Page MainPage
		{
			get => _mainPage;
			set {
				Release (_mainPage);
				_mainPage = value;
				value.Parent = this;
				value.MarkLoaded (true);
				value.SendAppearing ();
			}
		}

		internal override IEnumerable<Element> ChildElements => _mainPage == null ? Array.Empty<Element> () : new Element[] { _mainPage };
	}
}

namespace Microsoft.Maui
{
	public interface IApplication
	{
	}
}

namespace Microsoft.Maui.Hosting
{
	public interface IFontCollection
	{
		IFontCollection AddFont (string filename, string alias = null);
	}

	public sealed class MauiAppBuilder : IFontCollection
	{
		Func<IApplication> _createApplication;

		internal MauiAppBuilder ()
		{
		}

		readonly Dictionary<string, string> _fonts = new ();

		public MauiAppBuilder UseMauiApp<TApp> () where TApp : class, IApplication, new()
		{
			_createApplication = () => new TApp ();
			return this;
		}

		public MauiAppBuilder ConfigureFonts (Action<IFontCollection> configureDelegate)
		{
			configureDelegate (this);
			return this;
		}

		public IFontCollection AddFont (string filename, string alias = null)
		{
			_fonts[alias ?? filename] = filename;
			return this;
		}

		public MauiApp Build () => new MauiApp (_createApplication);
	}

	public sealed class MauiApp : IServiceProvider
	{
		readonly Lazy<IApplication> _application;

		internal MauiApp (Func<IApplication> createApplication) => _application = new Lazy<IApplication> (createApplication);

		public static MauiAppBuilder CreateBuilder () => new MauiAppBuilder ();

		public IServiceProvider Services => this;

		/// <summary>
		/// Only IApplication is served, and it is created once on the first request. Any other
		/// service type gives null here, whereas a MAUI app resolves services from its
		/// dependency-injection container.
		/// </summary>
		public object GetService (Type serviceType) => serviceType == typeof (IApplication) ? _application.Value : null;
	}
}
