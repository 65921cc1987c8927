/*
 * Builds tag items from split text rows by resolving their device addresses against the project's
 * PLC settings, and picks the lowest free tag group number. It finds the project's tag document by
 * following tags from the project to its tree node to a document panel, and enables the two tag
 * menu commands depending on whether that document is open in MainArea. It also gives the window's
 * bound properties one setter pattern. The incoming value first passes through
 * NotifyPropertyValue, which maps the property name onto the BindProperty enum and lets
 * CLIENT_BindPropertyValue replace the value. Only a changed result is stored in the dependency
 * property and announced through NotifyPropertyChanged.
 */
using DevExpress.Xpf.NavBar;
using sydetro.Base;
using sydetro.Type;
using sydetro.Wpf.Extension;
using LibrarySolution;
using System.Collections.Generic;
using ICSharpCode.AvalonEdit;
using System.Windows.Controls;
using System;
using System.ComponentModel;
using DevExpress.Xpf.Ribbon;
using DevExpress.Xpf.Docking;
using STool = Csv;
using DevExpress.Xpf.Grid;
using System.Windows.Media.Effects;
using System.Windows.Media;
using sydetro;
using static sydetro.ExtensionString;
using System.Windows;
using System.Windows.Markup.Primitives;
using System.Windows.Markup;
using System.Windows.Resources;

namespace ClientSolution
{
    public partial class MainWindow : DXRibbonWindow, INotifyPropertyChanged
    {
        #region TAG 데이터 저장

        /// <summary>
        /// Builds one tag from a split row: Datas[2] is the ID, [3] the name, [4] the size type,
        /// [5] the address text and [6] the description, so the row needs at least seven fields.
        /// Returns null when the address text does not parse, when there is no PLC info for the
        /// device on that channel, or when the address check fails, so callers must handle null for
        /// each row.
        /// </summary>
        internal TagDataSubItem TagLoadCore(ProjectData project, string[] Datas)
        {
            TagDataSubItem pp = new TagDataSubItem();

            pp.TagID = Datas[2].ToInteger();
            pp.TagName = Datas[3];

            // Only a type field containing "bit" after ToTrimLower selects Bit; "Word", any other
            // text or an empty field parses the address as Word.
            AddressFunc.AddressRange range = AddressFunc.AddressRange.Word;
            if (Datas[4].ToTrimLower().Contains("bit")) range = AddressFunc.AddressRange.Bit;
            else range = AddressFunc.AddressRange.Word;

            // The address is preset to a device target with an empty DeviceAddress and passed by
            // ref, so GetStringAddress can fill in its Device fields.
            AddressData addr = new AddressData();
            addr.AddressType = AddressTargetType.Device;
            addr.Device = new DeviceAddress();

            if (AddressFunc.GetStringAddress(project, Datas[5], range, ref addr, true))
            {
                // Channel, station, device code and offset are copied out of the parsed address;
                // every later lookup uses these copied fields, not addr.
                pp.ChannelNo = addr.Device.ChannelNo;
                pp.StationNo = addr.Device.StationNo;
                pp.DevCode = addr.Device.DevCode;
                pp.DeviceAddress = addr.Device.DevAddress;
            }
            else
            {
                return null;
            }

            pp.Description = Datas[6];

            // ChannelNo is cast to int for the PLC lookup; a device code with no PLC info on that
            // channel ends the load with null.
            PLCDeviceInfo PLCInfo = AddressFunc.GetPLCDeviceInfo(project, pp.DevCode, (int)pp.ChannelNo);
            if (PLCInfo == null) return null;

            List<PlcElementInfo> elementInfo = new List<PlcElementInfo>();
            foreach (var info in PLCInfo.pElementInfo)
            {
                PlcElementInfo clone = new PlcElementInfo();
                clone = info.CopyHwCommStruct();
                elementInfo.Add(clone);
            }

            // A second check tests the offset alone against the device, and failing it discards
            // the tag even though parsing succeeded.
            bool Check1 = AddressFunc.CheckAddressDataOnlyAddress(project, pp.DevCode, (int)pp.ChannelNo, pp.DeviceAddress);
            if (!Check1) return null;

            // The display name is rebuilt from the parsed parts rather than taken from the raw
            // address text in Datas[5].
            pp.DeviceName = AddressFunc.GetAddressDisplay(project, pp.ChannelNo, pp.StationNo, pp.DevCode, pp.DeviceAddress);

            pp.isTagAddress = true;

            return pp;
        }

        #region Tag 그룹

