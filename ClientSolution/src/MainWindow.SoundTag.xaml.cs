using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Docking;
using DevExpress.Xpf.Ribbon;
using sydetro;
using sydetro.Type;
using sydetro.Wpf.Extension;
using LibrarySolution;

namespace ClientSolution
{

    public partial class MainWindow : DXRibbonWindow, INotifyPropertyChanged
    {
        #region Project File Directory
        public bool ProjectRecentOpen(string FilePath)
        {
            try
            {
                foreach (var _PROJECT in ALLPROJECT)
                {
                    if (_PROJECT.CommonSetting.Information.ProjectLocation == FilePath)
                    {
                        MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_0783", "이미 프로젝트가 열려 있습니다.", "", "", ""), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error, -1);
                        return false;
                    }
                }
                CloseAllProject();
                OpenProject(FilePath);
                SetStartProject(LastProjectData, false);
            }
            catch
            {
                MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_0782", "올바른 프로젝트 파일이 아닙니다.", "", "", ""), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error, -1);
                return false;
            }
            return true;
        }

        public void ProjectRecentRemove(string FilePath)
        {
            if (MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_0784", "파일이 존재 하지 않습니다.", "", "", "") + "\r\n" + sydetro.iasm.Module.GetAppResource("__SYS_0785", "최근목록에서 삭제 하시겠습니까?", "", "", ""), System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Error, -1) == System.Windows.Forms.DialogResult.Yes)
            {
                for (int i = 0; i < CONFIG.CurrentProjectList.Count; i++)
                {
                    string[] _FILE_INFO = CONFIG.CurrentProjectList[i].Split(',');
                    if (_FILE_INFO[1].ToTrimLower() == FilePath.ToTrimLower())
                    {
                        CONFIG.CurrentProjectList.RemoveAt(i);
                        break;
                    }
                }

                var osver = Environment.OSVersion;
                bool Os_10higher = false;

                if (osver.Version.Major == 6)
                {
                    if (osver.Version.Minor > 1)
                        Os_10higher = true;
                    else //7
                        Os_10higher = false;
                }
                else // win 8 or higher // 내림차순
                    Os_10higher = true;


                for (int _DOC_COUNT = 0; _DOC_COUNT < MainArea.Items.Count; _DOC_COUNT++)
                {
                    if (MainArea.Items[_DOC_COUNT] is DocumentPanel document)
                    {
                        object _SCREEN = document.Content;

                        if (_SCREEN != null)
                        {
                            if (Os_10higher) //내림차순일때
                            {
                                if (_SCREEN.GetType() == typeof(UserStartScreenWin10))
                                {
                                    UserStartScreenWin10 screen = _SCREEN as UserStartScreenWin10;
                                    screen.CurrentTextRefresh();
                                    break;
                                }
                            }
                            else
                            {
                                if (_SCREEN.GetType() == typeof(UserStartScreenWin7))
                                {
                                    UserStartScreenWin7 screen = _SCREEN as UserStartScreenWin7;
                                    screen.CurrentTextRefresh();
                                    break;

                                }
                            }
                        }

                    }
                }


            }
        }

        #endregion

        #region Sound manage Function

        public void OpenDocument_Sound(ProjectData project)
        {
            sydetro.Wpf.Extension.TreeViewWithIcons _TREEITEM = (sydetro.Wpf.Extension.TreeViewWithIcons)project.GetTag("treeitem");
            sydetro.Wpf.Extension.TreeViewWithIcons _SOUNDITEM = UIControlFunc.SearchTreeNode(_TREEITEM, "projectsound", "");

            DevExpress.Xpf.Docking.DocumentPanel _SOUNDDOCUMENT = _SOUNDITEM.GetTag("sounddocument") as DevExpress.Xpf.Docking.DocumentPanel;
            if (_SOUNDDOCUMENT != null)
            {
                _SOUNDDOCUMENT.IsActive = true;
            }
            else
            {
                UserSoundInfo _USERSOUND = new UserSoundInfo();
                _USERSOUND.SET_COMMON_SOUND_COUNTERMAX(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.COMMON_SOUND_COUNTERMAX));
                _USERSOUND.Load(project);

                DevExpress.Xpf.Docking.DocumentPanel _DOCUMENT_PANNEL = new DevExpress.Xpf.Docking.DocumentPanel();
                _DOCUMENT_PANNEL.Caption = "[" + project.CommonSetting.Information.ProjectName + "] " + sydetro.iasm.Module.GetAppResource("__SYS_0170", "소리파일", "", "", "");
                _DOCUMENT_PANNEL.Content = _USERSOUND;
                ThemeManager.SetThemeName(_DOCUMENT_PANNEL, "None");
                MainArea.Items.Add(_DOCUMENT_PANNEL);

                _USERSOUND.SetTag("project", project);
                _USERSOUND.SetTag("treeitem", _SOUNDITEM);

                _SOUNDITEM.SetTag("sounddocument", _DOCUMENT_PANNEL);
                _DOCUMENT_PANNEL.IsActive = true;

                if (_SOUNDITEM != null && !_SOUNDITEM.IsSelected)
                    _SOUNDITEM.IsSelected = true;

                MenuSoundCanExec(project);
            }
        }

