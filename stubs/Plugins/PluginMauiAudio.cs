// Stand-in for Plugin.Maui.Audio: no sound device here, so a player plays nothing; it says so on the console and
// raises PlaybackEnded on the dispatcher once the sound's length (read from its WAV header) has passed.
using Microsoft.Maui.Dispatching;

namespace Plugin.Maui.Audio
{
	public interface IAudioPlayer : IDisposable
	{
		double Volume { get; set; }

		event EventHandler PlaybackEnded;

		void Play ();
	}

	public interface IAudioManager
	{
		IAudioPlayer CreatePlayer (Stream audioStream);
	}

	public class AudioManager : IAudioManager
	{
		public static IAudioManager Current { get; } = new AudioManager ();

		public IAudioPlayer CreatePlayer (Stream audioStream)
		{
			using var reader = new BinaryReader (audioStream);
			var bytes = reader.ReadBytes ((int)audioStream.Length);
			return new AudioPlayer (bytes.Length > 44 ? TimeSpan.FromSeconds ((bytes.Length - 44) / (double)BitConverter.ToInt32 (bytes, 28)) : TimeSpan.Zero);
		}

		sealed class AudioPlayer : IAudioPlayer
		{
			readonly TimeSpan _length;

			public AudioPlayer (TimeSpan length) => _length = length;

			public double Volume { get; set; } = 1;

			public event EventHandler PlaybackEnded;

			public void Play ()
			{
				Console.WriteLine ($"[audio] play {_length.TotalMilliseconds:0} ms at volume {Volume:0.##}");
				Dispatcher.Current.StartTimer (_length, () => {
					PlaybackEnded?.Invoke (this, EventArgs.Empty);
					return false;
				});
			}

			public void Dispose ()
			{
			}
		}
	}
}
