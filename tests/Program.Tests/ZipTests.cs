/*
 * Round-trip tests for the compression helpers on temporary folders. They check that a packed
 * project folder and its header survive unpacking, that a different header is refused, that zip
 * archives extract with their subfolders, that offset and length are honoured in the buffer
 * routines, and that a corrupt zip is not reported as read.
 */
using System.IO;
using System.Text;
using sydetro;
using Xunit;

namespace Program.Tests
{
    public class ProjectFileCompressionTests
    {
        /// <summary>
        /// The header is written ahead of the compressed data and checked on reading. The refusal
        /// test changes only its last byte.
        /// </summary>
        static readonly byte[] Header = { 2, 255, 254, 3 };

        static string NewFolder()
        {
            var lPath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(lPath);
            // The trailing separator lets tests append relative paths by plain concatenation.
            return lPath + Path.DirectorySeparatorChar;
        }

        [Fact]
        public void ProjectFolderPacksAndUnpacksWithItsHeader()
        {
            var lRoot = NewFolder();
            Directory.CreateDirectory(lRoot + "src/Screen");
            File.WriteAllText(lRoot + "src/Screen/1.xml", "<screen no=\"1\"/>");
            var lFile = lRoot + "project.gph";
            // Packs the contents of src; the check below finds Screen/1.xml directly under out, so
            // paths are stored relative to the packed folder.
            Assert.True(iasm.Zip.CompressGZipFile(lRoot + "src/", lFile, Header, false));
            Assert.True(iasm.Zip.CheckGZipHeader(lFile, Header));
            Assert.True(iasm.Zip.DeCompressGZipFile(lFile, lRoot + "out/", Header, false));
            Assert.Equal("<screen no=\"1\"/>", File.ReadAllText(lRoot + "out/Screen/1.xml"));
        }

        [Fact]
        public void AFileWithAnotherHeaderIsRefused()
        {
            var lFile = NewFolder() + "firmware.gph";
            File.WriteAllBytes(lFile, iasm.Zip.CompressGZip(Encoding.UTF8.GetBytes("fw"), new byte[] { 2, 255, 254, 4 }));
            Assert.False(iasm.Zip.CheckGZipHeader(lFile, Header));
            // A mismatched header makes decompression return null rather than data.
            Assert.Null(iasm.Zip.DeCompressGZip(File.ReadAllBytes(lFile), Header));
        }

        [Fact]
        public void ZipArchiveUnzipsIntoTheTargetFolder()
        {
            var lRoot = NewFolder();
            Directory.CreateDirectory(lRoot + "src/sub");
            File.WriteAllText(lRoot + "src/sub/a.txt", "alpha");
            Assert.True(iasm.Zip.CreateZip(lRoot + "pack.zip", lRoot + "src", 5));   // reports the archive it made
            var lResult = iasm.Zip.UnZip(lRoot + "pack.zip", lRoot + "out/", false);
            Assert.True(lResult.unZipSuccess, lResult.ErrorMessage);
            Assert.Equal("alpha", File.ReadAllText(lRoot + "out/sub/a.txt"));
        }

        [Fact]
        public void CompressAndDecompressTakeOnlyTheGivenPartOfTheBuffer()
        {
            // Offset 2 and count 3 compress only "cde" out of "abcdef".
            var lPacked = iasm.Compress.Compress(Encoding.UTF8.GetBytes("abcdef"), 2, 3);
            // One spare byte on each side of the packed data, so Decompress must use offset 1 and
            // the given length to get "cde" back.
            var lFramed = new byte[lPacked.Length + 2];
            lPacked.CopyTo(lFramed, 1);
            Assert.Equal("cde", Encoding.UTF8.GetString(iasm.Compress.Decompress(lFramed, 1, lPacked.Length)));
        }

        [Fact]
        public void ACorruptZipIsNotReportedAsRead()
        {
            var lFile = NewFolder() + "bad.zip";
            File.WriteAllText(lFile, "not a zip");
            // Plain text in a .zip file must give isSuccess false, not an empty archive.
            Assert.False(iasm.Zip.ReadZip(lFile).isSuccess);
        }
    }
}
