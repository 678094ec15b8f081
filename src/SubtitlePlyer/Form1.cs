/*
 * Plays a chosen video in the embedded Windows Media Player and shows its subtitle file as one
 * line per cue in a text box. On each timer tick it selects the line of the cue whose time span
 * holds the playback position. Pressing Play reads the subtitle file into parallel per-cue arrays
 * plus a display string. timer1_Tick turns the player's position text into a DateTime on a fixed
 * date, finds the cue with ChapterSerch, and scrolls and selects its line using offsets from
 * SubTitleLinePos. The video is picked in a modal Form2 and comes back through static
 * cSubtitlePlayer fields, which Play then reads. Button availability follows ButtonControl codes,
 * and config.ini supplies the timer interval and window position, with the position written back
 * on close.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using clsError;
using clsFile;
using clsVB6;
using cLsString;
using clsWinForm;
namespace SubtitlePlyer
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// One slot per cue in file order. SubFitleInfoCopyTo keeps all seven arrays the same
        /// length as pCapterCount. Slot k holds the cue number, its start and end times both as
        /// text and as DateTime on the fixed date 1990/01/01, and its text lines joined with
        /// leading spaces.
        /// </summary>
        int[] pnCapterNo;
        string[] psCapterNo;
        string[] psStrTime;
        string[] psEndTime;
        DateTime[] pdtStrTime;
        DateTime[] pdtEndTime;
        string[] psSubTitle;

        /// <summary>
        /// The line break used in the display text; its length is part of the offset sum in
        /// SubTitleLinePos, so both must use the same value.
        /// </summary>
        string CRLF
        {
            get { return cString.CRLF; }
        }

        string DQP(string s)
        {
            return cString.DQP(s);
        }

        /// <summary>
        /// Number of cues read so far and the loop bound for every scan of the cue arrays.
        /// SubFitleInfoInit and GetVideoSelect reset it to 0.
        /// </summary>
        int pCapterCount
        {
            get { return this.PrCapterCount; }
            set { this.PrCapterCount = value; }
        }
        private int PrCapterCount;

        //読み込んだ字幕にプレイ配置を加える行数
        int pSubTitleAddLine
        {
            get { return 2; }
        }


        /// <summary>
        /// Last position string handled by timer1_Tick, after padding and date prefix.
        /// cmdPlay_Click clears it.
        /// </summary>
        string pOldTime
        {
            get { return this.PrOldTime; }
            set { this.PrOldTime = value; }
        }
        private string PrOldTime = "";

        /// <summary>
        /// Timer period in milliseconds from config.ini. Form1_Load applies it, and every Play
        /// applies it again.
        /// </summary>
        int pInterval
        {
            get { return this.PrInterval; }
            set { this.PrInterval = value; }
        }
        private int PrInterval;

        /// <summary>
        /// Cue index last highlighted by timer1_Tick. cmdPlay_Click leaves it unchanged, so it
        /// carries over from one playback to the next.
        /// </summary>
        int pCurrentIndex
        {
            get { return this.PrCurrentIndex; }
            set { this.PrCurrentIndex = value; }
        }
        private int PrCurrentIndex;


        /// <summary>
        /// Window position from config.ini, 0 when the stored value is not numeric. Form1_Load
        /// copies it to Top and Left.
        /// </summary>
        int pForm1Top
        {
            get { return this.PrForm1Top; }
            set { this.PrForm1Top = value; }
        }
        private int PrForm1Top;

        int pForm1Left
        {
            get { return this.PrForm1Left; }
            set { this.PrForm1Left = value; }
        }
        private int PrForm1Left;

        /// <summary>
        /// 起動設定を行います
        /// </summary>
        public Form1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reads three keys of section config from config.ini in the current directory. A value
        /// that VIsNumeric rejects falls back to a default rather than failing, so false comes only
        /// from an exception, which is logged and shown.
        /// </summary>
        bool GetConfig()
        {
            try
            {
                string s;

                s = cFile.IniGetValue("config", "Interval", ".\\config.ini");
                if (cVB6.VIsNumeric(s))
                {
                    pInterval = cVB6.VCInt(s);
                }
                else
                {
                    // Default of 500 ms, used for example when the Interval key holds "abc".
                    pInterval = 500;
                }

                s = cFile.IniGetValue("config", "top", ".\\config.ini");
                if (cVB6.VIsNumeric(s))
                {
                    pForm1Top = cVB6.VCInt(s);
                }
                else
                {
                    pForm1Top = 0;
                }

                s = cFile.IniGetValue("config", "left", ".\\config.ini");
                if (cVB6.VIsNumeric(s))
                {
                    pForm1Left = cVB6.VCInt(s);
                }
                else
                {
                    pForm1Left = 0;
                }
                return true;

            }
            catch (Exception ee)
            {
                cError.ErrorLog(ee);
                cWinForm.MsgBoxOK(ee.Message, "timer1_Tick()", System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }
        }


        /// <summary>
        /// ボタン類の操作を行います。
        /// </summary>
        /// <param name="s"></param>
        void ButtonControl(string s)
        {
            try
            {
                int lGetMax = 0;
                string[] pGetStr = new string[] { };

                // Everything but End is switched off first, so s must list the full set of buttons
                // to enable, not just changes.
                cmdSelect.Enabled = false;
                cmdPlay.Enabled = false;
                cmdPause.Enabled = false;
                cmdStop.Enabled = false;
                cmdEnd.Enabled = true;

                // Codes: 1 Select, 2 Play, 3 Pause, 4 Stop; any other number is ignored. For
                // example "3,4" while playing leaves Pause, Stop and End usable.
                lGetMax = cString.CsvToStringArray(s, ref pGetStr, ',');

                for (int i = 0; i <= lGetMax - 1; i++)
                {
                    switch (cVB6.VCInt(pGetStr[i]))
                    {
                        case 1:
                            cmdSelect.Enabled = true;
                            break;
                        case 2:
                            cmdPlay.Enabled = true;
                            break;
                        case 3:
                            cmdPause.Enabled = true;
                            break;
                        case 4:
                            cmdStop.Enabled = true;
                            break;
                       
                    }
                }
            }
            catch (Exception ee)
            {
                cError.ErrorLog(ee);
                cWinForm.MsgBoxOK(ee.Message, "timer1_Tick()", System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// フォームロード時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form1_Load(object sender, EventArgs e)
        {
            try
            {
                // Must run before the window position and timer interval below are set, since both
                // read values GetConfig fills.
                if (!GetConfig())
                {
                    cWinForm.MsgBoxOK("config.iniの読み込みでエラー発生しました。", "エラー", System.Windows.Forms.MessageBoxIcon.Error);
                    this.Close();
                }

                this.Top = pForm1Top;
                this.Left = pForm1Left;

                lbVideoTitle.Text = "";
                // The shared paths are read by cmdPlay_Click and cmdSelect_Click after the Form2
                // dialog. Blanking them makes Play refuse to start until a video is chosen.
                cSubtitlePlayer.pSubTitleFile = "";
                cSubtitlePlayer.pVideoFile = "";
                timer1.Enabled = false;
                timer1.Interval = pInterval;

                // Starts with empty cue arrays and a count of 0, so ChapterSerch finds nothing
                // before a file is read.
                if (!SubFitleInfoInit())
                {
                    cWinForm.MsgBoxOK("変数の初期化でエラー発生しました。", "エラー", System.Windows.Forms.MessageBoxIcon.Error);
                    this.Close();
                }
                

                this.txtPlayTime.TextAlign = HorizontalAlignment.Right;
                // At first only Select (plus End) is usable.
                ButtonControl("1");
                cmdPause.Text = "Pause";

                //フォント サイズの初期化
                for (int i = 12; i <= 28; i += 2)
                {
                    // Adds the nine sizes 12, 14, … 28 as strings;
                    // cmbFontSize_SelectedIndexChanged parses them back.
                    this.cmbFontSize.Items.Add(i.ToString());
                }

                // Index 2 is "16". Setting it raises SelectedIndexChanged, which sets the subtitle
                // box to 16 pt, replacing the designer's 15.75.
                this.cmbFontSize.SelectedIndex = 2;

                this.FormBorderStyle = FormBorderStyle.FixedSingle;

                //Select時のインデック値の初期値
                pCurrentIndex = -1;

            }
            catch (Exception ee)
            {
                cError.ErrorLog(ee);
                cWinForm.MsgBoxOK(ee.Message, "Form1_Load()", System.Windows.Forms.MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// wmpの再生時間を取得してタイトルの表示を切り替えます。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                string sNowTime;
                DateTime dtNow;
                int iChapterIndex;
                int p;

                // An empty position string leaves nothing to parse, so the tick does nothing.
                sNowTime = axWindowsMediaPlayer1.Ctlcontrols.currentPositionString;
                if (sNowTime == "")
                {
                    return;
                }

                this.txtPlayTime.Text = sNowTime;
                this.txtPlayTime.Refresh();

                // Pads to hh:mm:ss: "01:23" (5 chars) becomes "00:01:23", and "1:02:03" (7 chars)
                // becomes "01:02:03". Because of this order, a padded 5-char value is already 8
                // long and skips the second check.
                if (sNowTime.Length == 5)
                {
                    sNowTime = "00:" + sNowTime;
                }
                if (sNowTime.Length == 7)
                {
                    sNowTime = "0" + sNowTime;
                }

                // Same fixed date ReadSubTitleFile gives the cue times, so the comparisons in
                // ChapterSerch differ only by time of day.
                sNowTime = "1990/01/01 " + sNowTime;

                // The timer can fire more often than the whole-second string changes (twice per
                // second at 500 ms), so repeats are dropped before parsing.
                if (pOldTime == sNowTime)
                {
                    return;
                }

                pOldTime = sNowTime;
                dtNow = DateTime.Parse(sNowTime);

                iChapterIndex = ChapterSerch(dtNow);
                // -1 means no cue span holds the position, as in a gap between cues. The test < 1
                // also returns on index 0, the first cue.
                if (iChapterIndex < 1)
                {
                    return;
                }

                // Reselecting the same cue on every new second would keep scrolling back to it, so
                // only a change of cue goes on. pCurrentIndex starts at -1 so that the first cue
                // found counts as a change.
                if (pCurrentIndex == iChapterIndex)
                {
                    return;
                }

                pCurrentIndex = iChapterIndex;

                // p is computed first. SubTitleLineAdd then scrolls to the line two cues ahead,
                // and the caret moves back to p, so the current cue shows with the following lines
                // in view. Focus lets the selection show in the box.
                p = SubTitleLinePos(iChapterIndex);

                SubTitleLineAdd(iChapterIndex);
                this.txtSubTitle.SelectionStart = p;
                this.txtSubTitle.ScrollToCaret();
                this.txtSubTitle.Focus();
                SubTitleSelect(p);
            }
            catch (Exception ee)
            {
                cError.ErrorLog(ee);
                cWinForm.MsgBoxOK(ee.Message, "timer1_Tick()", System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 字幕 n (1 以上) の行の位置を返す。字幕 n は字幕欄の n 行目なので、前の字幕にも
        /// 同じ文字列がある場合も、その字幕自身の行が返る。位置は Instr と同じく 1 始まり。
        /// </summary>
        int SubTitleLinePos(int n)
        {
            // Example: psSubTitle [" Hi", " Yo"] and n = 1. The join of the first cue is " Hi" (3
            // chars), plus CRLF and 1 gives 6, the 1-based start of " Yo" in " Hi\r\n Yo\r\n". A
            // null entry (cue with no text) joins as empty, matching its empty line in the box. n
            // must not exceed the cue count.
            return string.Join(CRLF, psSubTitle, 0, n).Length + CRLF.Length + 1;
        }

        //次の改行までを選択する
        void SubTitleSelect(int p)
        {
            try
            {
                int iLen;

                // Looks at up to 1024 characters from p and selects up to the first CRLF found
                // there. When Instr finds none, the selection is left as it is.
                iLen = cString.Instr(cVB6.VMid(this.txtSubTitle.Text, p, 1024), CRLF);

                if ( iLen > 0)
                {
                    this.txtSubTitle.Select(p, iLen);
                }

            }
            catch (Exception ee)
            {
                cError.ErrorLog(ee);
                cWinForm.MsgBoxOK(ee.Message, "timer1_Tick()", System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        //選択した字幕に行を加える
        void SubTitleLineAdd(int n)
        {
            try
            {
                int p = 0;

                // Looks two cues past n, e.g. n = 5 scrolls to cue 7. Near the end, where n + 2
                // passes the last index, p stays 0 and nothing scrolls.
                int m = n + pSubTitleAddLine;

                if (m <= pCapterCount - 1)
                {
                    p = SubTitleLinePos(m);
                }

                if (p > 0)
                {
                    this.txtSubTitle.SelectionStart = p;
                    this.txtSubTitle.ScrollToCaret();
                }


            }
            catch (Exception ee)
            {
                cError.ErrorLog(ee);
                cWinForm.MsgBoxOK(ee.Message, "timer1_Tick()", System.Windows.Forms.MessageBoxIcon.Error);
            }
        }


        private void cmdPlay_Click(object sender, EventArgs e)
        {
            try
            {
                string sSubTitle;

                if (cSubtitlePlayer.pVideoFile == "")
                {
                    cWinForm.MsgBoxOK("ファイルが選択されていません。", "エラー", System.Windows.Forms.MessageBoxIcon.Error);
                    return;
                }

                sSubTitle = "";
                // The cue arrays are refilled from pSubTitleFile on every Play, so Stop then Play
                // rereads the file.
                if (ReadSubTitleFile(ref sSubTitle) < 0)
                {
                    cWinForm.MsgBoxOK("字幕ファイルのでエラーが発生しました。", "エラー", System.Windows.Forms.MessageBoxIcon.Error);
                    return;
                }
                Clipboard.SetDataObject(sSubTitle);


                this.txtSubTitle.Text = sSubTitle;

                timer1.Interval = pInterval;
                // Setting URL loads the video. The timer is enabled after play() and after the new
                // cue arrays are in place.
                axWindowsMediaPlayer1.URL = cSubtitlePlayer.pVideoFile;
                axWindowsMediaPlayer1.Ctlcontrols.play();
                timer1.Enabled = true;

                // Before any tick arrives, the first line is selected directly.
                this.txtSubTitle.SelectionStart = 1;
                this.txtSubTitle.ScrollToCaret();
                this.txtSubTitle.Focus();
                SubTitleSelect(1);
                ButtonControl("3,4");
                cmdPause.Text = "Pause";
                // Cleared so that a first tick at the same position as the last one handled, such
                // as 00:00:00 after Stop, is not dropped as a repeat.
                pOldTime = "";
            }
            catch (Exception ee)
            {
                cError.ErrorLog(ee);
                cWinForm.MsgBoxOK(ee.Message, "cmdPlay_Click()", System.Windows.Forms.MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// 現在時間から、該当する章のインデックス番号をMatrixから取得する
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        int ChapterSerch(DateTime dt)
        {
            try
            {
                int rtn = -1;

                // Scans all cues without stopping, and both ends are inclusive, so the later cue
                // wins where spans touch or overlap. Example: cues 00:00:01–00:00:04 and
                // 00:00:04–00:00:06 at 00:00:04 give index 1.
                for (int i = 0; i <= pCapterCount - 1; i++)
                {
                    if (dt >= pdtStrTime[i] && dt <= pdtEndTime[i])
                    {
                        rtn = i;
                    }
                }

                return rtn;

            }
            catch (Exception ee)
            {
                cError.ErrorLog(ee);
                cWinForm.MsgBoxOK(ee.Message, "ChapterSerch()", System.Windows.Forms.MessageBoxIcon.Error);
                return -1;
            }
        }

        /// <summary>
        /// ビデオファイルの選択を行います。
        /// </summary>
        /// <returns></returns>
        int GetVideoSelect()
        {
            try
            {
                Form2 f2 = new Form2();
                cWinForm.CenterForm(f2);
                // ShowDialog blocks until Form2 closes; the outcome comes back only through
                // cSubtitlePlayer, read below.
                f2.ShowDialog();

                // Drops the cue count so ChapterSerch and SubTitleLineAdd see no cues until Play
                // reads the file again; the arrays themselves are kept.
                pCapterCount = 0;

                return cSubtitlePlayer.pVideoSelectSts;

            }
            catch (Exception ee)
            {
                cError.ErrorLog(ee);
                return -1;
            }
        }

        /// <summary>
        /// 字幕ファイル表示用文字列と字幕配置用の文字列をセットして戻る。
        /// </summary>
        /// <param name="sSubTitle"></param>
        /// <returns></returns>
        int ReadSubTitleFile(ref string sSubTitle)
        {
            int rtn;
            bool bNum;

            string[] tfData = new string[] { };
            string sGet;

            string sTime;
            string[] sTimeCSV = new string[] { };
            string sSubLineTmp;


            int maxp;
            int n;

            try
            {
                bNum = false;
                sGet = "";
                sTime = "";
                sSubLineTmp = "";
                sTimeCSV = new string[] { "" };

                // 配列初期化
                if (!SubFitleInfoInit())
                {
                    return -1;
                }

                // Each trimmed line is classified. A numeric line shorter than 5 characters starts
                // a new cue, a line whose first 8 characters parse as a time is the timing line,
                // and anything else is text of the current cue; empty lines are skipped. A text
                // line made only of up to four digits is therefore taken as a cue number.
                maxp = cFile.TextFileToStringArray(cSubtitlePlayer.pSubTitleFile, ref tfData);
                for (int p = 0; p <= maxp - 1; p++)
                {
                    sGet = tfData[p];
                    sGet = sGet.Trim();
                    n = sGet.Length;

                    bNum = cVB6.VIsNumeric(sGet);
                    if (n > 0)
                    {
                        if (n < 5 & bNum)
                        {
                            pCapterCount += 1;
                            
                            // Grows every array by one slot. pCapterCount is already incremented,
                            // so the new slot is pCapterCount - 1.
                            if (!SubFitleInfoCopyTo(pCapterCount))
                            {
                                cWinForm.MsgBoxOK("配列要素の追加でエラーが発生しました。", "エラー", System.Windows.Forms.MessageBoxIcon.Error);
                                return -1;
                            }

                            psCapterNo[pCapterCount - 1] = sGet;
                            pnCapterNo[pCapterCount - 1] = cVB6.VCInt(sGet);

                            if (pCapterCount > 1)
                            {
                                // A CRLF goes in before each cue after the first, so display line
                                // k holds cue k, the layout SubTitleLinePos relies on.
                                sSubLineTmp = sSubLineTmp + CRLF;
                            }

                        }
                        else if (cVB6.VIsDate("1990/01/01 " + cVB6.VMid(sGet, 1, 8)))
                        {
                            // For "00:01:02,345 --> 00:01:05,678", characters 1–8 give the start
                            // "00:01:02" and characters 18–25 the end "00:01:05". Milliseconds are
                            // dropped, so times match only to the second.
                            sTime = cVB6.VMid(sGet, 1, 8);
                            if (cString.CsvToStringArray(sTime, ref sTimeCSV, ':') == 3)
                            {
                                // Timing and text lines write slot pCapterCount - 1, so they must
                                // follow a cue number line; before the first one the index is -1,
                                // which throws and makes the method return -1 through the catch. A
                                // start part that does not split into 3 fields skips the line
                                // without any message, while a bad end part aborts the read.
                                psStrTime[pCapterCount - 1] = sTime;
                                pdtStrTime[pCapterCount - 1] = DateTime.Parse("1990/01/01 " + sTime);

                                sTime = cVB6.VMid(sGet, 18, 8);
                                if (cString.CsvToStringArray(sTime, ref sTimeCSV, ':') != 3)
                                {
                                    cWinForm.MsgBoxOK("字幕ファイルのタイムスタンプが認識できません。" + CRLF + sGet, "エラー", System.Windows.Forms.MessageBoxIcon.Error);
                                    return -1;
                                }
                                psEndTime[pCapterCount - 1] = sTime;
                                pdtEndTime[pCapterCount - 1] = DateTime.Parse("1990/01/01 " + sTime);
                            }
                        }
                        else
                        {
                            sSubLineTmp = sSubLineTmp + " " + sGet;
                            // The text gets the same leading space in both the display and
                            // psSubTitle, so SubTitleLinePos finds each cue's line in the box from
                            // the lengths in psSubTitle.
                            psSubTitle[pCapterCount - 1] = psSubTitle[pCapterCount - 1] + " " + sGet;

                        }

                    }

                }

                // The trailing CRLF ends the last line, so SubTitleSelect finds a CRLF after it
                // too.
                sSubTitle = sSubLineTmp + CRLF;

                // Returns the cue count, 0 for a file with no cue numbers; cmdPlay_Click treats
                // only negatives as errors.
                rtn = pCapterCount;

            }
            catch (Exception ee)
            {
                cError.ErrorLog(ee);
                cWinForm.MsgBoxOK(ee.Message + CRLF + pCapterCount.ToString(), "ReadSubTitleFile()", System.Windows.Forms.MessageBoxIcon.Error);
                rtn = -1;
            }

            return rtn;
        }

        /// <summary>
        /// 字幕ファイル読み込み用の配列を初期化する
        /// </summary>
        /// <returns></returns>
        bool SubFitleInfoInit()
        {
            try
            {
                // Replaces every array with an empty one and zeroes the count, the starting length
                // SubFitleInfoCopyTo grows from.
                pnCapterNo = new int[] { };
                psCapterNo = new string[] { };
                psStrTime = new string[] { };
                psEndTime = new string[] { };
                pdtStrTime = new DateTime[] { };
                pdtEndTime = new DateTime[] { };
                psSubTitle = new string[] { };
                pCapterCount = 0;

                return true;
            }
            catch (Exception ee)
            {
                cError.ErrorLog(ee);
                cWinForm.MsgBoxOK(ee.Message, "SubFitleInfoInit()", System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }
        }

        //配列に要素を1つ増やす。
        bool SubFitleInfoCopyTo(int n)
        {
            try
            {
                // The receiver is evaluated before the argument, so each line copies the old array
                // into a new one of length n that the same expression assigns to the field.
                // Example: from length 2 to n = 3, elements 0–1 are kept and slot 2 gets the
                // default (0, null or DateTime.MinValue). A cue with no timing line keeps MinValue
                // for both times and never matches a 1990 position. An n below the current length
                // makes CopyTo throw, which returns false.
                pnCapterNo.CopyTo(pnCapterNo = new int[n], 0);
                psCapterNo.CopyTo(psCapterNo = new string[n], 0);
                psStrTime.CopyTo(psStrTime = new string[n], 0);
                psEndTime.CopyTo(psEndTime = new string[n], 0);
                pdtStrTime.CopyTo(pdtStrTime = new DateTime[n], 0);
                pdtEndTime.CopyTo(pdtEndTime = new DateTime[n], 0);
                psSubTitle.CopyTo(psSubTitle = new string[n], 0);

                return true;
            }
            catch (Exception ee)
            {
                cError.ErrorLog(ee);
                cWinForm.MsgBoxOK(ee.Message, "SubFitleInfoInit()", System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }
        }


        /// <summary>
        /// 「Select」ボタン押下時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdSelect_Click(object sender, EventArgs e)
        {
            try
            {
                switch (GetVideoSelect())
                {
                    // A video was chosen: its name is shown and Play runs at once. cmdPlay_Click
                    // then switches the buttons to Pause and Stop.
                    case 1:
                        lbVideoTitle.Text = cFile.FullPathToFile(cSubtitlePlayer.pVideoFile);
                        ButtonControl("1,2");
                        cmdPlay_Click(this.cmdSelect, e);
                        break;
                    // No new choice: Play stays available only if an earlier video is still set.
                    case 0:
                        if (cSubtitlePlayer.pVideoFile == "")
                        {
                            ButtonControl("1");
                        }
                        else
                        {
                            ButtonControl("1,2");
                        }
                        break;
                    case -1:
                        cWinForm.MsgBoxOK("ビデオファイルの選択でデラーが発生しました。", "エラー", System.Windows.Forms.MessageBoxIcon.Error);
                        break;
                    default:
                        break;
                }

            }
            catch (Exception ee)
            {
                cError.ErrorLog(ee);
                cWinForm.MsgBoxOK(ee.Message, "cmdSelect_Click()", System.Windows.Forms.MessageBoxIcon.Error);
            }

        }


        //****************************************
        // 再生動画のコントロール
        //****************************************

        /// <summary>
        /// 「Pause」ボタン押下時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdPause_Click(object sender, EventArgs e)
        {
            try
            {
                // The button text is the state: "Pause" while playing, "Restart" while paused. The
                // timer stays off while paused, so the selected cue does not move.
                this.timer1.Enabled = false;
                if (this.cmdPause.Text == "Pause")
                {
                    this.axWindowsMediaPlayer1.Ctlcontrols.pause();

                    this.cmdPause.Text = "Restart";
                    // Pause and Stop stay enabled in both states, so Stop works while paused.
                    ButtonControl("3,4");
                    this.timer1.Enabled = false;
                }
                else
                {
                    this.cmdPause.Text = "Pause";
                    ButtonControl("3,4");
                    this.axWindowsMediaPlayer1.Ctlcontrols.play();
                    this.timer1.Enabled = true;
                }
            }
            catch (Exception ee)
            {
                cError.ErrorLog(ee);
                cWinForm.MsgBoxOK(ee.Message, "cmdPause_Click()", System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 「Stop」ボタン押下時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdStop_Click(object sender, EventArgs e)
        {
            try
            {
                this.axWindowsMediaPlayer1.Ctlcontrols.stop();

                // Select, Play and Stop are enabled. Play rereads the subtitle file, sets URL
                // again and resets the Pause text, so a stop while paused leaves no "Restart"
                // after Play.
                ButtonControl("1,2,4");
                timer1.Enabled = false;
            }
            catch (Exception ee)
            {
                cError.ErrorLog(ee);
                cWinForm.MsgBoxOK(ee.Message, "cmdPause_Click()", System.Windows.Forms.MessageBoxIcon.Error);

            }
        }

        /// <summary>
        /// 「End」ボタン押下時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdEnd_Click(object sender, EventArgs e)
        {
            // Closing raises FormClosed, which saves the window position.
            this.Close();
        }


        /// <summary>
        /// フォントサイズのインデックス変更時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbFontSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            int idx; 
            int px;

            idx = cmbFontSize.SelectedIndex;

            // Items hold the sizes as strings, so the selected text is turned back into a number.
            // Font(string, float) treats it as points, the unit the designer uses.
            px = cVB6.VCInt(this.cmbFontSize.Items[idx].ToString());

            this.txtSubTitle.Font =  new Font("メイリオ", px);

        }

        /// <summary>
        /// 「Help」ボタン押下時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdHelp_Click(object sender, EventArgs e)
        {
            try
            {
                // Modal dialog; errors here are only logged, with no message box.
                Form3 f3 = new Form3();
                cWinForm.CenterForm(f3);
                f3.ShowDialog();

            }
            catch (Exception ee)
            {
                cError.ErrorLog(ee);
            }
        }


        /// <summary>
        /// フォームクローズ時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Only the window position is written back; the interval is left as it is in the file.
            // A minimized window stands off-screen, so its normal position is written instead.
            Rectangle rc = this.WindowState == FormWindowState.Normal ? this.Bounds : this.RestoreBounds;
            // Same relative config.ini path GetConfig reads, so the next start opens at this
            // position when the current directory is the same.
            cFile.IniWriteValue("config", "top", rc.Top.ToString(), ".\\config.ini");
            cFile.IniWriteValue("config", "left", rc.Left.ToString(), ".\\config.ini");
        }
    }
}
