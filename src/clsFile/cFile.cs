/*
 * Static file-system helpers for a Windows Forms program: reading and writing text files in a
 * chosen encoding, splitting paths and extensions, testing for binary content, showing file and
 * folder dialogs, reading and writing INI values, and listing folders and files recursively. Many
 * methods catch exceptions, report them through cError.ErrorLog, which shows a message box, and
 * return "", false or -1 instead of throwing. Arrays passed by ref are grown one element at a time
 * by copying into a new array, so callers should pass an empty array and get back one sized to the
 * count. HoldPath is static state that FolderSelectDialog reads and updates between calls.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Collections;
using clsError;
using clsVB6;
using cLsString;
namespace clsFile
{
	public static class cFile
	{
        // Win32API宣言ドメイン
        [DllImport("Kernel32.dll", EntryPoint = "GetFileAttributes")]
        private static extern int GetFileAttributes(string sFile);

        /// <summary>
        /// No CharSet is given, so the ANSI entry points are used and WIN32_FIND_DATA strings are
        /// marshalled as ANSI.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "FindFirstFile")]
        private static extern IntPtr FindFirstFile(string lpFileName, out WIN32_FIND_DATA lpFindFileData);
        [DllImport("kernel32.dll", EntryPoint = "FindNextFile")]
        private static extern int FindNextFile(IntPtr hFindFile, out WIN32_FIND_DATA lpFindFileData);
        [DllImport("kernel32.dll", EntryPoint = "FindClose")]
        private static extern int FindClose(IntPtr hFindFile);

        /// <summary>
        /// Backing field of HoldPath; "" means no folder is remembered yet, which
        /// FolderSelectDialog replaces with C:\.
        /// </summary>
        private static string GsHoldPath = "";

        /// <summary>
        /// このプロセスの作業ディレクトリを取得
        /// </summary>
        /// <returns></returns>
        public static string GetCurrentDirectory()
        {
            try
            {
                return Environment.CurrentDirectory;
            }
            catch (Exception ex)
            {
                cError.ErrorLog(ex);
                return "";
            }
        }
        
        /// <summary>
        /// このプロセスの作業ディレクトリを設定。
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static bool SetCurrentDirectory(string s)
        {
            // A missing or invalid folder shows the message box and returns false instead of
            // throwing.
            try
            {
                Environment.CurrentDirectory = s;
                return true;
            }
            catch (Exception ex)
            {
                cError.ErrorLog(ex);
                return false;
            }
        }
        
        /// <summary>
        /// 最終フォルダを返却
        /// ex　C:\ABC\ABC2　の場合 ABC2
        /// 階層が深い場合でも　`` で区切って最終を返す
        /// </summary>
        /// <param name="sfilePath"></param>
        /// <returns></returns>
        public static string GetLastPath(string sfilePath)
        {
            try
            {
                string[] saPath = new string[] { };
                int nCsvMax = cString.CsvToStringArray(sfilePath, ref saPath, '\\');
                // A count under 1 means the split gave nothing, so "" is returned; otherwise the
                // last piece is the deepest folder or file name.
                if (nCsvMax >= 1)
                {
                    return saPath[nCsvMax - 1];
                }
                return "";
            }
            catch (Exception ex)
            {
                cError.ErrorLog(ex);
                return "";
            }
        }


        /// <summary>
        /// バイナリファイルの確認を行う
        /// </summary>
        /// <param name="filePath">バイナリ確認のファイルパス</param>
        /// <returns>true:バイナリ, false:バイナリでなければ</returns>
        public static bool IsBinaryFile(string filePath)
        {
            // The number of zero bytes in a row that marks a file as binary.
            const int judgeSize = 4;

            try
            {
                using (FileStream fs = File.OpenRead(filePath))
                {
                    // The whole file is read into memory at once. For a file over int.MaxValue
                    // bytes the cast wraps, the array allocation throws, and the method reports it
                    // and returns false.
                    var fLeng = (int)fs.Length;

                    var nLen = 0;
                    var buf = new byte[fLeng];
                    //読み込んだバイナリの配列を更新
                    var size = fs.Read(buf, 0, fLeng);

                    // The run counter resets on any non-zero byte. Example: 41 00 00 00 42 reaches
                    // 3 then resets, so it is not binary; 00 00 00 00 returns true at the fourth
                    // byte. An empty file returns false.
                    for (var i = 0; i < size; i++)
                    {
                        if (buf[i] == 0)
                        {
                            // バイナリ判定を続行 4連続で0だったらバイナリと判定
                            nLen++;
                            if (nLen == judgeSize)
                            {
                                // UTF-32,16 で4つ以上0になるのは、英字以外ありえないのでこの時点でバイナリ確定
                                return true;
                            }
                            continue;
                        }
                        // 4連続でなかったので、0埋めをキャンセル
                        nLen = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                cError.ErrorLog(ex);
                return false;
            }
            return false;
        }
        /// <summary>
        /// テキストファイルの確認を行う
        /// </summary>
        /// <param name="filePath">テキスト確認のファイルパス</param>
        /// <returns>true:テキスト, false:テキストではない→不明なファイル</returns>
        public static bool IsTextFile(string filePath)
        {
            try
            {
                // Reads one byte at a time, and the first zero byte anywhere makes the file count
                // as not text. A UTF-16 file of plain Latin text therefore fails here, while
                // IsBinaryFile needs four zeros in a row. An empty file returns true; a missing
                // file shows the error box and returns false.
                using (var sw = new FileStream(filePath, FileMode.Open, FileAccess.Read))
                {
                    var buf = new byte[1];
                    while (sw.Read(buf, 0, buf.Length) > 0)
                    {
                        if (buf[0] == 0)
                        {
                            // 0埋めファイルが発見されたらバイナリと判定しbreak
                            return false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                cError.ErrorLog(ex);
                return false;
            }
            return true;
        }
        /// <summary>
        /// 文字列配列をファイルに保存
        /// </summary>
        /// <param name="sFile">文字列配列</param>
        /// <param name="sRec">文字列保存対象ファイル</param>
        /// <returns>行数</returns>
		public static long StringArrayToFile(string sFile, string[] sRec)
		{
		    // Defaults to cString.CRLF as the line ending and shift_jis, the same encoding
		    // TextFileToStringArray reads.
		    return  StringArrayToFile(sFile, sRec,cString.CRLF, "shift_jis");
		}
        /// <summary>
        /// 文字列配列をファイルに保存
        /// </summary>
        /// <param name="sFile">文字列配列</param>
        /// <param name="sRec">文字列保存対象ファイル</param>
        /// <param name="sDelimiter">改行コード</param>
        /// <param name="sCode">文字コード</param>
        /// <returns>行数</returns>
        public static long StringArrayToFile(string sFile, string[] sRec, string sDelimiter, string sCode)
		{
			try
			{
				int i = 0;

                int nLast  = sRec.Length;

                // An empty array returns 0 before the file is touched, so an existing file is left
                // as it was. A null array throws, which the catch turns into -1.
                if (nLast == 0)
                {
                    return nLast;
                }

				// The encoding is looked up before anything is deleted, so an unknown encoding
				// name fails while the old file is still there.
				Encoding enc = Encoding.GetEncoding(sCode);

				// DeleteFile clears a read-only attribute first, so the overwrite is not blocked
				// by it; its result is not checked.
				if (Exists(sFile)) DeleteFile(sFile);

				StreamWriter sw = new StreamWriter(sFile,false, enc);
				
                // Every element, the last one included, is followed by the delimiter. Example:
                // {"a","b"} with CRLF writes "a\r\nb\r\n", so the file ends with a line break.
                for (i = 0; i <= nLast-1; i++)
				{
                    sw.Write(sRec[i] + sDelimiter);
				}
				
                sw.Close();
				
                return sRec.Length;
			}
			catch (Exception ex)
			{
                cError.ErrorLog(ex);
				return -1;
			}
		}




        /// <summary>
        ///  テキストファイルの文字列を文字列配列に保存
        /// </summary>
        /// <param name="sFileName">入力排出対象テキストファイル</param>
        /// <param name="sBuf">文字列配列</param>
        /// <returns>行数 or -1 でエラー</returns>
		public static int TextFileToStringArray(string sFileName, ref string[] sBuf)
		{
			try
			{
				int nLineCount =  0 ;
				string szWork = "" ;
			
				// Reads shift_jis, as StringArrayToFile writes by default. A file with a BOM is
				// still read in the encoding that the BOM names.
				var streamReaderA = new System.IO.StreamReader(sFileName, Encoding.GetEncoding("shift_jis"));

				// ReadLine splits at CR, LF or CRLF and adds no empty line for a final line break,
				// so the count matches the written lines.
				while ((szWork = streamReaderA.ReadLine()) != null )
				{
					nLineCount = nLineCount + 1;

					// The old array is copied to the front of a new one one element longer, so
					// each line costs a full copy. sBuf must start empty: a longer starting array
					// makes CopyTo throw, reported as -1, and null throws as well.
					sBuf.CopyTo(sBuf = new string[nLineCount], 0);

					sBuf[nLineCount - 1] = szWork;
				}

				streamReaderA.Close();

				 // For an empty file sBuf keeps its starting array and 0 is returned.
				 return nLineCount;
			}
			catch (Exception ex)
			{
                cError.ErrorLog(ex);
                return -1;
			}

		}
        /// <summary>
        /// テキストファイルの文字列を文字列配列に保存
        /// </summary>
        /// <param name="sFileName">入力排出対象テキストファイル</param>
        /// <param name="sBuf">文字列配列</param>
        /// <param name="tb">ファイル読込進捗を表示するテキストボックスコントロール</param>
        /// <returns>行数 or -1 でエラー</returns>
		public static int TextFileToStringArrayFast(string sFileName, ref string[] sBuf,ref TextBox tb)
		{
			try
			{
				int nLineCount =  0 ;
				// File.ReadLines streams the file and detects a BOM, otherwise reading UTF-8,
				// unlike the shift_jis used by TextFileToStringArray.
				foreach (string line in File.ReadLines(sFileName))
				{
                    nLineCount = nLineCount + 1;

                    // Same growth as TextFileToStringArray, so sBuf must also start empty here.
                    sBuf.CopyTo(sBuf = new string[nLineCount], 0);

                    sBuf[nLineCount - 1] = line;

                    // The box shows the running line count, and Refresh repaints it at once on
                    // every line; tb is never reassigned.
                    tb.Text = nLineCount.ToString();
                    tb.Refresh();
                }

                return nLineCount;
            }

            catch (Exception ex)
			{
                cError.ErrorLog(ex);
                return -1;
			}

		}
        /// <summary>
        /// ファイル選択ダイアログを開き、選択したファイルを返却
        /// キャンセルの場合は　"" を返却
        /// </summary>
        /// <param name="sFilter">フィルター</param>
        /// <param name="sInitDir">初期フォルダ</param>
        /// <returns></returns>
		public static string FileSelectDialog(string sFilter,string sInitDir)
		{
            try
            {
                OpenFileDialog loOpenFileDialog = new OpenFileDialog();

                loOpenFileDialog.AddExtension = false;
                // Only existing files can be accepted, so a non-empty result names a file that
                // existed when chosen.
                loOpenFileDialog.CheckFileExists = true;
                loOpenFileDialog.CheckPathExists = false;
                loOpenFileDialog.Filter = sFilter;
                loOpenFileDialog.InitialDirectory = sInitDir;
                // With false the dialog may leave the process working directory at the chosen
                // folder, which changes what GetCurrentDirectory returns.
                loOpenFileDialog.RestoreDirectory = false;
                // An empty title makes the dialog show the system default caption.
                loOpenFileDialog.Title = "";

                if (loOpenFileDialog.ShowDialog() == DialogResult.OK)
                {
                    return loOpenFileDialog.FileName;
                }
                else
                {
                    return "";
                }
            }
            catch (Exception ex)
            {
                cError.ErrorLog(ex);
                return "";
            }
        }
        /// <summary>
        /// フォルダ選択ダイアログを開き、選択したファイルを返却
        /// キャンセルの場合は　"" を返却
        /// </summary>
        /// <param name="sSelectedPath"></param>
        /// <returns></returns>
		public static string  FolderSelectDialog(string sSelectedPath )
		{
            try
            {
                FolderBrowserDialog loFolderBrowserDialog = new FolderBrowserDialog();


                // The three checks choose the start folder. Empty HoldPath and empty argument give
                // C:\; any non-empty argument replaces HoldPath; a non-empty HoldPath with an
                // empty argument is reused. Example: HoldPath "D:\x" with "" opens at D:\x, and
                // with "E:\y" opens at E:\y.
                if (HoldPath == "" & sSelectedPath == "")
                {
                    HoldPath = "C:\\";
                }
                if (HoldPath == "" & sSelectedPath != "")
                {
                    HoldPath =sSelectedPath;
                }
                if (HoldPath != "" & sSelectedPath != "")
                {
                    HoldPath = sSelectedPath;
                }

                loFolderBrowserDialog.SelectedPath = HoldPath;

                // OKボタンがクリックされたとき、選択されたパスを表示
                if (loFolderBrowserDialog.ShowDialog() == DialogResult.OK)
                {
                    // The chosen folder is returned but not stored in HoldPath; a caller must
                    // assign HoldPath to open there next time.
                    return loFolderBrowserDialog.SelectedPath;
                }
                
                return "";
            }
            catch (Exception ex)
            {
                cError.ErrorLog(ex);
                return "";
            }
		}
        /// <summary>
        /// フォルダ選択ダイアログを開き、選択したファイルを返却
        /// FolderSelectDialog(string sSelectedPath )のオーバーロード
        /// 引数無しの場合"C:\"が開始のパス
        /// キャンセルの場合は　"" を返却
        /// </summary>
        /// <returns></returns>
		public static string  FolderSelectDialog()
		{
		    // "C:\" is non-empty, so this overload always replaces HoldPath and never reopens at a
		    // remembered folder.
		    return  FolderSelectDialog("C:\\");
		}

        /// <summary>
        /// ファイル、フォルダダイアログで透過的な機能を受け持つグローバル変数
        /// ディレクトリパスを扱う場合は可能であれば効果的に活用してください
        /// </summary>
        public static string HoldPath
        {
            get
            {
                return GsHoldPath;
            }
            set
            {
                GsHoldPath = value;
            }
        }
        /// <summary>
        /// CollectDirectory　プロシジャの特別な場合
        /// 墓場移動パスを検出するのに作ったのが始まり。
        /// 引数が２つですが動作はCollectDirectory　と同じです。
        /// </summary>
        /// <param name="sInitDirectory">列挙を開始するパス</param>
        /// <param name="sGetDir">列挙した値</param>
        /// <returns>検出数　0で未検出　-1で例外</returns>
		public static int  CollectDirectory(string sInitDirectory,ref string[] sGetDir)
		{
		    // The result lists folders depth-first: each folder is followed at once by all of its
		    // descendants. sGetDir must start empty, for the same CopyTo reason as the text
		    // readers.
		    return  CollectDirectoryCallAgain(sInitDirectory, ref sGetDir);
        }
        /// <summary>
        /// CollectDirectoryのサブプロシジャ
        /// ForNextで問題が発生したために再起処理を書いた。
        /// 単体　では使用しないこと
        /// 例ではCollectDirectory宣言を呼出してほしい。
        /// </summary>
        /// <param name="sInitDirectory">列挙を開始するパス</param>
        /// <param name="sGetDir">列挙した値</param>
        /// <returns>検出数、 0で検出なし、-1　で例外</returns>
		private static int  CollectDirectoryCallAgain(string sInitPath,ref string[] sGetDir)
		{
			int nCount = 0;
            try
            {
                string[] sDir = System.IO.Directory.GetDirectories(sInitPath, "*");

                // Example: a root holding A, which holds A1, and B gives [A, A\A1, B] with full
                // paths and returns 3.
                for (int i = 0; i < sDir.Length; i++)
                {
                    var sSubDir = sDir[i];
                    nCount = nCount + 1;
                    sGetDir.CopyTo(sGetDir = new string[nCount], 0);
                    sGetDir[nCount - 1] = sSubDir;
                    // The count is shared through ref. A deeper level that fails returns -1,
                    // which is not taken as the count, so the folders found so far are kept.
                    CollectDirectoryCallAgainSub(sGetDir[nCount - 1], ref sGetDir, ref nCount);
                }
                return nCount;
            }
            catch (Exception ex)
            {
                cError.ErrorLog(ex);
                // Reached when the start folder itself cannot be listed; nothing has been added
                // then.
                return -1;
            }
        }
        /// <summary>
        /// CollectDirectoryのサブプロシジャ
        /// ForNextで問題が発生したために再起処理を書いた。
        /// 単体　では使用しないこと
        /// </summary>
        /// <param name="sDir">列挙を開始するパス</param>
        /// <param name="sGetDir">列挙した値</param>
        /// <param name="nCount">検出数　0で未検出　-1で例外 なので初期値は1始まり</param>
        /// <returns>検出数　0で未検出　-1で例外 なので初期値は1始まり</returns>
        private static int CollectDirectoryCallAgainSub(string sDir, ref string[] sGetDir,ref int  nCount)
        {
            try
            {
                // A subfolder that cannot be listed is caught here, so a message box appears for
                // each such folder and the walk goes on with the next one.
                string[] sDirs = System.IO.Directory.GetDirectories(sDir, "*");

                for (int i = 0; i < sDirs.Length; i++)
                {
                    var sSubDir = sDirs[i];
                    nCount = nCount + 1;
                    sGetDir.CopyTo(sGetDir = new string[nCount], 0);
                    sGetDir[nCount - 1] = sSubDir;
                    // The return value is ignored; the count moves only through the ref parameter.
                    CollectDirectoryCallAgainSub(sGetDir[nCount - 1], ref sGetDir, ref nCount);
                }
                return nCount;
            }
            catch (Exception ex)
            {
                cError.ErrorLog(ex);
                return -1;
            }
        }
        /// <summary>
        /// sInitDirを起点に下層を含めてファイルを列挙
        /// </summary>
        /// <param name="sInitDir">列挙開始するディレクトリ</param>
        /// <param name="sEnumFile"></param>
        /// <returns></returns>
        public static int CollectFile(string sInitDir, ref string[] sEnumFile)
        {
            int nCount = 0;

            // The queue makes the walk breadth-first: a folder's files are added, then its
            // subfolders wait behind folders already queued. The order is level by level, unlike
            // the depth-first CollectDirectory.
            Queue queue = new Queue();

            queue.Enqueue(sInitDir);

            while (queue.Count > 0)
            {
                var dir = (string)queue.Dequeue();
                // ファイル取り出し
                foreach (string f in Directory.GetFiles(dir))
                {
                    nCount = nCount + 1;
                    // Same growth as the other collectors, so sEnumFile must start empty.
                    sEnumFile.CopyTo(sEnumFile = new string[nCount], 0);
                    sEnumFile[nCount - 1] = f;
                }
                // サブディレクトリ取り出し
                foreach (string d in Directory.GetDirectories(dir))
                {
                    queue.Enqueue(d);
                }
            }

            return nCount;
        }
        /// <summary>
        /// sInitDirを起点に下層を含めてファイルを列挙
        /// </summary>
        /// <param name="sInitDir">列挙開始ディレクトリ</param>
        /// <param name="sEnumFile">列挙ファイル名配列</param>
        /// <param name="bFileOnly">True:ファイル名のみ False:パスも含めた文字列</param>
        /// <returns></returns>
        public static int CollectFile(string sInitDir, ref string[] sEnumFile,bool bFileOnly )
        {
            int nCount = CollectFile(sInitDir, ref sEnumFile);
            // Names are cut to the part after the last backslash, so files with the same name in
            // different folders appear more than once.
            if(bFileOnly)
            {
                var n = 0;
                for (n = 0; n <= nCount - 1; n++)
                {
                    sEnumFile[n] = FullPathToFile(sEnumFile[n]);
                }
            }
            return nCount;
        }


        /// <summary>
        /// 拡張子変換を行います。
        /// </summary>
        /// <param name="filePath">フルパス</param>
        /// <param name="sArgExt">置換拡張子</param>
        /// <returns>置換したフルパス or "" で置換対象の拡張子が無い</returns>
		public static string  ReplaceExt(string sPath, string sArgExt)
		{
			try
			{
                string sExt = cFile.GetPathToExt(sPath);
                // A path with no extension gives "", and nothing is replaced.
                if (sExt == "") return "";
            
				string[] sArr = new string[] { } ;

                // The split result is only checked for being non-empty. sArr is not used
                // afterwards.
                int ncsvlength = cString.CsvToStringArray(sPath, ref sArr, '.');
                if (ncsvlength <= 0) return "";
                
                // Both are upper-cased so that a path's .TXT matches an extension returned as txt.
                string sPathCap = sPath.ToUpper();
				string sExtCap = sExt.ToUpper();
				int sPathLen = sPath.Length;
				var i = 0;
				int nCheck = 0 ;
				int nStart = 0;
				// The search does not depend on i, so the loop only runs once in effect. The first
				// pass either finds the extension and breaks, or gets 0 and runs again with the
				// same answer. nStart is the 1-based position of the last occurrence of the
				// extension text, ignoring case, which is the extension at the end of the path.
				for (i = 1; i <= sPathLen; i++)
				{
					nCheck = sPathCap.LastIndexOf(sExtCap, StringComparison.Ordinal) + 1;
					if (nCheck == 0)
					{
						if (i > 1)
						{
							nStart = nCheck;
							break;
						}

					}
					else
					{
						nStart = nCheck;
						break;
					}
                }

				// Keeps everything before that match, then appends sArgExt. Example:
				// C:\a\file.txt with "bak" finds TXT at 11, keeps "C:\a\file." and gives
				// C:\a\file.bak, so sArgExt must not start with a dot.
				string sRes =  cVB6.VMid(sPath, 1, nStart-1);
				return sRes + sArgExt;
            }
			catch (Exception ex)
			{
                cError.ErrorLog(ex);
                return "";
			}
		}
        /// <summary>
        /// 拡張子を返却
        /// フルパスパス、ファイル名どちらにも適用可能
        /// 引数は　c:\foo\bar\file.vb.bak
        /// 拡張子を含まない　bak　で返却
        /// </summary>
        /// <param name="sPath"></param>
        /// <returns></returns>
        public static string GetPathToExt(string sPath)
		{
			try
			{
                // GetExtension returns only the last extension with its dot, so
                // c:\foo\bar\file.vb.bak gives ".bak", and the dot is dropped below to return
                // "bak".
                string sExt = System.IO.Path.GetExtension(sPath);
                if (cVB6.VMid(sExt, 1, 1) == ".")
				{
                    return cVB6.VMid(sExt, 2);
				}
                else
                {
                    return sExt;    
                }
            }
			catch(Exception ex)
			{
                cError.ErrorLog(ex);
                return "";
			}
		}
        /// <summary>
        /// フルパスファイル名からファイルのみのファイル名
        /// </summary>
        /// <param name="sFullPath"></param>
        /// <returns></returns>
        public static string FullPathToFile(string sFullPath)
        {
            // Takes the text after the last backslash: C:\a\b.txt gives b.txt, a name with no
            // backslash comes back whole, and a trailing backslash gives "". Forward slashes are
            // not split, and there is no try, so null throws.
            string[] sPath = sFullPath.Split('\\');
            int n = sPath.Length;
            return sPath[n - 1];
        }

        /// <summary>
        /// ファイル名から拡張子を返却
        /// </summary>
        /// <param name="sFullPath"></param>
        /// <returns></returns>
        public static string FileOfExt(string sFile)
        {
            // Takes the text after the last dot: a.tar.gz gives gz. A name without a dot is
            // returned whole, unlike GetPathToExt, which returns "".
            string[] sFileName = sFile.Split('.');
            int n = sFileName.Length;
            return sFileName[n - 1];
        }
        /// <summary>
        /// パスを返却
        /// 引数は　c:\foo\bar\file.vb.bak
        /// 返却値は　c:\foo\bar
        /// </summary>
        /// <param name="sFullPath"></param>
        /// <returns></returns>
        public static string StdFullPathToPathEx(string sFullPath)
        {
            int n = 0;
            try
            {
                string[] arr = sFullPath.Split('\\');
                n = arr.Length;
                if (n == 0)
                {
                    return "";
                }

                string sRet = arr[n - 1];
                // Example: c:\foo\bar\file.vb.bak drops file.vb.bak and the trailing backslash,
                // giving c:\foo\bar. A name with no backslash gives "", and c:\foo\ gives c:\foo,
                // because its last piece is empty.
                string sNewPath = sFullPath.Substring(0, sFullPath.Length - sRet.Length).TrimEnd('\\');

                return sNewPath;
            }
            catch (Exception ex)
            {
                cError.ErrorLog(ex);
                return "";
            }
        }
        // ファイル属性
        public struct Type_FileAttribute
		{
			/// <summary>
			/// Times are kept as strings from DateTime.ToString, so their format follows the
			/// current culture.
			/// </summary>
			public string CreateDateTime;
			public string LastWriteTime;
            public long Length;
            public bool IsReadOnly;
            public string CreationTime;
        }

        ///　ファイルのタイムスタンプを取得
        public static Type_FileAttribute GetFileAttribute(string sFile)
		{

			Type_FileAttribute FileAttribute = default(Type_FileAttribute);
            // Built outside the try, so an invalid path string throws to the caller instead of
            // being reported.
            var objFile = new System.IO.FileInfo(sFile);
            try
            {
                FileAttribute.CreateDateTime = objFile.CreationTime.ToString();
                FileAttribute.LastWriteTime = objFile.LastWriteTime.ToString();
                // Length throws for a missing file. The catch then returns the struct with the two
                // times already set and a zero length.
                FileAttribute.Length = objFile.Length;
                FileAttribute.IsReadOnly = objFile.IsReadOnly;

                // The times are read again through File, replacing the values taken from FileInfo.
                FileAttribute.CreateDateTime = File.GetCreationTime(sFile).ToString();

                FileAttribute.LastWriteTime = File.GetLastWriteTime(sFile).ToString();

                return FileAttribute;
            }
            catch (Exception ex)
            {
                cError.ErrorLog(ex);
                return FileAttribute;
            }
		}
        /// <summary>
        /// ファイルの存在確認
        /// </summary>
        /// <param name="sFile"></param>
        /// <returns></returns>
		public static bool  Exists(string sFile)
		{
			// File.Exists returns false, without throwing, for folders, null, bad paths and files
			// the process cannot see.
			if( System.IO.File.Exists(sFile) == false )
			{
				return false;
			}
			else
			{
				return true;
			}
		}
        /// <summary>
        /// ファイルの文字列を返却
        /// </summary>
        /// <param name="sFile"></param>
        /// <returns></returns>
		public static string ReadToEnd(string sFile)
		{
			string strBuf = "" ;
			// Encoding.Default is used unless the file starts with a BOM. There is no try, so a
			// missing file throws to the caller.
			var myReader = new System.IO.StreamReader(sFile, Encoding.Default);
			strBuf = myReader.ReadToEnd();
			myReader.Close();

			return strBuf;
		}
        /// <summary>
        /// 文字列を指定したファイルパスに保存　
        /// </summary>
        /// <param name="sBuf">文字列</param>
        /// <param name="sFileName">保存するファイルパス</param>
        /// <param name="bAppend">true:追記 false:上書き</param>
        /// <param name="sCode">文字コード</param>
        /// <returns></returns>
		public static bool StringToFile(string sBuf, string sFileName, bool bAppend, string sCode)
		{
            try
			{
                // Looked up before any delete, so an unknown encoding name fails with the old file
                // still in place.
                Encoding enc = Encoding.GetEncoding(sCode);

			    // When overwriting, the old file is deleted first, which clears a read-only
			    // attribute. When appending, a read-only file makes the StreamWriter throw and
			    // false is returned.
			    if (bAppend == false && Exists(sFileName))
			    {
				    DeleteFile(sFileName);
			    }

			    var sr = new StreamWriter(sFileName, bAppend, enc);

			    sr.Write(sBuf);

			    sr.Close();

			    return true;
            }
			catch (Exception ex)
			{
                cError.ErrorLog(ex);
                return false;
			}
		}
        /// <summary>
        /// 文字列を指定したファイルパスに保存　
        /// オーヴァーロード
        /// C Sharp には関数にオプショナルが無いので対応
        /// </summary>
        /// <param name="sBuf">文字列</param>
        /// <param name="sFileName">保存するファイルパス</param>
        /// <returns></returns>
		public static bool StringToFile(string sBuf, string sFileName)
		{
            // Overwrites the file and writes shift_jis.
            return cFile.StringToFile(sBuf, sFileName, false, "shift_jis");
        }

        /// <summary>
        /// 文字列を指定したファイルパスに保存　
        /// オーヴァーロード
        /// C Sharp には関数にオプショナルが無いので対応
        /// </summary>
        /// <param name="sBuf">文字列</param>
        /// <param name="sFileName">保存するファイルパス</param>
        /// <param name="sCode">文字コード</param>
        /// <returns></returns>
		public static bool StringToFile(string sBuf, string sFileName, string sCode)
		{
            return cFile.StringToFile(sBuf, sFileName,false, sCode);
        }
        /// <summary>
        /// ファイルのリネーム
        /// </summary>
        /// <param name="s1"></param>
        /// <param name="s2"></param>
        /// <returns></returns>
		public static bool FileRename(string s1, string s2)
		{
			
		    try
		    {
                // Directory.Move also moves files. It throws when s2 already exists or lies on
                // another volume, and then false is returned.
                System.IO.Directory.Move(s1,s2);
                return true;
            }
            catch (Exception ex)
			{
                cError.ErrorLog(ex);
                return false;
            }
        }
        /// <summary>
        /// 指定ファイルを削除
        /// </summary>
        /// <param name="stFilePath"></param>
        /// <returns></returns>
		public static bool DeleteFile(string stFilePath)
		{
			try
			{

				 var fileInfo = new FileInfo(stFilePath);

				 // A file that does not exist also gives true, so true means the file is gone
				 // afterwards.
				 if (fileInfo.Exists)
				 {
					//属性を解除する必要がありますが。。（ぉぃ
					if ((fileInfo.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
					{
						// Normal clears every attribute, not only read-only, because Delete
						// refuses a read-only file.
						fileInfo.Attributes = FileAttributes.Normal;
					}

					fileInfo.Delete();

					 return true ;
                }
				 else
				 {
					 return true ;
				 }
            }
			catch (Exception ex)
			{
                cError.ErrorLog(ex);
                return false;
			}
		}
        /// <summary>
        /// API宣言
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "GetPrivateProfileString")]
        private static extern int GetPrivateProfileString(
            string lpApplicationName,
            string lpKeyName,
            string lpDefault,
            System.Text.StringBuilder lpReturnedstring,
            int nSize,
            string lpFileName
            );

        /// <summary>
        /// API宣言
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "WritePrivateProfileString")]
        private static extern int WritePrivateProfileString(
            string lpApplicationName,
            string lpKeyName,
            string lpstring,
            string lpFileName
            );

        /// <summary>
        /// Passed as the default to GetPrivateProfileString, so a missing section or key comes back
        /// as this text; callers compare against it to detect failure.
        /// </summary>
        public static string IniGetError
        {
            get
            {
                return "$INIGETERROR$";
            }
        }

        /// <summary>
        /// INIファイルから取得、指定したセクション、キーの値を返します。
        /// 取得に失敗した場合IniGetErrorを返します。
        /// </summary>
        public static string IniGetValue(string sSection,string sKey, string sIniFile)
        {
            // The value is cut to fit 256 characters with the terminator. The API's return value
            // is ignored, so only the IniGetError text signals a miss.
            System.Text.StringBuilder sb = new System.Text.StringBuilder(256);

            GetPrivateProfileString(sSection,sKey,IniGetError,sb,sb.Capacity,sIniFile);

            return sb.ToString();
        }

        /// <summary>
        /// INIファイルに、指定したセクション、キーの値を追加or上書きする
        /// </summary>
        public static bool IniWriteValue(string sSection,string sKey,string sValue,string sIniFile)
        {
              // The API returns non-zero on success. A null key deletes the whole section, and a
              // null value deletes the key.
              if (WritePrivateProfileString(sSection,sKey,sValue,sIniFile) == 0)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// sInitPathを起点に下層含めてTotalCell配下のファイルを返す
        /// </summary>
        /// <param name="sInitPath"></param>
        /// <param name="sGetFile"></param>
        /// <param name="sWildCard"></param>
        /// <returns></returns>
        public static int EnumFileApi(string sInitPath, ref WIN32_FIND_DATA[] sGetFile, string sWildCard)
        {
            var win32FindData = default(WIN32_FIND_DATA);
            string PathA = "";
            IntPtr hFileA = IntPtr.Zero;
            // Holds the search handle at first, then each FindNextFile result, and serves as the
            // loop condition.
            int hFindFileA = 0;
            string FindFileA = "";
            int nCount = 0;
            string sWild = "";
            int i;

            try
            {
                sWild = "*.*"; // 今は関係ない

                WIN32_FIND_DATA[] Arr = new WIN32_FIND_DATA[] { };
                nCount = 0;//カウント
                // GetFileAttributes returns INVALID_FILE_ATTRIBUTES, -1 as an int, for a missing
                // path, so this returns -1 without a message box.
                int Ret = cFile.GetFileAttributes(sInitPath);
                if (Ret < 1) return -1;

                PathA = sInitPath;

                // Adds a trailing backslash so that the pattern becomes folder\*.*.
                if (cVB6.VRight(PathA, 1) != "\\")
                {
                    PathA = PathA + "\\";
                }

                // The handle is INVALID_HANDLE_VALUE (-1) when nothing is found, and is closed with
                // FindClose after the loop.
                hFileA = cFile.FindFirstFile(PathA + sWild, out win32FindData);
                hFindFileA = (int)hFileA;

                // The condition excludes the invalid handle and stops when FindNextFile returns 0
                // because no entries are left.
                while (hFindFileA > 0)
                {


                    // Only folders are taken and walked into.
                    if ((win32FindData.dwFileAttributes & (int)FileAttributes.Directory) == (int)FileAttributes.Directory)
                    {
                        FindFileA = cVB6.VNullCut(win32FindData.cFileName);
                        // Skips the . and .. entries, which would otherwise make the recursion
                        // walk the same folders again without end.
                        if (FindFileA != "." & FindFileA != "..")
                        {
                            nCount = nCount + 1;
                            i = nCount - 1;
                            // Grows Arr by one, as the other collectors do.
                            Arr.CopyTo(Arr = new WIN32_FIND_DATA[nCount], 0);

                            Arr[i].dwFileAttributes = win32FindData.dwFileAttributes;
                            Arr[i].ftCreationTime = win32FindData.ftCreationTime;
                            Arr[i].ftLastAccessTime = win32FindData.ftLastAccessTime;
                            Arr[i].ftLastWriteTime = win32FindData.ftLastWriteTime;
                            Arr[i].nFileSizeHigh = win32FindData.nFileSizeHigh;
                            Arr[i].nFileSizeLow = win32FindData.nFileSizeLow;
                            Arr[i].dwReserved0 = win32FindData.dwReserved0;
                            Arr[i].dwReserved1 = win32FindData.dwReserved1;
                            Arr[i].cAlternate = win32FindData.cAlternate;
                            // The recursive call adds the deeper entries to Arr, so the count
                            // follows its length.
                            Arr[i].cFileName = PathA + FindFileA;

                            // Example: C:\r holding A, which holds A1, and B gives [C:\r\A,
                            // C:\r\A\A1, C:\r\B] and returns 3, in the same depth-first order as
                            // CollectDirectory.
                            EnumSubFileApi(PathA + FindFileA, ref Arr, sWild);
                            nCount = Arr.Length;
                        }
                    }

                    hFindFileA = cFile.FindNextFile(hFileA, out win32FindData);
                }
                if ((int)hFileA > 0) cFile.FindClose(hFileA);

                // Reached only when nothing threw; after an exception sGetFile keeps the array it
                // came in with.
                sGetFile = Arr;

                return nCount;
            }
            catch (Exception ex)
            {
                cError.ErrorLog(ex);
                return -1;
            }

        }


        /// <summary>
        /// sInitPathを起点に下層を含めてTotalCell配下のファイルを返す
        /// </summary>
        /// <param name="sInitPath"></param>
        /// <param name="sGetFile"></param>
        /// <param name="sWildCard"></param>
        /// <returns></returns>
        public static int EnumSubFileApi(string sInitPath, ref WIN32_FIND_DATA[] sGetFile, string sWildCard)
        {
            // There is no try here, so an exception in a deeper level reaches EnumFileApi's catch,
            // which returns -1.
            var win32FindData = default(WIN32_FIND_DATA);
            string PathA = "";
            IntPtr hFileA = IntPtr.Zero;
            int hFindFileA = 0;
            string FindFileA = "";
            int nCount = 0;
            string sWild = "*.*";
            int i;

            // Entries are added after those already in sGetFile.
            WIN32_FIND_DATA[] Arr = sGetFile;
            nCount = Arr.Length;//カウント
            int Ret = cFile.GetFileAttributes(sInitPath);
            // A -1 here is ignored by the caller, which reads Arr.Length again. That length is
            // unchanged, because Arr has not been replaced yet.
            if (Ret < 1) return -1;

            PathA = sInitPath;

            if (cVB6.VRight(PathA, 1) != "\\")
            {
                PathA = PathA + "\\";
            }

            hFileA = cFile.FindFirstFile(PathA + sWild, out win32FindData);
            hFindFileA = (int)hFileA;

            while (hFindFileA > 0)
            {

                if ((win32FindData.dwFileAttributes & (int)FileAttributes.Directory) == (int)FileAttributes.Directory)
                {
                    // As in EnumFileApi, only folders other than . and .. are recorded and walked
                    // into, each with its full path in cFileName.
                    FindFileA = cVB6.VNullCut(win32FindData.cFileName);
                    if (FindFileA != "." & FindFileA != "..")
                    {
                        nCount = nCount + 1;
                        i = nCount - 1;
                        Arr.CopyTo(Arr = new WIN32_FIND_DATA[nCount], 0);

                        Arr[i].dwFileAttributes = win32FindData.dwFileAttributes;
                        Arr[i].ftCreationTime = win32FindData.ftCreationTime;
                        Arr[i].ftLastAccessTime = win32FindData.ftLastAccessTime;
                        Arr[i].ftLastWriteTime = win32FindData.ftLastWriteTime;
                        Arr[i].nFileSizeHigh = win32FindData.nFileSizeHigh;
                        Arr[i].nFileSizeLow = win32FindData.nFileSizeLow;
                        Arr[i].dwReserved0 = win32FindData.dwReserved0;
                        Arr[i].dwReserved1 = win32FindData.dwReserved1;
                        Arr[i].cAlternate = win32FindData.cAlternate;
                        Arr[i].cFileName = PathA + FindFileA;

                        EnumSubFileApi(PathA + FindFileA, ref Arr, sWild);
                        nCount = Arr.Length;
                    }
                }

                hFindFileA = cFile.FindNextFile(hFileA, out win32FindData);
            }
            if ((int)hFileA > 0) cFile.FindClose(hFileA);

            // The count of all entries in sGetFile, deeper ones included.
            sGetFile = Arr;
            return nCount;
        }
        /// <summary>
        /// APIで使用する、構造体
        /// </summary>
        public struct FILETIME
        {
            /// <summary>
            /// The two 32-bit halves of a Win32 FILETIME value; combine them as ((long)high
            /// &lt;&lt; 32) | (uint)low.
            /// </summary>
            public int dwLowDateTime;
            public int dwHighDateTime;
        }
        /// <summary>
        /// APIで使用する、構造体
        /// </summary>
        public struct WIN32_FIND_DATA
        {
            /// <summary>
            /// Win32 attribute flags, which the same bits in FileAttributes test, as the Directory
            /// checks do.
            /// </summary>
            public int dwFileAttributes;
            public FILETIME ftCreationTime;
            public FILETIME ftLastAccessTime;
            public FILETIME ftLastWriteTime;
            /// <summary>
            /// The size is high * 2^32 + low, with both halves read as unsigned. Example: high 1
            /// and low 0 give 4,294,967,296 bytes.
            /// </summary>
            public int nFileSizeHigh;
            public int nFileSizeLow;
            public int dwReserved0;
            public int dwReserved1;

            /// <summary>
            /// These fixed lengths match the native structure: MAX_PATH for the name and 14 for the
            /// short name. Without them the marshalled layout would not line up.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string cFileName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 14)]
            public string cAlternate;
        }

        [DllImport("comdlg32.dll", EntryPoint = "GetFileTitleW")]
        private static extern short GetFileTitleW(string lpszFile, string lpszTitle, short cbBuf);

        [DllImport("comdlg32.dll", EntryPoint = "GetFileTitleA")]
        private static extern short GetFileTitleA(string lpszFile, string lpszTitle, short cbBuf);
    }
}
