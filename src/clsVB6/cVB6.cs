using System;
using VB = Microsoft.VisualBasic;


namespace clsVB6
{
    /// <summary>ver1.0</summary>
    internal static class cVB6
    {


        #region name=Vbas.bas


        /// <summary>指定された文字の最初の要素に対して文字コードにして返す(戻り値は10進数)</summary>
        /// <param name="s">対象文字</param>
        /// <returns>文字コード</returns>
        public static int VAsc(string s)
        {
            // Strings.Asc goes through the current ANSI code page. A double-byte char gives its
            // code-page value, not its UTF-16 value, and an empty or null string throws
            // ArgumentException.
            return VB.Strings.Asc(s);
        }

        /// <summary>指定した数のスペースの文字列を返す</summary>
        /// <param name="n">スペースの数</param>
        /// <returns>スペースの文字列</returns>
        public static string VSpace(int n)
        {
            // A negative n throws ArgumentException.
            return VB.Strings.Space(n);
        }

        /// <summary>改行記号を返す</summary>
        /// <returns>改行の文字列</returns>
        public static string VCrLf()
        {
            return "\r\n";
        }

        /// <summary>TAB記号を返す</summary>
        /// <returns>TABの文字列</returns>

        public static string VTab()
        {
            return "\t";
        }

        /// <summary>Windows用のパス区切り記号</summary>
        /// <returns>YenMarkの文字列</returns>
        public static string YenMark()
        {
            return "\\";
        }

        /// <summary>文字コードに対応する文字を返す</summary>
        /// <param name="n">文字コード</param>
        /// <returns>指定した文字コードの文字</returns>
        public static string VChr(int n)
        {
            // n is cast straight to a UTF-16 code unit, so VChr(34) is a double quote. Values
            // above 65535 wrap in an unchecked context.
            return ((char)n).ToString();
        }

        /// <summary>各種データ型を文字列型に変換する</summary>
        /// <param name="v">変換する値</param>
        /// <returns>変換された文字列</returns>
        public static string VCStr(Object v)//Cstr
        {
            return v.ToString();
        }

        /// <summary>文字列を整数型に変換する</summary>
        /// <param name="s">変換する文字列</param>
        /// <returns>変換された整数</returns>
        public static int VCInt(string s)//Cint
        {
            // int.Parse rejects "2.5" and out-of-range values, and throws on null.
            return int.Parse(s);
        }


        /// <summary>文字列を日付型に変換する</summary>
        /// <returns>変換された日付</returns>
        public static DateTime VDateTime(string s)
        {
            // Parsed with the current culture, and throws FormatException on text it cannot read.
            return DateTime.Parse(s);
        }





        /// <summary>文字列から、先頭および末尾のスペース（全角/半角）を削除した文字列を返す</summary>
        /// <param name="s">対象文字列</param>
        /// <returns>変換された文字列</returns>
        public static string VTrim(string s)
        {
            // Strings.Trim returns "" for null instead of throwing.
            return VB.Strings.Trim(s);
        }



        /// <summary>文字列を小文字にする</summary>
        /// <param name="s">対象文字列</param>
        /// <returns>小文字に変換された文字列</returns>
        public static string VLCase(string s)
        {
            return s.ToLower();
        }


        /// <summary>文字列を大文字にする</summary>
        /// <param name="s">対象文字列</param>
        /// <returns>大文字に変換された文字列</returns>
        public static string VUCase(string s)
        {
            return s.ToUpper();
        }


        #endregion



        #region strings

        /// <summary>文字列の左から必要な文字数を取り出す</summary>
        /// <param name="stTarget">対象文字列</param>
        /// <param name="iLength">取得文字長</param>
        /// <returns>取り出した文字列</returns>
        public static string VLeft(string stTarget, int iLength)
        {
            //文字列の左から必要な文字数を取り出す
            if (iLength <= stTarget.Length)
            {
                // A length longer than the text returns the whole text. A negative length makes
                // Substring throw.
                return stTarget.Substring(0, iLength);
            }

            return stTarget;
        }

        /// <summary>対象文字列の指定位置から取り出す</summary>
        /// <param name="stTarget">対象文字列</param>
        /// <param name="iStart">取り出し開始位置</param>
        /// <returns>取り出した文字列</returns>
        public static string VMid(string stTarget, int iStart)
        {
            //文字列の途中の文字数を桁位置より取り出す
            if (iStart <= stTarget.Length)
            {
                // iStart is 1-based: VMid("abc", 2) = "bc". A start of 0 or less makes Substring
                // throw.
                return stTarget.Substring(iStart - 1);            //インデックスを返すようにする 1 2 3
            }

            return string.Empty;
        }

