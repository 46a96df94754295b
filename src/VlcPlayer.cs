using System;
using System.Runtime.InteropServices;

namespace VIP音基
{
    /// <summary>
    /// 通过 libvlc 播放网络音视频，画面输出到指定窗口
    /// </summary>
    public class VlcPlayer
    {
        private IntPtr player_ = IntPtr.Zero;

        public void playUrl(string url, IntPtr handle)
        {
            Stop();
            player_ = LibVlc.Open(url);
            if (player_ == IntPtr.Zero)
            {
                return;
            }
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                LibVlc.libvlc_media_player_set_hwnd(player_, handle);
            }
            else
            {
                LibVlc.libvlc_media_player_set_xwindow(player_, (uint)handle.ToInt64());
            }
            LibVlc.libvlc_media_player_play(player_);
        }

        public void Stop()
        {
            if (player_ != IntPtr.Zero)
            {
                LibVlc.libvlc_media_player_stop(player_);
                LibVlc.libvlc_media_player_release(player_);
                player_ = IntPtr.Zero;
            }
        }

        /// <summary>
        /// 开始播放后媒体尚未缓冲完时也算正在播放，直到播放结束或出错
        /// </summary>
        public bool IsPlaying()
        {
            return LibVlc.IsActive(player_);
        }
    }

    internal static class LibVlc
    {
        private const string Lib = "libvlc";
        private static IntPtr instance_ = IntPtr.Zero;

        // libvlc_state_t: 0 NothingSpecial, 1 Opening, 2 Buffering, 3 Playing, 4 Paused, 5 Stopped, 6 Ended, 7 Error
        public static bool IsActive(IntPtr player)
        {
            if (player == IntPtr.Zero)
            {
                return false;
            }
            int state = libvlc_media_player_get_state(player);
            return state >= 1 && state <= 4;
        }

        public static IntPtr Open(string url)
        {
            if (instance_ == IntPtr.Zero)
            {
                string[] args = { "--quiet", "--no-video-title-show", "--no-xlib" };
                instance_ = libvlc_new(args.Length, args);
                if (instance_ == IntPtr.Zero)
                {
                    return IntPtr.Zero;
                }
            }
            IntPtr media = url.Contains("://") ? libvlc_media_new_location(instance_, url) : libvlc_media_new_path(instance_, url);
            if (media == IntPtr.Zero)
            {
                return IntPtr.Zero;
            }
            IntPtr player = libvlc_media_player_new_from_media(media);
            libvlc_media_release(media);
            return player;
        }

        [DllImport(Lib)] private static extern IntPtr libvlc_new(int argc, string[] argv);
        [DllImport(Lib)] private static extern IntPtr libvlc_media_new_location(IntPtr instance, [MarshalAs(UnmanagedType.LPStr)] string mrl);
        [DllImport(Lib)] private static extern IntPtr libvlc_media_new_path(IntPtr instance, [MarshalAs(UnmanagedType.LPStr)] string path);
        [DllImport(Lib)] private static extern void libvlc_media_release(IntPtr media);
        [DllImport(Lib)] private static extern IntPtr libvlc_media_player_new_from_media(IntPtr media);
        [DllImport(Lib)] public static extern void libvlc_media_player_release(IntPtr player);
        [DllImport(Lib)] public static extern int libvlc_media_player_play(IntPtr player);
        [DllImport(Lib)] public static extern void libvlc_media_player_stop(IntPtr player);
        [DllImport(Lib)] private static extern int libvlc_media_player_get_state(IntPtr player);
        [DllImport(Lib)] public static extern long libvlc_media_player_get_time(IntPtr player);
        [DllImport(Lib)] public static extern long libvlc_media_player_get_length(IntPtr player);
        [DllImport(Lib)] public static extern void libvlc_media_player_set_hwnd(IntPtr player, IntPtr hwnd);
        [DllImport(Lib)] public static extern void libvlc_media_player_set_xwindow(IntPtr player, uint xid);
    }
}
