// Stand-in for Vlc.DotNet (Vlc.DotNet.Forms, Vlc.DotNet.Core): only the members VDR_Player calls, played by LibVLCSharp over the system libvlc.
using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using LibVLCSharp.Shared;
using Vlc.DotNet.Core;
using Vlc.DotNet.Core.Interops.Signatures;

namespace Vlc.DotNet.Core.Interops.Signatures
{
    // Same values as libvlc_state_t
    public enum MediaStates
    {
        NothingSpecial,
        Opening,
        Buffering,
        Playing,
        Paused,
        Stopped,
        Ended,
        Error
    }
}

namespace Vlc.DotNet.Core
{
    #region Event args
    public class VlcMediaPlayerTimeChangedEventArgs : EventArgs
    {
    }

    public class VlcMediaPlayerPlayingEventArgs : EventArgs
    {
    }

    public class VlcMediaPlayerPausedEventArgs : EventArgs
    {
    }

    public class VlcMediaPlayerStoppedEventArgs : EventArgs
    {
    }
    #endregion

    public class VlcMedia
    {
        private readonly Media media;

        internal VlcMedia(Media media)
        {
            this.media = media;
        }

        public string Title
        {
            get { return media.Meta(MetadataType.Title); }
        }

        public MediaStates State
        {
            get { return (MediaStates)media.State; }
        }
    }

    public class VlcMediaPlayer
    {
        internal readonly MediaPlayer Player;

        internal VlcMediaPlayer(MediaPlayer player)
        {
            Player = player;
            Audio = new AudioManagement(player);
            Video = new VideoManagement(player);
        }

        public AudioManagement Audio { get; private set; }

        public VideoManagement Video { get; private set; }

        public long Time
        {
            get { return Player.Time; }
            set { Player.Time = value; }
        }

        public float FramesPerSecond
        {
            get { return Player.Fps; }
        }

        public bool IsSeekable
        {
            get { return Player.IsSeekable; }
        }

        public void SetPause(bool doPause)
        {
            Player.SetPause(doPause);
        }

        public void NextFrame()
        {
            Player.NextFrame();
        }

        public bool TakeSnapshot(FileInfo file)
        {
            return Player.TakeSnapshot(0, file.FullName, 0, 0);
        }
    }

    public class AudioManagement
    {
        private readonly MediaPlayer player;

        internal AudioManagement(MediaPlayer player)
        {
            this.player = player;
        }

        public int Volume
        {
            get { return player.Volume; }
            set { player.Volume = value; }
        }
    }

    public class VideoManagement
    {
        private readonly MediaPlayer player;

        internal VideoManagement(MediaPlayer player)
        {
            this.player = player;
        }

        public bool FullScreen
        {
            get { return player.Fullscreen; }
            set { player.Fullscreen = value; }
        }
    }
}

namespace Vlc.DotNet.Forms
{
    public class VlcLibDirectoryNeededEventArgs : EventArgs
    {
        public DirectoryInfo VlcLibDirectory { get; set; }
    }

    public class VlcControl : Control, ISupportInitialize
    {
        private LibVLC libVLC;
        private MediaPlayer player;
        // VLC's events, raised in order on a thread of the control's own: a VLC thread never waits for a handler's Invoke
        private readonly BlockingCollection<Action> events = new BlockingCollection<Action>();

        public DirectoryInfo VlcLibDirectory { get; set; }

        public string[] VlcMediaplayerOptions { get; set; }

        public VlcMediaPlayer VlcMediaPlayer { get; private set; }

        #region Events
        public event EventHandler<VlcLibDirectoryNeededEventArgs> VlcLibDirectoryNeeded;
        public event EventHandler<VlcMediaPlayerTimeChangedEventArgs> TimeChanged;
        public event EventHandler<VlcMediaPlayerPlayingEventArgs> Playing;
        public event EventHandler<VlcMediaPlayerPausedEventArgs> Paused;
        public event EventHandler<VlcMediaPlayerStoppedEventArgs> Stopped;

        /// <summary>
        /// newTime is dropped and the args carry no time, whereas Vlc.DotNet's TimeChanged args
        /// give it as NewTime. Handlers here must read Time instead.
        /// </summary>
        public void OnTimeChanged(long newTime)
        {
            TimeChanged?.Invoke(this, new VlcMediaPlayerTimeChangedEventArgs());
        }
        #endregion

        #region ISupportInitialize
        public void BeginInit()
        {
        }

        public void EndInit()
        {
            if (VlcMediaPlayer != null)
            {
                return;
            }
            if (VlcLibDirectory == null)
            {
                var args = new VlcLibDirectoryNeededEventArgs();
                VlcLibDirectoryNeeded?.Invoke(this, args);
                VlcLibDirectory = args.VlcLibDirectory;
            }
            if (VlcLibDirectory == null)
            {
                throw new Exception("'VlcLibDirectory' must be set.");
            }
            if (!VlcLibDirectory.Exists)
            {
                throw new DirectoryNotFoundException(VlcLibDirectory.FullName);
            }

            // LibVLCSharp takes libvlc from the folder on Windows only; elsewhere from the system
            LibVLCSharp.Shared.Core.Initialize(Environment.OSVersion.Platform == PlatformID.Win32NT ? VlcLibDirectory.FullName : null);
            libVLC = new LibVLC(VlcMediaplayerOptions ?? new string[0]);
            player = new MediaPlayer(libVLC);
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                player.Hwnd = Handle;
            }
            else
            {
                player.XWindow = (uint)Handle;
            }
            player.TimeChanged += (s, e) => events.Add(() => OnTimeChanged(e.Time));
            player.Playing += (s, e) => events.Add(() => Playing?.Invoke(this, new VlcMediaPlayerPlayingEventArgs()));
            player.Paused += (s, e) => events.Add(() => Paused?.Invoke(this, new VlcMediaPlayerPausedEventArgs()));
            player.Stopped += (s, e) => events.Add(() => Stopped?.Invoke(this, new VlcMediaPlayerStoppedEventArgs()));
            new Thread(() =>
            {
                foreach (var raise in events.GetConsumingEnumerable())
                {
                    raise();
                }
            }) { IsBackground = true }.Start();
            VlcMediaPlayer = new VlcMediaPlayer(player);
        }
        #endregion

        #region Player
        public MediaStates State
        {
            get { return (MediaStates)player.State; }
        }

        public bool IsPlaying
        {
            get { return player.IsPlaying; }
        }

        public long Length
        {
            get { return player.Length; }
        }

        public long Time
        {
            get { return player.Time; }
            set { player.Time = value; }
        }

        public float Rate
        {
            get { return player.Rate; }
            set { player.SetRate(value); }
        }

        public void SetMedia(FileInfo file)
        {
            // the player keeps its own reference
            using (var media = new Media(libVLC, file.FullName))
            {
                player.Media = media;
            }
        }

        public VlcMedia GetCurrentMedia()
        {
            var media = player.Media;
            return media == null ? null : new VlcMedia(media);
        }

        public void ResetMedia()
        {
            player.Media = null;
        }

        public void Play()
        {
            player.Play();
        }

        public void Pause()
        {
            player.Pause();
        }

        public void SetPause(bool enable)
        {
            player.SetPause(enable);
        }

        public void Stop()
        {
            player.Stop();
            // VLC drew into this window itself: show the background again, as when VLC's own video window closes
            Invalidate();
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && player != null)
            {
                player.Dispose();
                libVLC.Dispose();
                events.CompleteAdding();
                player = null;
            }
            base.Dispose(disposing);
        }
    }
}
