/*
 * A modal dialog that either picks an existing library entry or collects a save location and file
 * name, depending on the library type and on which constructor built it. The constructors set the
 * mode: with a check key, the tree and item can be preselected and a Part dialog becomes a picker;
 * without one, the name box appears for saving; the bool overload switches Screen between saving
 * and picking. On OK, btnokay_Click branches by type and fills SelectPath, ToTalObjectPath, or
 * SaveFolderPath and ObjectName (the last two through SaveCore). Callers read those public fields
 * after DialogResult is true.
 */
using DevExpress.Xpf.Core;
using sydetro;
using sydetro.Type;
using sydetro.Wpf.Extension;
using LibrarySolution;
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;

namespace ClientSolution
{
    public partial class FrmLibrarySelect : DXWindow
    {
        /// <summary>
        /// Cast from the shared client main object when the form is built; SaveCore reads its
        /// CONFIG.CustomAuthMode.
        /// </summary>
        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;
        ImageSource icon_default = new System.Windows.Media.Imaging.BitmapImage(new Uri(@"/Resources/Icons/library_tr_default.ico", UriKind.Relative));
        ImageSource icon_custom = new System.Windows.Media.Imaging.BitmapImage(new Uri(@"/Resources/Icons/library_tr_custom.ico", UriKind.Relative));

        private ProjectData Pdata;
        private LibraryTypes LibraryType;
        /// <summary>
        /// True only when the check-key constructor gets LibraryTypes.Part; it makes OK pick a part
        /// instead of running SaveCore.
        /// </summary>
        private bool isPartSelected = false;
        /// <summary>
        /// Set only by the bool constructor; for Screen it decides between saving through SaveCore
        /// and requiring a list selection.
        /// </summary>
        private bool isScreenSave = false;
        /// <summary>
        /// Output for Part picking: the selected part's Path and Key joined with a trailing
        /// backslash.
        /// </summary>
        public string ToTalObjectPath = "";
        public string SelectPath = "";
        public string SaveFolderPath;
        public string ObjectName;