        public void CloseDocument_Sound(ProjectData project)
        {
            var _ITEM_TREE = project.GetTag("treeitem") as sydetro.Wpf.Extension.TreeViewWithIcons;
            if (_ITEM_TREE == null)
                return;


            var _ITEM_SOUND = UIControlFunc.SearchTreeNode(_ITEM_TREE, "projectsound", "");
            if (_ITEM_SOUND == null)
                return;

            var _SOUNDDOCUMENT = _ITEM_SOUND.GetTag("sounddocument") as DevExpress.Xpf.Docking.DocumentPanel;
            if (_SOUNDDOCUMENT == null)
                return;

            CloseDocument_Screen(_SOUNDDOCUMENT);
        }

        public void MenuSoundCanExec(ProjectData project)
        {
            bool _BASEITEM = HaveSoundItemBase(project);

            SetMenuEnable(RB40_1, LastProjectData != null && _BASEITEM == false, MenuEnableExtension);
            SetMenuEnable(RB40_2, LastProjectData != null && _BASEITEM == true, MenuEnableExtension);
        }

        public bool HaveSoundItemBase(ProjectData project)
        {
            bool _RESULT = false;

            if (project == null)
                return _RESULT;

            sydetro.Wpf.Extension.TreeViewWithIcons _TREEITEM = project.GetTag("treeitem") as sydetro.Wpf.Extension.TreeViewWithIcons;
            if (_TREEITEM == null)
                return false;

            sydetro.Wpf.Extension.TreeViewWithIcons _SOUNDITEM = UIControlFunc.SearchTreeNode(_TREEITEM, "projectsound", "");
            if (_SOUNDITEM == null)
                return false;

            var _SOUNDDOCUMENT = _SOUNDITEM.GetTag("sounddocument") as DevExpress.Xpf.Docking.DocumentPanel;

            if (_SOUNDDOCUMENT == null)
                return false;

            for (int i = 0; i < MainArea.Items.Count; i++)
            {
                var _DOCUMENT_PANNEL = MainArea.Items[i] as DevExpress.Xpf.Docking.DocumentPanel;
                if (_DOCUMENT_PANNEL != null)
                {
                    object _SCREEN = _DOCUMENT_PANNEL.Content;
                    if (_SCREEN == _SOUNDDOCUMENT.Content)
                    {
                        _RESULT = true;
                        break;
                    }
                }
            }
            return _RESULT;
        }

        public void SoundDocumentEnable(ProjectData project)
        {
            sydetro.Wpf.Extension.TreeViewWithIcons _TREEITEM = project.GetTag("treeitem") as sydetro.Wpf.Extension.TreeViewWithIcons;
            sydetro.Wpf.Extension.TreeViewWithIcons _SOUNDITEM = UIControlFunc.SearchTreeNode(_TREEITEM, "projectsound", "");

            DevExpress.Xpf.Docking.DocumentPanel _SOUNDDOCUMENT = _SOUNDITEM.GetTag("sounddocument") as DevExpress.Xpf.Docking.DocumentPanel;
            if (_SOUNDDOCUMENT != null)
            {
                _SOUNDDOCUMENT.IsActive = true;
            }
        }
        #endregion

        #region Tag manage Function

