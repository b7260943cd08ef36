using System;
using System.Collections.Generic;
using System.IO;

namespace cOpen.Common
{
    /// <summary>
    /// Alarm sounds. Each sound plays under a key, so one alarm can be stopped without stopping
    /// the others.
    /// </summary>
    public static class PlayHelper
    {
        private static readonly Dictionary<string, System.Media.SoundPlayer> players = new Dictionary<string, System.Media.SoundPlayer>();
        private static bool enableChanPlay;

        /// <summary>
        /// Master switch: while false, playSound plays nothing.
        /// </summary>
        public static bool EnablePlay { get; set; } = true;

        /// <summary>
        /// Switch for per-channel level alarms, read by the alarm code itself.
        /// </summary>
        public static bool EnableChanPlay
        {
            get { return enableChanPlay; }
            set
            {
                if (enableChanPlay != value)
                {
                    enableChanPlay = value;
                    EnableChanPlayValueChanged?.Invoke(null, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Raised (sender null) when EnableChanPlay changes.
        /// </summary>
        public static event EventHandler EnableChanPlayValueChanged;

        /// <summary>
        /// Plays the WAV file once under key, replacing what key was playing. Nothing happens while
        /// EnablePlay is false or when the file does not exist.
        /// </summary>
        public static void playSound(string file, string key)
        {
            if (!EnablePlay || string.IsNullOrEmpty(file) || !File.Exists(file))
            {
                return;
            }
            lock (players)
            {
                if (players.TryGetValue(key, out var old))
                {
                    old.Stop();
                    old.Dispose();
                }
                var player = new System.Media.SoundPlayer(file);
                players[key] = player;
                player.Play();
            }
        }

        /// <summary>
        /// Stops the sound playing under key, if any.
        /// </summary>
        public static void StopPlay(string key)
        {
            lock (players)
            {
                if (players.TryGetValue(key, out var player))
                {
                    player.Stop();
                    player.Dispose();
                    players.Remove(key);
                }
            }
        }
    }
}
