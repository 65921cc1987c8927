using System.Collections.Specialized;
using System.IO;
using sydetro;
using sydetro.Security;
using sydetro.Type;
using Xunit;

namespace Program.Tests
{
    // One class: the checks share iasmSecurity.Data, so they must not run side by side.
    public class SecurityTests
    {
        /// <summary>
        /// A fresh random folder holds no files yet. The trailing separator is there because
        /// callers append a file name by concatenation.
        /// </summary>
        static string NewFolder()
        {
            var lPath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(lPath);
            return lPath + Path.DirectorySeparatorChar;
        }

        [Fact]
        public void EncryptedTextFileDecryptsToTheSameText()
        {
            // Each check sets iasmSecurity.Data itself first, because whatever an earlier check
            // left there would otherwise be used.
            iasmSecurity.Data = new LicenseBaseData("", "test phrase", "test salt", "SHA1", 2, "0123456789abcdef", 256, null, 8);
            var lFile = NewFolder() + "setting.dat";
            Assert.True(iasmSecurity.Cryptography.EncryptTextFileToString("company\r\nline two", lFile));
            // The file must not hold the plain text, so a plain write passing as encryption would
            // fail here.
            Assert.NotEqual("company\r\nline two", File.ReadAllText(lFile));
            Assert.Equal("company\r\nline two", iasmSecurity.Cryptography.DecryptTextFileToString(lFile));
        }

        [Fact]
        public void LicenceCheckRefusesWithoutALicenceFile()
        {
            iasmSecurity.Data = new LicenseBaseData();
            // The product entry has to be registered before Init and SetProduct look it up.
            iasmSecurity.Data.AddProductLicense.Add(new object[] { "TESTPRODUCT", false, false, "", 0, false, false, false, false, false, false, false, true, 0, false, "", new string[0], "" });
            var lLicense = new License();
            lLicense.Init();
            lLicense.SetProduct("Company", "TESTPRODUCT", "Test", NewFolder());
            // The folder is brand new, so no licence file exists at this name.
            var lData = lLicense.ReadLicenseDataFile(lLicense.GetLicenseFileName());
            Assert.False(lData.HaveLicense);
            // Without a licence file the end date is already in the past.
            Assert.True(lData.LicenseEndDate < System.DateTime.Now);
        }

        /// <summary>
        /// A three-group serial and a four-group serial must both be refused.
        /// </summary>
        [Theory]
        [InlineData("AAAA-AAAA-0000")]
        [InlineData("AAAA-AAAA-0000-0000")]
        public void SerialThatDoesNotMatchItsCheckDigitsIsRefused(string aSerial)
        {
            var lTables = new NameValueCollection();
            // The table is given every key from K11 to K44, all with the same value.
            foreach (var lKey in new[] { "K11", "K12", "K13", "K14", "K21", "K22", "K23", "K24", "K31", "K32", "K33", "K34", "K41", "K42", "K43", "K44" })
                lTables.Add(lKey, "0x00");
            Assert.False(new License().CheckSerial(lTables, 8, "Company", aSerial));
        }
    }
}
