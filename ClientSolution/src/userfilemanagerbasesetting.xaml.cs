/*
 * Edits the base settings of a file-manager graphic: list length, sort order, line colour and
 * thickness, and header fill. Load wires each input so that a change writes into the passed
 * GraphicFileManager and then calls EventPropertyChanged with it. The header fill goes through a
 * fill-setting control configured from the target machine's reference keys. The SET_ methods
 * narrow ranges, filter the order list or call ReferenceFileFunc.LayoutControl from reference
 * entries. The class also keeps a string-keyed tag store.
 */
using sydetro;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Effects;
using System.Collections;


using sydetro.Base;
using sydetro.Wpf;
using sydetro.Wpf.Tool;
using sydetro.Wpf.Tool.UI;
using LibrarySolution;



using System.Runtime.CompilerServices;
using System.Windows.Media.Animation;
using System.CodeDom.Compiler;

namespace ClientSolution
{
	/// <summary>
	/// UserFilemanagerBaseSetting.xaml에 대한 상호 작용 논리
	/// </summary>
	public partial class UserFilemanagerBaseSetting : UserControl
    {

        ProjectData Pdata;

        /// <summary>
        /// Edited in place; every handler set in Load writes into this object.
        /// </summary>
        GraphicFileManager Data;

        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;

        #region #Event
        /// <summary>
        /// Does nothing when no subscriber is set; otherwise passes the edited graphic.
        /// </summary>
        void FireEventPropertyChanged()
        {
            if (EventPropertyChanged != null) EventPropertyChanged(Data);
        }
        public Action<GraphicFileManager> EventPropertyChanged = null;
        #endregion

        /// <summary>
        /// Lower and upper bound for the file-list count, 2 to 25 unless
        /// SET_GRAPHICFILEMANAGER_FILELIST_COUNT replaces the pair.
        /// </summary>
        double[] FileListCountNumberArea = new double[] { 2, 25 };

        /// <summary>
        /// Sort-order choices come from the FileListOrderby code list;
        /// SET_GRAPHICFILEMANAGER_FILELIST_ORDERBY can narrow them by reference.
        /// </summary>
        List<sydetro.Type.NameValue> FileListOrderbyListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(FileListOrderby));

		/// <summary>
		/// Lower and upper bound for line thickness, 1 to 20 unless a reference replaces it.
		/// </summary>
		double[] Area_LineThickness = new double[] { 1, 20 };
		public UserFilemanagerBaseSetting()
        {
            InitializeComponent();
        }

