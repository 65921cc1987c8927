/*
 * Binds the editable parts of a GraphicFileList to input controls: the entry count, sort order,
 * line color, line thickness and header fill. Each edit is written straight into that object, and
 * EventPropertyChanged is then raised with it. For each control, Load sets its limits or choices,
 * attaches its change handler and then fills its Text from the data. The SET_GRAPHICFILELIST_*
 * methods take a ReferenceStruct and lay out one control. For count, order and thickness, they
 * also replace the limits kept in fields. Each of these methods ignores null and swallows any
 * exception. A string-keyed SortedList lets callers keep extra tagged values on the control.
 */
using sydetro;
using sydetro.Type;
using sydetro.Wpf.Tool.UI;
using LibrarySolution;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Shapes;

namespace ClientSolution
{
    /// <summary>
    /// UserFileListBaseSetting.xaml에 대한 상호 작용 논리
    /// - 다이얼로그
    /// - Parent - FileList객체 : DataParent
    /// - left
    /// </summary>
    public partial class UserFileListBaseSetting : UserControl
    {
        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;

        /// <summary>
        /// This is called with the same GraphicFileList object that Load received, after every
        /// field edit.
        /// </summary>
        public Action<GraphicFileList> EventPropertyChanged = null;

        private void FireEventPropertyChanged()
        {
            if (EventPropertyChanged != null) EventPropertyChanged(Data);
        }

        ProjectData Pdata;
        GraphicFileList Data;

        /// <summary>
        /// Number range given to txtline as its NumberArea, {2, 25} by default.
        /// SET_GRAPHICFILELIST_FILELIST_COUNT may replace it.
        /// </summary>
        double[] FileListCountNumberArea = { 2, 25 };
        /// <summary>
        /// Name/value choices built from the FileListOrderby codes. The sort box stores the chosen
        /// value as an integer, which is cast back to the enum.
        /// </summary>
        List<NameValue> FileListOrderbyListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(FileListOrderby));
        /// <summary>
        /// NumberArea for the line thickness box, {1, 20} by default.
        /// SET_GRAPHICFILELIST_SETTING_LINETHICKNESS may replace it.
        /// </summary>
        double[] Area_LineThickness = { 1, 20 };
        public UserFileListBaseSetting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// m_Data is kept by reference and every edit is written directly into it, so the caller's
        /// object changes at once. EventPropertyChanged only reports that a change happened.
        /// </summary>
        public void Load(ProjectData m_Pdata, GraphicFileList m_Data)
        {
            this.Pdata = m_Pdata;
            this.Data = m_Data;

            // 파일리스트 카운트
            txtline.NumberArea = FileListCountNumberArea;
            txtline.EventTextChanged = (e) =>
            {
                // For example, typing 10 sets FileListCount to 10 and then raises the event with
                // the same Data object.
                Data.FileListCount = e.Text.ToInteger();
                FireEventPropertyChanged();
            };
            txtline.Text = Data.FileListCount.ToString();

            // 정렬
            txtorderby.ListData = (FileListOrderbyListData);
            txtorderby.EventTextChanged = (e) =>
            {
                // The box text holds the enum's integer value, so "1" becomes (FileListOrderby)1.
                // The Text assignment below does the reverse when the value is shown.
                Data.FileListOrderby = (FileListOrderby)e.Text.ToInteger();
                FireEventPropertyChanged();
            };
            txtorderby.Text = Data.FileListOrderby.ToInteger().ToString();

            // Line 컬러
            UIControlFunc.SETColorSelectedMode(txtex_LineColor, this.Pdata);
            txtex_LineColor.EventTextChanged = (e) =>
            {
                // The color passes through the box as an ARGB string and is converted both ways:
                // to a color on edit, and from the stored color when shown.
                Data.LineColor = e.Text.ToStringARGBToColor();
                FireEventPropertyChanged();
            };
            txtex_LineColor.Text = Data.LineColor.ToSystemColorTransMediaColor();

            // Line 두께
            txtex_LineThickness.NumberArea = Area_LineThickness;
            txtex_LineThickness.EventTextChanged = (e) =>
            {
                // Thickness is parsed as a float, so fractional values are kept.
                Data.LineThickness = e.Text.ToFloat();
                FireEventPropertyChanged();
            };
            txtex_LineThickness.Text = Data.LineThickness.ToString();

            {
                // Reference entries for HeaderColorUserControl101 on the target machine configure
                // the header fill editor. Each key passed below names one part of that editor that
                // the reference data may set: group box, type, solid, gradient, pattern, images,
                // mask and blink.
                var ReferenceData = ReferenceFileFunc.GetKeyList(Pdata.TargetMachine, ObjectList.HeaderColorUserControl101);
                RefControlSetting.FillSetting(ReferenceData, Pdata.TargetMachine, UserHeaderFill,

                     ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_GROUPBOX,
                     ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_TYPE,
                     ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_SOLIDFILL,
                     ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_GRADIENT,
                     ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_PATTERN,
                     ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_PATTERNFORECOLOR,
                     ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_PATTERNBACKCOLOR,
                     ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_DEFAULTLIBRARY,
                     ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_IMAGEIMAGESTRECH,
                     ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_VECTORIMAGESTRECH,
                     ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_DEFAULTLIBESTRECH,
                     ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_PROJECTFIND,
                     ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_FIND,

                     ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_VECTOR_PROJECTFIND,
                     ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_VECTOR_FIND,

                     ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_GIF_PROJECTFIND,
                     ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_GIF_FIND,
                     ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_GIF_EDIT,
                     ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_DEFALUTLIB,

                     ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_PART_PROJECTFIND,
                     ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_PART_FIND,

                     ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_BASESHAPEFRAMECOLOR,
                     ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_BASESHAPEFLATECOLOR,
                     ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_BASESHAPETYPE,

                     ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_MASK_GROUPBOX,
                     ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_MASK_TYPE,
                     ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_MASK_PATTERN,

                     ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_BLINK_GROUPBOX,
                     ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_BLINK_USEED,
                     ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_BLINK_SPEED
                     );
                // The header fill is edited through a one-item list holding Data.HeaderFill.
                // Changes there raise this control's event with the whole GraphicFileList.
                UserHeaderFill.LoadArray(Pdata, new HwCommList<FillSetting>((HwCommStruct)null) { Data.HeaderFill });
                UserHeaderFill.EventPropertyChanged = (exx) =>
                {
                    FireEventPropertyChanged();
                };
            }
        }

