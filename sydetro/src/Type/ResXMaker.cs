/*
 * Writes string entries to a .resx file while keeping them in a NameValueCollection for lookups.
 * The copying constructor first loads string entries from a source file, then opens a writer on
 * the target and re-adds every loaded pair. SetItem adds to both the writer and the collection and
 * marks the object changed. Save generates the file only after a change and then closes the
 * writer, so it belongs at the end. A writer that cannot be opened sets OpenError and leaves the
 * writer null.
 */
using sydetro;
using System;
using System.Resources;
using System.Windows.Forms;

namespace sydetro.Type
{
    /// <summary>
    /// Resourxe 파일을 만들어 줍니다.  xml형태이며 String 만 가능합니다.
    /// </summary>
    public class ResXMaker 
    {
        public bool AnyChanged = false;
        public bool OpenError = false;
        ResXResourceWriter rw = null;
        /// <summary>
        /// Key는 차례를 보장하지 않지만 맞출수 있도록 배열로 셋해줍니다
        /// </summary>
        public System.Collections.Specialized.NameValueCollection nv = new System.Collections.Specialized.NameValueCollection();
        /// <summary>
        /// 구분머리글로 추가된 SU0
        /// </summary>
        public int SYSCount = 0;
        //원본으로 저장한 사본파일
        public string SourceFile = "";
        //뺄머리글
        public string CheckHeaderSYS = "";
        /// <summary>
        /// 저장파일이 존재하지 않을경우 자동생성 생성자
        /// </summary>
        /// <param name="FileName"></param>
        public ResXMaker(string FileName)
        {
            SourceFile = FileName;
            rw = null;
            try
            {
                // Opening the writer on the file name is the step that fails when the target
                // cannot be created or written.
                rw = new ResXResourceWriter(FileName);
            }
            catch
            {
                OpenError = true;
                MessageBox.Show($"리소스 파일을 생성 또는 오픈하지 못하였습니다. 항목이 ReadOnly인지 확인하시기 바랍니다.",
                    "파일생성오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // nv is still empty when this runs, so nothing is written here; entries arrive through
            // SetItem.
            for (int c = 0; c < nv.Count; c++)
            {
                rw.AddResource(nv.GetKey(c), nv.Get(c));
            }
        }
        /// <summary>
        /// 원본으로부터 복사하고 파일을 오픈합니다
        /// </summary>
        /// <param name="FileName"></param>
        /// <param name="FileName_SOURCE"></param>
        /// <param name="CheckHeader">제외할 머리글</param>
        public ResXMaker(string FileName, string FileName_SOURCE, string CheckHeader = "")
        {
            SourceFile = FileName;
            CheckHeaderSYS = CheckHeader;
            System.Resources.ResXResourceReader rx = null;
            if (iasm.File.FileExist(FileName_SOURCE, true))
            {
                rx = new System.Resources.ResXResourceReader(FileName_SOURCE);
                System.Collections.IDictionaryEnumerator ienum = rx.GetEnumerator();
                foreach (System.Collections.DictionaryEntry item in rx)
                {
                    // Only values whose exact type is string are kept; other entries are dropped
                    // and will not appear in the rewritten file.
                    if (item.Value.GetType() == typeof(string))
                    {
                        string s = item.Key.ToString();
                        // Keys that contain the header anywhere are skipped, not only those that
                        // start with it: with header SU0, both SU01 and ASU05 are left out.
                        if (!string.IsNullOrEmpty(CheckHeader) && item.Key.ToString().IndexOf(CheckHeader) >= 0)
                        {
                            continue;
                        }
                        // NameValueCollection keys ignore case by default, so keys that differ
                        // only in case collapse to one entry and the later value wins.
                        nv.Set(item.Key.ToString(), item.Value.ToTrim(""));
                    }
                    else
                    {
                        object os = item.Value;
                    }
                }
            }
            rw = null;
            try
            {
                rw = new ResXResourceWriter(FileName);
            }
            catch
            {
                OpenError = true;
                MessageBox.Show($"리소스 파일을 생성 또는 오픈하지 못하였습니다. 항목이 ReadOnly인지 확인하시기 바랍니다.", "파일생성오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Re-adds the loaded pairs in load order, so the target begins with the source's
            // string entries.
            for (int c = 0; c < nv.Count; c++)
            {
                rw.AddResource(nv.GetKey(c), nv.Get(c));
            }
            
        }
        /// <summary>
        /// 설정된 파일을 저장합니다
        /// </summary>
        /// <returns></returns>
        public bool Save()
        {
            bool Successed = false;
            bool failed = false;
            if (AnyChanged)
            {
                iasm.File.RemoveReadOnly(SourceFile, true);
                try
                {
                    rw.Generate();
                }
                catch
                {
                    failed = true;
                }
            }
            //에러나는경우가 있으니 한번만 저장해주도록 합니다
            try
            {
                // Close runs even when nothing changed; a failure is shown to the user and makes
                // Save return false.
                rw.Close();
            }
            catch(Exception er)
            {
                MessageBox.Show("리소스 저장중에 오류가 발생하였습니다. 파일이 ReadOnly인지 소스세이프라면 체크아웃이 되었는지 확인하시기 바랍니다.\r\n"+
                    er.ToTrim(""),"오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
                failed = true;
            }
            // True only when neither Generate nor Close failed.
            Successed = !failed;
            return Successed;
        }
        /// <summary>
        /// 파일을 닫습니다
        /// </summary>
        public void Close()
        {
            rw.Close();
        }
        /// <summary>
        /// Key를 이용해서 Name을 알아냅니다
        /// </summary>
        /// <param name="Key"></param>
        /// <returns></returns>
        public string GetItem(string Key)
        {
            return nv.Get(Key).ToTrim();
        }
        public bool HaveItem(string Key)
        {
            // False both for a missing key and for a key stored with a null value, since Get
            // returns null in either case.
            if (nv.Get(Key) == null) return false;
            return true;
        }
        public string GetKeyFromValue(string Value)
        {
            string Key = "";
            // A linear scan compares both sides after ToTrimLower. The first match in insertion
            // order wins, and an empty string means none matched.
            Value = Value.ToTrimLower();
            for (int i = 0; i < nv.Count; i++)
            {
                if (nv.Get(i).ToTrimLower() == Value)
                {
                    Key = nv.GetKey(i);
                    break;
                }
            }
            return Key;
        }
        public bool SetItem(string Key, string Value, string Desc)
        {
            bool successed = false;
            try
            {
                ResXDataNode resxData = new ResXDataNode(Key, Value);
                resxData.Comment = Desc;
                // The writer is called before nv is updated, so a failure there leaves nv,
                // AnyChanged and SYSCount untouched.
                rw.AddResource(resxData);
                AnyChanged = true;
                nv.Set(Key, Value);
                if (CheckHeaderSYS =="")
                {
                    // With no header set, SYSCount is just the number of distinct keys.
                    SYSCount = nv.Count;
                    
                }
                else
                {
                    //SU0 303까지 있어도 99개만 로딩했다면 99까지만 갱신되어야 하기때문에 SU0인것만 카운팅
                    if (Key.Left(CheckHeaderSYS.Length).ToTrimLower()==CheckHeaderSYS.ToTrimLower())
                    {
                        // Only header-prefixed keys count: when the rest of the key yields 41,
                        // SYSCount rises to 42 unless it is already higher.
                        int a = Key.RemoveLeft(CheckHeaderSYS).ToInteger();
                        if (a+1 > SYSCount) SYSCount = a+1;
                    }
                }
                successed = true;
            }
            catch (System.Exception er)
            {
                MessageBox.Show(er.ToString(), "오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return successed;
        }
    }
}