        /// <summary>Tag Item Grup No 의 값을 탐색한다.</summary>
        /// <param name="Data">작업중인 Tag List</param>
        /// <returns>탐색한 값을 반환</returns>
        public int AlignTagGroupNo(TagDataList Data)
        {
            int MaxGroup = 0;
            if (MaxGroup <= 0) MaxGroup = 1;

            // Returns the smallest positive group number that no tag uses as GroupKey, testing 1,
            // 2, 3 and so on against every tag each time. For example, keys {1, 2, 4} give 3 and
            // an empty list gives 1. The loop has no upper bound but always ends, because a finite
            // list cannot hold every number.
            for (int i = 1; ; i++)
            {
                bool CheckExist = false;
                for (int j = 0; j < Data.AllTagList.Count; j++)
                {
                    if (Data.AllTagList[j].GroupKey == i)
                    {
                        CheckExist = true;
                        break;
                    }
                }

                if (!CheckExist)
                {
                    MaxGroup = i;
                    break;
                }
            }

            return MaxGroup;
        }

        #endregion Tag 그룹

        public UserTagSetting GetTagWindows(ProjectData project)
        {
            // The lookup chain goes from the project tag "treeitem" to its "projecttag" node and
            // then to that node's "tagdocument" panel; any missing step returns null.
            TreeViewWithIcons treeItem = project.GetTag("treeitem") as TreeViewWithIcons;
            if (treeItem == null) return null;

            TreeViewWithIcons RootIcon = UIControlFunc.SearchTreeNode(treeItem, "projecttag", "");
            if (RootIcon == null) return null;

            DocumentPanel document = RootIcon.GetTag("tagdocument") as DocumentPanel;
            if (document == null) return null;

            // This is a direct cast: content that is not a UserTagSetting throws
            // InvalidCastException, while null content returns null.
            return (UserTagSetting)document.Content;
        }

        #region 메뉴 설정처리 프로항목

        /// <summary>project Project Tag 열기 항목의 활성화 여부를 체크</summary>
        /// <param name="project">체크 대상 프로젝트</param>
        /// <returns>true: Project Tag 열기 가능, false: 닫아야 한다.</returns>
        public bool HaveTagItemBase(ProjectData project)
        {
            bool OpenTag = false;
            if (project == null) return OpenTag;

            TreeViewWithIcons treeItem = project.GetTag("treeitem") as TreeViewWithIcons;
            if (treeItem == null) return false;

            TreeViewWithIcons RootIcon = UIControlFunc.SearchTreeNode(treeItem, "projecttag", "");
            if (RootIcon == null) return false;

            DocumentPanel document = RootIcon.GetTag("tagdocument") as DocumentPanel;
            if (document == null) return false;

            // The tag document counts as open only if a DocumentPanel in MainArea holds the very
            // same content object, since == on object compares references; items that are not
            // panels are skipped.
            for (int i = 0; i < MainArea.Items.Count; i++)
            {
                DocumentPanel target = MainArea.Items[i] as DocumentPanel;
                if (target != null)
                {
                    object content = target.Content;
                    if (content == document.Content)
                    {
                        OpenTag = true;
                        break;
                    }
                }
            }

            return OpenTag;
        }

        /// <summary>Tag 항목 메뉴의 활성화를 결정한다.</summary>
        /// <param name="project">ProjectData 의 인스턴스 포인터</param>
        public void MenuTagCanExec(ProjectData project)
        {
            bool TagDocs = HaveTagItemBase(project);

            // RB37_1 is enabled when a project is loaded and its tag document is not open, RB37_2
            // when it is open, so at most one of the two is enabled. The loaded test reads
            // LastProjectData, while the open test uses the project argument.
            SetMenuEnable(RB37_1, (LastProjectData != null && !TagDocs), MenuEnableExtension);
            SetMenuEnable(RB37_2, (LastProjectData != null) && TagDocs, MenuEnableExtension);
        }

        #endregion 메뉴 설정처리 프로항목

        #endregion TAG 데이터 저장

