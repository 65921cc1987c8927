/*
 * Encrypts and decrypts strings, byte arrays and files with keys built from a shared set of
 * parameters. Every public Encrypt or Decrypt overload first reloads the private PassData struct
 * and then hands its six fields to a private overload. The normal path loads PassData from
 * iasmSecurity.Data through CheckPassData; when isForcedFenbemex is true, CheckDevonePassData
 * loads it from a fresh LicenseBaseData instead. The private overload derives a Rijndael key with
 * PasswordDeriveBytes and runs CBC through a CryptoStream, taking strings in as UTF-8 and giving
 * them back as Base64. The text-file helpers wrap the string overloads around iasm.File reads and
 * writes, while the file overloads use DES keyed directly by a pass phrase.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;

namespace sydetro
{
    namespace Security
    {
        /// <summary>
        /// Each instance keeps its own PassData and MainAppID, and every public entry point
        /// rewrites PassData before reading it, so no parameters carry over from one call to the
        /// next.
        /// </summary>
        public class Cryptography
        {
            /// <summary>
            /// Empty until the first CheckPassData call, which fills it once from
            /// License.ProductID, or from a fixed fallback, and leaves it unchanged afterward.
            /// </summary>
            private string MainAppID = "";
            /// <summary>
            /// Bundles the six inputs of the private Encrypt and Decrypt overloads: pass phrase and
            /// salt feed PasswordDeriveBytes, hashAlgorithm names its hash, passwordIterations its
            /// round count, keySize the key length in bits, and initVector the CBC IV.
            /// </summary>
            struct PassAlgorithmStruct
            {
                public string passPhrase;
                public string saltValue;
                public string hashAlgorithm;
                public int passwordIterations;
                public string initVector;
                public int keySize;

            }
            /// <summary>
            /// A struct held in a field, so the Check methods overwrite its fields in place; the
            /// strings are null and the numbers zero until one of them runs.
            /// </summary>
            PassAlgorithmStruct PassData = new PassAlgorithmStruct();

            public Cryptography()
            {
            }







            public string SimplePassEnCode(string sourceText)
            {
                string ToReturn = "";

                sourceText = sourceText.Trim();
                // Pairs position i of the trimmed input with the character at the same position of
                // iasmSecurity.Data.simplePassPassChar, so that string must be at least as long as
                // the trimmed input or Substring throws.
                for (int i = 0; i < sourceText.Length; i++)
                {
                    string charText = sourceText.Substring(i, 1);
                    int passCharInt = (iasmSecurity.Data.simplePassPassChar.Substring(i, 1)).ToInteger();
                }


                return ToReturn;
            }

            public string SimplePassDeCode(string sourceText)
            {
                string ToReturn = "";

                sourceText = sourceText.Trim();
                // Same pairing as in SimplePassEnCode, with the same length requirement on
                // simplePassPassChar.
                for (int i = 0; i < sourceText.Length; i++)
                {
                    string charText = sourceText.Substring(i, 1);
                    int passCharInt = (iasmSecurity.Data.simplePassPassChar.Substring(i, 1)).ToInteger();
                }

                return ToReturn;
            }


            /// <summary>
            /// Encodes with the system default code page, flips every bit of every byte, and
            /// decodes again; 'A' (0x41) becomes byte 0xBE, and flipping 0xBE again gives back
            /// 0x41.
            /// </summary>
            public string ReverseByte(string str)
            {
                string ToReturn = "";

                byte[] bt = System.Text.Encoding.Default.GetBytes(str);

                for (int i = 0; i < bt.Length; i++)
                {
                    bt[i] = (byte)~bt[i];
                }

                ToReturn = System.Text.Encoding.Default.GetString(bt);

                return ToReturn;
            }







            /// <summary>
            /// Uses the pass phrase from iasmSecurity.Data as the DES key, so that phrase must
            /// encode to exactly 8 ASCII bytes for the provider to accept it.
            /// </summary>
            public void EncryptFile(string sInputFilename, string sOutputFilename)
            {
                CheckPassData();
                EncryptFile(sInputFilename, sOutputFilename, PassData.passPhrase);
            }


            public void EncryptFile(string sInputFilename, string sOutputFilename, string sKey)
            {

                FileStream fsInput = new FileStream(sInputFilename, FileMode.Open, FileAccess.Read);
                // FileMode.Create replaces any existing output file.
                FileStream fsEncrypted = new FileStream(sOutputFilename, FileMode.Create, FileAccess.Write);
                System.Security.Cryptography.DESCryptoServiceProvider DES = new System.Security.Cryptography.DESCryptoServiceProvider();
                //A 64 bit key and IV is required for this provider. 
                //Set secret key For DES algorithm. 
                DES.Key = System.Text.Encoding.ASCII.GetBytes(sKey);
                //Set initialization vector.  
                DES.IV = System.Text.Encoding.ASCII.GetBytes(sKey);
                //Create a DES encryptor from this instance 
                System.Security.Cryptography.ICryptoTransform desencrypt = DES.CreateEncryptor();
                //Create crypto stream set to read and do encryption on input stream 
                System.Security.Cryptography.CryptoStream cryptostream = new System.Security.Cryptography.CryptoStream(fsEncrypted, desencrypt, System.Security.Cryptography.CryptoStreamMode.Write);
                // The whole input is read into one buffer sized by the file length, so memory use
                // grows with file size.
                byte[] bytearrayinput = new byte[fsInput.Length];
                fsInput.Read(bytearrayinput, 0, bytearrayinput.Length);
                cryptostream.Write(bytearrayinput, 0, bytearrayinput.Length);
                // Closing the CryptoStream writes the final padded block and closes fsEncrypted
                // beneath it, so the later fsEncrypted.Close has nothing left to do.
                cryptostream.Close();
                fsInput.Close();
                fsEncrypted.Close();
            }

            /// <summary>
            /// Counterpart of the two-argument EncryptFile: it uses the same pass phrase from
            /// iasmSecurity.Data, so a file written by one opens with the other only while that
            /// data is unchanged.
            /// </summary>
            public void DecryptFile(string sInputFilename, string sOutputFilename)
            {
                CheckPassData();
                DecryptFile(sInputFilename, sOutputFilename, PassData.passPhrase);
            }


            /// <summary>
            /// Needs the same sKey that EncryptFile used, because key and IV both come from it; a
            /// different key or a damaged file can make reading through the CryptoStream throw.
            /// </summary>
            public void DecryptFile(string sInputFilename, string sOutputFilename, string sKey)
            {
                System.Security.Cryptography.DESCryptoServiceProvider DES = new System.Security.Cryptography.DESCryptoServiceProvider();
                //A 64 bit key and IV is required for this provider. 
                //Set secret key For DES algorithm. 
                DES.Key = System.Text.Encoding.ASCII.GetBytes(sKey);
                //Set initialization vector. 
                DES.IV = System.Text.Encoding.ASCII.GetBytes(sKey);
                //Create a file stream To read the encrypted file back. 
                FileStream fsread = new FileStream(sInputFilename, FileMode.Open, FileAccess.Read);
                //Create a DES decryptor from this instance 
                System.Security.Cryptography.ICryptoTransform desdecrypt = DES.CreateDecryptor();
                //Create crypto stream set to read And Do encryption on input stream 
                System.Security.Cryptography.CryptoStream cryptostreamDecr = new System.Security.Cryptography.CryptoStream(fsread, desdecrypt, System.Security.Cryptography.CryptoStreamMode.Read);
                //Print out the contents of the decrypted file. 



                StreamWriter fsDecrypted = new StreamWriter(sOutputFilename);
                // The decrypted bytes are decoded as text by StreamReader and written out by
                // StreamWriter, so the output is produced as text in the writer's default encoding
                // rather than copied byte for byte.
                StreamReader readstring = new StreamReader(cryptostreamDecr);
                fsDecrypted.Write(readstring.ReadToEnd());
                fsDecrypted.Flush();
                fsDecrypted.Close();

            }



            /// <summary>
            /// Encrypts in place, because the source and destination paths are the same.
            /// </summary>
            public bool EncryptTextFile(string sourceFile)
            {
                return EncryptTextFile(sourceFile, sourceFile);
            }
            /// <summary>
            /// Returns false without writing when the path is blank or the file is not found.
            /// Otherwise it reads the file as UTF-8, encrypts through the string Encrypt with the
            /// normal parameters, saves the Base64 result and returns true; blank content is saved
            /// as an empty file because Encrypt returns "" for it.
            /// </summary>
            public bool EncryptTextFile(string sourceFile, string encFile)
            {
                bool ToReturn = false;

                if (sourceFile.ToTrimLower() == "") return ToReturn;
                if (!iasm.File.FileExist(sourceFile, true)) return ToReturn;

                string sourceText = iasm.File.OpenText(sourceFile, System.Text.Encoding.UTF8);
                string encText = Encrypt(sourceText);
                iasm.File.SaveText(encFile, encText);

                ToReturn = true;
                return ToReturn;
            }
            /// <summary>
            /// Takes text, not a path: the text is encrypted and saved to encFile, and true is
            /// returned without any check on either argument.
            /// </summary>
            public bool EncryptTextFileToString(string sourceText, string encFile)
            {
                bool ToReturn = false;

                // Text To EncText
                string encText = Encrypt(sourceText);

                // Result
                iasm.File.SaveText(encFile, encText);

                ToReturn = true;
                return ToReturn;
            }
            /// <summary>
            /// Decrypts in place, overwriting the encrypted file with its plain text.
            /// </summary>
            public bool DecryptTextFile(string encFile)
            {
                return DecryptTextFile(encFile, encFile);
            }
            /// <summary>
            /// Has the same guards as EncryptTextFile. When decryption fails, Decrypt yields "",
            /// that empty text is still saved, and true is returned.
            /// </summary>
            public bool DecryptTextFile(string encFile, string sourceFile)
            {
                bool ToReturn = false;

                if (encFile.ToTrimLower() == "") return ToReturn;
                if (!iasm.File.FileExist(encFile, true)) return ToReturn;

                string encText = iasm.File.OpenText(encFile, System.Text.Encoding.UTF8);
                string sourceText = Decrypt(encText);
                iasm.File.SaveText(sourceFile, sourceText, System.Text.Encoding.UTF8);

                ToReturn = true;
                return ToReturn;
            }
            /// <summary>
            /// Returns "" for a blank path, a missing file or a failed decryption, so callers
            /// cannot tell these cases apart from an empty plain text.
            /// </summary>
            public string DecryptTextFileToString(string encFile)
            {
                string ToReturn = "";

                if (encFile.ToTrimLower() == "") return ToReturn;
                if (!iasm.File.FileExist(encFile, true)) return ToReturn;

                string encText = iasm.File.OpenText(encFile, System.Text.Encoding.UTF8);
                ToReturn = Decrypt(encText);

                return ToReturn;
            }






            /// <summary>
            /// Loads the parameters from a newly built LicenseBaseData, so it uses that type's own
            /// initial values rather than those in iasmSecurity.Data.
            /// </summary>
            private void CheckDevonePassData()
            {
                sydetro.Type.LicenseBaseData m_Data = new sydetro.Type.LicenseBaseData();

                PassData.passPhrase = m_Data.passPhrase;
                PassData.saltValue = m_Data.saltValue;
                PassData.hashAlgorithm = m_Data.hashAlgorithm;
                PassData.passwordIterations = m_Data.passwordIterations;
                PassData.initVector = m_Data.initVector;
                PassData.keySize = m_Data.keySize;

            }
            /// <summary>
            /// Runs before every normal encrypt or decrypt, so a replaced iasmSecurity.Data takes
            /// effect on the next call.
            /// </summary>
            private void CheckPassData()
            {
                if (MainAppID == "")
                {
                    MainAppID = iasmSecurity.License.ProductID;
                    if (MainAppID == "") MainAppID = "iampro";
                }

                PassData.passPhrase = iasmSecurity.Data.passPhrase;
                PassData.saltValue = iasmSecurity.Data.saltValue;
                PassData.hashAlgorithm = iasmSecurity.Data.hashAlgorithm;
                PassData.passwordIterations = iasmSecurity.Data.passwordIterations;
                PassData.initVector = iasmSecurity.Data.initVector;
                PassData.keySize = iasmSecurity.Data.keySize;
            }



            /// <summary>
            /// Blank input after ToTrim returns "" without loading any parameters; any other text
            /// is encrypted whole, untrimmed.
            /// </summary>
            public string Encrypt(string targetString, bool isForcedFenbemex = false)
            {
                if (targetString.ToTrim() == "") return "";

                if (isForcedFenbemex)//for Fenbemex
                {
                    CheckDevonePassData();
                }
                else
                {
                    CheckPassData();
                }

                return Encrypt(targetString, PassData.passPhrase, PassData.saltValue, PassData.hashAlgorithm, PassData.passwordIterations, PassData.initVector, PassData.keySize);
            }
            /// <summary>
            /// The IV and salt are taken as ASCII bytes, and RijndaelManaged defaults to a 128-bit
            /// block, so initVector must give 16 bytes. keySize/8 key bytes are drawn from the pass
            /// phrase, so keySize 256 gives a 32-byte key. PasswordDeriveBytes returns the same
            /// bytes for the same inputs, which lets Decrypt rebuild the key.
            /// </summary>
            private string Encrypt(string plainText, string passPhrase, string saltValue, string hashAlgorithm, int passwordIterations, string initVector, int keySize)
            {
                byte[] initVectorBytes = System.Text.Encoding.ASCII.GetBytes(initVector);
                byte[] saltValueBytes = System.Text.Encoding.ASCII.GetBytes(saltValue);
                byte[] plainTextBytes = System.Text.Encoding.UTF8.GetBytes(plainText);
                System.Security.Cryptography.PasswordDeriveBytes password = new
                    System.Security.Cryptography.PasswordDeriveBytes(passPhrase, saltValueBytes, hashAlgorithm, passwordIterations);
                byte[] keyBytes = password.GetBytes(keySize / 8);
                System.Security.Cryptography.RijndaelManaged symmetricKey = new System.Security.Cryptography.RijndaelManaged();
                symmetricKey.Mode = System.Security.Cryptography.CipherMode.CBC;
                System.Security.Cryptography.ICryptoTransform encryptor = symmetricKey.CreateEncryptor(keyBytes, initVectorBytes);
                System.IO.MemoryStream memStream = new System.IO.MemoryStream();
                System.Security.Cryptography.CryptoStream cryptoStream = new System.Security.Cryptography.CryptoStream(memStream, encryptor, System.Security.Cryptography.CryptoStreamMode.Write);
                cryptoStream.Write(plainTextBytes, 0, plainTextBytes.Length);
                // FlushFinalBlock writes the padded last block before ToArray reads the stream.
                // For example, 5 UTF-8 bytes become 16 cipher bytes, which Base64 turns into 24
                // characters.
                cryptoStream.FlushFinalBlock();
                byte[] cipherTextBytes = memStream.ToArray();
                memStream.Close();
                cryptoStream.Close();
                string cipherText = Convert.ToBase64String(cipherTextBytes);
                return cipherText;
            }



            /// <summary>
            /// Blank input returns "" at once; the forced case restores the normal parameters
            /// afterward.
            /// </summary>
            public string Decrypt(string encodedString, bool isForcedFenbemex = false)
            {
                if (encodedString.ToTrim() == "") return "";

                if (isForcedFenbemex)
                {
                    CheckDevonePassData();
                }
                else
                {
                    CheckPassData();
                }

                string ToReturn = Decrypt(encodedString, PassData.passPhrase, PassData.saltValue, PassData.hashAlgorithm, PassData.passwordIterations, PassData.initVector, PassData.keySize);
                // Reloads the normal parameters after a forced decrypt, so PassData is left
                // holding the values from iasmSecurity.Data.
                if (isForcedFenbemex) CheckPassData();
                return ToReturn;
            }
            /// <summary>
            /// Every failure, whether bad Base64, a wrong key or bad padding, ends in "" rather
            /// than an exception.
            /// </summary>
            private string Decrypt(string cipherText, string passPhrase, string saltValue, string hashAlgorithm, int passwordIterations, string initVector, int keySize)
            {

                try
                {
                    // The IV and salt are encoded as UTF-8 here but as ASCII in Encrypt; the two
                    // give the same bytes only for plain ASCII parameter text, and round trips
                    // depend on that.
                    byte[] initVectorBytes = System.Text.Encoding.UTF8.GetBytes(initVector);
                    byte[] saltValueBytes = System.Text.Encoding.UTF8.GetBytes(saltValue);
                    byte[] cipherTextBytes = null;

                    try
                    {
                        cipherTextBytes = Convert.FromBase64String(cipherText);
                    }
                    catch
                    {
                        return "";
                    }

                    System.Security.Cryptography.PasswordDeriveBytes password = new
                        System.Security.Cryptography.PasswordDeriveBytes(passPhrase, saltValueBytes, hashAlgorithm, passwordIterations);
                    byte[] keyBytes = password.GetBytes(keySize / 8);
                    System.Security.Cryptography.RijndaelManaged symmetricKey = new System.Security.Cryptography.RijndaelManaged();
                    symmetricKey.Mode = System.Security.Cryptography.CipherMode.CBC;
                    System.Security.Cryptography.ICryptoTransform decryptor = symmetricKey.CreateDecryptor(keyBytes, initVectorBytes);
                    System.IO.MemoryStream memStream = new System.IO.MemoryStream(cipherTextBytes);
                    System.Security.Cryptography.CryptoStream cryptoStream = new System.Security.Cryptography.CryptoStream(memStream, decryptor,
                                                                    System.Security.Cryptography.CryptoStreamMode.Read);
                    // Plain text is never longer than the padded cipher text, so this buffer is
                    // large enough; decryptedByteCount gives the real length, for example 5 for
                    // the 16 cipher bytes of a 5-byte text.
                    byte[] plainTextBytes = new byte[cipherTextBytes.Length];
                    int decryptedByteCount = cryptoStream.Read(plainTextBytes, 0, plainTextBytes.Length);
                    memStream.Close();
                    cryptoStream.Close();
                    string plainText = System.Text.Encoding.UTF8.GetString(plainTextBytes, 0, decryptedByteCount);
                    return plainText;
                }
                catch
                {
                    return "";
                }
            }



            /// <summary>
            /// Null or empty arrays come back unchanged, as the same reference, and no parameters
            /// are loaded.
            /// </summary>
            public byte[] Encrypt(byte[] targetBytes, bool isForcedFenbemex = false)
            {
                if (targetBytes == null || targetBytes.Length == 0) return targetBytes;

                if (isForcedFenbemex)//for Fenbemex
                {
                    CheckDevonePassData();
                }
                else
                {
                    CheckPassData();
                }

                return Encrypt(targetBytes, PassData.passPhrase, PassData.saltValue, PassData.hashAlgorithm, PassData.passwordIterations, PassData.initVector, PassData.keySize);
            }
            /// <summary>
            /// Byte form of the string Encrypt: it uses the same key derivation and CBC setup but
            /// returns the raw cipher bytes instead of Base64.
            /// </summary>
            private byte[] Encrypt(byte[] plainTextBytes, string passPhrase, string saltValue, string hashAlgorithm, int passwordIterations, string initVector, int keySize)
            {
                byte[] initVectorBytes = System.Text.Encoding.ASCII.GetBytes(initVector);
                byte[] saltValueBytes = System.Text.Encoding.ASCII.GetBytes(saltValue);
                System.Security.Cryptography.PasswordDeriveBytes password = new
                    System.Security.Cryptography.PasswordDeriveBytes(passPhrase, saltValueBytes, hashAlgorithm, passwordIterations);
                byte[] keyBytes = password.GetBytes(keySize / 8);
                System.Security.Cryptography.RijndaelManaged symmetricKey = new System.Security.Cryptography.RijndaelManaged();
                symmetricKey.Mode = System.Security.Cryptography.CipherMode.CBC;
                System.Security.Cryptography.ICryptoTransform encryptor = symmetricKey.CreateEncryptor(keyBytes, initVectorBytes);
                System.IO.MemoryStream memStream = new System.IO.MemoryStream();
                System.Security.Cryptography.CryptoStream cryptoStream = new System.Security.Cryptography.CryptoStream(memStream, encryptor, System.Security.Cryptography.CryptoStreamMode.Write);
                cryptoStream.Write(plainTextBytes, 0, plainTextBytes.Length);
                cryptoStream.FlushFinalBlock();
                byte[] cipherTextBytes = memStream.ToArray();
                memStream.Close();
                cryptoStream.Close();
                return cipherTextBytes;
            }



            /// <summary>
            /// Null or empty input is returned as it came. A failed decryption gives null, so
            /// callers must check for null.
            /// </summary>
            public byte[] Decrypt(byte[] encodedBytes, bool isForcedFenbemex = false)
            {
                if (encodedBytes == null || encodedBytes.Length == 0) return encodedBytes;

                if (isForcedFenbemex)
                {
                    CheckDevonePassData();
                }
                else
                {
                    CheckPassData();
                }

                byte[] ToReturn = Decrypt(encodedBytes, PassData.passPhrase, PassData.saltValue, PassData.hashAlgorithm, PassData.passwordIterations, PassData.initVector, PassData.keySize);
                // As in the string Decrypt, the normal parameters are reloaded after a forced
                // call.
                if (isForcedFenbemex) CheckPassData();
                return ToReturn;
            }
            private byte[] Decrypt(byte[] cipherTextBytes, string passPhrase, string saltValue, string hashAlgorithm, int passwordIterations, string initVector, int keySize)
            {

                try
                {
                    byte[] initVectorBytes = System.Text.Encoding.UTF8.GetBytes(initVector);
                    byte[] saltValueBytes = System.Text.Encoding.UTF8.GetBytes(saltValue);

                    System.Security.Cryptography.PasswordDeriveBytes password = new
                        System.Security.Cryptography.PasswordDeriveBytes(passPhrase, saltValueBytes, hashAlgorithm, passwordIterations);
                    byte[] keyBytes = password.GetBytes(keySize / 8);
                    System.Security.Cryptography.RijndaelManaged symmetricKey = new System.Security.Cryptography.RijndaelManaged();
                    symmetricKey.Mode = System.Security.Cryptography.CipherMode.CBC;
                    System.Security.Cryptography.ICryptoTransform decryptor = symmetricKey.CreateDecryptor(keyBytes, initVectorBytes);
                    System.IO.MemoryStream memStream = new System.IO.MemoryStream(cipherTextBytes);
                    System.Security.Cryptography.CryptoStream cryptoStream = new System.Security.Cryptography.CryptoStream(memStream, decryptor,
                                                                    System.Security.Cryptography.CryptoStreamMode.Read);
                    byte[] plainTextBytes = new byte[cipherTextBytes.Length];
                    int decryptedByteCount = cryptoStream.Read(plainTextBytes, 0, plainTextBytes.Length);
                    memStream.Close();
                    cryptoStream.Close();

                    // Copies only the decrypted prefix into an exactly sized array, dropping the
                    // unused tail of the buffer.
                    byte[] convertTextBytes = new byte[decryptedByteCount];
                    Array.Copy(plainTextBytes, convertTextBytes, decryptedByteCount);
                    return convertTextBytes;
                }
                catch
                {
                    return null;
                }
            }

        }

    }
}
