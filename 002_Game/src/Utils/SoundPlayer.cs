/*
 * Plays the game's sound effects from WAV files embedded in the assembly. Preload creates one
 * reusable player per fixed effect and has to run before any Play method, because each of those
 * calls its stored player directly. PlaySoundPieceSound instead creates a fresh player on every
 * call and disposes it when playback ends.
 */
using System;
using Plugin.Maui.Audio;

namespace TouchGame.Utils
{
    public static class SoundPlayer
    {
        /// <summary>
        /// Manifest resource names use dots in place of folder separators, so this prefix points at
        /// the Assets/Sounds folder of the TouchGame assembly.
        /// </summary>
        private const string SoundsResourcePrefix = "TouchGame.Assets.Sounds.";

        private static IAudioPlayer _snapPlayer;
        private static IAudioPlayer _snapSuccessPlayer;
        private static IAudioPlayer _snapErrorPlayer;
        private static IAudioPlayer _applausePlayer;
        private static IAudioPlayer _star1Player;
        private static IAudioPlayer _star2Player;
        private static IAudioPlayer _star3Player;
        private static IAudioPlayer _star4Player;
        private static IAudioPlayer _star5Player;

        public static void Preload()
        {
            _snapPlayer = CreatePlayer(SoundsResourcePrefix + "snap.wav");
            _snapSuccessPlayer = CreatePlayer(SoundsResourcePrefix + "snap-success.wav");
            _snapErrorPlayer = CreatePlayer(SoundsResourcePrefix + "snap-error.wav");
            _applausePlayer = CreatePlayer(SoundsResourcePrefix + "applause.wav");
            _star1Player = CreatePlayer(SoundsResourcePrefix + "star1.wav");
            _star2Player = CreatePlayer(SoundsResourcePrefix + "star2.wav");
            _star3Player = CreatePlayer(SoundsResourcePrefix + "star3.wav");
            _star4Player = CreatePlayer(SoundsResourcePrefix + "star4.wav");
            _star5Player = CreatePlayer(SoundsResourcePrefix + "star5.wav");
        }

        public static void PlaySnap()
        {
            _snapPlayer.Play();
        }

        public static void PlaySnapSuccess()
        {
            _snapSuccessPlayer.Play();
        }

        public static void PlaySnapError()
        {
            _snapErrorPlayer.Play();
        }

        public static void PlayApplause()
        {
            _applausePlayer.Play();
        }

        public static void PlayStar1()
        {
            _star1Player.Play();
        }

        public static void PlayStar2()
        {
            _star2Player.Play();
        }

        public static void PlayStar3()
        {
            _star3Player.Play();
        }

        public static void PlayStar4()
        {
            _star4Player.Play();
        }

        public static void PlayStar5()
        {
            _star5Player.Play();
        }

        /// <summary>
        /// source is a full resource name with no prefix added. Each call gets its own player and
        /// volume, so calls share no player state. When playback ends, the player is disposed
        /// before callback runs.
        /// </summary>
        public static void PlaySoundPieceSound(string source, double volume, Action callback)
        {
            var player = CreatePlayer(source);
            player.Volume = volume;
            player.PlaybackEnded += delegate
            {
                player.Dispose();
                callback();
            };
            player.Play();
        }

        /// <summary>
        /// Opens the embedded resource by its full name in this assembly and passes the stream to
        /// the current AudioManager to create a player.
        /// </summary>
        private static IAudioPlayer CreatePlayer(string resourceName)
        {
            return AudioManager.Current.CreatePlayer(typeof(SoundPlayer).Assembly.GetManifestResourceStream(resourceName));
        }
    }
}