        public void OpenDocument_Tag(ProjectData project)
        {
            sydetro.Wpf.Extension.TreeViewWithIcons _TREEITEM = (sydetro.Wpf.Extension.TreeViewWithIcons)project.GetTag("treeitem");
            sydetro.Wpf.Extension.TreeViewWithIcons _TAGITEM = UIControlFunc.SearchTreeNode(_TREEITEM, "projecttag", "");
            DevExpress.Xpf.Docking.DocumentPanel _TAGDOCUMENT = _TAGITEM.GetTag("tagdocument") as DevExpress.Xpf.Docking.DocumentPanel;

            if (_TAGDOCUMENT != null)
            {
                _TAGDOCUMENT.IsActive = true;
            }
            else
            {
                UserTagSetting _USERTAG = new UserTagSetting();
                _USERTAG.SET_COMMON_TAG_COUNTERMAX(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.COMMON_TAG_COUNTERMAX));
                _USERTAG.SET_COMMON_TAG_GROUPMAX(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.COMMON_TAG_GROUPMAX));
                _USERTAG.Load(project);

                DevExpress.Xpf.Docking.DocumentPanel _DOCUMENT_PANNEL = new DevExpress.Xpf.Docking.DocumentPanel();
                _DOCUMENT_PANNEL.Caption = "[" + project.CommonSetting.Information.ProjectName + "] " + sydetro.iasm.Module.GetAppResource("__SYS_0377", "태그", "", "", "");
                _DOCUMENT_PANNEL.Content = _USERTAG;
                ThemeManager.SetThemeName(_DOCUMENT_PANNEL, "LightGray");
                MainArea.Items.Add(_DOCUMENT_PANNEL);

                _USERTAG.SetTag("project", project);
                _USERTAG.SetTag("treeitem", _TAGITEM);

                _TAGITEM.SetTag("tagdocument", _DOCUMENT_PANNEL);
                _DOCUMENT_PANNEL.IsActive = true;

                if (_TAGITEM != null && !_TAGITEM.IsSelected)
                    _TAGITEM.IsSelected = true;

