using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SubtitlePlyer;

namespace SubtitlePlayer.Tests
{
    /// <summary>Drives the program's windows as a user would, in a working folder of the test's own.</summary>
    static class Ui
    {
        // Every box and dialog is answered here, so that none that a test does not expect can hang it.
        [ThreadStatic] static System.Windows.Forms.Timer watcher;
        [ThreadStatic] static Action<Form> Answer;
        static readonly List<string> shown = new List<string>();
        static readonly List<Form> seen = new List<Form>();

        /// <summary>A new empty working folder, as the program's start folder.</summary>
        public static string NewFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "SubtitlePlayerTests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Environment.CurrentDirectory = dir;
            return dir;
        }

        /// <summary>Form1 as Program starts it: created, shown, loaded.</summary>
        public static Form1 Start()
        {
            Watch();
            var f = new Form1();
            f.Show();
            Pump(200);
            return f;
        }

        public static T Get<T>(Form f, string name)
        {
            object o = f.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);
            return (T)o;
        }

        /// <summary>
        /// Clicks an enabled button. Each modal window that it opens is handed to answer, or closed
        /// when there is none. Gives the text of every such window: a message box's message, else
        /// the caption.
        /// </summary>
        public static List<string> Click(Form f, string button, Action<Form> answer = null)
        {
            var b = Get<Button>(f, button);
            Xunit.Assert.True(b.Enabled, button + " is disabled");
            Watch();
            int before = shown.Count;
            Answer = answer;
            try
            {
                b.PerformClick();
                Pump(50);
            }
            finally
            {
                Answer = null;
            }
            return shown.Skip(before).ToList();
        }

        public static void Pump(int ms)
        {
            PumpUntil(() => false, ms);
        }

        /// <summary>Runs the message loop until done() holds; false when ms pass first.</summary>
        public static bool PumpUntil(Func<bool> done, int ms = 6000)
        {
            var sw = Stopwatch.StartNew();
            while (!done())
            {
                if (sw.ElapsedMilliseconds > ms) return false;
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return true;
        }

        /// <summary>Starts, once a thread, the timer that answers each modal window as it opens.</summary>
        public static void Watch()
        {
            if (watcher != null) return;
            watcher = new System.Windows.Forms.Timer { Interval = 100 };
            watcher.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!f.Modal || !f.Visible || seen.Contains(f)) continue;
                    seen.Add(f);
                    var field = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    shown.Add(field != null ? (string)field.GetValue(f) : f.Text);
                    if (Answer != null && field == null) f.BeginInvoke(Answer, f); else f.BeginInvoke((Action)f.Close);
                }
            };
            watcher.Start();
        }

        /// <summary>A subtitle file of four cues, two seconds apart, the second of two text lines.</summary>
        public static string WriteSrt(string dir, string first = "First cue")
        {
            string path = Path.Combine(dir, "movie.srt");
            File.WriteAllText(path,
                "1\r\n00:00:00,000 --> 00:00:01,500\r\n" + first + "\r\n\r\n" +
                "2\r\n00:00:02,000 --> 00:00:03,500\r\nSecond cue\r\nits next line\r\n\r\n" +
                "3\r\n00:00:04,000 --> 00:00:05,500\r\nThird cue\r\n\r\n" +
                "4\r\n00:00:06,000 --> 00:00:07,500\r\nFourth cue\r\n");
            return path;
        }

        /// <summary>
        /// Sets the chosen files as the select dialog does; Select then Cancel enables Play, as it
        /// does once a video is chosen.
        /// </summary>
        public static void Choose(Form1 f, string dir)
        {
            File.WriteAllText(Path.Combine(dir, "movie.mp4"), "");
            cSubtitlePlayer.pVideoFile = Path.Combine(dir, "movie.mp4");
            cSubtitlePlayer.pSubTitleFile = Path.Combine(dir, "movie.srt");
            Click(f, "cmdSelect");
        }

        public static void Play(Form1 f, string dir)
        {
            Choose(f, dir);
            Click(f, "cmdPlay");
        }
    }
}
