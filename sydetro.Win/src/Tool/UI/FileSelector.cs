/*
 * Shows the contents of one folder in a list view and reports selection and double-click to
 * subscribers. MakeFolder is the single place that rebuilds the list and sets the current path,
 * which it stores both in the title label and in RootFolder. The other handlers read that label
 * back to build full paths for navigation and events. The host must call LoadFolder after
 * construction, because the Load handler only clears the title and lays out the controls.
 */
using sydetro.Events;
using sydetro.Type;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace sydetro.Win.Tool.UI
{
    public partial class FileSelector : PanelD
    {
        public FileSelector()
        {
            this.InitializeComponent();
        }

        #region Event 정의

        public event SelectedItemChangeEventHandler SelectedItemChange;
        /// <summary>
        /// Raises SelectedItemChange only when someone has subscribed, passing the row kind and its
        /// full path.
        /// </summary>
        public void OnSelectedItemChange(SelectorFileType SelectedType, string SelectedItem)
        {
            if (SelectedItemChange != null)
            {
                SelectedItemChangeEventArgs ev = new SelectedItemChangeEventArgs();
                ev.SelectedType = SelectedType;
                ev.SelectedItem = SelectedItem;
                SelectedItemChange(this, ev);
            }
        }
        public event ItemDoubleClickEventHandler ItemDoubleClick;
        /// <summary>
        /// Raises ItemDoubleClick only when someone has subscribed, with the same arguments as
        /// SelectedItemChange.
        /// </summary>
        public void OnItemDoubleClick(SelectorFileType SelectedType, string SelectedItem)
        {
            if (ItemDoubleClick != null)
            {
                ItemDoubleClickEventArgs ev = new ItemDoubleClickEventArgs();
                ev.SelectedType = SelectedType;
                ev.SelectedItem = SelectedItem;
                ItemDoubleClick(this, ev);
            }
        }

        #endregion

        #region 속성(Member Variable)


        /// <summary>
        /// Holds the start folder for LoadFolder. MakeFolder overwrites it with every folder it
        /// shows, so it always tracks the folder currently listed.
        /// </summary>
        private string m_RootFolder = "";
        public string RootFolder
        {
            get { return m_RootFolder; }
            set { m_RootFolder = value; }
        }


        /// <summary>
        /// A search pattern for Directory.GetFiles. When it is empty, MakeFolder stores "*.*" here
        /// on first use.
        /// </summary>
        private string m_FileFilter = "";  // (예시 : *.* or *.json)
        public string FileFilter
        {
            get { return m_FileFilter; }
            set { m_FileFilter = value; }
        }

        #endregion

        #region 기본(Form Event)

        private void FileSelector_Load(object sender, EventArgs e)
        {
            // 화면 정리
            lblTitle.Text = "";
            // The handler ignores its arguments, so passing nulls just runs the same layout that a
            // real resize would.
            FileSelector_Resize(null, null);
        }
        public void LoadFolder()
        {
            // An empty RootFolder falls back to the path returned by iasm.Module.AppPath.
            if (m_RootFolder == "") m_RootFolder = iasm.Module.AppPath();
            MakeFolder(m_RootFolder);
        }

        #endregion

        private void FileSelector_Resize(object sender, EventArgs e)
        {
            Rectangle myRect = this.ClientRectangle;
            listFile.Width = myRect.Width;
            // Pins the button to the right edge and sizes the title to fill the space to its left.
            btnSelFolder.Left = (myRect.Width - btnSelFolder.Width) + 1;
            lblTitle.Width = (myRect.Width - btnSelFolder.Width) + 2;
            
            listFile.Height = myRect.Height - listFile.Top;
            // The third column takes the remaining width. For example, a width of 400 with column
            // two at 80 gives 400 - 80 - 21 = 299.
            columnHeader3.Width = myRect.Width - columnHeader2.Width - 21;
        }

        private void listFile_DoubleClick(object sender, EventArgs e)
        {
            // A double-click raises ItemDoubleClick first and then navigates. The Enter key
            // navigates without raising any event.
            CheckFolder(true);
        }
        private void listFile_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) CheckFolder(false);
        }
        private void CheckFolder(bool FireDoubleClick)
        {
            if (FireDoubleClick) CheckSelected(true);
            if (listFile.SelectedItems != null && listFile.SelectedItems.Count == 1)
            {
                ListViewItem item = listFile.SelectedItems[0];
                // Sub-item 1 holds the row kind: ".." marks the parent row, an empty string marks
                // a folder, and the file label marks a file.
                if (item.SubItems[1].Text == "..")
                {
                    // Strips the trailing separator before cutting at the last one. For example,
                    // "C:\a\b\" becomes "C:\a\b" and then "C:\a". At "C:\" only "C:" is left,
                    // which has no separator, so the view stays where it is.
                    string txt = lblTitle.Text.RemoveRight("\\");
                    if (txt.LastIndexOf("\\") >= 0)
                    {
                        txt = txt.Substring(0, txt.LastIndexOf("\\"));
                        MakeFolder(txt);
                    }
                }
                else if (item.SubItems[1].Text == iasm.Module.GetIasmResource("__IAS_0157", "폴더") || item.SubItems[1].Text == "D" || item.SubItems[1].Text == "Folder" || item.SubItems[1].Text == "")
                {
                    string current = lblTitle.Text;
                    string txt = lblTitle.Text.AddRight("\\") + item.SubItems[2].Text;
                    // MakeFolder clears the list and sets the title before enumerating. If the new
                    // folder cannot be read, reloading the previous path restores both.
                    try
                    {
                        MakeFolder(txt);
                    }
                    catch (UnauthorizedAccessException)
                    {
                        MakeFolder(current);
                    }
                    catch (System.IO.IOException)
                    {
                        MakeFolder(current);
                    }
                }
            }
        }


        /// <summary>
        /// Rebuilds the listing for the path that is currently shown in the title.
        /// </summary>
        public void Refresh()
        {
            MakeFolder(lblTitle.Text);
        }
        private void MakeFolder(string path)
        {
            // The path gets a trailing separator, so later code can append a child name directly
            // after it.
            path = path.AddRight("\\");

            listFile.Items.Clear();
            lblTitle.Text = path;
            m_RootFolder = path;

            // 폴더 먼저
            Font fnt = new Font("나눔고딕", 9, FontStyle.Bold);
            // Each row's first column is its 1-based position: the parent row is 1, then folders,
            // then files. The image indices 0, 1 and 2 select the three ImageList entries.
            ListViewItem item = new ListViewItem((listFile.Items.Count + 1).ToString(), 0);
            item.ForeColor = Color.DarkGreen;
            item.BackColor = Color.White;
            item.Font = fnt;
            item.SubItems.Add("..");
            item.SubItems.Add(iasm.Module.GetIasmResource("__IAS_0158", "상위폴더로"));
            listFile.Items.Add(item);

            // This call can throw for a folder that is missing or unreadable, after the list has
            // already been cleared.
            string[] folders = System.IO.Directory.GetDirectories(path);
            fnt = new Font("나눔고딕", 9, FontStyle.Regular);
            for (int i = 0; i < folders.Length; i++)
            {
                string _full = folders[i].AddRight("\\");
                string _lastpath = iasm.File.GetFileLastPath(_full);
                item = new ListViewItem((listFile.Items.Count + 1).ToString(), 1);
                item.ForeColor = Color.Black;
                item.BackColor = Color.White;
                item.Font = fnt;
                // Folder rows get an empty kind, which CheckFolder and CheckSelected treat as a
                // folder.
                item.SubItems.Add("");
                item.SubItems.Add(_lastpath);
                listFile.Items.Add(item);
            }
            // 파일 나중
            if( m_FileFilter == "") m_FileFilter = "*.*";
            string[] files = System.IO.Directory.GetFiles(path, m_FileFilter);
            Font fnt_file = new Font("나눔고딕", 9, FontStyle.Underline);
            for (int i = 0; i < files.Length; i++)
            {
                string _full = files[i];
                string FileName = iasm.File.GetFileName(_full);

                item = new ListViewItem((listFile.Items.Count + 1).ToString(), 2);
                item.ForeColor = Color.Black;
                item.BackColor = Color.Ivory;

                item.Font = fnt_file;
                item.SubItems.Add(iasm.Module.GetIasmResource("__IAS_0159", "파일"));
                item.SubItems.Add(FileName);
                listFile.Items.Add(item);
            }
        }
        private void btnSelFolder_Click(object sender, EventArgs e)
        {
            // Navigates only when the dialog returns OK and the chosen path is non-empty.
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK && folderBrowserDialog1.SelectedPath != "")
            {
                MakeFolder(folderBrowserDialog1.SelectedPath.AddRight("\\"));
            }
        }

        private void listFile_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This also fires when the selection is cleared. CheckSelected acts only when exactly
            // one row is selected.
            CheckSelected(false);
        }
        private void CheckSelected(bool isDoubleClick)
        {
            if (listFile.SelectedItems != null && listFile.SelectedItems.Count == 1)
            {
                ListViewItem item = listFile.SelectedItems[0];
                if (item.SubItems[1].Text == "..")
                {
                    // Computes the parent in the same way as CheckFolder. At a drive root the
                    // event still fires, with the path lacking its separator, for example "C:".
                    string txt = lblTitle.Text.RemoveRight("\\");
                    if (txt.LastIndexOf("\\") >= 0)
                    {
                        txt = txt.Substring(0, txt.LastIndexOf("\\"));
                    }
                    if (isDoubleClick)
                    {
                        this.OnItemDoubleClick(SelectorFileType.ParentFolder, txt);
                    }
                    else
                    {
                        this.OnSelectedItemChange(SelectorFileType.ParentFolder, txt);
                    }
                }
                else if (item.SubItems[1].Text == iasm.Module.GetIasmResource("__IAS_0157", "폴더") || item.SubItems[1].Text == "D" || item.SubItems[1].Text == "")
                {
                    string txt = lblTitle.Text.AddRight("\\") + item.SubItems[2].Text;
                    if (isDoubleClick)
                    {
                        this.OnItemDoubleClick(SelectorFileType.Folder, txt);
                    }
                    else
                    {
                        this.OnSelectedItemChange(SelectorFileType.Folder, txt);
                    }
                }
                else
                {
                    // File  
                    string txt = lblTitle.Text.AddRight("\\") + item.SubItems[2].Text;
                    if (isDoubleClick)
                    {
                        this.OnItemDoubleClick(SelectorFileType.File, txt);
                    }
                    else
                    {
                        this.OnSelectedItemChange(SelectorFileType.File, txt);
                    }
                }
            }
        }
    }
}
