/*
 * Provides static string helpers for the rest of the program: fixed control and quote strings,
 * replacing, splitting, repeating, tag extraction, and measuring and cutting text by its Shift_JIS
 * bytes. Positions follow the VB style, so Instr, GetTagSpanString, MidB and CSVSep count from 1,
 * while MidB, MidBVB6 and ByteSubstring count bytes rather than chars. Byte work goes through the
 * shared sjisEnc encoding or through LenB. CSVSep chains StrCount, Instr, LenB and MidB, and MidB
 * in turn relies on StringToByte. Many methods catch exceptions, pass them to cError.ErrorLog and
 * return a sentinel such as -1, "" or the input, so callers see a failure only through that value.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.VisualBasic;
using clsError;
using clsVB6;
using clsWinForm;


namespace cLsString
{
    //文字列用クラス
    public static class cString
    {

        //改行文字
        public static string CR { get { return "\r"; } }
        //改行文字
        public static string LF { get { return "\n"; } }
        //改行文字
        public static string CRLF { get { return "\r\n"; } }
        //文字列ダブルクオート
        public static string DQ { get { return cVB6.VChr(34); } }
        //文字列をダブルクオートで囲む
        public static string DQP(string s)
        {
            //DQはダブルクオート
            return DQ + s + DQ;
        }
        //文字列シングルクオート
        public static string SQ { get { return cVB6.VChr(39); } }
        //文字列TAB
        public static string TAB { get { return cVB6.VChr(9); } }

        /// <summary>Windows用のパス区切り記号</summary>
        public static string YenMark()
        {
            // The escaped literal is one backslash character; Japanese code pages show this byte
            // as a yen sign.
            return "\\";
        }

        /// <summary>
        /// " " + TAB の先頭文字削除
        /// </summary>
        public static string TabSpaceTrim(string s)
        {
            // Only the leading run of half-width spaces and tabs goes, so "  \tab " becomes "ab ".
            // Trailing whitespace and full-width spaces are kept.
            return Regex.Replace(s, @"^[ \t]+", "");
        }


        /// <summary>全角かどうか</summary>
        /// <param name="str">文字列</param>
        /// <returns>全角 true , 半角  false</returns>
        public static bool IsZen(string str)
        {
            // Shift_JIS uses one or two bytes per char, so the byte count equals twice the length
            // only when every char takes two bytes. For example, "あい" gives 4 == 2 * 2 and so
            // true, while "aい" gives 3 against 4 and so false. An empty string gives 0 == 0, so it
            // counts as full-width here and as half-width in IsHan.
            if (sjisEnc.GetByteCount(str) == str.Length * 2)
            {
                return true;
            }
            else
            {
                return false;
            }
        }


        /// <summary>半角かどうか</summary>
        /// <param name="str">文字列</param>
        /// <returns>全角 false , 半角 true</returns>
        public static bool IsHan(string str)
        {
            // True only when every char encodes to one byte. Half-width katakana are single-byte
            // in Shift_JIS, so they pass too. For example, "aあ" gives 3 against a length of 2, so
            // the result is false.
            if (sjisEnc.GetByteCount(str) == str.Length)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>文字列置換</summary>
        /// <param name="sBase">置換される文字列</param>
        /// <param name="sSerch">探す文字列</param>
        /// <param name="sReplace">置き換えたい文字列</param>
        /// <returns>置換えられた文字列(置換え後文字列)</returns>
        public static string StringReplace(string sBase, string sSerch, string sReplace)
        {
            // Replaces every occurrence with an ordinal match. No exception is caught here, so an
            // empty sSerch makes String.Replace throw straight to the caller.
            return StringReplacePrivate(sBase, sSerch, sReplace);
        }

        /// <summary>改行文字のみ文字列置換(汎用)</summary>
        /// <param name="sBase"> 改行が含まれる文字列</param>
        /// <returns>置き換え文字列</returns>
        public static string StringReplaceLFtoCRLF(string sBase)
        {
            // Every LF gets a CR in front of it, including an LF that already has one, so "a\r\nb"
            // becomes "a\r\r\nb". Pass text that uses LF-only line ends.
            return StringReplacePrivate(sBase, LF, CRLF);
        }


        //CutParenthesis用のループ位置
        private static int PrIdx;


        /// <summary>CutParenthesisのループ位置</summary>
        public static int pIdx
        {
            // Read and written by CutParenthesis as its loop counter. After a call it holds 999,
            // or the number reached when an exception stopped the loop.
            get { return PrIdx; }
            set { PrIdx = value; }
        }




        /// <summary>カッコ"(1)"の置換(sReplace = ""で削除)</summary>
        /// <param name="s">対象文</param>
        /// <param name="sReplace">置換文</param>
        /// <returns>置換え後文字列</returns>
        public static string CutParenthesis(string s, string sReplace)
        {
            try
            {
                string sRe = s;
                string sStp = "";

                // Tries each number from 0 to 998 in turn. A number of 999 or more, or one written
                // with a leading zero such as "(01)", is never matched. For example, "A(12)B" with
                // sReplace "" becomes "AB".
                pIdx = 0;
                for (pIdx = 0; pIdx < 999; pIdx++)
                { 
                    // The half-width form, such as "(3)".
                    sStp="(" + pIdx.ToString() + ")";
                    sRe=sRe.Replace(sStp, sReplace);

                    // Full-width brackets around ASCII digits, such as "（3）".
                    sStp = "（" + pIdx.ToString() +"）";
                    sRe=sRe.Replace(sStp,sReplace);
                    // StrConv with Wide turns "12" into "１２", so this matches full-width brackets
                    // around full-width digits. A mix of half-width and full-width digits inside
                    // the brackets is not matched.
                    sStp = "（" + Strings.StrConv(pIdx.ToString(),VbStrConv.Wide,0) +"）";
                    sRe=sRe.Replace(sStp,sReplace);

                    
                }

                //Cutしたものを戻す
                return sRe;

            }
            catch (Exception e)
            {
                // Besides logging, the error is shown in a modal box together with the number the
                // loop had reached.
                cError.ErrorLog(e);
                cWinForm.MsgBoxOK(cError.pExceptionToString +  CRLF  +  pIdx.ToString(), "CutParenthesis()" ,
                                  System.Windows.Forms.MessageBoxIcon.Error);
                // An empty result here looks the same as the result for an empty input.
                return "";
            }

        }

        /// <summary>括弧を省く</summary>
        /// <param name="s">対象文</param>
        /// <returns>置換え後文字列</returns>
        public static string CutParenthesis(string s)
        {
            // Removes all three bracket forms instead of replacing them.
            return CutParenthesis(s, "");
        }


        /// <summary>文字列を１文字単位に分割する</summary>
        /// <param name="s">対象文</param>
        /// <param name="c">生成される配列</param>
        /// <returns> -1異常</returns>
        public static int StringToChar(string s, ref char[] c)
        {
            try
            {
                //文字列を1文字単位に分割する。
                c = s.ToCharArray();

                // The returned count equals the new array's length. When s is null, the exception
                // is caught, c is left as it was and -1 comes back.
                return c.Length;
            }
            catch (Exception e)
            {
                cError.ErrorLog(e);
                return -1;
            }


        }

        /// <summary>指定した文字が連続している数 </summary>
        /// <param name="sBuf">対象文字列</param>
        /// <param name="c">数える文字</param>
        /// <returns>連続数 -1異常</returns>
        public static int CharCount(string sBuf, string c)
        {
            try
            {
                int n; int idx;
                int nEnd; int nCrt; int nStr = 0;
                string[] ch = new string[0];

                nEnd = sBuf.Length;
                // The receiver is evaluated before the argument, so the old array (empty here) is
                // copied into the newly assigned one. The net effect is that ch gets slots 0 to
                // nEnd, with slot 0 left unused so that indexes match the 1-based VMid positions.
                ch.CopyTo(ch = new string[nEnd + 1], 0);


                for (n = 1; n <= nEnd; n++)
                {
                    // Each slot holds a one-char string, so a c longer than one char never equals
                    // a slot and the result is 0.
                    ch[n] = cVB6.VMid(sBuf, n, 1);
                }

                //全文走査
                for (n = 1; n <= nEnd; n++)
                {

                    //最初のヤマ
                    if (ch[n] == c)
                    {
                        //カウンターリセット
                        nCrt = 0;

                        //次の山
                        for (idx = n; idx <= nEnd; idx++)
                        {
                            // The inner loop measures the run that begins at n and stops at the
                            // first other char. The runs are re-measured from each position inside
                            // them, and nStr keeps the longest. For example, "aabaaa" with "a"
                            // gives runs of 2 and 3, so the result is 3.
                            if (ch[idx] != c)
                            {
                                break;
                            }
                            nCrt++;

                            //最大連続数
                            if (nCrt > nStr)
                            {
                                nStr = nCrt;
                            }
                        }
                    }
                }

                // An empty sBuf, or a c that never occurs, gives 0.
                return nStr;

            }
            catch (Exception e)
            {
                cError.ErrorLog(e);
                return -1;
            }


        }

        //文字列置換のプリベート関数
        private static string StringReplacePrivate(string sBase, string sSerch, string sReplace)
        {
            // An ordinal, case-sensitive replacement of every occurrence.
            return sBase.Replace(sSerch, sReplace);
        }


        /// <summary>文字列を指定した数分並べて返す</summary>
        /// <param name="c">制御文字</param>
        /// <param name="n">数</param>
        /// <returns>並べた文字列</returns>
        public static string StringsIs(string c, int n)
        {

            //char型を返せば良いのだが文字列が長いときに使用するのに都合予鵜になるかもしれない

            //返値
            string sRet = "";

            //基底変数
            int nC = 0;

            // A zero or negative count yields an empty string instead of going into the loop.
            if (n <= 0)
            {
                return "";
            }

            //文字数分繰り返す
            for ( nC = 1 ; nC <= n ; nC ++)
            {
                // Appends c once per pass. For example, c = "ab" with n = 3 gives "ababab". A null
                // c is treated as empty by concatenation.
                sRet = sRet + c;
            }

                //文字列を返す
                return sRet;
        }


        /// <summary>スペースの文字列を返す</summary>
        /// <param name="n">数</param>
        /// <returns>文字列</returns>
        public static string Space(int n)
        {

            //Return Strings.Space( n ) と同様
            return StringsIs(" ", n);

        }

        /// <summary>指定したタグの間の部分文字列を取得して返す(戻り値　""は取得無し)</summary>
        /// <param name="sBase">対象文字列</param>
        /// <param name="sStrTag">開始タグ</param>
        /// <param name="sEndTag">終了タグ</param>
        /// <returns>部分文字列</returns>
        public static string GetTagSpanString(string sBase, string sStrTag, string sEndTag)
        {
            try
            {
                // Only the first start tag counts, and the end tag is the first one after it, so
                // tags are not paired by nesting. For example, "<a>x<a>y</a>" gives "x<a>y".
                int nInStr = Instr(sBase, sStrTag);

                //インデックス番号は１からです！

                if (nInStr <= 0) { return ""; }

                // The end tag is searched from after the start tag, as a 1-based position (0 when
                // not found).
                int nInend = sBase.IndexOf(sEndTag, nInStr - 1 + sStrTag.Length, StringComparison.Ordinal) + 1;
                // The start tag was found but no end tag follows it, so the result is "", the same
                // as having no start tag.
                if (nInend <= 0) { return ""; }

                // Example: in "x<a>hi</a>" the start tag is at 2 and the end tag at 7. The start
                // becomes 2 + 3 = 5 and the length 7 - 5 = 2, giving "hi".
                nInStr = nInStr + sStrTag.Length;
                // This now holds the length of the text between the tags.
                nInend = nInend - nInStr;
                // 切り出した文字列はタグの間に挟まれた文字

                return cVB6.VMid(sBase, nInStr, nInend);

            }
            catch (Exception e)
            {
                // An exception is returned as "", the same result as a tag that is not found.
                cError.ErrorLog(e);
                return "";
            }

        }

        /// <summary>秒を「hh:mm:ss」形式の文字列で返す。</summary>
        /// <param name="nArgSecond">秒数</param>
        /// <returns>hh:mm:ss</returns>
        public static string SecondToTimeFormat(int nArgSecond)
        {
            try
            {
                //TimeSpan型の変数を用意する。
                // 3725 seconds gives "01:02:05". From 86400 up, ToString adds a day part, e.g.
                // 90000 gives "1.01:00:00". Negative input gets a leading "-".
                TimeSpan ts = new TimeSpan(0, 0, nArgSecond);

                // TimeSpan.ToString uses the invariant constant format, so the output does not
                // depend on the culture.
                return ts.ToString();
            }
            catch (Exception e)
            {
                cError.ErrorLog(e);
                return "";
            }
        }

        /// <summary>句読点を改行文字にします</summary>
        /// <param name="sTarget">対象文字列</param>
        /// <returns>置き換え後文字列</returns>
        public static string PeriodToCrlf(string sTarget)
        {
            // Splits at each period that does not follow a double quote and puts a CRLF after it.
            // For example, "a. b" gives "a.\r\n b", because the space after the period stays at
            // the start of the next line.
            return SerchAndAddChar(sTarget, ".", CRLF, " ", true);
        }


        /// <summary> "."で区切り、各区切りの後に改行を加える</summary>
        /// <param name="sTarget">対象文字列</param>
        /// <param name="sSerch">探す文字列</param>
        /// <param name="sReplace">指定した文字列に続けて置換える文字列</param>
        /// <param name="sNextCnd">探す文字列の次に指定した文字列がある場合の指定文字</param>
        /// <param name="bTrim">TRIMするか否か</param>
        /// <returns>置き換えた処置後文字列</returns>
        public static string SerchAndAddChar(string sTarget, string sSerch, string sReplace, string sNextCnd, bool bTrim)
        {

            try
            {

                // CSVをStringに取り出して置換する

                //置き換え後文字列
                string sRet;

                string sm = sTarget;

                //ダブられないように事前に""を退避させてCSVを配列にしてしまう
                String sDQP = DQ + ".";          // ダブルコーテーション + "."
                string[] strCsv = new string[0];                // Csv分解用

                // A quote followed by a period is swapped for "$DQP$" first, so that period is not
                // a split point. The marker is turned back into the quote and period at the end.
                long nCmtLine = CsvToStringArray(sm.Replace(sDQP, "$DQP$"), ref strCsv, '.');


                // Split always returns at least one element, so this exit only happens when
                // CsvToStringArray caught an exception (-1). The input then comes back untouched.
                if (nCmtLine <= 0) { return sTarget; }

                long n = 0;

                sRet = "";
                // The text after the last period follows as it is. "a.b.c" gives "a.\r\nb.\r\nc",
                // and text without any period comes back unchanged.
                for (n = 0; n < nCmtLine - 1; n++)
                {

                    // Split removed the periods, so each piece except the last gets its period
                    // back, followed by the line break.
                    sRet = sRet + strCsv[n] + "." + CRLF;
                }
                sRet = sRet + strCsv[nCmtLine - 1];

                // Every "$DQP$" in the result becomes a quote and a period again, including one
                // that was in the input text itself.
                return sRet.Replace("$DQP$", sDQP);

            }
            catch (Exception e)
            {
                cError.ErrorLog(e);
                // On failure the input is returned as it was.
                return sTarget;
            }
        }

        /// <summary> 指定文字列とその次文字列を指定文字列、次文字列、加える文字列</summary>
        /// <param name="sTarget">対象文字列</param>
        /// <param name="sSerch">探す文字列</param>
        /// <param name="sReplace">指定した文字列に続けて置換える文字列</param>
        /// <param name="sNextCnd">探す文字列の次に指定した文字列がある場合の指定文字</param>
        /// <param name="bTrim">TRIMするか否か</param>
        /// <returns>置き換えた処置後文字列</returns>
        public static string SerchAndAddCharEx(string sTarget, string sSerch, string sReplace, string sNextCnd, bool bTrim)
        {

            //機能拡張
            //指定文字列とその次文字列を指定文字列、次文字列、加える文字列

            try
            {


                string m; int nmk; int idx;
                string sa; string sFlg; string mm = ""; string sRet = "";


                m = sTarget;
                nmk = sTarget.Length;

                // Walks the text one char at a time using 1-based VMid positions. mm collects the
                // current segment until it is closed.
                for (idx = 1; idx <= nmk; idx++)
                {

                    if (idx <= nmk)
                    {
                        sa = cVB6.VMid(m, idx, 1);
                        // The char after the current one. At the last position VMid returns "",
                        // which never equals a non-empty sNextCnd, so a final sSerch stays in the
                        // tail.
                        sFlg = cVB6.VMid(m, idx + 1, 1);

                        // sa is always one char, so only a single-character sSerch can match.
                        if (sa == sSerch)
                        {
                            //次に続く文字列条件があるか
                            if (sNextCnd != "")
                            {
                                // The segment closes only when the required next char follows. For
                                // example, "a. b.c" with ".", CRLF, " " and trimming gives
                                // "a.\r\nb.c". The second period stays in the tail because "c"
                                // follows it.
                                if (sFlg == sNextCnd)
                                {
                                    mm = mm + sa;

                                    // Trim removes whitespace at both ends of the segment, so the
                                    // space that started the next segment is dropped there.
                                    if (bTrim) { mm = mm.Trim(); }

                                    //置き換え文字列
                                    sRet = sRet + mm + sReplace;

                                    // Starts a new segment after the appended replacement.
                                    mm = "";
                                }
                                else
                                {
                                    mm = mm + sa;
                                }

                            }
                            else
                            {
                                // With no next-char condition, every occurrence of sSerch closes a
                                // segment.
                                mm = mm + sa;

                                if (bTrim) { mm = mm.Trim(); }

                                //置き換え文字列
                                sRet = sRet + mm + sReplace;

                                mm = "";
                            }
                        }
                        else
                        {

                            mm = mm + sa;
                        }
                    }

                }

                //返値 (最後の区切り以降の文字列を加える)
                if (bTrim) { mm = mm.Trim(); }

                // The tail after the last closing point gets no sReplace after it.
                sRet = sRet + mm;

                return sRet;

            }
            catch (Exception ex)
            {
                cError.ErrorLog(ex);
                // On failure the input is returned as it was.
                return sTarget;
            }
        }

        /// <summary> 空でなければ値を返す</summary>
        /// <returns>値 , 空なら0</returns>
        public static double IsNullDouble(double v)
        {
            //返値は右辺の値

            if (!Convert.IsDBNull(v))
            {
                return v;
            }
            else
            {
                return 0;
            }

        }

        /// <summary>空でなければ値を返す</summary>
        /// <returns>値 , 空なら0</returns>
        public static int IsNullLong(int v)
        {
            //返値は右辺の値

            if (!Convert.IsDBNull(v))
            {

                return v;
            }
            else
            {
                return 0;
            }

        }

        /// <summary>空でなければ値を返す</summary>
        /// <returns>値 , 空なら""</returns>
        public static string IsNullString(string v)
        {
            //返値は右辺の値

            if (!Convert.IsDBNull(v))
            {
                return v;
            }
            else
            {
                return "";
            }

        }

        /// <summary>全角文字を判別し最初に現れる位置を返します</summary>
        /// <param name="sCheckString">判別対象の文字列</param>
        /// <returns>位置(1から) 0無し -1異常</returns>
        public static int DoubleByteCheck(string sCheckString)
        {
            try
            {
                int i; int iLength;
                iLength = sCheckString.Length;

                //カウンタ

                for (i = 0; i <= iLength - 1; i++)
                {
                    // The chars are checked one at a time, and the first one that needs two
                    // Shift_JIS bytes gives its 1-based position. For example, "abあ" gives 3.
                    // Half-width katakana take one byte, so they are not reported.
                    if (ByteLength(sCheckString.Substring(i, 1)) == 2)
                    {
                        return i + 1;
                    }
                }
                // No two-byte char was found, and an empty string also ends here.
                return 0;

            }
            catch (Exception e)
            {
                cError.ErrorLog(e);
                // Reached for example when the input is null.
                return -1;
            }
        }

        /// <summary>文字列のバイト数を返す</summary>
        /// <param name="sSourceString">ターゲット文字</param>
        /// <returns>バイト数 -1異常</returns>
        public static int ByteLength(string sSourceString)
        {
            try
            {
                // Counts bytes in the shared Shift_JIS encoding. An empty string gives 0.
                return sjisEnc.GetByteCount(sSourceString);
            }
            catch (System.Exception e)
            {
                cError.ErrorLog(e);
                return -1;
            }
        }

        /// <summary>
        /// sjis的SubString
        /// </summary>
        /// <param name="sSourceString">対象文字列</param>
        /// <param name="nStartLengs">開始バイト位置</param>
        /// <param name="nEndLen">取り出すバイト数</param>
        /// <returns>ターゲット文字列</returns>
        public static string ByteSubstring(string sSourceString, int nStartLengs, int nEndLen)
        {

            try
            {
                int nLen;

                //文字から byte変数を作成する
                byte[] bStrBuf = sjisEnc.GetBytes(sSourceString);

                nLen = nEndLen;
                if (nStartLengs < 0 & nLen <= 0 & nStartLengs > bStrBuf.Length)
                {
                    return "";
                }

                //取り出し
                string sheadBuffer = sjisEnc.GetString(bStrBuf, 0, nStartLengs);

                //Bufの長さが足りない
                if (nStartLengs > 0) { nStartLengs++; }
                // A start of 0 begins at the first byte, while a positive start is moved one byte
                // further before this check. For example, "abcdef" with 2 and 3 reads 0-based
                // bytes 3 to 5, "def". The length is then cut down to the bytes that remain.
                if ((nStartLengs + nLen) > bStrBuf.Length)
                {
                    nLen = bStrBuf.Length - nStartLengs;
                }

                // The bytes are decoded back to text, and TrimEnd drops trailing whitespace such
                // as padding. A cut that falls inside a two-byte char does not keep that char
                // whole.
                return sjisEnc.GetString(bStrBuf, nStartLengs, nLen).TrimEnd();
            }
            catch (Exception e)
            {
                // This also covers a start beyond the byte array, which makes GetString throw.
                cError.ErrorLog(e);
                return "";
            }
        }

        /// <summary>指定文字数分の文字列を連続させて返す</summary>
        /// <param name="sSourceString"> 文字</param>
        /// <param name="nLen">文字数</param>
        /// <returns> 返値</returns>
        public static string CharRepeat(string sSourceString, int nLen)
        {
            //指定文字列リプレイス
            //@@    s  リプレイスする文字
            //@@    iRep   リプレイスする文字数
            //戻  iRep ぶん s 文字連ねた

            try
            {
                int iCC;
                string sRet = "";
                //文字数をチェック
                if (sSourceString.Length <= 0) { return sRet; }

                // A count of 1 returns the input itself, and a count of zero or less returns "".
                if (nLen >= 1)
                {
                    if (nLen == 1)
                    {
                        return sSourceString;
                    }
                }
                else
                {

                    return sRet;
                }

                //文字数分繰り返す
                for (iCC = 0; iCC < nLen; iCC++)
                {
                    // For example, "ab" with 3 gives "ababab". A null input throws at the Length
                    // check and ends in the catch with "".
                    sRet += sSourceString;
                }

                //返値
                return sRet;
            }

            catch (Exception e)
            {
                cError.ErrorLog(e);
                return "";
            }
        }

        /// <summary>文字列配列に文字列を加える</summary>
        /// <param name="sArray">文字列配列</param>
        /// <param name="sAdd">追加したい文字列</param>
        /// <param name="bTop">追加の方法（先頭ならTrue）</param>
        /// <returns>追加後の文字列の配列サイズ</returns>
        public static int StringArrayAdd(ref string[] sArray, string sAdd, bool bTop)
        {
            try
            {
                //変数
                int n1; int nArrCnt;

                //現在の文字列の配列サイズを取得
                nArrCnt = sArray.Length;

                //配列に追加
                System.Array.Resize(ref sArray, nArrCnt + 1);


                // Array.Resize has already kept the old items and added one empty slot at the end.
                if (bTop)
                {
                    int i = nArrCnt;
                    //先頭に追加　変数ずらし

                    for (n1 = nArrCnt - 1; n1 >= 0; n1--)
                    {
                        // The copy runs from the last item down to the first, so no item is
                        // overwritten before it has moved. For example, ["a","b"] with "x" at the
                        // top becomes [a,b,null], then [a,b,b], then [a,a,b], and finally [x,a,b].
                        sArray[i] = sArray[n1];
                        i -= 1;
                    }

                    //先頭にsAddを設定して抜ける
                    sArray[0] = sAdd;

                }
                else
                {
                    //現在の最大サイズにsAddを設定して抜ける
                    sArray[nArrCnt] = sAdd;
                }


                //返値
                return sArray.Length;

            }
            catch (Exception e)
            {
                cError.ErrorLog(e);
                return -1;
            }

        }

        /// <summary>文字列配列(ref)に指定文字列と区切り文字された文字列を格納する</summary>
        /// <param name="sSourceString">文字列</param>
        /// <param name="sCsv">変換された文字列配列</param>
        /// <param name="sSepChar">区切り文字群</param>
        /// <returns>配列の数 -1異常</returns>

        public static int CsvToStringArray(string sSourceString, ref string[] sCsv, char[] sSepChar)
        {
            // A null array throws at Length before anything is resized, so -1 comes back and the
            // array stays null.
            try
            {
                //指定された区切り文字で文字列を分離する。
                //指定された文字群を区切り文字として、分離された部分文字列を配列に格納して返します。

                //Split : 指定した区切り文字で文字列を分割し、部分文字列を要素に持つ配列を返却する。
                sCsv = sSourceString.Split(sSepChar);

                //返値
                return sCsv.Length;
            }
            catch (Exception e)
            {
                cError.ErrorLog(e);
                return -1;
            }
        }

        /// <summary>文字列配列(ref)に指定文字列と区切り文字された文字列を格納する</summary>
        /// <param name="sSourceString">文字列</param>
        /// <param name="sCsv">変換された文字列配列</param>
        /// <param name="sSepChar">区切り文字</param>
        public static int CsvToStringArray(string sSourceString, ref string[] sCsv, char sSepChar)
        {
            try
            {
                char[] c = { sSepChar };

                // Split keeps empty fields and does not handle quotes. For example, "a,,b" gives
                // ["a","","b"] and 3, and an empty string gives [""] and 1.
                return CsvToStringArray(sSourceString, ref sCsv, c);

            }
            catch (Exception e)
            {
                cError.ErrorLog(e);
                return -1;
            }

        }

        /// <summary>
        /// Each char of sSepChar acts as a separate separator, not the whole string. For example,
        /// "a;b|c" with ";|" gives 3 fields. An empty sSepChar becomes an empty char array, which
        /// Split treats as whitespace. This overload has no try, so a null sSepChar throws to the
        /// caller.
        /// </summary>
        public static int CsvToStringArrayEx(string sSourceString, ref string[] sCsv, string sSepChar)
        {
            //指定された文字を区切りとして csvに分割する。区切り文字を除いた分離された部分文字列を配列に格納して返します。

            return CsvToStringArray(sSourceString, ref sCsv, sSepChar.ToCharArray());

        }

        /// <summary>文字列配列(ref)にカンマ区切りの文字列を格納する</summary>
        /// <param name="sSourceString">Csv</param>
        /// <param name="sCsv">変換された文字列配列</param>
        /// <returns>配列の数 -1異常</returns>
        public static int CsvToStringArray(string sSourceString, ref string[] sCsv)
        {
            // A comma inside quotes still splits the text.
            try
            {
                //文字列配列(ref)に指定文字列と区切り文字された文字列を格納する

                return CsvToStringArray(sSourceString, ref sCsv, ',');
            }
            catch (Exception e)
            {
                cError.ErrorLog(e);
                return -1;
            }
        }


        /// <summary>CSVファイルをDBに入れる用（以下略）Fance</summary>
        /// <param name="sCol">Fance</param>
        /// <returns>Fance</returns>
        public static string ColFance(string sCol)
        {

            //CSVファイルをDBに入れる用（以下略）Fance

            return SQ + sCol + SQ;

        }

        /// <summary>ファイルを文字列に変換する</summary>
        /// <param name="sFilePath">ファイル名MAX path + name名</param>
        /// <returns>変換された文字列</returns>
        public static string FileToString(string sFilePath)
        {
            try
            {
                //ファイルを文字列に変換

                return System.IO.File.ReadAllText(sFilePath, System.Text.Encoding.Default);
            }
            catch (Exception e)
            {

                // A read error returns "", the same as an empty file. Encoding.Default is the
                // system ANSI code page on .NET Framework and UTF-8 on .NET Core.
                cError.ErrorLog(e);
                return "";
            }
        }


        /// <summary>文字列配列から文字列を取り出します</summary>
        /// <param name="sSerchString">文字列</param>
        /// <param name="sSerchStringArrays">配列</param>
        /// <param name="sSerchStringValue">配列の値</param>
        /// <returns>取り出した配列(Match文字列)</returns>
        public static string GetArrayStringFind(string sSerchString, string[] sSerchStringArrays, string[] sSerchStringValue)
        {
            int i; int iLoopCnt;

            // The two arrays are used in parallel: the key's index picks the value. When the value
            // array is shorter, the out-of-range access is caught and "" comes back.
            try
            {

                //配列カウンター
                iLoopCnt = sSerchStringArrays.Length;

                //文字列配列から文字列を検索する []
                if (iLoopCnt == 0) { return ""; }

                //一致した配列の位置の値を返す
                for (i = 0; i <= iLoopCnt - 1; i++)
                {
                    // An exact, case-sensitive match, and the first matching key wins.
                    if (sSerchString == sSerchStringArrays[i])
                    {
                        return sSerchStringValue[i];
                    }
                }

                //返値
                return "";

            }
            catch (Exception e)
            {
                cError.ErrorLog(e);
                return "";
            }
        }

        /// <summary>文字列を連結する</summary>
        /// <param name="sSourceString">今まで連結した文字列</param>
        /// <param name="sCatString">加えたい文字列</param>
        /// <param name="bCatdCrLf">連結後文字列（改行）</param>
        /// <returns>改行した連結する文字列</returns>
        public static string StringCat(string sSourceString, string sCatString, bool bCatdCrLf)
        {
            //返値
            string sRet ="";

            try
            {
                //文字列を返す
                sRet = sSourceString;

                // Inserting at the current length appends the new text. A null on either side
                // throws and ends in the catch with "".
                sRet = sRet.Insert(sRet.Length, sCatString);

                if (bCatdCrLf)
                {
                    // Adds a bare LF, not CRLF. For example, "a" with "b" and true gives "ab\n".
                    sRet = sRet.Insert(sRet.Length, LF);
                }

                return sRet;

            }
            catch (Exception e)
            {
                cError.ErrorLog(e);
                return "";
            }


        }

        /// <summary>文字列を連結する（改行なし）</summary>
        /// <param name="sSourceString">今まで連結した文字列</param>
        /// <param name="sCatString">加えたい文字列</param>
        /// <returns>連結文字列</returns>
        public static string StringCat(string sSourceString, string sCatString)
        {
            return StringCat(sSourceString, sCatString, false);

        }

        /// <summary>日付をユリウス日（通算日）に変換する</summary>
        /// <param name="dtDate">日付</param>
        /// <returns>通算日</returns>
        public static string JulianDate(DateTime dtDate)
        {
            try
            {
                //日付をユリウス日（通算日）に変換

                string sRet = "";

                string[] stmp = new string[0];

                // In a custom format, "/" is the culture's date separator. The year ends up alone
                // in stmp[0] only where that separator is a slash; otherwise the conversion below
                // throws and the method returns "".
                CsvToStringArray(dtDate.ToString("yyyy/MM/dd"), ref stmp, '/');

                //その年の1月1日を取得

                DateTime dt;

                dt = new DateTime(Convert.ToInt32(stmp[0]), 1, 1);

                TimeSpan dfs;

                // 指定年月日とその年1月1日との差分を求める
                dfs = dtDate - dt;


                // Days counts whole days from the first of January, and the time of day is
                // dropped. So that first day gives "0000" and the 32nd day of the year gives
                // "0031", and the result is the year followed by these four digits.
                string sMD = string.Format("{0:0000}", dfs.Days);

                //// 通算日を求めます。
                sRet = stmp[0] + sMD;

                return sRet;

            }
            catch (Exception e)
            {
                cError.ErrorLog(e);
                return "";
            }
        }

        /// <summary>文字列の中に指定文字列がいつ現れるかを取得</summary>
        /// <param name="sTarget">対象文字列</param>
        /// <param name="sSerch">探す文字列</param>
        /// <param name="bUpper">大文字小文字を区別しないか</param>
        /// <returns>
        /// 一致が見つかった場合は1から始まる位置、見つからない場合は0、異常は-1。
        /// </returns>
        public static int Instr(string sTarget, string sSerch, bool bUpper)
        {
            try
            {
                int nIdx; int nMk;
                string sCha;
                string saT; string saS;

                //大文字小文字　 区別しない
                if (bUpper)
                {
                    // ToUpper uses the current culture, so the case-insensitive match follows that
                    // culture's casing rules.
                    saT = sTarget.ToUpper();
                    saS = sSerch.ToUpper();
                }
                else
                {
                    saT = sTarget;
                    saS = sSerch;
                }

                nMk = sTarget.Length;
                int nIn = sSerch.Length;

                // A window as long as sSerch slides from position 1 to the right. For example,
                // "xxab" with "ab" gives 3.
                for (nIdx = 1; nIdx <= nMk; nIdx++)
                {

                    //文字の取り出し
                    sCha = cVB6.VMid(saT, nIdx, nIn);

                    // Near the end, VMid returns fewer chars than asked for, which means no full
                    // match can follow, so the search stops with 0.
                    if (sCha.Length != nIn)
                    {
                        return 0;
                    }
                    // An ordinal comparison. An empty sSerch matches at position 1 of any
                    // non-empty target, while an empty target never enters the loop and gives 0.
                    if (sCha == saS)
                    {
                        return nIdx;
                    }
                }
                return 0;

            }
            catch (Exception e)
            {
                // A null argument ends here with -1. Callers that test for "<= 0" treat this the
                // same as not found.
                cError.ErrorLog(e);
                return -1;
            }

        }

        /// <summary>文字列の中に指定文字列がいつ現れるかを取得（大文字小文字を区別する）</summary>
        public static int Instr(string sTarget, string sSerch)
        {
            return Instr(sTarget, sSerch, false);
        }



        /// <summary>文字の出現数を返します</summary>
        /// <param name="s">文字列</param>
        /// <param name="c">確認する文字</param>
        /// <returns>文字の数</returns>
        public static int StrCount(string s, string c)
        {

            try
            {
                // Removing every occurrence and comparing the lengths gives the number of chars
                // removed. For one char this is its count, so "a,b,c" with "," gives 2. For a
                // longer c it is the number of occurrences times c.Length, so "abab" with "ab"
                // gives 4. An empty c makes Replace throw, and -1 comes back.
                return s.Length - s.Replace(c, "").Length;
            }
            catch (Exception e)
            {
                cError.ErrorLog(e);

                //エラー
                return -1;

            }

        }

        /// <summary>文字列のバイト数を計算するルーチン</summary>
        /// <param name="s">対象文字列</param>
        /// <param name="sCode">コード</param>
        /// <returns>バイト数</returns>
        private static int LenbEncoding(string s, string sCode)
        {

            try
            {
                // The encoding is looked up by name on every call. An unknown name throws and
                // gives -1.
                return System.Text.Encoding.GetEncoding(sCode).GetByteCount(s);
            }
            catch (Exception e)
            {
                cError.ErrorLog(e);
                return -1;
            }
        }

        /// <summary>文字列のバイト数を返す</summary>
        /// <param name="s">対象文字列</param>
        /// <returns>バイト数</returns>
        public static int LenB(string s)
        {
            // Gives the same count as ByteLength, but through a fresh lookup of the encoding. For
            // example, "aあ" gives 3.
            return LenbEncoding(s, "Shift_JIS");
        }


        /// <summary>指定された区切り文字で文字列を分離する</summary>
        /// <param name="sArgBuf">元文字列</param>
        /// <param name="sSepBuf">区切り文字の配列（参照渡し）</param>
        /// <param name="sArgSepChar">区切り文字</param>
        /// <returns>区切りごとの文字配列の数</returns>
        public static int CSVSep(string sArgBuf, ref string[] sSepBuf, string sArgSepChar)
        {
            try
            {
                //指定された区切り文字で文字列を分離する。
                //指定された文字群を区切り文字として、分離された部分文字列を配列に格納して返します。


                string sSourceString = "";
                string sSepString;

                int nPos = 0;
                int nCnt = 0;

                sSourceString = sArgBuf;

                sSepString = sArgSepChar;

                //文字列内にセパレート文字がないと0を返す

                if (StrCount(sArgBuf, sSepString) <= 0)
                {
                    // A text without the separator gives 0 and leaves sSepBuf unchanged, so "a"
                    // alone is not returned as one field. An empty separator also ends here,
                    // because StrCount then returns -1.
                    return 0;
                }

                //CSVファイルを項目ごとに分ける

                //区切りがない場合
                if (sSepString == "")
                {
                    sSepBuf.CopyTo(sSepBuf = new string[1], 0);
                    sSepBuf[0] = sSourceString;

                    return 1;
                }

                string sBuf = cVB6.VRight(sSourceString, sSepString.Length);


                //末尾が区切り文字なら区切り文字を付加する
                if (sBuf == sSepString)
                {
                    // The extra separator makes the loop store a trailing empty field. For
                    // example, "a,b," becomes "a,b,,", which splits into "a", "b" and "", a count
                    // of 3. Without it, the last MidB would return "" and stop the loop after two
                    // fields.
                    sSourceString = sSourceString + sSepString;
                }

                if (sSepString != "")
                {
                    nPos = 0;

                    sBuf = "";

                    do
                    {
                        //区切り文字の位置を調べ、見つかるまで配列に加えていく。
                        nPos = Instr(sSourceString, sSepString);

                        //区切り文字が見つからないと0
                        if (nPos != 0)
                        {
                            // Instr gives a char position, and MidB takes bytes, so the field's
                            // length is counted in bytes.
                            int nLoopCnt = LenB(cVB6.VLeft(sSourceString, nPos - 1));    //ローカル変数

                            //区切り文字の位置を調べ、見つかるまで配列に加えていく。
                            sBuf = MidB(sSourceString, 1, nLoopCnt);

                            // Grows the array by one and keeps the fields stored so far, because
                            // the old array is copied into the new one.
                            sSepBuf.CopyTo(sSepBuf = new string[nCnt + 1], 0);
                            sSepBuf[nCnt] = sBuf;

                            int nLen = LenB(sSourceString);                 //残り文字列のバイト長
                            int nsBuf = LenB(sSepBuf[nCnt]);                //取り出した文字列のバイト長

                            // The rest starts after the field and the whole separator, in bytes.
                            sBuf = MidB(sSourceString, nsBuf + LenB(sSepString) + 1, nLen - nsBuf + 1);
                            // MidB starts one byte past the field and the separator. When nothing
                            // is left, it returns "", which ends the loop.
                            sSourceString = sBuf;

                            nCnt = nCnt + 1;

                            //それ以上探しても無駄
                            if (nPos == 1)
                            {
                                // A separator at position 1 means an empty field was just stored.
                                // If only one separator remains after it, the loop ends without
                                // adding a further empty field.
                                if (sSourceString == sArgSepChar)
                                {
                                    break;
                                }
                            }
                        }
                        else
                        {
                            //区切り文字がなければ残りを最後の要素にして抜ける
                            sSepBuf.CopyTo(sSepBuf = new string[nCnt + 1], 0);
                            // The text after the last separator becomes the final field. For
                            // example, "a,b" gives "a" from the loop and then "b" here, a count of
                            // 2.
                            sSepBuf[nCnt] = sSourceString;
                            nCnt = nCnt + 1;
                            break;
                        }
                    } while (sSourceString != ""); //Loop  文字列が""というのは区切り文字が末尾に出現する可能性
                }

                //返値       区切りごとの文字配列の数
                return nCnt;

            }
            catch (Exception e)
            {
                cError.ErrorLog(e);
                return -1;
            }
        }


        /// <summary>文字列をbyte変数に変換する</summary>
        /// <param name="s">文字列</param>
        /// <param name="b">返す変数</param>
        /// <returns>キャラクターセットに変換するバイト数</returns>
        public static int StringToByte(string s, ref byte[] b)
        {
            //StringToByte すなわち 文字列をbyte変数に変換する

            try
            {

                int nB = LenB(s);

                // An empty string, or a LenB error, returns 0 before b is touched.
                if (nB <= 0) { return 0; }

                byte[] bBuf;

                // Shift_JISでバイト列に変換
                bBuf = sjisEnc.GetBytes(s);

                int n;
                n = 0;

                for (n = 0; n < bBuf.Length; n++)
                {
                    // Grows b one byte at a time, and the old contents are copied into the new
                    // array. At the first step the new array has a single slot, so b must come in
                    // with at most one element; a longer array throws and the method returns -1.
                    b.CopyTo(b = new byte[n + 1], 0);
                    b[n] = bBuf[n];
                }

                // The returned count is the Shift_JIS byte length, which equals the final length
                // of b.
                return nB;

            }
            catch (Exception e)
            {
                cError.ErrorLog(e);
                return -1;
            }
        }

        /// <summary>MidBの文字数部分を返す</summary>
        /// <param name="sStr">文字列</param>
        /// <param name="nStart">始めの何番目カラカウント</param>
        /// <param name="nEndLen">その文字列の長さ</param>
        /// <returns>指定した長さの文字列</returns>
        public static string MidB(string sStr, int nStart, int nEndLen)
        {
            try
            {
                //文字列のバイト数を取得
                //NG文字だったら抜ける
                int nB = LenB(sStr);
                // nStart is a 1-based byte position and nEndLen a byte count. An empty string, a
                // start or length of 0 or less, or a start past the end all give "".
                if (nB <= 0) { return ""; }

                //NG文字だったら抜ける
                if (nStart <= 0 | nEndLen <= 0) { return ""; }

                //NG文字だったら抜ける
                if (nStart > nB) { return ""; }

                byte[] bBuf = new byte[0];

                //文字列バイト変数
                if (StringToByte(sStr, ref bBuf) <= 0) { return ""; }

                int n1;
                int n2;
                // This is the 1-based position of the last byte asked for. For example, "abcdef"
                // with 2 and 3 gives 4, which is within the 6 bytes, so the second branch copies
                // 0-based bytes 1 to 3, "bcd".
                int nStpSF = nStart + nEndLen - 1;



                //始め区 End 以降の文字列の取得
                if (nStpSF > nB)                                          //nStp_SF / おしりの文字数
                {

                    byte[] bBufs = new byte[0];
                    n2 = 0;

                    // The request runs past the end, so the copy goes from the start to the last
                    // byte instead.
                    for (n1 = (nStart - 1); n1 < nB; n1++)
                    {
                        if (n1 > (bBuf.Length - 1))
                        {
                            break;
                        }

                        //取り出せるデータ長
                        if (bBuf[n1] != 0)
                        {
                            // Zero bytes come only from null characters in Shift_JIS, and they are
                            // left out of the result. A start or end that falls inside a two-byte
                            // char does not keep that char whole.
                            bBufs.CopyTo(bBufs = new byte[n2 + 1], 0);
                            bBufs[n2] = bBuf[n1];
                            n2 += 1;
                        }
                    }

                    return sjisEnc.GetString(bBufs);

                }
                else if (nStpSF <= nB)
                {
                    byte[] bBufs = new byte[0];

                    n2 = 0;
                    for (n1 = (nStart - 1); n1 < nStpSF; n1++)
                    {

                        //取り出すデータ長
                        if (n1 > (bBuf.Length - 1))
                        {
                            break;
                        }

                        if (bBuf[n1] != 0)
                        {
                            bBufs.CopyTo(bBufs = new byte[n2 + 1], 0);
                            bBufs[n2] = bBuf[n1];
                            n2 = n2 + 1;
                        }
                    }

                    return sjisEnc.GetString(bBufs);

                }

                return "";
            }
            catch (Exception e)
            {
                cError.ErrorLog(e);
                return "";
            }
        }


        /// <summary>文字列の途中を取り出す(Visual basic用)</summary>
        /// <param name="sStr">文字列</param>
        /// <param name="StartLengs">開始位置</param>
        /// <param name="nEndLen">終了位置</param>
        /// <returns>取り出し文字列</returns>
        public static string MidBVB6(string sStr, int StartLengs, int nEndLen)
        {
            try
            {
                string mBuf = "";

                string sNextChar;
                int nB = 0;

                int nLen = nEndLen;

                // A start beyond the byte length returns the whole input rather than "".
                if (LenB(sStr) < StartLengs) { return sStr; }

                int n;
                // StartLengs + nLen chars are always enough to cover the requested bytes, because
                // each char takes at least one byte.
                for (n = 1; n <= StartLengs + nLen; n++)
                {

                    //2バイト文字を判別する
                    sNextChar = Strings.Mid(sStr, n, 1);
                    //通常の文字は1バイト　漢字やスペシャル文字は2バイト使用する

                    if (LenB(sNextChar) == 1)
                    {
                        // nB becomes the 1-based position of the current char's last byte.
                        nB = nB + 1;
                    }
                    else
                    {
                        nB = nB + 2;
                    }

                    //指定したスタートポジション以降の文字列をつなげる

                    if (nB >= StartLengs)
                    {
                        // A char is taken when its last byte lies between the start and start +
                        // length - 1. For example, "aあb" with 2 and 2 gives "あ" (bytes 2 and 3),
                        // and "あb" with 2 and 1 also gives "あ", because its last byte is byte 2.
                        if (nB > (StartLengs + nLen - 1))
                        {
                            break;
                        }

                        mBuf = mBuf + sNextChar;

                    }

                }

                return mBuf;

            }
            catch (Exception e)
            {
                cError.ErrorLog(e);
                return "";
            }
        }


        /// <summary>
        /// Shared by IsZen, IsHan, ByteLength, ByteSubstring, StringToByte and MidB, so all of them
        /// measure and cut bytes in the same Shift_JIS encoding.
        /// </summary>
        private static Encoding sjisEnc = System.Text.Encoding.GetEncoding("Shift_JIS");

    }
}
