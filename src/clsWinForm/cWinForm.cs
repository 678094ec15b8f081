using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace clsWinForm
{
    /// <summary>  WinFormクラス</summary>
    public static class cWinForm
    {

        /// <summary>  ビープ音を鳴らすAPI[User32]</summary>
        /// <param name="n">  ビープ音の指定</param>
        /// <returns>  正常 : 0以外 , 異常 : 0</returns>
        [DllImport("user32.dll", EntryPoint = "MessageBeep")]

        private static extern int MessageBeep(uint n);


        /// <summary>  ビープ音を鳴らす</summary>
        public static void Beep()
        {
            // The return value is ignored, so a beep that fails raises no error.
            MessageBeep(0);
        }


        /// <summary>  フォームのレイアウトを中央寄せするルーチン</summary>
        /// <param name="f"> 対象のForm</param>
        public static void CenterForm(Form f)
        {
            // StartPosition is read when the form is first shown, so set it before Show or
            // ShowDialog. Changing it on a visible form does not move the form.
            f.StartPosition = FormStartPosition.CenterScreen;
        }



        /// <summary>  MsgBoxライクに処理するルーチン</summary>
        /// <param name="sMsg"> メッセージ</param>
        /// <param name="sTitle"> タイトル</param>
        /// <param name="btn"> メッセージボタンの設定</param>
        /// <param name="defb"> どのボタンをデフォルトにするのか</param>
        /// <param name="vMsgIcon"> アイコンの設定</param>
        /// <returns>DialogResult</returns>
        public static DialogResult MsgBox(string sMsg, string sTitle, MessageBoxButtons btn, MessageBoxDefaultButton defb, MessageBoxIcon vMsgIcon)
        {
            // MessageBox.Show takes the icon before the default button, the reverse of this
            // method's parameter order.
            return MessageBox.Show(sMsg, sTitle, btn, vMsgIcon, defb);
        }


        /// <summary>  メッセージボックスにOKを加えて使う</summary>
        /// <param name="sMsg"> メッセージ</param>
        /// <param name="sTitle"> タイトル</param>
        /// <param name="vMsgIcon">アイコンの設定</param>
        public static void MsgBoxOK(string sMsg, string sTitle, MessageBoxIcon vMsgIcon)
        {
            MsgBox(sMsg, sTitle, MessageBoxButtons.OK, MessageBoxDefaultButton.Button1, vMsgIcon);
        }


        /// <summary>  メッセージボックスについてのYES NOについて</summary>
        /// <param name="sMsg"> メッセージ</param>
        /// <param name="sTitle"> タイトル</param>
        /// <param name="bYes">はいをデフォルトにするか</param>
        /// <returns>Trueはい、Falseいいえ</returns>
        public static bool MsgBoxYN(string sMsg, string sTitle, bool bYes)
        {
            MessageBoxDefaultButton btn;

            if (bYes == true)
            {
                // In a YesNo box Button1 is Yes and Button2 is No.
                btn = MessageBoxDefaultButton.Button1;
            }
            else
            {
                btn = MessageBoxDefaultButton.Button2;
            }

            // Any result other than Yes is reported as false.
            if (MsgBox(sMsg, sTitle, MessageBoxButtons.YesNo, btn, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

    }
}
