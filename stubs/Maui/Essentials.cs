// Stand-in for the platform parts of Microsoft.Maui.Essentials: Preferences kept in a JSON file (so values outlive
// a restart), AppInfo read from the running application, and Launcher, which says on the console what it opens.
using System.Text.Json;
using Microsoft.Maui.Controls;

namespace Microsoft.Maui.Storage
{
	public static class Preferences
	{
		static Dictionary<string, string> _values;
		static string _filePath = Path.Combine (Environment.GetFolderPath (Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), AppDomain.CurrentDomain.FriendlyName, "preferences.json");

		public static string FilePath
		{
			get => _filePath;
			set {
				_filePath = value;
				_values = null;
			}
		}

		static Dictionary<string, string> Values
			=> _values ??= File.Exists (_filePath) ? JsonSerializer.Deserialize<Dictionary<string, string>> (File.ReadAllText (_filePath)) : new ();

		public static string Get (string key, string defaultValue) => Values.TryGetValue (key, out var value) ? value : defaultValue;

		public static void Set (string key, string value)
		{
			Values[key] = value;
			Directory.CreateDirectory (Path.GetDirectoryName (_filePath));
			File.WriteAllText (_filePath, JsonSerializer.Serialize (Values));
		}
	}
}

namespace Microsoft.Maui.ApplicationModel
{
	public static class AppInfo
	{
		public static string Name => Application.Current?.GetType ().Assembly.GetName ().Name;

		public static string PackageName => Name?.ToLowerInvariant ();
	}

	public static class Launcher
	{
		public static Task<bool> OpenAsync (string uri)
		{
			Console.WriteLine ($"[launcher] open {uri}");
			return Task.FromResult (true);
		}
	}
}