        /// <summary>
        /// Picker constructor: it hides the name box and can preselect the entry described by
        /// CheckKey.
        /// </summary>
        public FrmLibrarySelect(ProjectData m_Pdata, LibraryTypes m_LibraryType, BitmapData CheckKey)
        {
            InitializeComponent();
            // The chained assignment gives the form and the UserLib control the same type, and it
            // must come before TitleSetting, which reads LibraryType.
            this.LibraryType = this.UserLib.LibraryType = m_LibraryType;
            this.Pdata = m_Pdata;
            TitleSetting();
            if (CheckKey != null)
            {
                // The hash key must hold exactly one "@": "A@B" preselects tree key A and item key
                // B, while a key with no "@" or with several leaves nothing preselected.
                string[] splits = CheckKey.ImageHashKey.Split("@");
                if (splits.Length == 2)
                {
                    UserLib.SelectedTreeKey = splits[0];
                    UserLib.SelectedItemKey = splits[1];
                }
            }
            
            // Image picking hides the library title, fixes the list height at 495 and switches
            // UserLib to its image layout.
            if (this.LibraryType == LibraryTypes.Image)
            {
                libTitle.Visibility = Visibility.Collapsed;
                UserLib.Height = 495;
                UserLib.ImageLayoutChange();
            }
            else if (this.LibraryType == LibraryTypes.Part)
            {
                isPartSelected = true;
            }
            this.txtexName.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Save constructor: the name box is shown, and isPartSelected stays false, so even a Part
        /// dialog saves through SaveCore.
        /// </summary>
        public FrmLibrarySelect(ProjectData m_Pdata, LibraryTypes m_LibraryType)
        {
            InitializeComponent();

            this.LibraryType = this.UserLib.LibraryType = m_LibraryType;
            this.Pdata = m_Pdata;
            TitleSetting();
            isPartSelected = false;
            this.txtexName.Visibility = Visibility.Visible;
            UserLib.Height = 502;
        }

        public FrmLibrarySelect(ProjectData m_Pdata, LibraryTypes m_LibraryType, bool isSave)
        {
            InitializeComponent();
            this.LibraryType = this.UserLib.LibraryType = m_LibraryType;
            this.Pdata = m_Pdata;
            TitleSetting();

            isScreenSave = isSave;
            // Saving shows the name box and shrinks the list to 502; picking hides it and gives
            // the list 575.
            if (isSave)
            {
                this.txtexName.Visibility = Visibility.Visible;
                UserLib.Height = 502;
            }
            else
            {
                this.txtexName.Visibility = Visibility.Collapsed;
                UserLib.Height = 575;
            }

        }

        /// <summary>
        /// Each title comes from GetAppResource with a key and the text used when no resource is
        /// found; an unlisted type leaves the window title unchanged.
        /// </summary>
        private void TitleSetting()
        {
            switch (LibraryType)
            {
                case LibraryTypes.Object:
                    this.Title = "__SYS_0811".GetAppResource("오브젝트 라이브러리");
                    break;
                case LibraryTypes.Part:
                    this.Title = "__SYS_0519".GetAppResource("파츠 라이브러리");
                    break;
                case LibraryTypes.Keyboard:
                    this.Title = "__SYS_0812".GetAppResource("키 라이브러리");
                    break;
                case LibraryTypes.Screen:
                    this.Title = "__SYS_0860".GetAppResource("화면 라이브러리");
                    break;
                case LibraryTypes.Image:
                    this.Title = "__SYS_0518".GetAppResource("이미지 라이브러리");
                    break;
                default:

                    break;
            }

        }
        /// <summary>
        /// Every failed check shows a message or returns early, so the dialog stays open with no
        /// DialogResult set.
        /// </summary>
        private void btnokay_Click(object sender, MouseButtonEventArgs e)
        {
            if (LibraryType == LibraryTypes.Screen)
            {
                if (isScreenSave)
                {
                    if (!SaveCore())
                        return;
                }
                else
                {
                    if (UserLib.lstIMG.SelectedItem == null)
                    {
                        MessageBoxEx.Show("__SYS_1890".GetAppResource("라이브러리를 선택 하세요."), MessageBoxButton.OK, MessageBoxImage.Error);
                        return;
                    }
                }
            }
            else if (LibraryType == LibraryTypes.Image)
            {
                if (UserLib.lstIMG.SelectedItem != null)
                {
                    ImageItem select = UserLib.lstIMG.SelectedItem as ImageItem;
                    // ReplaceEx drops PROJECTDEFINE.ThumbString from the selected item's ImagePath
                    // to build SelectPath.
                    SelectPath = select.ImagePath.ReplaceEx(PROJECTDEFINE.ThumbString, "");
                }
                else
                {
                    MessageBoxEx.Show("__SYS_1891".GetAppResource("이미지를 선택하세요."), MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
            }
            else if (LibraryType == LibraryTypes.Part)
            {
                if (isPartSelected)
                {
                    if (UserLib.lstIMG.SelectedItem == null)
                    {
                        MessageBoxEx.Show("__SYS_1892".GetAppResource("파츠를 선택하세요."), MessageBoxButton.OK, MessageBoxImage.Error);
                        return;
                    }
                    ImageItem select = UserLib.lstIMG.SelectedItem as ImageItem;
                    // For example, a Path tag "C:\Lib" and a Key tag "P1" give "C:\Lib\P1\".
                    ToTalObjectPath = select.GetTag("Path").ToString() + "\\" + select.GetTag("Key").ToString() + "\\";
                }
                else
                {
                    if (!SaveCore())
                        return;
                }
            }
            else
            {
                if (!SaveCore())
                    return;
            }
            // Reached only after the branch for the current type has passed.
            DialogResult = true;
            this.Close();
        }

        /// <summary>
        /// The checks run in order: a tree node is selected, a name is given, the name has no
        /// forbidden characters, the company range check passes, the node maps to a library item,
        /// and no existing entry has the same name. SaveFolderPath and ObjectName are set only when
        /// all of them pass.
        /// </summary>
        private bool SaveCore()
        {
            if (UserLib.MainTree.trmain.SelectedItem == null)
            {
                MessageBoxEx.Show("__SYS_1893".GetAppResource("저장 위치를 선택하세요."), MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
            else if (txtexName.Text.IsNullOrEmpty())
            {
                MessageBoxEx.Show("__SYS_1894".GetAppResource("저장 파일명을 입력하세요."), MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
            else if (ContainsSpecialCharacters(txtexName.Text))
            {
                // The invalid name is cleared before the error is shown, so the user has to type
                // it again.
                txtexName.Text = "";
                MessageBoxEx.Show("__SYS_3089".GetAppResource("특수문자는 입력할 수 없습니다."), MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
            else
            {
                TreeViewWithIcons treeviewitem1 = UserLib.MainTree.trmain.SelectedItem as TreeViewWithIcons;
                // The range check on the selected node runs only in company authorization mode.
                if (main.CONFIG.CustomAuthMode == CustomAuthMods.Company)
                {
                    if (!UserLib.MainTree.CheckAddRangeTree(treeviewitem1, true))
                        return false;
                }

                ObjTreeviewitem item = UserLib.MainTree.GetTreeviewitem(treeviewitem1);
                // A node with no matching library item fails without showing a message.
                if (item == null) return false;



                string FolderPath = UserLib.MainTree.GetLibTotalFolderPath(item.Key);

                ObjectLibraryTreeview data = LibraryFunc.LibraryManageGetData(FolderPath);

                // When no data is found or Info is empty, no duplicate check is made and the name
                // is accepted.
                if (data != null)
                {
                    if (data.Info.Count != 0)
                    {
                        foreach (ObjTreeviewitem item2 in data.Info)
                        {
                            // The match ignores case through ToLower, so "Panel" clashes with an
                            // existing "panel".
                            if (item2.Name.ToLower() == txtexName.Text.ToLower())
                            {
                                MessageBoxEx.Show("__SYS_1895".GetAppResource("이름이 이미 존재 합니다."), MessageBoxButton.OK, MessageBoxImage.Error);
                                return false;
                            }
                        }
                    }
                }

                this.SaveFolderPath = FolderPath;
                this.ObjectName = txtexName.Text;
            }
            return true;
        }

        /// <summary>
        /// The pattern matches any one of \ / : * ? " &lt; &gt; |, the characters Windows rejects
        /// in file names; "a:b" returns true. A new Regex is built on each call.
        /// </summary>
        private bool ContainsSpecialCharacters(string input)
        {
            // 특수 문자를 정의한 정규식
            string pattern = @"[\\\/:*?""<>|]";

            // 정규식을 사용하여 문자열 검사
            System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(pattern);

            return regex.IsMatch(input);
        }
        private void btncancel_Click(object sender, MouseButtonEventArgs e)
        {
            // Cancel leaves every output field as it was.
            DialogResult = false;
            this.Close();
        }
    }
}