        /// <summary>対象文字列から取り出す</summary>
        /// <param name="stTarget">対象文字列</param>
        /// <param name="iStart">取り出し開始位置</param>
        /// <param name="iLength">取り出し対象文字列長</param>
        /// <returns>取り出した文字列</returns>
        public static string VMid(string stTarget, int iStart, int iLength)
        {


            //文字列の途中の文字数を桁位置より取り出す
            if (iStart <= stTarget.Length)
            {
                // A length that runs past the end is clipped: VMid("abc", 2, 5) = "bc". A start
                // past the end gives "".
                if ((iStart + iLength - 1) <= stTarget.Length)
                {
                    return stTarget.Substring(iStart - 1, iLength);       //インデックスを返すようにする 1 2 3
                }
                else
                {
                    return stTarget.Substring(iStart - 1);                //インデックスを返すようにする 1 2 3
                }
            }

            return string.Empty;
        }

        /// <summary>文字列の右から指定された文字数を取り出す</summary>
        /// <param name="stTarget">対象</param>
        /// <param name="iLength">取り出す文字数</param>
        /// <returns>対象文字列</returns>
        public static string VRight(string stTarget, int iLength)
        {
            //文字列の右から指定された文字数を取り出す
            if (iLength <= stTarget.Length)
            {
                // VRight("abcd", 2) = "cd". A length longer than the text returns the whole text.
                return stTarget.Substring(stTarget.Length - iLength);
            }

            return stTarget;
        }

        /// <summary>文字列値の長さを返します</summary>
        /// <param name="s">対象文字列</param>
        /// <returns>文字列値の長さ(int)</returns>
        public static int VLen(string s)
        {
            return s.Length;
        }

        /// <summary>文字列内から、求める文字の存在位置を返す</summary>
        /// <param name="sTarget">対象文字列</param>
        /// <param name="s">求める文字</param>
        /// <returns>結果,-1:検索結果無し</returns>
        public static int VInstr(string sTarget, string s)
        {
            // Unlike cString.Instr this is 0-based: -1 means not found and 0 means a match at the
            // start. The comparison is ordinal, as VB's binary InStr, so a null character is found.
            return sTarget.IndexOf(s, StringComparison.Ordinal);
        }

        /// <summary>置換し、新しい文字列を返す</summary>
        /// <param name="s">対象文字列</param>
        /// <param name="f">探す文字列</param>
        /// <param name="r">置き換える文字列</param>
        /// <returns>置換して作成された文字列</returns>
        public static string VReplace(string s, string f, string r)
        {
            // CompareMethod.Text makes the match case-insensitive. Start 1 and count -1 replace
            // every occurrence.
            return VB.Strings.Replace(s, f, r, 1, -1, VB.CompareMethod.Text);
        }

        #endregion



        #region DateAndTime

        /// <summary>ある期間を加算または減算した結果の日付データを返す関数</summary>
        /// <param name="sInterval">加算または減算したい日付の単位（日数のときは”d”を指定</param>
        /// <param name="nAddTime">加算する場合は正の値を指定して、減算する場合は負の値を指定する</param>
        /// <param name="dtDate">加算または減算したい日付を指定</param>
        /// <returns>加算または減算した結果の日付</returns>
        public static DateTime VDateAdd(string sInterval, double nAddTime, DateTime dtDate)
        {
            // sInterval takes the VB interval codes such as "d", "m" or "yyyy". An unknown code
            // throws.
            return VB.DateAndTime.DateAdd(sInterval, nAddTime, dtDate);
        }

        /// <summary><p>        指定した文字列が日付値であるか どうかを判別します。</p></summary>
        /// <param name="pstrDate">対象の文字列</param>
        /// <returns>TRUE -> 指定した文字列を日付値へ変換可能。
        ///         パラメータ pstrDate に指定した文字列が日付値へ変更可能
        ///         であるとの判定は、DateTime.TryParse	メソッドを利用した結果を意味。
        ///  FALSE -> 指定した文字列を日付値へ変換不可能。
        /// </returns>

        public static bool VIsDate(string pstrDate)
        {
            try
            {
                //日付をパース

                DateTime outDate;

                //指定した文字列が日付値へ変更可能かを判断
                if (DateTime.TryParse(pstrDate, out outDate))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>文字列が数値変換できるかどうか調べ、結果を Boolean 値で返します。</summary>
        /// <param name="stTarget">対象文字列</param>
        /// <returns>TRUE -> 文字列に設定された文字は数値変換可能。パラメータ : stTarget に数値文字列を指定したとき、数値変換可能であることを判定する。</returns>
        public static bool VIsNumeric(string stTarget)
        {
            //文字列が数値へ正しく変換可能な形式なのかを
            //"double.TryParse" メソッドで判定する。
            double dOut;
            // NumberStyles.Any with the current culture accepts thousands separators, a currency
            // symbol, parentheses for negatives and exponents, so " (1,000) " counts as numeric.
            return double.TryParse(stTarget, System.Globalization.NumberStyles.Any, null, out dOut);
        }

        /// <summary>文字列のNULL文字以降を取り除く</summary>
        /// <param name="sBuf">Buffer</param>
        /// <returns>NULL文字以降を取り除いた文字列</returns>
        public static string VNullCut(string sBuf)
        {
            int nInst = VInstr(sBuf, cVB6.VChr(0));

            if (nInst >= 0)
            {
                //終端の文字列をとる
                return VLeft(sBuf, nInst);

            }
            else
            {
                return sBuf;
            }
        }
        #endregion
    }
}