        public void Load(ProjectData m_Pdata, GraphicFileManager m_Data)
        {
            this.Pdata = m_Pdata;
            this.Data = m_Data;
            // Load hands the current field values to the controls. Reassigning a field afterwards
            // does not change the value a control already holds.
            txtline.NumberArea = FileListCountNumberArea;
            txtline.EventTextChanged = new Action<TextBoxEx>((TextBoxEx e) =>
            {
                Data.FileListCount = e.Text.ToInteger();
                FireEventPropertyChanged();
            });
            txtline.Text = Data.FileListCount.ToString();

            txtorderby.ListData = FileListOrderbyListData;
            txtorderby.EventTextChanged = new Action<TextBoxEx>((TextBoxEx e) =>
            {
                // The choice value is parsed as an integer and cast back to the enum.
                Data.FileListOrderby = (FileListOrderby)e.Text.ToInteger();
                FireEventPropertyChanged();
            });
            // The enum is boxed to object so the integer extension applies; the shown text is its
            // numeric value, which the handler above casts back.
            txtorderby.Text = ((Object)Data.FileListOrderby).ToInteger().ToString();

            UIControlFunc.SETColorSelectedMode(txtex_LineColor, Pdata);
            txtex_LineColor.EventTextChanged = new Action<TextBoxEx>((TextBoxEx e) =>
            {
                Data.LineColor = e.Text.ToStringARGBToColor();
                FireEventPropertyChanged();
            });
            txtex_LineColor.Text = Data.LineColor.ToSystemColorTransMediaColor();

            txtex_LineThickness.NumberArea = Area_LineThickness;
            txtex_LineThickness.EventTextChanged = new Action<TextBoxEx>((TextBoxEx e) =>
            {
                // Thickness is parsed as a float, whereas the count and order are parsed as
                // integers.
                Data.LineThickness = e.Text.ToFloat();
                FireEventPropertyChanged();
            });
            txtex_LineThickness.Text = Data.LineThickness.ToString();

            // The fill control gets the machine's reference key list plus one key for each part it
            // can show, such as type, solid, gradient, pattern, image, mask and blink.
            RefControlSetting.FillSetting(ReferenceFileFunc.GetKeyList(Pdata.TargetMachine, ObjectList.GraphicFileManager),
                Pdata.TargetMachine, UserHeaderFill,
                    ReferenceFileFunc.GRAPHICFILEMANAGER_HEADERBACK_FILL_GROUPBOX,
                    ReferenceFileFunc.GRAPHICFILEMANAGER_HEADERBACK_FILL_TYPE,
                    ReferenceFileFunc.GRAPHICFILEMANAGER_HEADERBACK_FILL_SOLIDFILL,
                    ReferenceFileFunc.GRAPHICFILEMANAGER_HEADERBACK_FILL_GRADIENT,
                    ReferenceFileFunc.GRAPHICFILEMANAGER_HEADERBACK_FILL_PATTERN,
                    ReferenceFileFunc.GRAPHICFILEMANAGER_HEADERBACK_FILL_PATTERNFORECOLOR,
                    ReferenceFileFunc.GRAPHICFILEMANAGER_HEADERBACK_FILL_PATTERNBACKCOLOR,
                    ReferenceFileFunc.GRAPHICFILEMANAGER_HEADERBACK_FILL_DEFAULTLIBRARY,
                    ReferenceFileFunc.GRAPHICFILEMANAGER_HEADERBACK_FILL_IMAGEIMAGESTRECH,
                    ReferenceFileFunc.GRAPHICFILEMANAGER_HEADERBACK_FILL_VECTORIMAGESTRECH,
                    ReferenceFileFunc.GRAPHICFILEMANAGER_HEADERBACK_FILL_DEFAULTLIBESTRECH,
                    ReferenceFileFunc.GRAPHICFILEMANAGER_HEADERBACK_FILL_PROJECTFIND,
                    ReferenceFileFunc.GRAPHICFILEMANAGER_HEADERBACK_FILL_FIND,
                    ReferenceFileFunc.GRAPHICFILEMANAGER_HEADERBACK_FILL_VECTOR_PROJECTFIND,
                    ReferenceFileFunc.GRAPHICFILEMANAGER_HEADERBACK_FILL_VECTOR_FIND,
                    ReferenceFileFunc.GRAPHICFILEMANAGER_HEADERBACK_FILL_GIF_PROJECTFIND,
                    ReferenceFileFunc.GRAPHICFILEMANAGER_HEADERBACK_FILL_GIF_FIND,
                    ReferenceFileFunc.GRAPHICFILEMANAGER_HEADERBACK_FILL_GIF_EDIT,
                    ReferenceFileFunc.GRAPHICFILEMANAGER_HEADERBACK_FILL_DEFALUTLIB,
                    ReferenceFileFunc.GRAPHICFILEMANAGER_HEADERBACK_FILL_PART_PROJECTFIND,
                    ReferenceFileFunc.GRAPHICFILEMANAGER_HEADERBACK_FILL_PART_FIND,
                    ReferenceFileFunc.GRAPHICFILEMANAGER_HEADERBACK_FILL_BASESHAPEFRAMECOLOR,
                    ReferenceFileFunc.GRAPHICFILEMANAGER_HEADERBACK_FILL_BASESHAPEFLATECOLOR,
                    ReferenceFileFunc.GRAPHICFILEMANAGER_HEADERBACK_FILL_BASESHAPEFLATECOLOR,
                    ReferenceFileFunc.GRAPHICFILEMANAGER_HEADERBACK_FILL_MASK_GROUPBOX,
                    ReferenceFileFunc.GRAPHICFILEMANAGER_HEADERBACK_FILL_MASK_TYPE,
                    ReferenceFileFunc.GRAPHICFILEMANAGER_HEADERBACK_FILL_MASK_PATTERN,
                    ReferenceFileFunc.GRAPHICFILEMANAGER_HEADERBACK_FILL_BLINK_GROUPBOX,
                    ReferenceFileFunc.GRAPHICFILEMANAGER_HEADERBACK_FILL_BLINK_USEED,
                    ReferenceFileFunc.GRAPHICFILEMANAGER_HEADERBACK_FILL_BLINK_SPEED
                );
            // The single HeaderFill is wrapped in a one-item list for the control. The handler
            // below only forwards the notification; nothing is copied back into Data here.
            UserHeaderFill.LoadArray(Pdata, new sydetro.Type.HwCommList<FillSetting>() { Data.HeaderFill });

            UserHeaderFill.EventPropertyChanged = new Action<List<FillSetting>>((re) =>
            {
                FireEventPropertyChanged();
            });
        }

