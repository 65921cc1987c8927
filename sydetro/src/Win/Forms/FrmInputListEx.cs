/*
 * Builds a modal input dialog from an array of TextBoxExSimple descriptors. For each item that is
 * not skipped it creates a TextBoxEx inside the scrollable PanMain, adds group header panels where
 * the group changes, and takes starting values from registry entries under SaveRestoreKey or from
 * AutoObject. Group headers, input boxes and array side panels go into ControlData in creation
 * order. ReAlignControl lays them out in that same order, left to right with wrapping, on load and
 * on every resize. Array and list values are edited through a count box plus per-element editors,
 * and class values through nested FrmInputListEx dialogs. OK runs SaveComplete, which validates,
 * fills SelectedBox and SelectedValue, saves registry values and writes back into AutoObject
 * before closing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using sydetro.Win.Tool.UI;
using sydetro.Type;

namespace sydetro.Win.Forms
{
    public partial class FrmInputListEx : Form
    {
        #region 태그 정보
        /// <summary>
        /// 사용중인 키값
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string[] TagKeys
        {
            // Keys come back in TagLists' sorted order, copied into a new array, so later tag
            // changes do not alter an array already returned.
            get
            {
                return TagLists.Keys.ToArray();
            }
        }
        /// <summary>
        /// Stores Data under Key and creates TagLists on first use. An existing key is replaced by
        /// removing it and adding it again, and null for an existing key just deletes the entry.
        /// Null for a new key is stored as a null value. Example: SetTag("a", 1) then SetTag("a",
        /// null) leaves no "a", but SetTag("b", null) on a fresh list adds "b" holding null.
        /// </summary>
        public void SetTag(string Key, object Data)
        {
            if (TagLists == null) TagLists = new SortedList<string, object>();

            if (TagLists == null) return;

            if (TagLists.ContainsKey(Key))
            {
                TagLists.Remove(Key);
                if (Data != null) { TagLists.Add(Key, Data); }
            }
            else
            {
                if (TagLists == null) return;
                TagLists.Add(Key, Data);
            }
        }

        /// <summary>
        /// Returns the stored value, or null when Key is blank after trimming or not present. It
        /// creates TagLists when needed, so it can be called before any SetTag.
        /// </summary>
        public object GetTag(string Key)
        {
            if (Key.ToTrim() == "") return null;

            object result = null;
            if (TagLists == null) TagLists = new SortedList<string, object>();
            if (TagLists == null) return result;

            if (TagLists.ContainsKey(Key)) result = TagLists[Key];

            return result;
        }

        public bool RemoveTag(string Key)
        {
            return TagLists.Remove(Key);
        }

        /// <summary>
        /// Flattens GetTag to text: a blank key, a missing key and a stored null all give an empty
        /// string, and anything else gives its ToString().
        /// </summary>
        public string GetTagString(string Key)
        {
            if (Key.ToTrim() == "") return "";

            object data = GetTag(Key);
            if (data == null) return "";

            return data.ToString();
        }

        /// <summary>
        /// Backing store for the tag methods. SortedList keeps keys ordered by the default string
        /// comparer and rejects a duplicate Add, which is why SetTag removes a key before adding it
        /// again.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public SortedList<string, object> TagLists = null;
        #endregion

        #region 변수
        // TextBox 간격
        int space = 10;
        // 각행의 높이
        int oneItemHeight = 36;
        /// <summary>
        /// Height given to each group header panel built by MakeTopPanelEx, overwritten by the
        /// constructor argument. The form height calculation counts every item with oneItemHeight
        /// only.
        /// </summary>
        int oneHeaderHeight = 34;
        #endregion

        #region FrmInputListEx : 생성자
        /// <summary>
        /// Copies every option into the public fields before any control is built, because
        /// MakeTextBoxEx and MakeTopPanelEx read those fields rather than the arguments. Items then
        /// become controls in array order, and finally the form is sized from the item count.
        /// Nested dialogs opened from btn_Click and titem_ButtonClick call this same constructor
        /// with this dialog's current settings.
        /// </summary>
        public FrmInputListEx(
                                  string Title
                                , string Desc
                                , object m_AutoObject
                                , TextBoxExSimple[] m_items
                                , Image m_TextBoxHeaderImage
                                , Color m_EditorHeaderColor = default(Color)
                                , Image TitleBg = null
                                , string m_SaveRestoreKey = ""
                                , int m_ForcedHeaderWidth = -1
                                , int m_ForcedFullWidth = -1
                                , bool m_ForcedViewOnly = false
                                , bool m_ForcedPrintLike = false
                                , int m_oneItemHeight = 36
                                , int m_oneHeaderHeight = 34
                                , Image m_ReadOnly_HeaderImage = null
                                , Color m_ReadOnly_EditorHeaderColor = default(Color)
                                , Color m_GroupHeaderColor = default(Color)
                                , bool m_ShowToolTip = true
                                , bool m_SkipIfReadOnly = false
                                , bool m_ForcedInput =false
                                , bool m_MakeLengthZero = false
                            )
        {
            #region 기본 프로퍼티를 설정
            // Must run first: every line below uses designer controls such as lblTitle, PanHeader
            // and PanMain, which are created here.
            InitializeComponent();

            iasm.Project.NormalizeForm(PanHeader, picIcon, lblTitle, lblDesc, null, PanBottom, "", "",
                                  HorizontalAlignment.Left, 3, false, true, true);

            // The title is shown both as the window caption and in the header label.
            Text = lblTitle.Text = Title;
            lblDesc.Text = Desc;

            SaveRestoreKey = m_SaveRestoreKey;

            AutoObject = m_AutoObject;
            ForcedHeaderWidth = m_ForcedHeaderWidth;
            ForcedFullWidth = m_ForcedFullWidth;
            ForcedViewOnly = m_ForcedViewOnly;
            ForcedPrintLike = m_ForcedPrintLike;
            oneItemHeight = m_oneItemHeight;
            oneHeaderHeight = m_oneHeaderHeight;
            
            ReadOnly_HeaderImage = m_ReadOnly_HeaderImage;
            ReadOnly_EditorHeaderColor = m_ReadOnly_EditorHeaderColor;
            // Only a non-empty colour replaces the field default Black, so a caller passing
            // default(Color) keeps black group header text.
            if (!m_GroupHeaderColor.IsEmpty) GroupHeaderColor = m_GroupHeaderColor;
            ShowToolTip = m_ShowToolTip;
            SkipIfReadOnly = m_SkipIfReadOnly;
            ForcedInput = m_ForcedInput;
            MakeLengthZero = m_MakeLengthZero;

            // Kept for form sizing and for ReAlignControl's scroll check, which both use
            // items.Length, the number of descriptors rather than the number of created controls.
            items = m_items;

            HeaderImage = m_TextBoxHeaderImage;

            EditorHeaderColor = m_EditorHeaderColor;
            // default(Color) is Color.Empty, so omitting the argument gives white header text.
            if (EditorHeaderColor.IsEmpty) EditorHeaderColor = Color.White;

            // A caller-supplied title background replaces the designer's default image.
            if (TitleBg != null) PanHeader.BackgroundImage = TitleBg;
            #endregion

            #region 아이템들을 삽입


            // A header panel is added only when an item's GroupHeader is non-empty and differs
            // from the last header used. Example: headers "A", "A", "", "B", "A" give panels A, B
            // and A again, because only the previous header is compared, and the empty one keeps
            // its item under A.
            string NowGroupHeaderText = "";
            // 현재 사용중인 TextBoxEx 셀렉트 박스의 옆에 사용될 판넬 주소
            PanelEx NowGroupPanel = null;
            for (int i = 0; i < items.Length; i++)
            {
                TextBoxExSimple item = items[i];

                #region 탑 그룹판넬을 만드는 부분
                // GroupHeader가 표시되는 경우
                if (
                       ShowGroupHeader == true
                       && item.GroupHeader != NowGroupHeaderText
                       && item.GroupHeader != string.Empty
                   )
                {
                    // 최상단에 들어갈 판넬을 만든다
                    PanelEx templblHeader01 = MakeTopPanelEx("lbl" + item.Field, item.GroupHeader, Properties.Resources.itembg_long10);
                    // Added to PanMain for display and to ControlData so ReAlignControl lays it
                    // out in sequence before the items that follow it.
                    PanMain.Controls.Add(templblHeader01);
                    ControlData.Add(templblHeader01);

                    NowGroupHeaderText = item.GroupHeader;
                    NowGroupPanel = templblHeader01;
                }
                #endregion

                #region ClassData 이고, AutoObject가 없으면 비정상이므로 입력 필드를 만들지 않고 컨티뉴
                // 옵션 클래스인데 객체가 없으면 못그림, 그래서 건너뜀
                if (AutoObject == null && item.VarType == InputVarType.ClassData)
                {

                }
                #endregion
                else
                {
                    // 입력할 수 없는 항목은 건너뛰도록 설정된 경우 만들지 않음
                    if (!ForcedInput && !item.CanInput && SkipIfReadOnly) continue;

                    #region TextBoxEx를 만들고 ControlData에 삽입한다.
                    // MakeTextBoxEx adds the box, and for arrays its side panel, to PanMain and
                    // ControlData itself. Items skipped by the continue above, and ClassData items
                    // when AutoObject is null, produce no control at all.
                    TextBoxEx titem = MakeTextBoxEx(item);
                    #endregion
                }
            }
            #endregion

            #region 폼크기를 보정
            #region 아이템수가 10보다 많으면 10개까지만 보이게 한다.
            // Height = header + bottom + rows*oneItemHeight + (rows+1)*space + 45, with rows
            // capped at ScrolItemCount. Example with defaults: 12 items give 10*36 + 11*10 + 45 =
            // 515 plus both panels, and 4 items give 4*36 + 5*10 + 45 = 239 plus both panels.
            // Extra rows are reached by PanMain scrolling.
            if (items.Length > ScrolItemCount)
            {
                // 폼 높이 보정
                this.Height = PanHeader.Height + PanBottom.Height + (ScrolItemCount * oneItemHeight) + ((ScrolItemCount + 1) * space) + 45;
                // With more items than ScrolItemCount, the width doubles to leave room for two
                // boxes per row: ForcedFullWidth 300 gives (300 + 60) * 2 = 720.
                if (ForcedFullWidth > 0)
                { this.Width = ((ForcedFullWidth + 60) * 2); }
            }
            #endregion
            #region 아이템수가 10보다 적으면 모든 아이템이 보이게 한다.
            else
            {
                // 폼 높이 보정
                this.Height = PanHeader.Height + PanBottom.Height + (items.Length * oneItemHeight) + ((items.Length + 1) * space) + 45;
                if (ForcedFullWidth > 0)
                {
                    // Room for a single box of ForcedFullWidth plus margins: ForcedFullWidth 300
                    // gives a form width of 360.
                    this.Width = (ForcedFullWidth + 60);
                }
            }
            #endregion
            #endregion

            // ControlData also counts group header panels and array side panels, so OK is disabled
            // only when nothing at all was created.
            btnOK.Enabled = ControlData.Count > 0;
        }
        #endregion

        #region FrmInputListEx : 이벤트
        /// <summary>
        /// 데이터가 확정되기 직전에 데이터를 보정할 필요가 있으면 발생하는 이벤트
        /// </summary>
        public event EventHandler<ValidateDataArgs> ValidateData;
        /// <summary>
        /// Convenience overload that wraps the list in a fresh ValidateDataArgs. The caller does
        /// not get those args back, so SaveComplete uses the other overload, which lets it read
        /// isValid afterwards.
        /// </summary>
        public void OnValidateData(List<TextBoxExSimpleSet> _ALLControl)
        {
            if (ValidateData != null)
            {
                ValidateDataArgs arg = new ValidateDataArgs(_ALLControl);
                ValidateData(this, arg);
            }
        }
        /// <summary>
        /// Raises ValidateData with the caller's args so handlers can set isValid and ErrorMessage
        /// on them. With no subscribers nothing happens, and isValid keeps its default true.
        /// </summary>
        public void OnValidateData(ValidateDataArgs e)
        {
            if (ValidateData != null) ValidateData(this, e);
        }

        #region Load : 로드
        /// <summary>
        /// Runs the layout once before the form is first shown. The resize handler ignores its
        /// arguments, so null is passed for both.
        /// </summary>
        private void FrmInputListEx_Load(object sender, EventArgs e)
        {
            iasm.Process.ForegroundWindow(this);
            FrmInputListEx_Resize(null, null);
        }
        #endregion

        #region Shown : 폼이 보이고 난 뒤에 수행됨
        /// <summary>
        /// Tries to focus the first control in ControlData when it is a TextBoxEx. The return after
        /// the try ends the loop after that first attempt, and only an exception moves on to the
        /// next control. When the first control is a group header panel, focus is left where it is.
        /// </summary>
        private void FrmInputListEx_Shown(object sender, EventArgs e)
        {
            for (int i = 0; i < ControlData.Count; i++)
            {
                try
                {
                    if (ControlData[i].GetType() == typeof(TextBoxEx))
                        ((TextBoxEx)ControlData[i]).DoFocus();
                }
                catch { continue; }
                return;
            }
        }
        #endregion

        #region btnClose_Click : 닫기버튼 클릭
        /// <summary>
        /// btnClose also carries DialogResult.Cancel and is the form's CancelButton, so both Escape
        /// and this click close the form with Cancel.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion

        #region FrmInputListEx_Resize : 폼 리사이즈
        private void FrmInputListEx_Resize(object sender, EventArgs e)
        {
            ReAlignControl();
        }
        #endregion

        /// <summary>
        /// Places ControlData controls in list order like flowing text. Each goes to the right of
        /// the previous one with space between, and wraps to a new row when it would pass the
        /// form's client width. Row height is taken from the last placed control only. Example:
        /// with client width 500 and boxes 230 wide, the first row holds x = 10 and x = 250. The
        /// third box would need 490 + 230 + 10 = 730 &gt; 500, so it wraps to x = 10.
        /// </summary>
        public void ReAlignControl()
        {
            Rectangle r = this.ClientRectangle;
            int x = space;
            // Positions are in PanMain's scrolled coordinates. AutoScrollPosition.Y is zero or
            // negative, so adding it keeps controls where they were when a relayout happens while
            // scrolled.
            int y = space + PanMain.AutoScrollPosition.Y;
            int maxY = 0;

            Control lastItem = null;

            for (int i = 0; i < ControlData.Count; i++)
            {
                System.Type t = ControlData[i].GetType();
                Control titem = ControlData[i];

                // 판넬일 경우
                if (t == typeof(PanelEx))
                {
                    // Group header panels are stretched to PanMain's client width minus both
                    // margins, so they span the scroll area.
                    titem.Width = PanMain.ClientRectangle.Width - (space * 2);
                }

                if (x + titem.Width + space > r.Width)
                {
                    x = space;
                    if (lastItem != null) y += lastItem.Height + space;
                }
                titem.Location = new Point(x, y);

                // Subtracting the scroll offset back out gives maxY in unscrolled content
                // coordinates, which is the full content height needed for AutoScrollMinSize.
                maxY = Math.Max(maxY, titem.Bottom - PanMain.AutoScrollPosition.Y);
                x += titem.Width + space;

                lastItem = titem;
            }

            // Scrolling turns on when there are more descriptors than ScrolItemCount or the
            // laid-out content is taller than PanMain. The minimum width is PanMain's width less
            // the vertical scrollbar width.
            if ((items != null && items.Length > ScrolItemCount) || maxY > PanMain.Height)
            {
                PanMain.AutoScroll = true;
                PanMain.AutoScrollMinSize = new Size(PanMain.Width - SystemInformation.VerticalScrollBarWidth, maxY + space);
            }
            else
            {
                PanMain.AutoScroll = false;
            }

            // Keeps the close button 5 pixels from the right edge after every resize.
            btnClose.Left = r.Width - btnClose.Width - 5;
        }
        #endregion

        #region 풀고정 관련

        #region MakeTextBoxEx : (1)입력할 TextBoxEx를 만들어서 폼객체에 삽입 후 리턴
        /// <summary>
        /// 입력할 TextBoxEx를 만들어서 폼객체에 삽입 후 리턴
        /// </summary>
        /// <param name="item">받침목(<see cref="TextBoxExSimple"/>) 객체 </param>
        /// <returns>완성된 텍스트박스 객체(<see cref="TextBoxEx"/>)</returns>
        public TextBoxEx MakeTextBoxEx(TextBoxExSimple item)
        {
            // Builds one editor from its descriptor in stages: common look, header text, input
            // mode and size, starting text (the default, then the registry or AutoObject),
            // tooltip, then array or class-specific rewiring, and finally registration in
            // ControlData and PanMain. Later stages overwrite earlier ones, so an array item ends
            // up with the count box's header text and input mode.
            TextBoxEx titem = new TextBoxEx();
            titem.BlockingChange = true;
            // A value above zero marks the item as an array or list. It is worked out from the
            // type names before anything else is set.
            int ArrayData = item.TypeName.IsArrayTypeInt(item.HwTypeName);
            titem.AutoFocus = true;
            titem.AutoSelectAll = true;
            titem.UseCalendar = true;
            titem.BackColor = this.BackColor;
            titem.NumberMask = "";
            titem.ReadOnly = ReadOnlyMode.None;
            titem.ReadOnlyBorder = BorderStyle.None;
            titem.ReadOnlyColor = Color.White;
            titem.TextBoxLeftAdj = 0;
            titem.TextBoxTopAdj = 0;
            titem.TextMargin = 5;
            titem.EnterColor = Color.FromArgb(252, 252, 246);
            // Combo-select items use a 12pt font and all others 9pt.
            if (item.TextInputMode == InputMode.ComboSelect) titem.Font = new Font("나눔고딕", 12F);
            else titem.Font = new Font("나눔고딕", 9F);

            titem.HeaderBack = HeaderImage;
            titem.HeaderColor = EditorHeaderColor;
            titem.HeaderBack_ReadOnly = ReadOnly_HeaderImage;
            titem.HeaderColor_ReadOnly = ReadOnly_EditorHeaderColor;
            titem.HeaderFont = new Font("나눔고딕", 9F, FontStyle.Bold);

            // Parked off-screen until ReAlignControl assigns the real position.
            titem.Location = new Point(-10000, -10000);
            titem.ReadOnlyBorder = BorderStyle.None;
            titem.ReadOnlyColor = Color.White;
            titem.HeaderSpace = 5;
            titem.PrintBackColor = Color.White;

            // Field becomes the control name, which GetTextBoxEx, the registry key, SelectedValue
            // and the array side panel's name all build on.
            titem.Name = item.Field;

            #region 폼 헤더 텍스트
            // The header reads "[Field] DisplayText", or just DisplayText when Field is empty, and
            // an empty DisplayText hides the header entirely. Example: Field "Gain" with
            // DisplayText "Input gain" gives "[Gain] Input gain".
            if (item.DisplayText != "")
            {
                if (item.Field.IsNullOrEmpty()) titem.HeaderText = item.DisplayText;
                else titem.HeaderText = "[" + item.Field + "] " + item.DisplayText;
                titem.HeaderVisible = true;
            }
            else
                titem.HeaderVisible = false;
            #endregion

            titem.tooltip_item = toolTip1;

            // 인풋 모드를 구한
            InputMode im = iasm.Convert.ToSingleInputMode(item.TextInputMode);

            titem.TextInputMode = im;
            // Tag keeps the descriptor. Every later handler and SaveComplete cast Tag back to
            // TextBoxExSimple, so it must not be replaced.
            titem.Tag = item;
            titem.MustInput = false;
            // Forced sizes from the constructor win over the descriptor's own sizes whenever they
            // are positive. The height is always oneItemHeight.
            titem.HeaderWidth = ForcedHeaderWidth > 0 ? ForcedHeaderWidth : item.HeaderWidth;
            titem.Size = new Size(ForcedFullWidth > 0 ? ForcedFullWidth : item.FullSize, oneItemHeight);
            titem.Unit = item.Unit;
            titem.MustInput = item.MustInput;
            // 기본값은 <만약 기본값이 new List<String> { 같이 나왔다면 무시한다.>
            if (item.DefaultText.indexOfEx("new List<") >= 0)
            { }
            else
            {
                // Default text containing "new List<" is skipped entirely. Any other default
                // becomes both the reset value and the starting text.
                titem.Default = item.DefaultText;
                titem.Text = item.DefaultText;
            }

            titem.ListData = item.ListData;

            titem.EnterKeyUp += titem_EnterKeyUp;
            titem.FormatString = item.ToStringFormat;
            titem.NumberArea = item.NumberArea;

            #region 읽기 전용일 경우, 이전에 값을 유지할 경우, 자동생성될 경우 그리고 현시점과 관련된 항목들 대한 처리
            // ForcedViewOnly makes every box read-only. Otherwise a box is editable when the item
            // allows input or ForcedInput overrides that.
            if (ForcedViewOnly)
            { titem.ReadOnly = ReadOnlyMode.ReadOnly; }
            else
            {
                if (ForcedInput || item.CanInput) titem.ReadOnly = ReadOnlyMode.None;
                else
                { titem.ReadOnly = ReadOnlyMode.ReadOnly; }
            }
            if (ForcedPrintLike) titem.PrintLike = ForcedPrintLike;
            #endregion

            #region 레지스트리에 기록된 마지막 값을 가져옴
            // With a SaveRestoreKey, the last saved text under "key_Field" replaces the default
            // when it is non-empty, and AutoObject is not consulted. Without a key, AutoObject's
            // property value is used instead. Example: key "Cfg" and Field "Gain" read the value
            // named "Cfg_Gain".
            if (SaveRestoreKey != "")
            {
                string RegData = iasm.Registry.GetValue("FrmInputListEx", SaveRestoreKey + "_" + titem.Name);
                if (RegData != "") titem.Text = RegData;
            }
            #endregion

            #region 외부 객체가 대상으로 들어오고, 어떠한 경로든 값이 있으면 그것을 사용한다.
            else
            {
                // Whenever AutoObject is set, its property value replaces the default text after
                // conversion. The conversion uses the descriptor's SourceType when there is one.
                if (AutoObject != null)
                    titem.Text =
                        iasm.Convert.ToTextBoxEx
                        (
                            im,
                            item.SourceType == null ? null : item.SourceType.Type,
                            AutoObject.GetPropertyValue(item.Field)
                        );
            }
            #endregion

            #region 툴팁 표시
            // 툴팁 표시
            if (ShowToolTip)
            {
                // Tooltip lines are the display text and the description, then the format and the
                // range for numeric modes.
                string tooltip = item.DisplayText + "\r\n" + item.DescText;
                // 숫자모드라면 포멧과
                if (titem.TextInputMode == InputMode.NumberInputMode || titem.TextInputMode == InputMode.NumberMaskMode)
                {
                    // 포멧을 표시
                    if (titem.FormatString != "")
                    {
                        tooltip += "\r\n포멧: " + titem.FormatString;
                    }

                    // 범위를 표기
                    if (titem.NumberArea != null && titem.NumberArea.Length >= 2)
                    {
                        // NaN marks an open bound. For doubles, Equals treats NaN as equal to NaN,
                        // unlike ==, so these tests work. Example: bounds {0, NaN} with format
                        // "0.0" add "범위: 0.0 ~ ", and {NaN, NaN} add no range line.
                        if (titem.NumberArea[0].Equals(Double.NaN) && titem.NumberArea[1].Equals(Double.NaN))
                        {

                        }
                        else if (titem.NumberArea[0].Equals(Double.NaN) && !titem.NumberArea[1].Equals(Double.NaN))
                        {
                            tooltip += "\r\n범위: ~ " + titem.NumberArea[1].ToString(titem.FormatString);
                        }
                        else if (!titem.NumberArea[0].Equals(Double.NaN) && titem.NumberArea[1].Equals(Double.NaN))
                        {
                            tooltip += "\r\n범위: " + titem.NumberArea[0].ToString(titem.FormatString) + " ~ ";
                        }
                        else if (!titem.NumberArea[0].Equals(Double.NaN) && !titem.NumberArea[1].Equals(Double.NaN))
                        {
                            tooltip += "\r\n범위: " + titem.NumberArea[0].ToString(titem.FormatString) + " ~ " + titem.NumberArea[1].ToString(titem.FormatString);
                        }
                    }
                }
                titem.SetToolTip(tooltip);
            }
            #endregion

            #region 배열일 경우 패널을 하나 더 만들어서 옆에 배치한다.
            // 갯수를 최대한 처리하기 위한 리스트 판넬
            // 갯수를 입력하는 칸 보고 지우지 말것!!!잉!!!
            Panel ListPanel = null;
            // Element count shown in the count box and used to size the side panel. It stays 0
            // when the current value is null or not enumerable.
            int titem_text_ToInteger = 0;
            // Array items turn this box into a count editor. Its text is the element count, and
            // the elements themselves are edited in a separate panel placed next to it.
            if (ArrayData > 0)
            {
                object oPropValue = AutoObject.GetPropertyValue(item.Field);
                if (item.SourceType.Type.IsArray || item.SourceType.Type.IsGenericType)
                {
                    // A null property value becomes a zero-length array unless MakeLengthZero is
                    // set, in which case it stays null.
                    if (oPropValue == null)
                    {
                        // 빈 배열을 만드는게 아니면 생략한다.
                        if (!MakeLengthZero)
                        {
                            object oPropValue2 = iasm.Convert.GetNewObjectArray(item.SourceType.Type.GetElementType(), 0);
                            oPropValue = oPropValue2;
                        }
                    }

                    // 배열 크기 조절을 위한 텍스트박스로 재탄생
                    titem.TextInputMode = InputMode.NumberInputMode;
                    // Changing the count rebuilds the working collection and the side panel in
                    // titem_TextChange.
                    titem.TextChange += titem_TextChange;

                    #region AutoObject가 널이 아니면 AutoObject에서 전달받은 값의 요소 수를 구함
                    if (AutoObject != null)
                    {
                        System.Collections.IEnumerable ieEnumerable = oPropValue as System.Collections.IEnumerable;

                        if (ieEnumerable != null)
                            titem_text_ToInteger = ieEnumerable.Count();
                    }
                    #endregion

                    // 패널 처리
                    ListPanel = new Panel();
                    // titem_TextChange finds this panel in PanMain by this exact name, so it must
                    // stay "Field_ListPanel".
                    ListPanel.Name = item.Field + "_ListPanel";
                    ListPanel.Height = titem.Height;
                    // Each element button is 70 wide, so 3 elements start with a 210 wide panel.
                    // titem_TextChange sets the final width once the element controls are built.
                    ListPanel.Width = titem_text_ToInteger * 70;  // 70 = 버튼 크기

                    // 갯수입력 텍스트박스 보정
                    titem.HeaderText = "[" + item.Field + "] " + item.DisplayText + " 배열수";
                    titem.HeaderBack = Properties.Resources.itembg_long1;
                    // TagData5 holds the working collection. The per-element editors write into
                    // it, and SaveComplete assigns it to the property.
                    titem.TagData5 = oPropValue;
                }
            }
            #endregion

            #region 배열이 아닌 상태고 VarType이 ClassData면 한개의 팝업 버튼을 만든다.
            else
            {
                // Non-array class values get a single button that opens a nested dialog. A null
                // value is replaced by a new instance unless MakeLengthZero is set.
                if (item.VarType == InputVarType.ClassData)
                {
                    object op = AutoObject.GetPropertyValue(item.Field);
                    if (op == null)
                    {
                        // 빈 배열을 만드는게 아니면 생략한다.                    
                        if (!MakeLengthZero)
                        {
                            object op2 = iasm.Convert.GetNewObject(item.SourceType.Type);
                            op = op2;
                        }
                    }

                    titem.HeaderBack = Properties.Resources.itembg_long2;
                    titem.TextInputMode = InputMode.OneBtnMode;
                    titem.ButtonClick += titem_ButtonClick;
                    // This is the instance the nested dialog edits, and SaveComplete later assigns
                    // it back to the property.
                    titem.TagData5 = op;
                }
            }
            #endregion

            // The box goes before its side panel in ControlData, so ReAlignControl places the
            // panel right after its count box.
            ControlData.Add(titem);
            PanMain.Controls.Add(titem);

            if (ListPanel != null)
            {
                PanMain.Controls.Add(ListPanel);
                ControlData.Add(ListPanel);
                // The count is written only after the panel is in PanMain, because
                // titem_TextChange looks the panel up there by name.
                titem.Text = titem_text_ToInteger.ToString();
            }

            titem.RefreshAll();
            return titem;
        }
        #endregion

        #region (2)배열의 텍스트박스 변동값이 변경된 이후로 실행되는 이벤트
        /// <summary>
        /// Rebuilds the working collection at the new count and recreates the side panel's editors.
        /// Existing elements are copied in order, and any slot whose read fails gets a new element.
        /// Example: an int[] of 3 changed to 5 keeps the first 3 values. The 2 extra slots come
        /// from the catch path, because reading past the end of an array enumerator throws.
        /// </summary>
        private void titem_TextChange(object sender, EventArgs e)
        {
            TextBoxEx titem = (TextBoxEx)sender;
            TextBoxExSimple tess = (TextBoxExSimple)titem.Tag;

            // 이 변수의 값이 0보다 크면 배열이라는 것. cpp, c#은 2 한정, lua에서는 10까지 사용중
            int ArrayData = tess.TypeName.IsArrayTypeInt(tess.HwTypeName);

            // 수량 보기 좋게 만들기
            int itemCount = titem.Text.ToInteger();

            // 배열이면 리스트에서 오브젝트를 배열 형태로처리하기 위한 처리          
            System.Collections.IEnumerable cTemp = titem.TagData5 as System.Collections.IEnumerable;
            System.Collections.IEnumerator cEnum = null;
            // With no current collection, cEnum stays null and every slot goes through the catch
            // path.
            if (cTemp != null) cEnum = cTemp.GetEnumerator();

            ///배열 형식인 int[], string[], <HwCommStruct> 배열
            Array a = null;
            /// 리스트 형식인 List<int>, List<string>, List<HwCommStruct>
            IList l = null;
            // 변수에 기본 배열이나 string 배열이나 data40 등의 <HwCommStruct> 배열 객체를 입력
            // 단. 배열이라는 것만 보장함, 요소가 다른 객체여도 오류는 발생하지 않음.
            if (tess.SourceType.Type.IsArray)
            {
                // Arrays are allocated at the new size and filled by index. Other types are
                // created empty and filled with Add.
                a = iasm.Convert.GetNewObjectArray(tess.SourceType.Type.GetElementType(), itemCount);
            }
            else
            {
                l = (IList)iasm.Convert.GetNewObject(tess.SourceType.Type);
            }

            // 기존 값 복사
            for (int i = 0; i < itemCount; i++)
            {
                try
                {
                    cEnum.MoveNext();
                    if (a != null) { a.SetValue(cEnum.Current, i); }
                    if (l != null) { l.Add(cEnum.Current); }
                }
                catch
                {
                    object item = null;
                    // 배열일 경우
                    if (a != null)
                    {
                        item = iasm.Convert.GetNewObject(tess.SourceType.Type.GetElementType());
                        a.SetValue(item, i);
                    }
                    // 리스트일 경우
                    else
                    {
                        item = iasm.Convert.GetNewObject(tess.SourceType.Type.GetGenericArguments()[0]);
                        l.Add(item);
                    }
                }
            }

            // The new collection replaces the old one in TagData5. The property itself is only
            // assigned in SaveComplete.
            if (tess.SourceType.Type.IsGenericType)
            {
                titem.TagData5 = l;
            }
            else
            {
                titem.TagData5 = a;
            }

            // 기존 패널 내용 지우기
            Panel ListPanel = (Panel)iasm.Forms.FindControl(PanMain, tess.Field + "_ListPanel", false);
            // Clearing discards the old editors and their handlers before new ones are built for
            // every index.
            ListPanel.Controls.Clear();

            // 버튼을 붙일 위치, 버튼을 하나 붙일때 마다 70씩 더해짐.
            int itemLeft = 0;

            for (int i = 0; i < itemCount; i++)
            {
                // Class elements get a 70 wide numbered button that opens a nested dialog. Other
                // elements get a 120 wide TextBoxEx, so 3 plain elements make a 360 wide panel.
                if (tess.VarType == InputVarType.ClassData)
                {
                    Button btn = new Button();
                    btn.Name = tess.Field + "_btn" + i.ToString();
                    btn.Text = i.ToTrim();
                    btn.Width = 70;
                    btn.Height = ListPanel.Height;
                    btn.Left = itemLeft;
                    btn.Tag = new object[] { i, tess, titem };
                    btn.Click += btn_Click;
                    ListPanel.Controls.Add(btn);
                    itemLeft += btn.Width;
                }
                else
                {
                    // 텍스트박스가 만들어질 좌표, 텍스트박스를 하나 해놓을때 마다 120씩 증가
                    InputMode tmode = tess.TextInputMode;
                    // IntArray items are edited one number per box, and a depth-2 list of bool
                    // uses check boxes instead. specialtype stops the mode from being converted
                    // again below.
                    bool specialtype = false;
                    if (ArrayData > 0)
                    {
                        if (tmode == InputMode.IntArray)
                        {
                            if (ArrayData == 2 && tess.SourceType.Type.IsGenericType && tess.SourceType.Type.GetGenericArguments()[0] == typeof(bool))
                            {
                                tmode = InputMode.CheckBox;
                            }
                            else
                            {
                                tmode = InputMode.NumberInputMode;
                            }
                            specialtype = true;
                        }
                    }
                    if (!specialtype) tmode = iasm.Convert.ToSingleInputMode(tmode);
                    TextBoxEx ctitem = new TextBoxEx();
                    ctitem.Name = tess.Field + "_txt" + i.ToString();
                    ctitem.TextInputMode = tmode;
                    ctitem.ListData = tess.ListData;
                    ctitem.HeaderWidth = 50;
                    ctitem.HeaderBack = Properties.Resources.itembg_long10;
                    ctitem.HeaderColor_Disable = ctitem.HeaderColor_ReadOnly = ctitem.HeaderColor_NotMust =  ctitem.HeaderColor = Color.DimGray;
                    ctitem.HeaderColor_Enter = Color.SteelBlue;
                    ctitem.BackColor = Color.Transparent;
                    ctitem.HeaderText = i.ToTrim();
                    ctitem.HeaderVisible = true;
                    ctitem.Width = 120;
                    // Reading l[i] depends on the copy loop having added exactly itemCount
                    // entries.
                    object value = null;
                    if (a != null)
                    {
                        value = a.GetValue(i);
                    }
                    else
                    {
                        value = l[i];
                    }
                    // For arrays and generic lists, the editor text is converted with the element
                    // type rather than the collection type.
                    System.Type t = tess.SourceType == null ? null : tess.SourceType.Type;
                    if (t != null)
                    {
                        if (tess.SourceType.Type.IsArray)
                        {
                            t = tess.SourceType.Type.GetElementType();
                        }
                        else if(tess.SourceType.Type.IsGenericType)
                        {
                            t = tess.SourceType.Type.GetGenericArguments()[0];
                        }
                    }
                    ctitem.Text = iasm.Convert.ToTextBoxEx(iasm.Convert.ToSingleInputMode(tess.TextInputMode),
                            t,
                            value);
                    ctitem.Height = ListPanel.Height;
                    ctitem.Left = itemLeft;
                    // Tag carries the index, the descriptor and the count box, so txt_TextChange
                    // and btn_Click can find the slot to write.
                    ctitem.Tag = new object[] { i, tess, titem };
                    ctitem.TextChange += txt_TextChange;
                    ListPanel.Controls.Add(ctitem);
                    itemLeft += ctitem.Width;
                }
            }

            // 객체 크기 정함.
            ListPanel.Width = itemLeft;
            // 최종 마무리도 함.
            ReAlignControl();
        }

        /// <summary>
        /// Converts one element editor's text back and stores it in the parent count box's working
        /// collection at the editor's index. Lists convert with the descriptor's mode and the first
        /// generic argument. Arrays convert with the editor's own mode and the element type,
        /// falling back to the source type when there is no element type.
        /// </summary>
        private void txt_TextChange(object sender, EventArgs e)
        {
            TextBoxEx titem = (TextBoxEx)sender;
            object[] parms = (object[])titem.Tag;
            int buttonNumber = ((object)(parms[0])).ToInteger();
            TextBoxExSimple tess = (TextBoxExSimple)parms[1];
            TextBoxEx titemParent = (TextBoxEx)parms[2];

            if (tess.SourceType.Type.IsGenericType)
            {
                IList lstIList = (IList)titemParent.TagData5;
                lstIList[buttonNumber] = iasm.Convert.FromTextBoxEx(iasm.Convert.ToSingleInputMode(tess.TextInputMode), tess.SourceType==null?null:tess.SourceType.Type.GetGenericArguments()[0], titem.Text);
            }
            else
            {
                Array arrData = (Array)titemParent.TagData5;
                System.Type t = null;
                if (tess != null && tess.SourceType != null) t = tess.SourceType.Type;
                if (tess.SourceType.Type.GetElementType() != null) t = tess.SourceType.Type.GetElementType();
                object value = iasm.Convert.FromTextBoxEx(iasm.Convert.ToSingleInputMode(titem.TextInputMode), t, titem.Text);
                arrData.SetValue(value, buttonNumber);
            }
        }

        /// <summary>
        /// Opens a nested dialog on one class element. A null slot is first filled with a new
        /// instance, so the dialog has an object to edit and the collection holds it afterwards.
        /// </summary>
        private void btn_Click(object sender, EventArgs e)
        {
            Button cbtn = (Button)sender;
            object[] parms = (object[])cbtn.Tag;
            int buttonNumber = ((object)(parms[0])).ToInteger();
            TextBoxExSimple tess = (TextBoxExSimple)parms[1];
            TextBoxEx titemParent = (TextBoxEx)parms[2];

            if (tess.VarType == InputVarType.ClassData)
            {
                if (tess.SourceType.Type.IsArray == true)
                {
                    // Elements are cast to HwCommStruct, whose AllProperty supplies the child
                    // dialog's items.
                    HwCommStruct[] arrHwComm = (HwCommStruct[])titemParent.TagData5;
                    HwCommStruct hw = arrHwComm[buttonNumber];
                    if (hw == null)
                    {
                        object oarrHwComm = iasm.Convert.GetNewObject(tess.SourceType.Type.GetElementType());
                        hw = (HwCommStruct)oarrHwComm;
                        arrHwComm[buttonNumber] = hw;
                    }
                    // The child dialog edits this element instance in place and inherits this
                    // dialog's display and input settings, with a restore key of its own per
                    // element. Its values reach the parent collection through that shared instance.
                    FrmInputListEx fieOptionW = new FrmInputListEx(this.Text + " " + tess.DisplayText, lblDesc.Text, hw, hw.AllProperty.ToArray(), HeaderImage,
                                                    EditorHeaderColor,
                                                    PanHeader.BackgroundImage,
                                                    SaveRestoreKey == "" ? "" : SaveRestoreKey + "_" + tess.Field + "_" + buttonNumber,
                                                    ForcedHeaderWidth,
                                                    ForcedFullWidth,
                                                    ForcedViewOnly,
                                                    ForcedPrintLike,
                                                    oneItemHeight,
                                                    oneHeaderHeight,
                                                    ReadOnly_HeaderImage,
                                                    ReadOnly_EditorHeaderColor,
                                                    GroupHeaderColor,
                                                    ShowToolTip,
                                                    SkipIfReadOnly,
                                                    ForcedInput,
                                                    MakeLengthZero
                                                    );
                    // The child opens at this dialog's size and window state and inherits
                    // DoValidation. ShowDialog blocks until it closes.
                    fieOptionW.Size = this.Size;
                    fieOptionW.WindowState = this.WindowState;
                    fieOptionW.DoValidation = DoValidation;
                    fieOptionW.ShowDialog();
                }
                else if (tess.SourceType.Type.IsGenericType == true)
                {
                    // Same as the array branch, except the slot is read and written through IList.
                    IList lstHwComm = (IList)titemParent.TagData5;
                    HwCommStruct hw = (HwCommStruct)lstHwComm[buttonNumber];
                    if (hw == null)
                    {
                        object lstHwComm2 = iasm.Convert.GetNewObject(tess.SourceType.Type.GetGenericArguments()[0]);
                        hw = (HwCommStruct)lstHwComm2;
                        lstHwComm[buttonNumber] = hw;
                    }
                    FrmInputListEx fieOptionW = new FrmInputListEx(this.Text + " " + tess.DisplayText, lblDesc.Text, hw, hw.AllProperty.ToArray(), HeaderImage,
                                                    EditorHeaderColor,
                                                    PanHeader.BackgroundImage,
                                                    SaveRestoreKey == "" ? "" : SaveRestoreKey + "_" + tess.Field + "_" + buttonNumber,
                                                    ForcedHeaderWidth,
                                                    ForcedFullWidth,
                                                    ForcedViewOnly,
                                                    ForcedPrintLike,
                                                    oneItemHeight,
                                                    oneHeaderHeight,
                                                    ReadOnly_HeaderImage,
                                                    ReadOnly_EditorHeaderColor,
                                                    GroupHeaderColor,
                                                    ShowToolTip,
                                                    SkipIfReadOnly,
                                                    ForcedInput,
                                                    MakeLengthZero
                                                    );
                    fieOptionW.Size = this.Size;
                    fieOptionW.WindowState = this.WindowState;
                    fieOptionW.DoValidation = DoValidation;
                    fieOptionW.ShowDialog();
                }
            }
        }
        #endregion

        #region (3)버튼 클릭 시 발생하는 이벤트
        /// <summary>
        /// Opens a nested dialog on a single class value held in TagData5. When that value is null,
        /// a new instance is created first, so SaveComplete later assigns that object to the
        /// property.
        /// </summary>
        void titem_ButtonClick(object sender, TextBoxEx.ButtonClickArgs e)
        {
            TextBoxEx titem = (TextBoxEx)sender;
            TextBoxExSimple tess = (TextBoxExSimple)titem.Tag;

            if (tess.VarType == InputVarType.ClassData)
            {
                if (tess.SourceType.Type.IsArray != true)
                {
                    HwCommStruct hw = (HwCommStruct)titem.TagData5;
                    if (hw == null)
                    {
                        object hw2 = iasm.Convert.GetNewObject(tess.SourceType.Type);
                        titem.TagData5 = hw2;
                        hw = (HwCommStruct)hw2;
                    }
                    // Unlike btn_Click, the child reuses SaveRestoreKey unchanged, so its registry
                    // entries are "key_" plus the child's own field names. MakeLengthZero is not
                    // passed and stays at its default false.
                    FrmInputListEx fieOptionW = new FrmInputListEx(this.Text + " " + tess.DisplayText, lblDesc.Text, hw, hw.AllProperty.ToArray(), HeaderImage,
                                                    EditorHeaderColor,
                                                    PanHeader.BackgroundImage,
                                                    SaveRestoreKey,
                                                    ForcedHeaderWidth,
                                                    ForcedFullWidth,
                                                    ForcedViewOnly,
                                                    ForcedPrintLike,
                                                    oneItemHeight,
                                                    oneHeaderHeight,
                                                    ReadOnly_HeaderImage,
                                                    ReadOnly_EditorHeaderColor,
                                                    GroupHeaderColor,
                                                    ShowToolTip,
                                                    SkipIfReadOnly,
                                                    ForcedInput
                                                    );
                    fieOptionW.Size = this.Size;
                    fieOptionW.WindowState = this.WindowState;
                    fieOptionW.DoValidation = DoValidation;
                    fieOptionW.ShowDialog();
                }
            }
        }
        #endregion

        #region (4)엔터 누른 직후 발생하는 이벤트
        /// <summary>
        /// 텍스트박스에서 엔터를 누른 직후 발생하는 이벤트
        /// </summary>
        /// <param name="sender">텍스트박스</param>
        void titem_EnterKeyUp(object sender, KeyEventArgs e)
        {
            // Enter moves focus to the next visible TextBoxEx after the sender in its parent's
            // Controls order, and to the OK button when none follows. Side panels are not
            // TextBoxEx, so their element editors are passed over.
            TextBoxEx titem = (TextBoxEx)sender;
            // A box not yet placed in a container has nowhere to move focus.
            if (titem.Parent == null) return;

            bool isActiveHere = false;
            for (int i = 0; i < titem.Parent.Controls.Count; i++)
            {
                Control item = titem.Parent.Controls[i];
                if (item == null) continue;
                if (!item.VisibleREAL()) continue;
                System.Type t = item.GetType();


                if (item == titem) { isActiveHere = true; }
                else
                {
                    if (isActiveHere)
                    {
                        if (t == typeof(TextBoxEx))
                        {
                            ((TextBoxEx)item).DoFocus();
                            return;
                        }
                    }
                }
            }

            btnOK.Focus();
        }
        #endregion


        #region btnOK_Click : 확인버튼 클릭
        /// <summary>
        /// btnOK also has DialogResult.OK, which the button applies to the form before raising
        /// Click. SaveComplete resets the result to None first, so a failed check keeps the form
        /// open.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            SaveComplete(true);
        }
        #endregion

        #region MakeTopPanelEx : 제목 판넬 만들기
        /// <summary>
        /// 제목 판넬 만들기
        /// </summary>
        public PanelEx MakeTopPanelEx(string xKey, string xTitle, Image imgBack)
        {
            // Builds a group header strip. Its 1108 width and its location are placeholders that
            // ReAlignControl replaces. The height is oneHeaderHeight, the text colour is
            // GroupHeaderColor as it stands when the panel is built, and the text is indented by
            // two spaces.
            PanelEx PanParent = new PanelEx();
            PanParent.BorderColorBottom = Color.Empty;
            PanParent.BorderColorLeft = Color.Empty;
            PanParent.BorderColorRight = Color.Empty;
            PanParent.BorderColorTop = Color.Empty;
            PanParent.BorderSetType = PanelBorderSetType.None;
            PanParent.BorderSize = new System.Windows.Forms.Padding(0);
            PanParent.DoubleBuffering = true;
            PanParent.Effect = ImageEffect.None;
            PanParent.FocusAble = false;
            PanParent.Font = new System.Drawing.Font("나눔고딕", 12F, FontStyle.Bold);
            PanParent.ForeColor = GroupHeaderColor;
            PanParent.HueRotateStep = 5;
            PanParent.HueRotateTimer = 100;
            PanParent.IgnoreSetFocus = false;
            PanParent.ImageBack = imgBack;
            PanParent.ImageBottomPixel = 1;
            PanParent.ImageFore = null;
            PanParent.ImageLeftMargin = 0;
            PanParent.ImageRightPixel = 1;
            PanParent.ImageSizeFixed = false;
            PanParent.ImageTopMargin = 0;
            PanParent.Location = new System.Drawing.Point(space, space);
            PanParent.Name = xKey;
            PanParent.ScrollPosition = new System.Drawing.Point(0, 0);
            PanParent.Size = new System.Drawing.Size(1108, oneHeaderHeight);
            PanParent.TabIndex = 123;
            PanParent.Text = "  " + xTitle;
            PanParent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            PanParent.UseAntialias = true;
            return PanParent;
        }
        #endregion

        #region PanMain_Click : 스크롤영역 클릭시 포커스 지정
        private void PanMain_Click(object sender, EventArgs e)
        {
            // Gives PanMain focus when its empty area is clicked.
            PanMain.Focus();
        }
        #endregion

        #endregion

        #region GetResult : <문자열 키값>이 있나? 리턴
        /// <summary>
        /// 특정 <문자열 키값>이 있나? 리턴
        /// </summary>
        public TextBoxEx GetResult(string Key)
        {
            // Same lookup as GetTextBoxEx.
            return GetTextBoxEx(Key);
        }
        #endregion
        #region GetTextBoxEx : <문자열 키값>이 있나? 리턴
        /// <summary>
        /// 특정 <문자열 키값>이 있나? 리턴
        /// </summary>
        public TextBoxEx GetTextBoxEx(string Key)
        {
            // The match ignores case and surrounding spaces. The first TextBoxEx whose name
            // matches wins, and null is returned when none does. Element editors inside side
            // panels are not in ControlData and cannot be found here. Example: " gain " finds the
            // box named "Gain".
            Key = Key.ToTrimLower();
            TextBoxEx Result = null;
            for (int i = 0; i < ControlData.Count; i++)
            {
                TextBoxEx item = ControlData[i] as TextBoxEx;
                if (item == null) continue;
                if (ControlData[i].Name.ToTrimLower() == Key)
                {
                    Result = item;
                    break;
                }
            }
            return Result;
        }
        #endregion

        #region SaveComplete : 입력한 값을 허용하지 실데이터 완성
        /// <summary>
        /// 입력한 값을 허용하지 실데이터 완성
        /// </summary>
        public bool SaveComplete(bool DiagResult = false)
        {
            // The result starts as None, so every early return on a validation failure leaves it
            // there and the form open. It becomes OK only at the end, and only when DiagResult is true.
            DialogResult = DialogResult.None;
            bool result = false;

            // ValidateData handlers see every TextBoxEx in ControlData, read-only ones included,
            // each paired with its descriptor. If a handler sets isValid to false, the save stops
            // and its message is shown.
            if (ValidateData != null)
            {
                List<TextBoxExSimpleSet> AllControl = new List<TextBoxExSimpleSet>();
                for (int i = 0; i < ControlData.Count; i++)
                {
                    if (ControlData[i].GetType() != typeof(TextBoxEx)) continue;

                    TextBoxEx item = (TextBoxEx)ControlData[i];
                    TextBoxExSimple ItemData = (TextBoxExSimple)item.Tag;
                    TextBoxExSimpleSet ItemSet = new TextBoxExSimpleSet(item, ItemData);
                    AllControl.Add(ItemSet);
                }

                ValidateDataArgs e = new ValidateDataArgs(AllControl);
                OnValidateData(e);
                if (!e.isValid)
                {
                    MessageBox.Show(e.ErrorMessage, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return result;
                }
            }

            // The results are rebuilt on each call, so a failed check below leaves them holding
            // only the boxes checked so far.
            SelectedBox = new List<TextBoxEx>();
            SelectedValue = new System.Collections.Specialized.NameValueCollection();

            for (int i = 0; i < ControlData.Count; i++)
            {
                if (ControlData[i].GetType() != typeof(TextBoxEx)) continue;

                TextBoxEx titem = (TextBoxEx)ControlData[i];
                TextBoxExSimple tess = (TextBoxExSimple)titem.Tag;

                // 수정 못하는 건 남을 생성하지 않음
                if (ForcedInput == false)
                {
                    // Boxes whose item cannot be input are left out of the results and out of the
                    // write-back, unless ForcedInput is set.
                    if (!tess.CanInput) continue;
                }

                // With DoValidation off, invalid input is accepted and saved as it is. With it on,
                // the first invalid box stops the save, shows its error with the field name and
                // takes focus, and registry values already written for earlier boxes stay written.
                TextBoxExValidateResult tresult = titem.isValidInput();
                if (DoValidation && !tresult.isValid)
                {
                    MessageBox.Show(tresult.ValidErr + "(" + tess.Field + ")", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    titem.DoFocus();
                    return result;
                }

                SelectedBox.Add(titem);
                // 변경시점 마다 컨트롤 이름을 비으?하여 하나의 키로 만듬
                if (SaveRestoreKey != "") iasm.Registry.SetValue("FrmInputListEx", SaveRestoreKey + "_" + titem.Name, titem.Text);
                // NameValueCollection allows repeated names, so two items with the same Field add
                // two values under one key.
                SelectedValue.Add(titem.Name, titem.Text);
            }

            // Write-back runs only after every box has passed, so a failed save does not assign
            // anything to AutoObject.
            if (AutoObject != null)
            {
                for (int i = 0; i < ControlData.Count; i++)
                {
                    if (ControlData[i].GetType() != typeof(TextBoxEx)) continue;

                    TextBoxEx titem = (TextBoxEx)ControlData[i];
                    TextBoxExSimple tess = (TextBoxExSimple)titem.Tag;

                    // 수정 못하는 건 만들어 넣지 않음
                    if (ForcedInput == false)
                    {
                        if (!tess.CanInput) continue;
                    }
                    int ArrayData = tess.TypeName.IsArrayTypeInt(tess.HwTypeName);

                    // Class values and collections are assigned as the objects kept in TagData5.
                    // Plain values are converted from the box text with the descriptor's source
                    // type.
                    if (tess.VarType == InputVarType.ClassData)
                    {
                        if (ForcedInput)
                        {
                            // With ForcedInput, a property that cannot be set falls back to a
                            // field named with a leading underscore. Example: Field "Gain" tries
                            // the property Gain, then the field "_Gain".
                            if (!AutoObject.SetPropertyValue(tess.Field,titem.TagData5))
                            {
                                AutoObject.SetField("_" + tess.Field, titem.TagData5);
                            }
                        }
                        else
                        {
                            AutoObject.SetPropertyValue(tess.Field, titem.TagData5);
                        }
                    }
                    else if (ArrayData > 0)
                    {
                        if (ForcedInput)
                        {
                            if (!AutoObject.SetPropertyValue(tess.Field, titem.TagData5))
                            {
                                AutoObject.SetField("_" + tess.Field, titem.TagData5);
                            }
                        }
                        else
                        {
                            AutoObject.SetPropertyValue(tess.Field, titem.TagData5);
                        }
                    }
                    else
                    {
                        object ovalue = iasm.Convert.FromTextBoxEx(iasm.Convert.ToSingleInputMode(titem.TextInputMode), tess.SourceType.Type, titem.Text);
                        if (ForcedInput)
                        {
                            if (!AutoObject.SetPropertyValue(tess.Field, ovalue)) AutoObject.SetField("_" + tess.Field, ovalue);
                        }
                        else
                        {
                            AutoObject.SetPropertyValue(tess.Field, ovalue);
                        }
                    }
                }
            }

            // SaveComplete(false) commits values without closing the form. Within this class only
            // btnOK passes true.
            if (DiagResult)
            {
                DialogResult = DialogResult.OK;
                Close();
            }

            result = true;
            return result;
        }
        #endregion

        #region SetPanel : 폼 타입을 판넬처럼 변경
        /// <summary>
        /// 폼 타입을 판넬처럼 변경
        /// </summary>
        /// <param name="m_TopLevel">최상위 폼 적용 유무</param>
        public void SetInFormMode(bool m_TopLevel = false)
        {
            // Turns the form into an embeddable panel with no border and no topmost flag. With
            // TopLevel false it can be added to another control's Controls. The header and bottom
            // panels, including the OK and close buttons, are hidden, so saving then has to go
            // through SaveComplete.
            FormBorderStyle = FormBorderStyle.None;
            TopMost = false;
            TopLevel = m_TopLevel;

            PanHeader.Visible = PanBottom.Visible = false;
        }
        #endregion

        /// <summary>
        /// 그룹 헤더를 보일/숨길(스크롤됨) 지를 결정
        /// </summary>
        public bool ShowGroupHeader = true;

        /// <summary>
        /// Text colour given to group header panels when they are built. The constructor replaces
        /// it only with a non-empty colour.
        /// </summary>
        public Color GroupHeaderColor = Color.Black;


        #region 선택 AutoObject, items, HeaderImage, FrmInputListEx_Shown, FrmInputListEx_Resize
        /// <summary>
        /// 선택된 대상의 객체
        /// 특수한 경우가 아니라면 모든 객체는 반영됨.
        /// 
        /// 단,
        /// PropertyGrid에서 팝업창 으로 선택된 객체가 포인터 형식이 아닌
        /// 일반 스트럭트일 경우에는 변수이므로 참조로 들어가지 않기에
        /// 값을 입력해도 반영되지 않음.
        /// 포인터 형식의 객체를 선택해야 팝업창에서도
        /// 입력된 값이 할당됨.
        /// </summary>
        public object AutoObject = null;

        /// <summary>
        /// 변수 이름+설명이 보이는 헤더 이미지
        /// </summary>
        public Image HeaderImage = null;

        /// <summary>
        /// 데이터를 입력하는 창 헤더 글자 색상 설정
        /// </summary>
        public Color EditorHeaderColor = Color.White;

        /// <summary>
        /// 입력된 값(컨트롤 이름, 값) 목록.
        /// SaveComplete()가 실행됐을 때 설정됨.
        /// </summary>
        public System.Collections.Specialized.NameValueCollection SelectedValue = new System.Collections.Specialized.NameValueCollection();


        /// <summary>
        /// 선택된 TextBoxExs가 반환됨.
        /// SaveComplete()가 실행됐을 때 설정됨.
        /// </summary>
        public List<TextBoxEx> SelectedBox = new List<TextBoxEx>();

        /// <summary>
        /// 마지막 입력값을 레지스트리에 저장/복원할 때 사용하는 키
        /// </summary>
        public string SaveRestoreKey = "";

        /// <summary>
        /// 몇개의 아이템이 만들어져있는가를 판별해서 폼크기를 관리할 때 사용할 퀵변수
        /// </summary>
        public TextBoxExSimple[] items = null;

        /// <summary>
        /// 동적으로 생성된 객체 리스트
        /// </summary>
        public List<Control> ControlData = new List<Control>();

        /// <summary>
        /// 폼 크기를 아이템 몇개만큼 조절할(이 이상급은 스크롤됨) 것인가? (기본 10개)
        /// </summary>
        public int ScrolItemCount = 10;

        /// <summary>
        /// textItem.HeaderWidth
        /// </summary>
        public int ForcedHeaderWidth = -1;

        /// <summary>
        /// textItem.Width
        /// </summary>
        public int ForcedFullWidth = -1;

        /// <summary>
        /// 모든 항목을 읽기 전용으로 표시
        /// </summary>
        public bool ForcedViewOnly = false;

        /// <summary>
        /// 출력에 도움되는 요소 처리
        /// </summary>
        public bool ForcedPrintLike = false;

        /// <summary>
        /// 읽기 전용일 때 적용될 헤더 이미지
        /// </summary>
        public Image ReadOnly_HeaderImage = null;

        /// <summary>
        /// 읽기 전용일 때 적용될 헤더 글자 색상
        /// </summary>
        public Color ReadOnly_EditorHeaderColor = Color.White;

        /// <summary>
        /// 툴팁 표시 여부
        /// </summary>
        public bool ShowToolTip = true;
        /// <summary>
        /// 입력할 수 없는 항목은 입력창을 만들지 않는다.
        /// </summary>
        public bool SkipIfReadOnly = false;

        /// <summary>
        /// 이벤트 발생시점에 검증을 할 것인가?
        /// </summary>
        public bool DoValidation = true;
        /// <summary>
        /// 입력할 수 없는 항목도 강제로 입력을 받아 반영한다.
        /// </summary>
        public bool ForcedInput = false;

        /// <summary>
        /// When true, a null array or class value is left null instead of being replaced by an
        /// empty array or a new instance, and the count box then shows 0.
        /// </summary>
        public bool MakeLengthZero = false;
        #endregion

        /// <summary>
        /// 데이터 검증 이벤트의 인자
        /// </summary>
        public class ValidateDataArgs : EventArgs
        {
            /// <summary>
            /// Every TextBoxEx in ControlData with its descriptor, built by SaveComplete before the
            /// handlers run.
            /// </summary>
            public List<TextBoxExSimpleSet> ALLControl = null;
            /// <summary>
            /// Starts true, so a handler has to set it to false to stop the save.
            /// </summary>
            public bool isValid = true;
            /// <summary>
            /// Shown in an error box when isValid is false.
            /// </summary>
            public string ErrorMessage = "";

            public ValidateDataArgs(List<TextBoxExSimpleSet> _ALLControl)
            {
                ALLControl = _ALLControl;
            }
        }
    }
}
