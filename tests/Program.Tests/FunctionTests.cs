/*
 * Tests for iasm helpers and sydetro extensions. They cover XML and text files round-tripped
 * through temp folders, a bitmap resized, saved and measured, and conversions, bit operations, CSV
 * splitting, statistics, control lookup, resource text checks, a multipart HTTP upload, raw struct
 * arrays and a program check. Most tests compare against small worked values. NewFile gives each
 * test its own file under a new random folder name, so no two tests share a file. Tests that write
 * through the File or Bitmap classes create that folder themselves.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using sydetro;
using sydetro.Type;
using Xunit;

namespace Program.Tests
{
    // sydetro functions the designer calls: help/config XML (MainWindow.10 LoadHelp/SaveHelp), text
    // files (MainWindow.SaveAs AppendText, OpenText), pictures (WinRegGIFAnimationTool ResizeBitmap,
    // FrmProjectImageTool SaveImage, GetImageWidth).
    public class FunctionTests
    {
        /// <summary>
        /// Only the path is built here; the random folder is not created.
        /// </summary>
        static string NewFile(string aName)
        {
            return Path.Combine(Path.GetTempPath(), Path.GetRandomFileName(), aName);
        }

        [Fact]
        public void XmlSavedIsReadBackWithItsLists()
        {
            var lFile = NewFile("Help.xml");
            var lHelp = new HelpData();
            // The menu goes in through _MENUS and is checked through MENUS after the read. That
            // checks that the XML restores the dictionary entry with its DeptData, ImageID,
            // SkipAuth and first DBTableName.
            lHelp._MENUS.Add("M1", new MENUDATA("Dept", "M1", "img", true, null, "T_MENU", ""));
            lHelp.DBTable.Add("T_HELP");
            iasm.Xml.SaveXML(lFile, lHelp);
            var lRead = iasm.Xml.ReadXML(lFile, typeof(HelpData));
            // The read's returnMessage is shown if isSuccess is false.
            Assert.True(lRead.isSuccess, lRead.returnMessage);
            var lHelp2 = (HelpData)lRead.result;
            Assert.Equal(new[] { "M1" }, lHelp2.MENUS.Keys);
            Assert.Equal(new object[] { "Dept", "img", true, "T_MENU" }, new object[] { lHelp2.MENUS["M1"].DeptData, lHelp2.MENUS["M1"].ImageID, lHelp2.MENUS["M1"].SkipAuth, lHelp2.MENUS["M1"].DBTableName[0] });
            Assert.Equal(new[] { "T_HELP" }, lHelp2.DBTable);
        }

        [Fact]
        public void TextWithNonAsciiCharactersIsSavedAppendedAndReadBack()
        {
            var lFile = NewFile("model.txt");
            // Save, append and read back must give the exact concatenation. That shows the append
            // adds no separator and that Hangul, the degree sign and the umlaut survive the round
            // trip.
            Assert.True(iasm.File.SaveText(lFile, "모델 °C\r\n"));
            Assert.True(iasm.File.AppendText(lFile, "2026.12 ü"));
            Assert.Equal("모델 °C\r\n2026.12 ü", iasm.File.OpenText(lFile));
        }

        [Fact]
        public void PictureIsResizedAndSavedInTheFormatOfItsName()
        {
            var lFile = NewFile("logo.png");
            Directory.CreateDirectory(Path.GetDirectoryName(lFile));
            // The source is 40 by 20 and solid red, and the resize is to 10 by 5. Because every
            // source pixel is red, the pixel at (5, 2) must stay red whatever filtering the resize
            // uses.
            var lSource = new Bitmap(40, 20);
            using (var g = Graphics.FromImage(lSource)) g.Clear(Color.Red);
            var lResized = iasm.Picture.ResizeBitmap(lSource, 10, 5, 0, 0, true, false, false);
            iasm.Picture.SaveImage(lFile, lResized);
            // GetImageWidth returns a whole Size, which is checked as 10 by 5.
            Assert.Equal(new Size(10, 5), iasm.Picture.GetImageWidth(lFile));
            using (var lRead = new Bitmap(lFile))
            {
                // The .png in the file name decides the format the image was saved in.
                Assert.Equal(ImageFormat.Png, lRead.RawFormat);
                Assert.Equal(Color.Red.ToArgb(), lRead.GetPixel(5, 2).ToArgb());
            }
        }

        [Fact]
        public void FileNamedWithOnlyADashedDateIsDatedThatDay()
        {
            // The name holds only a date with dashes (a leap day), and that date becomes
            // TargetDate instead of the other date passed in.
            Assert.Equal(new DateTime(2016, 2, 29), iasm.Picture.CheckMediaDate("2016-02-29", new DateTime(2020, 1, 1), false).TargetDate);
        }

        // sydetro conversions: restore script (ToRestoreSQL), table bytes in text mode
        // (DataTableToBytes/DataTableFromBytes mode 0), Korean date text, CSV lines, text arrays
        // (EncodeTextArray/DecodeTextArray), medians.
        [Fact]
        public void RestoreScriptInsertsEveryRowWithoutTheIdentityColumn()
        {
            // Code is the primary key and ID auto-increments. The one-row script must insert only
            // Code, and trailing whitespace is trimmed before the comparison.
            var lTable = new DataTable("T");
            lTable.Columns.Add("Code", typeof(string));
            lTable.Columns.Add("ID", typeof(int)).AutoIncrement = true;
            lTable.PrimaryKey = new[] { lTable.Columns[0] };
            lTable.Rows.Add("A");
            Assert.Equal("  Insert into T(Code) values('A')", iasm.Convert.ToRestoreSQL(lTable, "T", true).ToString().TrimEnd());
        }

        [Fact]
        public void OneColumnTableSentAsTextComesBackWithEveryRow()
        {
            var lTable = new DataTable("T");
            lTable.Columns.Add("On", typeof(bool));
            lTable.Rows.Add(true);
            lTable.Rows.Add(false);
            // Mode 0 is used on both sides; both booleans come back in row order.
            var lRead = iasm.Convert.DataTableFromBytes(iasm.Convert.DataTableToBytes(lTable, 0, false, 0), 0);
            Assert.Equal(new object[] { true, false }, lRead.Rows.Cast<DataRow>().Select(r => r[0]));
        }

        [Fact]
        public void EmptyNameValueListSentAsTextComesBackEmpty()
        {
            // A collection with no entries goes to text and back to a collection that still has no
            // entries.
            var lText = iasm.Convert.ToStringValue(new System.Collections.Specialized.NameValueCollection());
            Assert.Empty((System.Collections.Specialized.NameValueCollection)iasm.Convert.FromStringValue(lText, typeof(System.Collections.Specialized.NameValueCollection)));
        }

        [Fact]
        public void TextConvertedFromUtf8ToUnicodeIsTheSameText()
        {
            // A string that is already a .NET Unicode string comes back unchanged.
            Assert.Equal("모델 Temp °C", iasm.Convert.UTF8toUniCode("모델 Temp °C"));
        }

        [Fact]
        public void SignBitOfAShortIsSetAndCleared()
        {
            // Setting bit 15 of 1 gives 0x8001, which is -32767 as a short. Clearing bit 15 of
            // -32767 gives 0x0001 again.
            Assert.Equal(new short[] { -32767, 1 }, new[] { iasm.BitOperation.SetBitH((short)1, 15, true), iasm.BitOperation.SetBitH((short)-32767, 15, false) });
        }

        [Fact]
        public void ClearingABitOfAByteTurnsItOff()
        {
            // 255 with the bit at index 1 cleared is 127, which is 255 minus 128, so index 1 here
            // names the byte's highest bit.
            Assert.Equal(127, ((byte)255).SetBit(1, false));
        }

        [Fact]
        public void KoreanMorningTwelveOClockIsJustAfterMidnight()
        {
            // The hour 12 marked as morning becomes hour 0, giving 00:30:15.
            Assert.Equal(new DateTime(2026, 1, 2, 0, 30, 15), iasm.Convert.ToDateTime("2026-01-02 오전 12:30:15"));
        }

        [Fact]
        public void CsvLineWithOneWordIsOneField()
        {
            // With no comma the whole line is one field.
            Assert.Equal(new[] { "Temp" }, iasm.Convert.SplitCsvLine("Temp"));
        }

        [Fact]
        public void CsvFieldWithAnApostropheKeepsTheFieldsAfterIt()
        {
            // The apostrophe is not treated as a quote, so the comma after it still separates the
            // fields B and C.
            Assert.Equal(new[] { "Operator's", "B", "C" }, iasm.Convert.SplitCsvLine("Operator's,B,C"));
        }

        [Fact]
        public void OneTextHoldingTheSeparatorComesBackWhole()
        {
            // A text that itself contains "||" still comes back as one element after encoding and
            // decoding.
            Assert.Equal(new[] { "A||B" }, iasm.Convert.DecodeTextArray(iasm.Convert.EncodeTextArray(new[] { "A||B" })));
        }

        [Fact]
        public void MedianIsTheMiddleOfTheSortedValues()
        {
            // Sorted, the values are 1, 2, 3, 9. The count is even, so the median is the mean of 2
            // and 3, which is 2.5.
            Assert.Equal(2.5, new System.Collections.Generic.List<double> { 9, 1, 3, 2 }.Median());
        }

        [Fact]
        public void VarianceOfALaterRangeDividesByTheRangeSize()
        {
            // Indexes 1 to 5 (end excluded) take 1, 2, 3 and 4. Their squared differences from 2.5
            // are 2.25, 0.25, 0.25 and 2.25, summing to 5, and 5 divided by 4 values is 1.25.
            Assert.Equal(1.25, new System.Collections.Generic.List<double> { 9, 1, 2, 3, 4 }.Variance(2.5, 1, 5));
        }

        [Fact]
        public void ControlFoundByNameIsReturnedAsItsBaseType()
        {
            var lPanel = new System.Windows.Forms.Panel();
            var lButton = new System.Windows.Forms.Button { Name = "btnSave" };
            lPanel.Controls.Add(lButton);
            // The search is typed as Control, and the Button instance itself is returned.
            Assert.Same(lButton, iasm.Forms.FindControl<System.Windows.Forms.Control>(lPanel, "btnSave", false));
        }

        // as the resource table checks en-us text (userdatagridlanguagetable, MainWindow)
        [Fact]
        public void EnglishResourceTextMayBeDigitsOrCarryPunctuation()
        {
            Assert.True(iasm.Identify.IsEnglishNumberCheck("100"));
            Assert.True(iasm.Identify.IsEnglishNumberCheck("Save as..."));
        }

        [Fact]
        public void UploadedFileIsSentAsACompleteMultipartBody()
        {
            var lFile = NewFile("a.txt");
            Directory.CreateDirectory(Path.GetDirectoryName(lFile));
            File.WriteAllText(lFile, "data");
            // A TcpListener on port 0 gets a free loopback port from the system. It is stopped at
            // once so the HttpListener can use that port.
            var lPort = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            lPort.Start();
            var lUrl = "http://127.0.0.1:" + ((System.Net.IPEndPoint)lPort.LocalEndpoint).Port + "/";
            lPort.Stop();
            var lServer = new System.Net.HttpListener();
            lServer.Prefixes.Add(lUrl);
            lServer.Start();
            string lType = null, lBody = null;
            // The server task takes a single request, keeps its content type and body, and closes
            // the response so the upload call can finish.
            var lTask = System.Threading.Tasks.Task.Run(() =>
            {
                var c = lServer.GetContext();
                lType = c.Request.ContentType;
                lBody = new StreamReader(c.Request.InputStream).ReadToEnd();
                c.Response.Close();
            });
            var lResult = iasm.Net.PutHttpFile(lUrl, new[] { lFile }, new[] { "f" }, new[] { "text/plain" }, null, null);
            // The wait is capped at five seconds so a lost request cannot hang the test.
            lTask.Wait(5000);
            lServer.Stop();
            Assert.True(lResult.isSuccess, lResult.ErrorMessage);
            // The delimiter is "--" plus the boundary from the content type. The body must open
            // with CRLF, the delimiter and CRLF, and end with the file text "data", CRLF, the
            // delimiter, "--" and CRLF.
            var lDelimiter = "--" + lType.Substring(lType.IndexOf("boundary=") + 9);
            Assert.StartsWith("\r\n" + lDelimiter + "\r\n", lBody);
            Assert.EndsWith("data\r\n" + lDelimiter + "--\r\n", lBody);
        }

        // Raw bytes without a count read back as an array of structs (Convert.ReadArray).
        [Fact]
        public void RawBytesAreReadBackAsAnArrayOfStructs()
        {
            // The 16 little-endian bytes are the ints 1, 2, 3, 4, and each Point takes two of
            // them, giving (1,2) and (3,4).
            var lBytes = new byte[] { 1, 0, 0, 0, 2, 0, 0, 0, 3, 0, 0, 0, 4, 0, 0, 0 };
            Assert.Equal(new[] { new System.Drawing.Point(1, 2), new System.Drawing.Point(3, 4) }, iasm.Convert.ReadArray<System.Drawing.Point>(lBytes, false));
        }

        // With no Flash check given, CheckProgram answers "fail", and the program is not available.
        [Fact]
        public void AFailedProgramCheckIsNotReportedAsRunnable()
        {
            Assert.False(iasm.Process.CheckProgramRun(Path.GetTempPath(), WebComponentExecute.Flash_Player));
        }
    }
}
