/*
 * Calls cVB6, cString, cFile and cXml helpers directly, with small inputs whose expected results
 * can be worked out by hand. Some tests touch the disk in fresh folders. One changes permissions
 * through libc and so runs only where libc can be loaded.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using clsFile;
using clsVB6;
using clsXml;
using cLsString;
using Xunit;

namespace SubtitlePlayer.Tests
{
    /// <summary>The toolbox helpers that no job reaches, called as their callers would.</summary>
    public class ToolboxTests
    {
        [Fact]
        public void VNullCutKeepsTheTextBeforeTheNullCharacter()
        {
            // Everything from the first null character on is dropped; without one the string is
            // unchanged.
            Assert.Equal("abc", cVB6.VNullCut("abc\0def"));
            Assert.Equal("abc", cVB6.VNullCut("abc"));
        }

        [Fact]
        public void CharCountGivesTheLongestRun()
        {
            // The runs of a are 2 and 3 long, so the result is 3, not the total of 5.
            Assert.Equal(3, cString.CharCount("xaaybaaaz", "a"));
            Assert.Equal(0, cString.CharCount("xyz", "a"));
        }

        [Fact]
        public void SerchAndAddCharExBreaksAfterTheSearchCharAndKeepsTheRest()
        {
            // Only a period followed by the space separator gets a CRLF, which replaces the space;
            // the period in 3.5 has no space after it.
            Assert.Equal("a.\r\nb.\r\n3.5 c", cString.SerchAndAddCharEx("a. b. 3.5 c", ".", "\r\n", " ", true));
        }

        [Fact]
        public void PeriodToCrlfKeepsTheLastSentence()
        {
            // A period with text after it becomes the period plus CRLF; with no period the text is
            // unchanged.
            Assert.Equal("a.\r\nb", cString.PeriodToCrlf("a.b"));
            Assert.Equal("abc", cString.PeriodToCrlf("abc"));
        }

        [Fact]
        public void MidBVB6TakesBytesFromTheStart()
        {
            Assert.Equal("bcd", cString.MidBVB6("abcdef", 2, 3));
            // Positions are 1-based bytes and あ counts as two, so bytes 2 and 3 of aあb are exactly
            // あ.
            Assert.Equal("あ", cString.MidBVB6("aあb", 2, 2));
        }

        [Fact]
        public void StringArrayAddAtTheTopKeepsEveryElement()
        {
            string[] arr = { "a", "b", "c" };
            // true puts the new element first, and the return value is the new length.
            Assert.Equal(4, cString.StringArrayAdd(ref arr, "new", true));
            Assert.Equal(new[] { "new", "a", "b", "c" }, arr);
        }

        [Fact]
        public void CutParenthesisRemovesFullWidthParentheses()
        {
            // Both full-width parenthesis pairs go together with their contents, whether the
            // digits inside are full-width or half-width.
            Assert.Equal("第話と章", cString.CutParenthesis("第（１２）話と（3）章"));
        }

        [Fact]
        public void CsvSepSplitsFullWidthFieldsAndLongSeparators()
        {
            string[] fields = new string[0];
            Assert.Equal(3, cString.CSVSep("あい,う,えお", ref fields, ","));
            Assert.Equal(new[] { "あい", "う", "えお" }, fields);
            fields = new string[0];
            Assert.Equal(2, cString.CSVSep("ab::cd", ref fields, "::"));
            Assert.Equal(new[] { "ab", "cd" }, fields);
        }

        [Fact]
        public void JulianDateHasAFixedWidthDayNumber()
        {
            // The day part is four digits: 1 February gives 0031, one less than its day of the
            // year, 32.
            Assert.Equal("20260031", cString.JulianDate(new DateTime(2026, 2, 1)));
        }

        [Fact]
        public void StringArrayToFileWithAnUnknownEncodingKeepsTheOldFile()
        {
            string dir = Ui.NewFolder();
            string file = Path.Combine(dir, "lines.txt");
            // Watch closes any modal window that appears, so a message box cannot hang the test.
            Ui.Watch();
            Assert.Equal(2, cFile.StringArrayToFile(file, new[] { "字幕", "two" }));
            // An unknown encoding name returns -1, and the file read back still holds the first
            // two lines.
            Assert.Equal(-1, cFile.StringArrayToFile(file, new[] { "new" }, "\r\n", "no-such-encoding"));
            string[] lines = new string[0];
            Assert.Equal(2, cFile.TextFileToStringArray(file, ref lines));
            Assert.Equal(new[] { "字幕", "two" }, lines);
        }

        [DllImport("libc")]
        static extern int setfsuid(int uid);

        [DllImport("libc")]
        static extern int chmod(string path, int mode);

        [Fact]
        public void CollectDirectoryListsTheRestWhenOneFolderCannotBeRead()
        {
            string dir = Ui.NewFolder();
            string[] names = { "a", "a/locked", "b", "b/c" };
            foreach (string name in names.Concat(new[] { "a/locked/inner" }))
            {
                Directory.CreateDirectory(Path.Combine(dir, name));
            }
            string locked = Path.Combine(dir, "a/locked");
            // Mode 0 removes every permission, so the folder's contents cannot be listed.
            chmod(locked, 0);
            Ui.Watch();
            string[] found = new string[0];
            int n;
            // As root every folder can be read, so the file checks are made as nobody.
            setfsuid(65534);
            try
            {
                n = cFile.CollectDirectory(dir, ref found);
            }
            finally
            {
                // Going back to root and mode 755 lets the folder be removed afterwards.
                setfsuid(0);
                chmod(locked, Convert.ToInt32("755", 8));
            }
            // Four folders: the locked one is listed and only its inner folder is missing; sorting
            // ordinally makes the returned order irrelevant.
            Assert.Equal(4, n);
            Assert.Equal(names.Select(name => Path.Combine(dir, name)), found.OrderBy(f => f, StringComparer.Ordinal));
        }

        [Fact]
        public void ReplaceExtChangesOnlyTheLastExtension()
        {
            // The txt folder in the path stays; only the final .txt changes.
            Assert.Equal("/videos/txt/file.bak", cFile.ReplaceExt("/videos/txt/file.txt", "bak"));
        }

        [Fact]
        public void XmlReadsOnlyTheNamedElementAndMissingValuesAsEmpty()
        {
            string file = Path.Combine(Ui.NewFolder(), "a.xml");
            File.WriteAllText(file, "<root><item id=\"1\"/><other id=\"x\"/><item id=\"2\"/><empty/></root>");
            // Only item elements count, in document order, so other's id is skipped; an empty or
            // missing element gives "".
            Assert.Equal(new[] { "1", "2" }, cXml.GetXmlAttributeValue(file, "item"));
            Assert.Equal("", cXml.GetXmlElementValue(file, "empty"));
            Assert.Equal("", cXml.GetXmlElementValue(file, "missing"));
        }
    }
}
