/*
 * Lets the user pick a video file and a subtitle file, typed into the two boxes or chosen through
 * a file dialog that opens in the last video folder. OK copies both paths and the video's folder
 * into cSubtitlePlayer's shared fields and sets the status to 1. Load sets 0 first, so Cancel or
 * the close box leave 0. Any exception is logged and sets -1 before the window closes, so
 * pVideoSelectSts holds the outcome once the window has gone.
 */
using System;
using System.IO;
using System.Windows.Forms;

using clsError;
using clsFile;
using clsWinForm;
namespace SubtitlePlyer
{
    /// <summary>
    /// ビデオファイルと字幕ファイルの選択画面。結果は cSubtitlePlayer.pVideoSelectSts に
    /// 1 : 選択された , 0 : キャンセル , -1 : エラー で返します。
    /// </summary>
    public partial class Form2 : Form
    {
        public Form2()
        {
            InitializeComponent();
        }

        /// <summary>
        /// フォームロード時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form2_Load(object sender, EventArgs e)
        {
            // OK が押されるまではキャンセル扱い (ウィンドウを閉じた場合も同じ)
            cSubtitlePlayer.pVideoSelectSts = 0;
        }

        /// <summary>
        /// ファイル選択ダイアログで選んだファイルをテキストボックスにセットします。
        /// キャンセルの場合はそのままです。
        /// </summary>
        /// <param name="tb"></param>
        /// <param name="sFilter"></param>
        void FileSelect(TextBox tb, string sFilter)
        {
            try
            {
                // The dialog starts in pVideoPath, the folder that OK last stored.
                string s = cFile.FileSelectDialog(sFilter, cSubtitlePlayer.pVideoPath);
                if (s != "")
                {
                    tb.Text = s;
                }
            }
            catch (Exception ee)
            {
                // A failed dialog ends the whole selection with -1 instead of leaving the window
                // open.
                cError.ErrorLog(ee);
                cSubtitlePlayer.pVideoSelectSts = -1;
                this.Close();
            }
        }

        private void cmdVideoFile_Click(object sender, EventArgs e)
        {
            // The filter holds description|pattern pairs: the video types first, then every file.
            FileSelect(this.txtVideoFile, "ビデオファイル|*.mp4;*.wmv;*.avi;*.mpg;*.mov|すべてのファイル|*.*");
        }

        private void cmdSubTitleFile_Click(object sender, EventArgs e)
        {
            FileSelect(this.txtSubTitleFile, "字幕ファイル|*.srt|すべてのファイル|*.*");
        }

        /// <summary>
        /// 「OK」ボタン押下時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Returning early leaves the status at 0 and the window open, so the user can
                // still fill the other box.
                if (this.txtVideoFile.Text == "" || this.txtSubTitleFile.Text == "")
                {
                    cWinForm.MsgBoxOK("ファイルが選択されていません。", "エラー", System.Windows.Forms.MessageBoxIcon.Error);
                    return;
                }

                cSubtitlePlayer.pVideoFile = this.txtVideoFile.Text;
                cSubtitlePlayer.pSubTitleFile = this.txtSubTitleFile.Text;
                // 次のファイル選択はビデオのフォルダから始める
                cSubtitlePlayer.pVideoPath = Path.GetDirectoryName(this.txtVideoFile.Text);
                // Set last, so 1 is stored only after every assignment above has succeeded; an
                // exception there goes to the catch and gives -1.
                cSubtitlePlayer.pVideoSelectSts = 1;
                this.Close();
            }
            catch (Exception ee)
            {
                cError.ErrorLog(ee);
                cSubtitlePlayer.pVideoSelectSts = -1;
                this.Close();
            }
        }

        /// <summary>
        /// 「Cancel」ボタン押下時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