        public void SET_GRAPHICFILEMANAGER_FILELIST_GROUPBOX(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // Applies the reference layout to the whole file-list group box.
                ReferenceFileFunc.LayoutControl(this.grFile, data);//하위 컨트롤 활성비활성
            }
            catch
            {

            }
        }
        public void SET_GRAPHICFILEMANAGER_FILELIST_COUNT(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // The new range is stored in the field; txtline received its range in Load, so it
                // sees this value only if Load runs afterwards.
                FileListCountNumberArea = ReferenceFileFunc.RefTarns_Range(data, FileListCountNumberArea);//범위
                ReferenceFileFunc.LayoutControl(this.txtline, data);

            }
            catch
            {
            }
        }
        public void SET_GRAPHICFILEMANAGER_FILELIST_ORDERBY(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                // The order list is passed by ref, so the field may be replaced with the filtered
                // list.
                ReferenceFileFunc.RefTrans_Enum(data, ref FileListOrderbyListData);//Enum Type list

                ReferenceFileFunc.LayoutControl(this.txtorderby, data);//하위 컨트롤 활성비활성

            }
            catch
            {
            }
        }
        public void SET_GRAPHICFILEMANAGER_SETTING_LINECOLOR(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                ReferenceFileFunc.LayoutControl(this.txtex_LineColor, data);//하위 컨트롤 활성비활성

            }
            catch
            {
            }
        }

        public void SET_GRAPHICFILEMANAGER_SETTING_LINETHICKNESS(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                // The replaced range reaches txtex_LineThickness only if Load runs afterwards.
                this.Area_LineThickness = ReferenceFileFunc.RefTarns_Range(data, this.Area_LineThickness);//범위

                ReferenceFileFunc.LayoutControl(this.txtex_LineThickness, data);

            }
            catch
            {
            }
        }

        #region #TagLists

        /// <summary>
        /// Stays null until the first SetTag or GetTag call creates it.
        /// </summary>
        public SortedList<string, object> TagLists = null;

        /// <summary>
        /// Returns an empty array while no store exists; otherwise the keys come in the list's sort
        /// order.
        /// </summary>
        public string[] TagKeys
        {
            get
            {
                if (TagLists == null) return new string[0];
                return TagLists.Keys.ToArray();
            }
        }
        /// <summary>
        /// An existing key is removed first, so repeats replace rather than throw. Passing null for
        /// an existing key deletes it, but a new key with null is stored as a null entry.
        /// </summary>
        public void SetTag(string Key, object Data)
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
        /// <summary>
        /// Returns null for a blank key or an unknown key; calling it also creates the empty store.
        /// </summary>
        public object GetTag(string Key)
        {
            if (Key.ToTrim() == "") return null;
            object rtn = null;
            if (TagLists == null) TagLists = new SortedList<string, object>();
            if (TagLists == null) return rtn;

            if (TagLists.ContainsKey(Key)) rtn = TagLists[Key];
            return rtn;
        }
        /// <summary>
        /// Returns "" for a blank key, a missing key or a null value; otherwise the value's
        /// ToString text.
        /// </summary>
        public string GetTagString(string Key)
        {
            if (Key.ToTrim() == "") return "";
            object Data = GetTag(Key);
            if (Data == null) return "";
            return Data.ToString();
        }
        #endregion
    }
}
