/*
 * A dialog that makes the user pick an upload category for one file. It also checks the file's
 * extension against the extensions listed for that category. The constructor fills the SEQ
 * drop-down with a placeholder and one entry per non-empty GubunData string, shows the file
 * details and parks the window off-screen. With exactly one real category, Load accepts it at
 * once; Shown brings the window back only if nothing was accepted. On success the caller reads
 * isSuccess, SelText and SelIndex.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Reflection;
using sydetro;

namespace sydetro.Win.Forms
{
    public partial class FrmUploaderGubun : System.Windows.Forms.Form
    {
        /// <summary>
        /// Upload info; its LocalFile is shown and has its extension checked.
        /// </summary>
        private sydetro.Type.FileUploadData data;

        public bool isSuccess = false;
        public string SelText = "";
        /// <summary>
        /// Index into GubunData of the chosen entry, not its index in the drop-down.
        /// </summary>
        public int SelIndex = 0;
        /// <summary>
        /// Each entry is a label, or a label and an extension list joined by spFieldM. Empty
        /// entries are skipped.
        /// </summary>
        string[] GubunData = null;

        public FrmUploaderGubun(sydetro.Type.FileUploadData m_data, Icon fileIcon,string[] m_GubunData)
        {
            InitializeComponent();
            data = m_data;
            GubunData = m_GubunData;

            if (fileIcon != null)
            {
                try
                {
                    // If the icon cannot be added, the error is swallowed and the picture stays
                    // empty.
                    this.imageList1.Images.Add(fileIcon);
                    ICON.Image = this.imageList1.Images[0];
                }
                catch
                {
                }
            }

            this.Text = iasm.Module.GetIasmResource("__IAS_0049", "파일 구분 선택");

            // Item 0 is a placeholder that btnOk_Click refuses.
            this.SEQ.Items.Add("------ " + iasm.Module.GetIasmResource("__IAS_0050", "선택하십시요") + " ------");

            for (int i = 0; i < GubunData.Length; i++)
            {
                string m_Data2 = GubunData[i];
                // Skipping empty entries here matches the skip in btnOk_Click, so drop-down
                // indexes stay aligned with GubunData.
                if (m_Data2 == "")
                {
                    continue;
                }

                if (m_Data2.IndexOf(sydetro.Type.Var.spFieldM) >= 0)
                {
                    //확장자 존재시
                    string[] cVals = ExtensionString.Split(m_Data2, sydetro.Type.Var.spFieldM);
                    try 
                    {
                        this.SEQ.Items.Add(cVals[0] + " - " + cVals[1]);
                    }
                    catch
                    {
                    }
                }
                else
                {
                    //확장자 존재하지 않음
                    try
                    {
                        this.SEQ.Items.Add(m_Data2);
                    }
                    catch
                    {
                    }
                }               
            }

            // A count of 2 means the placeholder plus one real choice, which is preselected.
            if (this.SEQ.Items.Count == 2)
            {
                this.SEQ.SelectedIndex = 1;
            }
            else
            {
                this.SEQ.SelectedIndex = 0;
            }

            LocalFile.Text = iasm.File.GetFileName(m_data.LocalFile);
            FileSize.Text = ExtensionNumber.FormatByte(iasm.File.GetFileSize(m_data.LocalFile)) + "Bytes";
            szTypeName.Text = m_data.szTypeName;

            //화면 센터로 이동
            System.Windows.Forms.Screen m_Screen = System.Windows.Forms.Screen.FromControl(this);
            if (m_Screen != null)
            {
                // Only the horizontal position is centered on the working area.
                this.Left = (m_Screen.WorkingArea.Width - this.Width) / 2;
            }
            // The centered position is saved and the window moved far off-screen. An automatic
            // accept in Load then never flashes the dialog.
            pLeft = this.Left;
            this.Left = -1000000;
        }

        private void FrmUploaderGubun_Load(object sender, EventArgs e)
        {
            if (this.SEQ.Items.Count == 2)
            {
                btnOk_Click(null, null);
            }
        }

        /// <summary>
        /// After an automatic accept the form stays off-screen while it closes.
        /// </summary>
        private void FrmUploaderGubun_Shown(object sender, EventArgs e)
        {
            if (!isSuccess)
            {
                this.Left = pLeft;
            }
        }
        int pLeft = 0;

        private void FrmUploaderGubun_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (this.SEQ.SelectedIndex == 0)
            {
                System.Windows.Forms.MessageBox.Show("시스템 사용 구분을 선택 하시기 바랍니다.", "선택필요", System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Asterisk);
                this.SEQ.Focus();
            }
            else
            {
                string curExt = ExtensionString.ToTrimLower(iasm.File.GetFileExtension(data.LocalFile, true));

                //확장자 검사
                int SelectSEQ = -1;
                string SelData = "";
                int curSeq = 0;
                // curSeq counts non-empty entries from 1, matching drop-down indexes after the
                // placeholder. Example: ["A","","B"] with item 2 selected gives curSeq 1, back to
                // 1, then 2 → SelectSEQ = 2.
                for (int i = 0; i < GubunData.Length; i++)
                {
                    curSeq++;                    
                    string m_Data2 = GubunData[i];
                    if (m_Data2 == "")
                    {
                        curSeq--;
                        continue;
                    }
                    if (this.SEQ.SelectedIndex == curSeq)
                    {
                        SelData = m_Data2;
                        SelectSEQ = i;
                        break;
                    }
                }
                //소스아이템과 비교해서 확장자를 체크
                string SourceExt = "";
                if (SelData.IndexOf(sydetro.Type.Var.spFieldM) >= 0)
                {
                    //확장자 존재시
                    string[] cVals = ExtensionString.Split(SelData, sydetro.Type.Var.spFieldM);
                    SourceExt = cVals[1];
                }

                //비교
                if (SourceExt != "")
                {
                    // Each listed extension is trimmed and lower-cased, cut after any "]", passed
                    // through RemoveLeft with "*.", and then compared with the file's extension.
                    string[] curExtAr = ExtensionString.Split(SourceExt, ",");
                    bool isValid = false;
                    for (int i=0;i< curExtAr.Length;i++) 
                    {
                        string m_ext = curExtAr[i];

                        string m_ext2 = ExtensionString.ToTrimLower(m_ext);
                        if (m_ext2.IndexOf("]") >= 0) m_ext2 = m_ext2.Substring(m_ext2.IndexOf("]") + 1);
                        m_ext2 = ExtensionString.RemoveLeft(ExtensionString.ToTrim(m_ext2), "*.");
                        
                        if (curExt == m_ext2)
                        {
                            isValid = true;
                            break;
                        }
                    }

                    if (!isValid)
                    {
                        System.Windows.Forms.MessageBox.Show("해당 파일은 등록할 수 있는 확장자가 아닙니다..", "확장자불가", System.Windows.Forms.MessageBoxButtons.OK,
                            System.Windows.Forms.MessageBoxIcon.Asterisk);
                        return;
                    }
                }

                // SelText is the displayed text, which includes " - " and the extension list when
                // the entry has one.
                this.SelText = this.SEQ.Text;
                this.SelIndex = SelectSEQ;
                                
                this.isSuccess = true;
                // Moving off-screen before Close, together with isSuccess, keeps Shown from
                // restoring the position.
                this.Left = -1000000;
                this.Close();
            }
        }

        /// <summary>
        /// Closes without a choice; isSuccess stays false for the caller.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.isSuccess = false;
            this.Close();
        }
    }
}
