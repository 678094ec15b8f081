/*
 * Shows errors and messages in Windows Forms message boxes and appends debug text to a log file.
 * ErrorLog stores the exception's message and full ToString text in static fields, exposes that
 * text through pExceptionToString, then shows it in a modal box and swallows any failure. DebugLog
 * appends one line per call to the file named by GsDebugLogPath. DebugMode only stores a flag for
 * callers.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace clsError
{
	public static class cError
	{
	    // Debug で使用
	    private static bool GbDebugMode;
	    private static string GsExceptionMsg;
	    private static string GsExceptionToString;
        
        
	    /// <summary>
	    /// Null until ErrorLog first runs; after that it holds the text of the most recent
	    /// exception.
	    /// </summary>
	    public static string pExceptionToString
	    {
	        get
	        {
	        return GsExceptionToString;
	        }
	    }

        /// <summary>
        /// Public and writable, so callers can redirect the log; the folder must already exist,
        /// because AppendText creates only the file.
        /// </summary>
        public static string GsDebugLogPath = @"C:\TEMP\DEBUG.LOG";

	    public static DialogResult MsgBox(string sMsg,string sTitle,MessageBoxButtons btn,MessageBoxDefaultButton defb,System.Windows.Forms.MessageBoxIcon vMsgIcon)
	    {
	   		// MessageBox.Show takes the icon before the default button, so the two arguments are
	   		// passed in a different order from this method's parameters.
	   		return MessageBox.Show(sMsg, sTitle,btn, vMsgIcon , defb);
        }
	    public static void MsgBoxOK(string sMsg, string sTitle, MessageBoxIcon vMsgIcon)
	    {
			MsgBox(sMsg, sTitle, MessageBoxButtons.OK, MessageBoxDefaultButton.Button1, vMsgIcon);
        }
        /// <summary>
        /// DebugMode で　bool
        /// </summary>
	    public static bool DebugMode
	    {
	        get
	        {
			    return GbDebugMode;
	        }
	        set
	        {
				GbDebugMode = value;
	        }
	    }
        /// <summary>
        /// 例外情報を表示。
        /// </summary>
        /// <param name="e"></param>
	    public static void ErrorLog(Exception e)
	    {
		    // Any failure inside, including a null e, is swallowed, so ErrorLog never throws back
		    // to its many callers.
		    try
		    {

				// ユーザー通知事項としての
				GsExceptionMsg = e.Message;
			    GsExceptionToString = e.ToString();

		        MsgBoxOK(GsExceptionToString, "Exception", MessageBoxIcon.Hand);
		    }

		    catch (Exception)
		    {

		    }
        }
        /// <summary>
        /// デバッグ用の文字列をファイルに保存
        /// </summary>
        /// <param name="sMsg"></param>
        public static void DebugLog(string sMsg)
        {
            // Not wrapped in try, so a missing folder or a locked file throws to the caller. Lines
            // end with "\n", not CRLF.
            StreamWriter sw = File.AppendText(GsDebugLogPath);
            
            sw.Write(sMsg);
            sw.Write("\n");
            sw.Close();
        }
   }
}