                MenuTagCanExec(project);
            }
        }

        public void CloseDocument_Tag(ProjectData project)
        {
            var _ITEM_TREE = project.GetTag("treeitem") as sydetro.Wpf.Extension.TreeViewWithIcons;
            if (_ITEM_TREE == null)
                return;

            var _ITEM_TAG = UIControlFunc.SearchTreeNode(_ITEM_TREE, "projecttag", "");
            if (_ITEM_TAG == null)
                return;

            var _TAGIOCONFIGDOCUMENT = _ITEM_TAG.GetTag("tagdocument") as DevExpress.Xpf.Docking.DocumentPanel;
            if (_TAGIOCONFIGDOCUMENT == null)
                return;
            CloseDocument_Screen(_TAGIOCONFIGDOCUMENT);
        }

        /// <summary>
        /// Text holding a comma or a double quote is enclosed in double quotes, with each quote
        /// inside doubled, so SplitCsvLine reads it back as one field. Other text is unchanged.
        /// </summary>
        private static string ToCsvField(string text)
        {
            if (text == null || text.IndexOfAny(new[] { ',', '"' }) < 0) return text;
            return "\"" + text.Replace("\"", "\"\"") + "\"";
        }

        public void TagExport(ProjectData project)
        {
            if (ValidateTag(project) == false)
                return;



            string _HEADER = "Tag Export - Miledor Type";
            string _SEPARATOR = ",";

            var _SAVEDIALOG = new System.Windows.Forms.SaveFileDialog();
            _SAVEDIALOG.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);


            _SAVEDIALOG.Title = "TAG Data Save";
            _SAVEDIALOG.Filter = "tag files (*.csv)|*.csv";
            _SAVEDIALOG.DefaultExt = "csv";

            if (_SAVEDIALOG.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                Cursor = System.Windows.Input.Cursors.AppStarting;
                try
                {
                    string _SAVE_FILE_NAME = _SAVEDIALOG.FileName;
                    using (StreamWriter _FILE_OUTPUT = new StreamWriter(_SAVE_FILE_NAME, false, Encoding.GetEncoding("euc-kr")))
                    {
                        _FILE_OUTPUT.Write(_HEADER);
                        _FILE_OUTPUT.Write(_SEPARATOR);
                        _FILE_OUTPUT.Write(""); _FILE_OUTPUT.Write(_SEPARATOR);
                        _FILE_OUTPUT.Write(""); _FILE_OUTPUT.Write(_SEPARATOR);
                        _FILE_OUTPUT.Write(""); _FILE_OUTPUT.Write(_SEPARATOR);
                        _FILE_OUTPUT.Write(""); _FILE_OUTPUT.Write(_SEPARATOR);
                        _FILE_OUTPUT.Write(""); _FILE_OUTPUT.Write(_SEPARATOR);
                        _FILE_OUTPUT.Write(""); _FILE_OUTPUT.Write(_SEPARATOR);
                        _FILE_OUTPUT.Write(""); _FILE_OUTPUT.Write(_SEPARATOR);
                        _FILE_OUTPUT.Write(""); _FILE_OUTPUT.Write(_SEPARATOR);
                        _FILE_OUTPUT.WriteLine("");

                        _FILE_OUTPUT.WriteLine("Do not Edit the Below First Line!!");

                        _FILE_OUTPUT.Write(""); _FILE_OUTPUT.Write(_SEPARATOR);
                        _FILE_OUTPUT.Write(""); _FILE_OUTPUT.Write(_SEPARATOR);
                        _FILE_OUTPUT.Write(""); _FILE_OUTPUT.Write(_SEPARATOR);
                        _FILE_OUTPUT.Write(""); _FILE_OUTPUT.Write(_SEPARATOR);
                        _FILE_OUTPUT.Write(""); _FILE_OUTPUT.Write(_SEPARATOR);
                        _FILE_OUTPUT.Write(""); _FILE_OUTPUT.Write(_SEPARATOR);
                        _FILE_OUTPUT.Write(""); _FILE_OUTPUT.Write(_SEPARATOR);
                        _FILE_OUTPUT.Write(""); _FILE_OUTPUT.Write(_SEPARATOR);
                        _FILE_OUTPUT.WriteLine("");

                        _FILE_OUTPUT.Write("TAG"); _FILE_OUTPUT.Write(_SEPARATOR);
                        _FILE_OUTPUT.Write(""); _FILE_OUTPUT.Write(_SEPARATOR);
                        _FILE_OUTPUT.Write(""); _FILE_OUTPUT.Write(_SEPARATOR);
                        _FILE_OUTPUT.Write(""); _FILE_OUTPUT.Write(_SEPARATOR);
                        _FILE_OUTPUT.Write(""); _FILE_OUTPUT.Write(_SEPARATOR);
                        _FILE_OUTPUT.Write(""); _FILE_OUTPUT.Write(_SEPARATOR);
                        _FILE_OUTPUT.Write(""); _FILE_OUTPUT.Write(_SEPARATOR);
                        _FILE_OUTPUT.Write(""); _FILE_OUTPUT.Write(_SEPARATOR);
                        _FILE_OUTPUT.Write(""); _FILE_OUTPUT.Write(_SEPARATOR);
                        _FILE_OUTPUT.WriteLine("");

                        _FILE_OUTPUT.Write(sydetro.iasm.Module.GetAppResource("__SYS_0786", "형식", "", "", "")); _FILE_OUTPUT.Write(_SEPARATOR);
                        _FILE_OUTPUT.Write(sydetro.iasm.Module.GetAppResource("__SYS_0787", "그룹명", "", "", "")); _FILE_OUTPUT.Write(_SEPARATOR);
                        _FILE_OUTPUT.Write(sydetro.iasm.Module.GetAppResource("__SYS_0017", "번호", "", "", "")); _FILE_OUTPUT.Write(_SEPARATOR);
                        _FILE_OUTPUT.Write(sydetro.iasm.Module.GetAppResource("__SYS_0035", "이름", "", "", "")); _FILE_OUTPUT.Write(_SEPARATOR);
                        _FILE_OUTPUT.Write(sydetro.iasm.Module.GetAppResource("__SYS_0788", "디바이스타입", "", "", "")); _FILE_OUTPUT.Write(_SEPARATOR);
                        _FILE_OUTPUT.Write(sydetro.iasm.Module.GetAppResource("__SYS_0037", "주소", "", "", "")); _FILE_OUTPUT.Write(_SEPARATOR);
                        _FILE_OUTPUT.Write(sydetro.iasm.Module.GetAppResource("__SYS_0032", "설명", "", "", "")); _FILE_OUTPUT.Write(_SEPARATOR);
                        _FILE_OUTPUT.WriteLine("");
                        foreach (var _TAG in project.AllTag.AllTagList)
                        {
                            if (_TAG.TagType == TagDataType.GROUPITEM)
                                continue;//Group Item은 제외

                            foreach (var _ITEM in _TAG.TagItem.OrderBy(orderData => orderData.TagID))
                            {
                                _FILE_OUTPUT.Write(_TAG.TagType.ToString()); _FILE_OUTPUT.Write(_SEPARATOR);
                                _FILE_OUTPUT.Write(ToCsvField(_TAG.GroupName)); _FILE_OUTPUT.Write(_SEPARATOR);
                                _FILE_OUTPUT.Write(_ITEM.TagID); _FILE_OUTPUT.Write(_SEPARATOR);
                                _FILE_OUTPUT.Write(ToCsvField(_ITEM.TagName)); _FILE_OUTPUT.Write(_SEPARATOR);
                                if (AddressFunc.isBitAreaOrWordArea(_ITEM.DevCode))
                                {
                                    _FILE_OUTPUT.Write("BIT"); _FILE_OUTPUT.Write(_SEPARATOR);
                                }
                                else
                                {
                                    _FILE_OUTPUT.Write("WORD"); _FILE_OUTPUT.Write(_SEPARATOR);
                                }

                                _FILE_OUTPUT.Write(AddressFunc.GetAddressDisplay(project, _ITEM.ChannelNo,_ITEM.StationNo, _ITEM.DevCode, _ITEM.DeviceAddress));
                                _FILE_OUTPUT.Write(_SEPARATOR);

                                _FILE_OUTPUT.Write(ToCsvField(_ITEM.Description)); _FILE_OUTPUT.Write(_SEPARATOR);
                                _FILE_OUTPUT.WriteLine("");
                            }
                        }

                    }
                    MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_0560", "내보내기가 완료 되었습니다.", "", "", ""), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Asterisk, -1);

                }
                catch (Exception _EX)
                {
                    MessageBoxEx.Show(_EX.Message, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error, -1);
                }
                Cursor = System.Windows.Input.Cursors.Arrow;
            }
        }

        public void TagLoadData(ProjectData project)
        {
            string _HEADER = "Tag Export - Miledor Type";
            string _SEPARATOR = ",";

            var _OPENDIALOG = new System.Windows.Forms.OpenFileDialog();

            _OPENDIALOG.Title = "TAG Data Select";
            _OPENDIALOG.Filter = "tag files (*.csv)|*.csv";

            if (_OPENDIALOG.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                Cursor = System.Windows.Input.Cursors.AppStarting;
                try
                {
                    int _GROUPMAX = 8;

                    var _GROUPMAX_INFO = ReferenceFileFunc.GetRefDefalut(ReferenceFileFunc.Get_CommonSetting_KeyList(project.TargetMachine, RefCommSetting.TAG), ReferenceFileFunc.COMMON_TAG_GROUPMAX);

                    if (!_GROUPMAX_INFO.IsNullOrEmpty())
                    {
                        if (_GROUPMAX_INFO.isNumber())
                            _GROUPMAX = _GROUPMAX_INFO.ToInteger();
                    }

                    int _COUNTERMAX = 1000;

                    var _COUNTERMAX_INFO = ReferenceFileFunc.GetRefDefalut(ReferenceFileFunc.Get_CommonSetting_KeyList(project.TargetMachine, RefCommSetting.TAG), ReferenceFileFunc.COMMON_TAG_COUNTERMAX);

                    if (!_COUNTERMAX_INFO.IsNullOrEmpty())
                    {
                        if (_COUNTERMAX_INFO.isNumber())
                            _COUNTERMAX = _COUNTERMAX_INFO.ToInteger();
                    }

                    List<TagData> _INPUT_TAGLIST = new List<TagData>();

                    using (StreamReader _FILE_INPUT = new StreamReader(_OPENDIALOG.FileName, Encoding.GetEncoding("euc-kr")))
                    {
                        string _HEADER_READ = _FILE_INPUT.ReadLine().ReplaceEx(_SEPARATOR, "", false);
                        if (_HEADER == _HEADER_READ)
                        {
                            bool _TYPE = false;
                            if (MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_0789", "현재 태그 정보를 모두 지우고 새롭게 추가 하시겠습니까??", "", "", ""), System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Question, -1) == System.Windows.Forms.DialogResult.Yes)
                            {
                                _TYPE = true;
                            }
                            else
                            {
                                _TYPE = false;
                            }

                            string _SKIP_LINE1 = _FILE_INPUT.ReadLine();
                            string _SKIP_LINE2 = _FILE_INPUT.ReadLine();
                            string _SKIP_LINE3 = _FILE_INPUT.ReadLine();
                            string _SKIP_LINE4 = _FILE_INPUT.ReadLine();

                            while (!_FILE_INPUT.EndOfStream)
                            {
                                string[] _INPUT_TAGDATA = sydetro.iasm.Convert.SplitCsvLine(_FILE_INPUT.ReadLine()).Select(_FIELD => _FIELD.Replace("\"\"", "\"")).ToArray();
                                if (_INPUT_TAGDATA[1].IsNullOrEmpty()) //Group이 없는 경우, 정상적인 Tag가 아님으로 재처리하지 않는다
                                    continue;
                                bool _GROUP_NAME_EXIST = false;
                                foreach (var _ITEM in _INPUT_TAGLIST)
                                {
                                    if (_ITEM.GroupName.ToTrimLower() == _INPUT_TAGDATA[1].ToTrimLower())
                                    {
                                        _GROUP_NAME_EXIST = true;
                                        TagDataSubItem _TAGITEM = TagLoadCore(project, _INPUT_TAGDATA);
                                        if (_TAGITEM == null)
                                            continue;
                                        if (!_ITEM.TagItem.Exists(data => data.TagID == _TAGITEM.TagID)) //중복체크
                                            _ITEM.TagItem.Add(_TAGITEM);

                                    }
                                }

                                if (!_GROUP_NAME_EXIST)
                                {
                                    TagData _NEWGROUPITEM = new TagData();
                                    //그룹이 다른 경우
                                    if (_INPUT_TAGDATA[0].ToTrimLower() == TagDataType.TAGITEM.ToTrimLower())
                                        _NEWGROUPITEM.TagType = TagDataType.TAGITEM;
                                    else if (_INPUT_TAGDATA[0].ToTrimLower() == TagDataType.GROUP.ToTrimLower())
                                        _NEWGROUPITEM.TagType = TagDataType.GROUP;

                                    _NEWGROUPITEM.GroupName = _INPUT_TAGDATA[1];
                                    TagDataSubItem _NEWTAGITEM = TagLoadCore(project, _INPUT_TAGDATA);
                                    if (_NEWTAGITEM == null)
                                        continue;
                                    _NEWGROUPITEM.TagItem.Add(_NEWTAGITEM);
                                    _INPUT_TAGLIST.Add(_NEWGROUPITEM);
                                }
                            }

                            if (_TYPE)
                            { //초기화
                                for (int _TAG_COUNT = 0; _TAG_COUNT < project.AllTag.AllTagList.Count; _TAG_COUNT++)
                                {
                                    var _TAG = project.AllTag.AllTagList[_TAG_COUNT];
                                    if (_TAG.TagType == TagDataType.TAGITEM)
                                    {
                                        if (_TAG.TagItem.Count != 0) //Tag Item이 있을 경우 기초화
                                            _TAG.TagItem.Clear();
                                    }
                                    else if (_TAG.TagType == TagDataType.GROUP)
                                    {
                                        project.AllTag.AllTagList.RemoveAt(_TAG_COUNT);
                                        _TAG_COUNT--; //배열 1개 사라졌으니 Count를 다시 빼줌
                                    }
                                }
                                //기본 Tag는 추가
                                if (_INPUT_TAGLIST.Exists(data => data.TagType == TagDataType.TAGITEM))
                                {
                                    var _BASE_TAG = _INPUT_TAGLIST.Find(data => data.TagType == TagDataType.TAGITEM);
                                    var _CORE_TAG = project.AllTag.AllTagList.Find(data => data.TagType == TagDataType.TAGITEM);

                                    foreach (var _ADDTAG in _BASE_TAG.TagItem)
                                        _CORE_TAG.TagItem.Add(_ADDTAG);

                                }

                                foreach (var _GROUPITEM in _INPUT_TAGLIST)
                                {
                                    if (project.AllTag.AllTagList.Count - 2 >= _GROUPMAX)
                                                                                         //Tag Item, Group Item을 제외한 Group 수
                                        break;

                                    _GROUPITEM.GroupKey = AlignTagGroupNo(project.AllTag);
                                    if (_GROUPITEM.TagType == TagDataType.GROUP)
                                        project.AllTag.AllTagList.Add(_GROUPITEM);
                                }
                            }
                            else
                            {
                                if (_INPUT_TAGLIST.Exists(data => data.TagType == TagDataType.TAGITEM))
                                {
                                    var _CORE_TAG = project.AllTag.AllTagList.Find(data => data.TagType == TagDataType.TAGITEM);
                                    int _DEFULT_MAX = 0;
                                    if (_CORE_TAG.TagItem.Count != 0)
                                        _DEFULT_MAX = _CORE_TAG.TagItem.Max(DeFaultMax => DeFaultMax.TagID);
                                    var _BASE_TAG = _INPUT_TAGLIST.Find(data => data.TagType == TagDataType.TAGITEM);

                                    foreach (var _ADDTAG in _BASE_TAG.TagItem)
                                    {
                                        _DEFULT_MAX++; //맥스에 1씩 증가시키면서 루프
                                        if (_DEFULT_MAX > _COUNTERMAX)
                                            break;

                                        _ADDTAG.TagID = _DEFULT_MAX;
                                        if (_CORE_TAG.TagItem.Exists(data => data.TagName.ToLower() == _ADDTAG.TagName.ToLower()))
                                        {
                                            do
                                            {
                                                _ADDTAG.TagName = _ADDTAG.TagName + "_1"; //중복일 경우 뒤에 _1을 추가하여 처리함(중복확인)
                                            } while (_CORE_TAG.TagItem.Exists(data => data.TagName.ToLower() == _ADDTAG.TagName.ToLower())); //중복이 없어질 때까지 반복
                                        }
                                        _CORE_TAG.TagItem.Add(_ADDTAG);
                                    }
                                }

                                foreach (var _ADDITEM in _INPUT_TAGLIST)
                                {
                                    if (project.AllTag.AllTagList.Count - 2 >= _GROUPMAX)
                                                                                          //Tag Item, Group Item을 제외한 Group 수
                                        break;
                                    if (_ADDITEM.TagType == TagDataType.GROUP)
                                    {
                                        //중복된 녀석 찾기
                                        if (project.AllTag.AllTagList.Exists(data => data.GroupName.ToLower() == _ADDITEM.GroupName.ToLower()))
                                        {
                                            var _FIND_TAGGROUP = project.AllTag.AllTagList.Find(data => data.GroupName.ToLower() == _ADDITEM.GroupName.ToLower());
                                            int _DEFULT_MAX = 0;
                                            //UI에 등록 된 Address가 하나도 없을 경우 오류가 발생하므로 예외
                                            if (_FIND_TAGGROUP.TagItem.Count != 0)
                                                _DEFULT_MAX = _FIND_TAGGROUP.TagItem.Max(GroupData => GroupData.TagID);
                                            foreach (var _ADDTAG in _ADDITEM.TagItem)
                                            {
                                                _DEFULT_MAX++; //맥스에 1씩 증가시키면서 루프
                                                if (_DEFULT_MAX > _COUNTERMAX)
                                                    break;

                                                _ADDTAG.TagID = _DEFULT_MAX;
                                                if (_FIND_TAGGROUP.TagItem.Exists(data => data.TagName.ToLower() == _ADDTAG.TagName.ToLower()))
                                                {
                                                    do
                                                    {
                                                        _ADDTAG.TagName = _ADDTAG.TagName + "_1"; //중복일 경우 뒤에 _1을 추가하여 처리함(중복확인)
                                                    } while (_FIND_TAGGROUP.TagItem.Exists(data => data.TagName.ToLower() == _ADDTAG.TagName.ToLower())); //중복이 없어질 때까지 반복
                                                }
                                                _FIND_TAGGROUP.TagItem.Add(_ADDTAG);
                                            }
                                        }
                                        else
                                        {
                                            //없는 경우
                                            _ADDITEM.GroupKey = AlignTagGroupNo(project.AllTag);
                                            project.AllTag.AllTagList.Add(_ADDITEM);
                                        }
                                    }
                                }
                            }

                            bool _BASEITEM = HaveTagItemBase(project);

                            if (_BASEITEM)
                            {
                                CloseDocument_Tag(project);
                                OpenDocument_Tag(project);
                            }
                            else
                            {
                                OpenDocument_Tag(project);
                            }

                            MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_0790", "가져오기가 완료 되었습니다.", "", "", ""), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Asterisk, -1);
                        }
                        else
                        {
                            MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_0562", "올바른 형식 아닙니다.", "", "", ""), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error, -1);
                        }
                    }
                }
                catch (Exception _EX)
                {
                    MessageBoxEx.Show(_EX.Message, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error, -1);
                }
                finally
                {
                    Cursor = System.Windows.Input.Cursors.Arrow;
                }

            }
        }

        #endregion
    }
}
