using System;

namespace VIP音基.MUSIC
{
    /// <summary>
    /// 无窗口的音频播放（libvlc），位置与时长以秒计
    /// </summary>
    public class clsMCI
    {
        private IntPtr player_ = IntPtr.Zero;

        public string FileName = "";

        public void play()
        {
            StopT();
            player_ = LibVlc.Open(FileName);
            if (player_ != IntPtr.Zero)
            {
                LibVlc.libvlc_media_player_play(player_);
                // 与 MCI 一样，play 返回时时长已知
                DateTime until = DateTime.Now.AddSeconds(5);
                while (LibVlc.libvlc_media_player_get_length(player_) <= 0 && LibVlc.IsActive(player_) && DateTime.Now < until)
                {
                    System.Threading.Thread.Sleep(20);
                }
            }
        }

        public void StopT()
        {
            if (player_ != IntPtr.Zero)
            {
                LibVlc.libvlc_media_player_stop(player_);
                LibVlc.libvlc_media_player_release(player_);
                player_ = IntPtr.Zero;
            }
        }

        public float CurrentPositionEx
        {
            get
            {
                if (player_ == IntPtr.Zero)
                {
                    return 0f;
                }
                // 播放结束后位置停在末尾
                if (!LibVlc.IsActive(player_))
                {
                    return DurationEx;
                }
                return Math.Max(0, LibVlc.libvlc_media_player_get_time(player_)) / 1000f;
            }
        }

        public float DurationEx
        {
            get { return player_ == IntPtr.Zero ? 0f : Math.Max(0, LibVlc.libvlc_media_player_get_length(player_)) / 1000f; }
        }
    }
}
