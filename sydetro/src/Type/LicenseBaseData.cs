/*
 * Holds the settings a license routine reads: text parameters, a hash algorithm name, an iteration
 * count, a key size, product license and file lists, a serial table and a machine key length. The
 * parameterless constructor keeps the field defaults. The long constructor replaces every scalar
 * field and appends list entries from its arguments.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Collections.Specialized;

namespace sydetro.Type
{
    public class LicenseBaseData
    {
        
        public string simplePassPassChar = "<SIMPLE_PASS_CHARS>";
        public string passPhrase = "<PASS_PHRASE>";
        public string saltValue = "<SALT_VALUE>";
        public string hashAlgorithm = "SHA1";
        public int passwordIterations = 3;
        public string initVector ="<INIT_VECTOR>";
        public int keySize = 256;

        public List<object[]> AddProductLicense = new List<object[]>();
        public List<string[]> AddProductFileEnc = new List<string[]>();
        public List<string> AddFreeProductLicense = new List<string>();

        public List<NameValue> SerailTables = new List<NameValue>();
        public int MachineKeyLen = 8;

        public LicenseBaseData()
        {
        }

        public LicenseBaseData(string m_simplePassPassChar, string m_passPhrase, string m_saltValue, string m_hashAlgorithm, int m_passwordIterations,string m_initVector,int m_keySize ,NameValueCollection m_SerailTables, int m_MachineKeyLen , object[] m_AddProductLicense = null ,string[] m_AddProductFileEnc1 = null, string[] m_AddProductFileEnc2 = null, string[] m_AddProductFileEnc3 = null)
        {
            simplePassPassChar = m_simplePassPassChar;
            passPhrase=m_passPhrase;
            saltValue = m_saltValue;
            hashAlgorithm = m_hashAlgorithm;
            passwordIterations = m_passwordIterations;
            initVector = m_initVector;
            keySize = m_keySize;
            MachineKeyLen = m_MachineKeyLen;

            if(m_SerailTables!=null){
                // Copies pairs in index order. For a key added twice, Get(i) returns the values
                // joined by commas, so Add("a","1") then Add("a","2") yields one entry "a" with
                // value "1,2".
                for(int i=0;i<m_SerailTables.Count;i++) SerailTables.Add(new NameValue( m_SerailTables.GetKey(i), m_SerailTables.Get(i)));
            }
            // Adds at most one entry. AddFreeProductLicense is never filled by this constructor.
            if (m_AddProductLicense !=null) AddProductLicense.Add(m_AddProductLicense);
            // Null arrays are skipped, so list positions do not match parameter numbers: passing
            // only the second and third arrays puts them at indices 0 and 1.
            if (m_AddProductFileEnc1 != null) AddProductFileEnc.Add(m_AddProductFileEnc1);
            if (m_AddProductFileEnc2 != null) AddProductFileEnc.Add(m_AddProductFileEnc2);
            if (m_AddProductFileEnc3 != null) AddProductFileEnc.Add(m_AddProductFileEnc3);
            

        }
    }
}