        #region BindBroperty 값 변경 이력 처리

        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged(string propertyName = "")
        {
            // Listeners are raised before the enum lookup, so they still fire for names missing
            // from BindProperty.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }

            try
            {
                // An empty name maps to BindProperty.Unknow. A name not in the enum makes
                // Enum.Parse throw, and the empty catch then skips CLIENT_BindPropertyChanged
                // silently; it does the same for exceptions thrown inside that call.
                BindProperty property = BindProperty.Unknow;
                if (propertyName != "")
                    property = (BindProperty)Enum.Parse(typeof(BindProperty), propertyName);

                string develop = property.ToDeveloperDesc();
                CLIENT_BindPropertyChanged(propertyName, property, develop);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Lets CLIENT_BindPropertyValue rewrite a value before a setter stores it. Unlike
        /// NotifyPropertyChanged, a name missing from BindProperty shows a message box and returns
        /// the value unchanged. The caller casts the returned object, so it must be of the
        /// property's type.
        /// </summary>
        private object NotifyPropertyValue(string propertyName, object source)
        {
            BindProperty property = BindProperty.Unknow;
            try
            {
                if (propertyName != "")
                    property = (BindProperty)Enum.Parse(typeof(BindProperty), propertyName);

                string develop = property.ToDeveloperDesc();
            }
            catch
            {
                MessageBox.Show("개발 오류 입니다. 프로퍼티 바인딩(BindProperty에 Enum과 설명 추가)을 추가하지 않고 NotifyPropertyChanged를 호출하였습니다.");
                return source;
            }

            return CLIENT_BindPropertyValue(property, source);
        }

        #region 의존성 프로퍼티 연동 상태바 속성

        public string StatusBarTime
        {
            get => (string)GetValue(dStatusBarTime);
            set
            {
                // Each setter below follows this pattern: the value is transformed first, then
                // compared with the current dependency property value, and SetValue and the change
                // notification run only when the two differ. Assigning the same value twice raises
                // nothing the second time.
                value = (string)NotifyPropertyValue("StatusBarTime", value);
                if (StatusBarTime != value)
                {
                    SetValue(dStatusBarTime, value);
                    NotifyPropertyChanged("StatusBarTime");
                }
            }
        }

        public string StatusBarSend
        {
            get => (string)GetValue(dStatusBarSend);
            set
            {
                value = (string)NotifyPropertyValue("StatusBarSend", value);
                if (StatusBarSend != value)
                {
                    SetValue(dStatusBarSend, value);
                    NotifyPropertyChanged("StatusBarSend");
                }
            }
        }

        public string StatusBarReceive
        {
            get => (string)GetValue(dStatusBarReceive);
            set
            {
                value = (string)NotifyPropertyValue("StatusBarReceive", value);
                if (StatusBarReceive != value)
                {
                    SetValue(dStatusBarReceive, value);
                    NotifyPropertyChanged("StatusBarReceive");
                }
            }
        }

        public string StatusMessage
        {
            get => (string)GetValue(dStatusMessage);
            set
            {
                value = (string)NotifyPropertyValue("StatusMessage", value);
                if (StatusMessage != value)
                {
                    SetValue(dStatusMessage, value);
                    NotifyPropertyChanged("StatusMessage");
                }
            }
        }

        public string MainMessage
        {
            get => (string)GetValue(dMainMessage);
            set
            {
                value = (string)NotifyPropertyValue("MainMessage", value);
                if (MainMessage != value)
                {
                    SetValue(dMainMessage, value);
                    NotifyPropertyChanged("MainMessage");
                }
            }
        }

        /// <summary>TextEditWindow 에 남아있는 메세지를 삭제 한다.</summary>
        public void ClearMainMessage()
        {
            // Assigns a marker string rather than an empty one. It goes through the normal setter,
            // so NotifyPropertyValue sees it, and it is stored only when MainMessage does not
            // already hold it.
            MainMessage = "#CLEAR#";
        }

        public Color StatusMessageColor
        {
            get => (Color)GetValue(dStatusMessageColor);
            set
            {
                // Color and int are value types, so this unboxing cast throws if
                // NotifyPropertyValue returns null or a boxed value of another type.
                value = (Color)NotifyPropertyValue("StatusMessageColor", value);
                if (StatusMessageColor != value)
                {
                    SetValue(dStatusMessageColor, value);
                    NotifyPropertyChanged("StatusMessageColor");
                }
            }
        }

        #endregion 의존성 프로퍼티 연동 상태바 속성

        //폼 타이틀 속성
        public string ApplicationTitle
        {
            get => (string)GetValue(dApplicationTitle);
            set
            {
                value = (string)NotifyPropertyValue("ApplicationTitle", value);
                if (ApplicationTitle != value)
                {
                    SetValue(dApplicationTitle, value);
                    NotifyPropertyChanged("ApplicationTitle");
                }
            }
        }

        public int StatusBarProgress
        {
            get => (int)GetValue(dStatusBarProgress);
            set
            {
                // Progress and its maximum are set separately, and nothing here keeps the progress
                // value at or below StatusBarProgressMax.
                value = (int)NotifyPropertyValue("StatusBarProgress", value);
                if (StatusBarProgress != value)
                {
                    SetValue(dStatusBarProgress, value);
                    NotifyPropertyChanged("StatusBarProgress");
                }
            }
        }

        public int StatusBarProgressMax
        {
            get => (int)GetValue(dStatusBarProgressMax);
            set
            {
                value = (int)NotifyPropertyValue("StatusBarProgressMax", value);
                if (StatusBarProgressMax != value)
                {
                    SetValue(dStatusBarProgressMax, value);
                    NotifyPropertyChanged("StatusBarProgressMax");
                }
            }
        }

        #endregion BindBroperty 값 변경 이력 처리
    }
}
