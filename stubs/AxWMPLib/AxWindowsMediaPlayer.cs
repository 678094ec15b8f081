// Stand-in for Windows Media Player's ActiveX control (AxWMPLib.AxWindowsMediaPlayer), which these
// machines lack. It decodes and shows nothing: it only keeps the playback position as a clock, so
// that Form1 can run Play, Pause and Stop and its subtitles follow the position.
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

namespace AxWMPLib
{
    /// <summary>プレーヤーの代替コントロール</summary>
    public class AxWindowsMediaPlayer : Control, ISupportInitialize
    {
        private readonly WMPControls PrCtlcontrols = new WMPControls();
        private string PrURL = "";

        /// <summary>COM の保存状態 (代替では使わない)</summary>
        public AxHost.State OcxState { get; set; }

        /// <summary>再生するファイル。設定すると位置 0 の停止状態になる。</summary>
        public string URL
        {
            get { return PrURL; }
            set
            {
                PrURL = value;
                PrCtlcontrols.stop();
            }
        }

        public WMPControls Ctlcontrols
        {
            get { return PrCtlcontrols; }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>再生位置を時計として保持する操作部</summary>
    public class WMPControls
    {
        private readonly Stopwatch PrClock = new Stopwatch();
        private bool PrStopped = true;

        /// <summary>再生を開始、または一時停止から再開する</summary>
        public void play()
        {
            PrStopped = false;
            PrClock.Start();
        }

        /// <summary>位置を保ったまま止める</summary>
        public void pause()
        {
            PrClock.Stop();
        }

        /// <summary>止めて位置を 0 に戻す</summary>
        public void stop()
        {
            PrClock.Reset();
            PrStopped = true;
        }

        /// <summary>停止中は ""、1 時間未満は "mm:ss"、以降は "h:mm:ss"</summary>
        public string currentPositionString
        {
            get
            {
                if (PrStopped)
                {
                    return "";
                }
                System.TimeSpan t = PrClock.Elapsed;
                if (t.TotalHours >= 1)
                {
                    return string.Format("{0}:{1:00}:{2:00}", (int)t.TotalHours, t.Minutes, t.Seconds);
                }
                return string.Format("{0:00}:{1:00}", t.Minutes, t.Seconds);
            }
        }
    }
}