        /// <summary>
        /// Applies the reference entry's layout to the file list group box. A null entry leaves it
        /// unchanged, and any exception is dropped.
        /// </summary>
        public void SET_GRAPHICFILELIST_FILELIST_GROUPBOX(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(grFile, data);
            }
            catch { }
        }

        public void SET_GRAPHICFILELIST_FILELIST_COUNT(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // The count range is replaced from the reference entry before layout. The new
                // array is handed to txtline on the next Load call.
                FileListCountNumberArea = ReferenceFileFunc.RefTarns_Range(data, FileListCountNumberArea);
                ReferenceFileFunc.LayoutControl(txtline, data);
            }
            catch { }
        }
        public void SET_GRAPHICFILELIST_FILELIST_ORDERBY(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // The sort choices may be replaced through ref. Like the ranges, the result
                // reaches txtorderby on the next Load call.
                ReferenceFileFunc.RefTrans_Enum(data, ref FileListOrderbyListData);
                ReferenceFileFunc.LayoutControl((FrameworkElement)txtorderby, data);
            }
            catch { }
        }

        public void SET_GRAPHICFILELIST_SETTING_LINECOLOR(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(txtex_LineColor, data);
            }
            catch { }
        }

        public void SET_GRAPHICFILELIST_SETTING_LINETHICKNESS(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // The thickness range is replaced the same way as the count range, and it takes
                // effect on the control on the next Load call.
                Area_LineThickness = ReferenceFileFunc.RefTarns_Range(data, Area_LineThickness);
                ReferenceFileFunc.LayoutControl(txtex_LineThickness, data);
            }
            catch { }
        }



        /// <summary>
        /// Tag - 하나의 UserControl에서만 사용되는 Data 저장
        /// </summary>
        public string[] TagKeys
        {
            // TagLists is null until SetTag or GetTag first runs, so read this only after one of
            // them has been called.
            get { return TagLists.Keys.ToArray(); }
        }
        public SortedList<string, Object> TagLists = null;
        /// <summary>
        /// Setting an existing key to null removes it, while a new key is added even when Data is
        /// null. For example, SetTag("a", 1) then SetTag("a", null) leaves no "a" entry.
        /// </summary>
        public void SetTag(string Key, Object Data)
        {
            if (TagLists == null) TagLists = new SortedList<string, object>();

            if (TagLists == null) return;
            if (TagLists.ContainsKey(Key))
            {
                TagLists.Remove(Key);

                if (Data != null)
                {
                    TagLists.Add(Key, Data);
                }
            }
            else
            {
                if (TagLists == null) return;
                TagLists.Add(Key, Data);
            }
        }
        public Object GetTag(string Key)
        {
            // When Key.ToTrim() is empty, null is returned and the list is not touched.
            if (Key.ToTrim() == "") return null;

            Object obj = null;
            // The list is created on first read, so TagKeys works after any GetTag call.
            if (TagLists == null) TagLists = new SortedList<string, object>();

            if (TagLists == null) return obj;
            if (TagLists.ContainsKey(Key))
                obj = TagLists[Key];

            return obj;
        }
        /// <summary>
        /// Returns "" for a blank key, a missing key or a null value; otherwise it returns the
        /// value's ToString().
        /// </summary>
        public string GetTagString(string Key)
        {
            if (Key.ToTrim() == "") return "";

            Object obj = this.GetTag(Key);
            if (obj == null) return "";
            return obj.ToString();
        }
    }
}
