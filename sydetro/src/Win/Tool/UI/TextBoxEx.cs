/*
 * Implements a composite entry field. Its TextInputMode picks the editor that is shown: a plain or
 * masked text box, a check box, a combo or checked combo, a date picker, a click-to-edit label
 * backed by input dialogs, a color or font swatch, or a text box with a file, folder, map or
 * generic button. RefreshInputMode builds and shows that editor. GetText and SetText convert
 * between the stored string and the editor, and TextBoxEx_Resize lays out the header, editor
 * panel, unit label and right-hand buttons. Read-only mode swaps the editor panel for lblReadOnly.
 * BlockingChange makes most refresh, layout and SetText calls return early, so callers can set
 * many properties and then call RefreshAll once.
 */
namespace sydetro.Win.Tool.UI
{
    using sydetro;
    using sydetro.Type;
    using sydetro.Win.Forms;
    using sydetro.Win.Tool.Map;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class TextBoxEx : PanelD
    {
        /// <summary>
        /// Inner panel that holds the live editors: txt, txtm and lblUnit from the start, and the
        /// check box, combo and date picker once they are created. It is hidden in read-only mode,
        /// where lblReadOnly takes its place.
        /// </summary>
        private PanelD panback;
        /// <summary>
        /// Shows the value in read-only mode. The text-changed, selection and check handlers keep
        /// its Text in step with the active editor even while it is hidden, so switching to
        /// read-only shows the current value without a refresh.
        /// </summary>
        private Label lblReadOnly;
        /// <summary>
        /// Unit suffix drawn inside panback while the field is editable. TextBoxEx_Resize
        /// re-measures its width from its text whenever UnitVisible is set.
        /// </summary>
        private Label lblUnit;
        /// <summary>
        /// Plain text box used by the Normal, number, email, image-pointer, GPS, one-button, file
        /// and folder modes.
        /// </summary>
        public TextBox txt;
        /// <summary>
        /// Masked text box used by the phone, resident-code, postal, percent, mask and date/time
        /// modes. Several getters and validators reassign its Mask just before they read Text.
        /// </summary>
        public MaskedTextBox txtm;
        /// <summary>
        /// One-shot timer with a 10 ms interval, started on Enter when AutoSelectAll is on.
        /// Selecting the text on its tick lets the focus change finish before SelectAll runs.
        /// </summary>
        private Timer TimerFocus;
        /// <summary>
        /// While true, the read-only and panel paint handlers return before drawing anything.
        /// </summary>
        public bool blockPaint = false;
        /// <summary>
        /// Created by RefreshInputMode the first time CheckBox mode is selected, and null until
        /// then. Every use is null-guarded.
        /// </summary>
        private CheckBox chkControl = null;
        /// <summary>
        /// Created by RefreshInputMode for ComboSelect mode and public so callers can reach the
        /// list directly. ListData and SetText work on it only while the mode is ComboSelect.
        /// </summary>
        public ComboBox cmbControl = null;
        /// <summary>
        /// Checked combo created for MultiCheck mode. It is added to this control, not to panback,
        /// and MainLabel sits over it as its clickable face.
        /// </summary>
        private CheckedComboBox cmchkControl = null;
        /// <summary>
        /// Click-to-edit label for the memo, array, name/value and multi-check modes. It shows a
        /// grey placeholder while there is no data and opens the mode's dialog when clicked.
        /// </summary>
        private Label MainLabel = null;
        /// <summary>
        /// Side button created by CheckbtnLocation for the GPS, one-button, file-open, file-save
        /// and folder modes. btnLocation_Click decides what it does from the current mode.
        /// </summary>
        public ButtonEx btnLocation = null;
        /// <summary>
        /// Swatch label for ColorSelector and FontSelector modes. Its BackColor carries the color
        /// value and its Font the font value, and a double-click opens the matching dialog.
        /// </summary>
        private Label lblColor = null;
        /// <summary>
        /// Unit label docked right while the field is read-only, so the unit stays visible beside
        /// lblReadOnly. Its width is measured in the Unit setter and is 0 when there is no unit.
        /// </summary>
        private Label lblReadOnlyUnit = null;
        /// <summary>
        /// Caption panel docked left, created by CheckHeader. It is visible only while HeaderText
        /// is non-empty and HeaderVisible is true.
        /// </summary>
        public PanelEx Header = null;
        /// <summary>
        /// Picker created by CheckdateTimePicker for date/time modes while UseCalendar is on. It
        /// replaces txtm on screen, but txtm still receives the text that GetText reads.
        /// </summary>
        public DateTimePicker dateTimePicker = null;
        /// <summary>
        /// Re-entrancy guard held while dateTimePickerChanged writes the text. While it is set, the
        /// date branches of SetText skip pushing the value back to the picker, and the text-changed
        /// handlers and OnTextChanged stay quiet.
        /// </summary>
        public bool blockingChanged = false;
        /// <summary>
        /// Pixel offsets added to the text box's computed left and top in TextBoxEx_Resize. The top
        /// offset is used in the single-line and multiline branches only.
        /// </summary>
        private int m_TextBoxLeftAdj = 0;
        private int m_TextBoxTopAdj = 0;
        private bool m_AutoFocus = false;
        /// <summary>
        /// When true, an empty value fails isValidInput, and the header uses HeaderBack and
        /// HeaderColor while the field is enabled and unfocused.
        /// </summary>
        private bool m_MustInput = false;
        /// <summary>
        /// When true, entering the control starts TimerFocus so the text box contents are selected
        /// on its tick.
        /// </summary>
        private bool m_AutoSelectAll = true;
        /// <summary>
        /// Current input mode. Setting it through TextInputMode rebuilds the editor unless
        /// BlockingChange is set.
        /// </summary>
        private InputMode _TextInputMode = InputMode.Normal;
        /// <summary>
        /// Configuration handed to the map dialog opened by the GPS button.
        /// </summary>
        public YMapConfig MapConfig = new YMapConfig();
        /// <summary>
        /// Numeric type that txt_Leave uses to reformat NumberInputMode text. It also clamps
        /// unsigned types at zero.
        /// </summary>
        private System.Type _DataType = typeof(string);
        /// <summary>
        /// Set by ReadOnlyChanged when the field is editable and lblUnit has text. Layout then
        /// measures the unit and narrows the editors to leave room for it.
        /// </summary>
        private bool UnitVisible = false;
        /// <summary>
        /// Mask for NumberMaskMode and StringMaskMode. When it is empty, RefreshInputMode uses a
        /// built-in four-character default for the mode.
        /// </summary>
        private string _Mask = "";
        /// <summary>
        /// ARGB integer of the chosen color in ColorSelector mode. GetText returns it while the
        /// control is disabled and reads the swatch color otherwise.
        /// </summary>
        private int SelectedColor = 0;
        private ColorDialog colorDialog1 = null;
        /// <summary>
        /// Serialized font string for FontSelector mode. The Fonts property converts it to and from
        /// a Font.
        /// </summary>
        private string SelectedFont = "";
        /// <summary>
        /// In font mode, chooses whether the swatch shows the font name or a fixed caption.
        /// </summary>
        private bool _SelectorFontNameShow = true;
        private FontDialog fontDialog1 = null;
        /// <summary>
        /// Set after each handled key-up. After Enter it is cleared about 200 ms later from a
        /// background task, so further key-ups inside that window are ignored. Other keys clear it
        /// at once.
        /// </summary>
        private bool blockKeyup = false;
        /// <summary>
        /// Held while DoFocus moves focus between editors, so key-up handling is skipped during the
        /// move.
        /// </summary>
        private bool blockingKeyUp = false;
        /// <summary>
        /// Grey placeholder captions that MainLabel shows when the matching mode has no data.
        /// GetText for memo mode and GetDisplay for all these modes strip them from the label text.
        /// </summary>
        private string MultiCheckText = "클릭하여 선택하세요.";
        /// <summary>
        /// Memo mode keeps no separate data field. Its value is MainLabel's text with this
        /// placeholder removed.
        /// </summary>
        private string NormalMemoText = "클릭하여 입력하세요.";
        private string StringArrayText = "클릭하여 문자 배열을 입력 하세요.";
        /// <summary>
        /// Array and name/value data are stored as strings whose fields are joined by Var.spField,
        /// with Var.spRecord between name/value records. MainLabel shows a comma-joined form of
        /// them.
        /// </summary>
        private string StringArrayData = "";
        private string IntArrayText = "클릭하여 숫자 배열을 입력 하세요.";
        private string IntArrayData = "";
        private string DoubleArrayText = "클릭하여 숫자 배열을 입력 하세요.";
        private string DoubleArrayData = "";
        private string NameValueText = "클릭하여 이름/값을 입력 하세요.";
        private string NameValueData = "";
        private string NameValueArrayText = "클릭하여 이름/값 배열을 입력 하세요.";
        private string NameValueArrayData = "";
        /// <summary>
        /// Set by RefreshInputMode when the mode is a date/time mode and UseCalendar is on. SetText
        /// then also updates the picker, and GetText honours the picker's check box.
        /// </summary>
        private bool isShowCalendar = false;
        /// <summary>
        /// Set when a change is reported, when the picker is clicked, or by SetChangeDefault. Once
        /// it is set, SetChangeDefault does nothing more.
        /// </summary>
        public bool AnyChanged = false;
        /// <summary>
        /// Batch-update switch. While it is true, the Text setter only records LastSetText, and
        /// most refresh, layout, color and SetText calls return at once. RefreshAll clears it and
        /// reapplies everything.
        /// </summary>
        public bool BlockingChange = false;
        private Color _ReadOnlyBorderColor = Color.Silver;
        public object DataSubSource = null;
        public object TagData1 = null;
        public object TagData2 = null;
        public object TagData3 = null;
        public object TagData4 = null;
        public object TagData5 = null;
        public object TagData6 = null;
        public object TagData7 = null;
        public object TagData8 = null;
        public object TagData9 = null;
        public object TagData10 = null;
        /// <summary>
        /// Header settings. Each state (read-only, not-must, disabled, error, focused) has its own
        /// background image and text color, and RefreshHeaderBackground chooses between them.
        /// </summary>
        public int _HeaderWidth = 80;
        public int _HeaderSpace = 5;
        public Color _HeaderColor = Color.White;
        public Color _HeaderBorderColor = Color.Gainsboro;
        public Color _HeaderColor_ReadOnly = Color.White;
        public Color _HeaderColor_NotMust = Color.White;
        public Color _HeaderColor_Disable = Color.White;
        public Color _HeaderColor_Error = Color.White;
        public Color _HeaderColor_Enter = Color.White;
        public Font _HeaderFont = null;
        public Image _HeaderBack = null;
        public Image _HeaderBack_ReadOnly = null;
        public Image _HeaderBack_NotMust = null;
        public Image _HeaderBack_Disable = null;
        public Image _HeaderBack_Error = null;
        public Image _HeaderBack_Enter = null;
        public string _HeaderText = "";
        public bool _HeaderVisible = true;
        /// <summary>
        /// Numeric format applied by RefreshFormatMinMax in number modes. An empty string leaves
        /// the text unformatted.
        /// </summary>
        public string _FormatString = "";
        /// <summary>
        /// Optional [min, max] pair that RefreshFormatMinMax clamps number modes into. A NaN bound
        /// is skipped, and arrays shorter than two are ignored.
        /// </summary>
        private double[] _NumberArea = null;
        /// <summary>
        /// Filter string passed to the open and save file dialogs.
        /// </summary>
        private string _FileFilter = "All File|*.*";
        /// <summary>
        /// When true, an Enter or Tab key-up moves focus to the next enabled sibling after this
        /// control.
        /// </summary>
        private bool _AutoNext = false;
        /// <summary>
        /// Alignment applied to the header caption when HeaderTextAlign changes.
        /// </summary>
        private ContentAlignment _HeaderTextAlign = ContentAlignment.MiddleCenter;
        /// <summary>
        /// Tooltip text. While it is empty, ShowToolTip shows nothing.
        /// </summary>
        private string _DescText = "";
        private bool _FocusShowToolTip = true;
        /// <summary>
        /// Panel docked right that holds the image buttons added by the AddRightButton methods. It
        /// is created on the first add.
        /// </summary>
        private PanelEx PanRight = null;
        /// <summary>
        /// Width reserved for PanRight in layout. RefreshPanRight recomputes it, and it is 0 when
        /// there are no buttons or the field is read-only.
        /// </summary>
        private int PanRightWidth = 0;
        /// <summary>
        /// Gap in pixels around and between the right-hand buttons.
        /// </summary>
        private int rspace = 2;
        /// <summary>
        /// When true, RefreshInputMode leaves the control's own Padding alone.
        /// </summary>
        private bool _UseManualPadding = false;
        /// <summary>
        /// Error state. While the field is not read-only, it makes RefreshHeaderBackground prefer
        /// the error image.
        /// </summary>
        private bool _Error = false;
        /// <summary>
        /// Picker check-box settings. When the box is shown and unchecked, the date modes of
        /// GetText return an empty string.
        /// </summary>
        private bool _CalendarShowCheck = false;
        private bool _CalendarChecked = false;
        /// <summary>
        /// Allows date modes to use the picker. When false, they type into txtm instead.
        /// </summary>
        private bool _UseCalendar = true;
        /// <summary>
        /// Default value. It is applied only when the field currently reads as empty.
        /// </summary>
        public string _Default = "";
        /// <summary>
        /// When true, RefreshInputMode right-aligns the number, percent and number-mask modes and
        /// left-aligns all other modes.
        /// </summary>
        private bool _AutoTextAlign = true;
        /// <summary>
        /// Backing store for the ReadOnly property.
        /// </summary>
        private ReadOnlyMode _bool = ReadOnlyMode.None;
        /// <summary>
        /// Flat print style. Header images are removed, PrintBackColor is used throughout, a single
        /// outer border is drawn, and the paint handlers draw black text.
        /// </summary>
        private bool _PrintLike = false;
        /// <summary>
        /// Last value given to the Text setter. It is recorded even during a batch update, so
        /// RefreshAll and the Shown handler can apply it again.
        /// </summary>
        public string LastSetText = "";
        /// <summary>
        /// Inset of the text boxes from the left edge and, for multiline boxes, from the top and
        /// bottom.
        /// </summary>
        private int _Margin = 5;
        private Color _DataBackColor = Color.White;
        /// <summary>
        /// Background used for the editors while one of them has focus.
        /// </summary>
        private Color _EnterColor = Color.FromArgb(252, 252, 246);
        /// <summary>
        /// Background of the read-only labels.
        /// </summary>
        private Color _ReadOnlyColor = Color.FromName("Control");
        private Color _PrintBackColor = Color.FromName("Control");
        /// <summary>
        /// CheckBox mode strings. The Display strings caption the box and the read-only text, and
        /// the Data strings are what GetText returns for checked and unchecked.
        /// </summary>
        public string _CheckYesDisplay = "예";
        public string _CheckYesData = "1";
        public string _CheckNoDisplay = "아니오";
        public string _CheckNoData = "0";
        /// <summary>
        /// When true, NumberInputMode accepts any key instead of filtering to digits, sign and
        /// decimal characters.
        /// </summary>
        private bool _isNumberKeyDownDisable = false;
        /// <summary>
        /// Set when a list item value contains ":rgb(". It switches the combo to owner draw and
        /// turns on color mode for the checked combo.
        /// </summary>
        private bool chkisColor = false;
        /// <summary>
        /// Prevents the DrawItem handler from being attached to the combo more than once.
        /// </summary>
        private bool cmbControl_di_Attached = false;
        public string ComboBoxInitValue = "";
        /// <summary>
        /// Items for the combo and checked-combo modes. Assigning ListData reloads whichever of
        /// those editors exists in the current mode.
        /// </summary>
        public List<NameValue> _ListData = null;
        /// <summary>
        /// Value last reported through TextChange. OnTextChanged raises the event only when the
        /// current Text differs from it.
        /// </summary>
        public string LastTexted = "";
        /// <summary>
        /// True while an inner editor has focus. It drives the focused background color, the header
        /// state and the tooltip.
        /// </summary>
        private bool isFocuesEntered = false;
        /// <summary>
        /// Stop each text box's TextChanged handler from re-entering itself while it updates
        /// lblReadOnly and reports the change.
        /// </summary>
        private bool blockingtxtChanged = false;
        private bool blockingtxtmChanged = false;
        /// <summary>
        /// Set by RefreshInputMode for combo, calendar and print-like modes. panback then gets no
        /// border and takes the control's own back color.
        /// </summary>
        private bool panBackNoBorder = false;
        /// <summary>
        /// Set by SetListDataSelect so a programmatic selection does not raise TextChange.
        /// </summary>
        private bool ComboSelectBlocking = false;
        /// <summary>
        /// Pair stored by SetOneBtnValue. SelDisplay is shown in txt, and SelValue is kept for
        /// callers to read.
        /// </summary>
        public string SelDisplay = "";
        public string SelValue = "";
        public bool MakedBtnEvent = false;
        /// <summary>
        /// Pens and insets for print-like drawing: text in black, units in grey, with 2-pixel left
        /// and 4-pixel right insets.
        /// </summary>
        private Pen br_print_text = new Pen(Color.Black);
        private Pen br_print_unit = new Pen(Color.Gray);
        private int printspace = 2;
        private int printspaceR = 4;
        /// <summary>
        /// Tooltip supplied from outside. ShowToolTip and CloseToolTip return without doing
        /// anything while it is null.
        /// </summary>
        public ToolTip tooltip_item = null;
        /// <summary>
        /// Brushes for the attach prompts: grey while nothing is attached, steel blue once
        /// AttachedCount is positive.
        /// </summary>
        private Brush attBr = new Pen(Color.Gainsboro).Brush;
        private Brush attBrExist = new Pen(Color.SteelBlue).Brush;
        /// <summary>
        /// Number of attached items. panback_Paint chooses the attach prompt from it.
        /// </summary>
        public int AttachedCount = 0;
        /// <summary>
        /// Set by the first paint of lblReadOnly or panback. RefreshInputMode changes Padding only
        /// after that.
        /// </summary>
        private bool anyPainted = false;
        /// <summary>
        /// Designer container that owns TimerFocus. Dispose disposes it.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Turns on double buffering and user painting, builds the child controls, creates the
        /// read-only unit label, copies the control font into both text boxes and runs one layout
        /// pass. The header, the non-text editors and the button panel are created later, on
        /// demand.
        /// </summary>
        public TextBoxEx()
        {
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.InitializeComponent();
            // Created here because the Unit setter and ReadOnlyChanged use lblReadOnlyUnit without
            // a null check.
            this.ChecklblReadOnlyUnit();
            this.DoubleBuffering = true;
            this.txt.Font = this.Font;
            this.txtm.Font = this.Font;
            this.panback.Top = 0;
            this.panback.Left = 0;
            this.panback.Padding = new Padding(0);
            // Places panback and the text boxes for the designer size before any mode is applied.
            this.TextBoxEx_Resize(null, null);
        }

        /// <summary>
        /// Creates the side button on first use. Then, on every call, it sets the caption and size
        /// for the current mode: 40 pixels wide for GPS and one-button modes, 70 for file and
        /// folder modes. Other modes leave the caption and size as they were. Visibility is set by
        /// the callers.
        /// </summary>
        public void CheckbtnLocation()
        {
            if (this.btnLocation == null)
            {
                this.btnLocation = new ButtonEx();
                this.btnLocation.BackgroundImage = sydetro.Properties.Resources.btn_back;
                this.btnLocation.ButtonImage = null;
                this.btnLocation.FlatStyle = FlatStyle.Popup;
                this.btnLocation.Image = null;
                this.btnLocation.ImgWidth = 32;
                this.btnLocation.LeftSpace = 0;
                // Starting location only. TextBoxEx_Resize later aligns the button with the right
                // edge, full height.
                this.btnLocation.Location = new Point(217, 0);
                this.btnLocation.Name = "btnLocation";
                this.btnLocation.TabIndex = 8;
                this.btnLocation.TopSpace = 0;
                this.btnLocation.UseVisualStyleBackColor = true;
                this.btnLocation.Visible = false;
                this.btnLocation.Click += new EventHandler(this.btnLocation_Click);
                this.Controls.Add(this.btnLocation);
            }
            if (this.TextInputMode == InputMode.GpsLocationMode)
            {
                this.btnLocation.Text = "선택";
                this.btnLocation.Size = new Size(40, 29);
            }
            else if (this.TextInputMode == InputMode.OneBtnMode)
            {
                this.btnLocation.Text = "선택";
                this.btnLocation.Size = new Size(40, 29);
            }
            else if (this.TextInputMode == InputMode.FileOpenSelect)
            {
                this.btnLocation.Text = "파일선택";
                this.btnLocation.Size = new Size(70, 29);
            }
            else if (this.TextInputMode == InputMode.FileSaveSelect)
            {
                this.btnLocation.Text = "파일선택";
                this.btnLocation.Size = new Size(70, 29);
            }
            else if (this.TextInputMode == InputMode.FolderSelect)
            {
                this.btnLocation.Text = "폴더선택";
                this.btnLocation.Size = new Size(70, 29);
            }
        }

        /// <summary>
        /// Creates the color and font swatch once; later calls do nothing. In font mode the first
        /// caption is the current font name or a fixed caption, depending on SelectorFontNameShow.
        /// </summary>
        public void ChecklblColor()
        {
            if (this.lblColor == null)
            {
                this.lblColor = new Label();
                // Starts hidden and tiny. TextBoxEx_Resize sizes it to panback's area less a
                // 2-pixel inset on each side.
                this.lblColor.Location = new Point(-3, 0);
                this.lblColor.Name = "lblColor";
                this.lblColor.Size = new Size(2, 16);
                this.lblColor.TabIndex = 10;
                this.lblColor.TextAlign = ContentAlignment.MiddleCenter;
                this.lblColor.Visible = false;
                this.lblColor.DoubleClick += new EventHandler(this.lblColor_DoubleClick);
                if (this._TextInputMode == InputMode.FontSelector)
                {
                    if (this._SelectorFontNameShow)
                    {
                        this.lblColor.Text = this.Fonts.Name;
                    }
                    else
                    {
                        this.lblColor.Text = "폰트 설정";
                    }
                }
                this.Controls.Add(this.lblColor);
            }
        }

        /// <summary>
        /// Creates the read-only unit label if it is missing. On every call it also copies
        /// lblReadOnly's back color onto the label so the two match.
        /// </summary>
        public void ChecklblReadOnlyUnit()
        {
            if (this.lblReadOnlyUnit == null)
            {
                this.lblReadOnlyUnit = new Label();
                this.lblReadOnlyUnit.Location = new Point(2, 2);
                this.lblReadOnlyUnit.Name = "lblReadOnlyUnit";
                this.lblReadOnlyUnit.Size = new Size(0, 12);
                this.lblReadOnlyUnit.TabIndex = 0;
                this.lblReadOnlyUnit.TextAlign = ContentAlignment.MiddleLeft;
                this.lblReadOnlyUnit.Visible = false;
                this.lblReadOnlyUnit.BackColor = this._ReadOnlyColor;
                this.lblReadOnlyUnit.Paint += new PaintEventHandler(this.lblReadOnlyUnit_Paint);
                this.lblReadOnlyUnit.Click += new EventHandler(this.lblReadOnlyUnit_Click);
                this.Controls.Add(this.lblReadOnlyUnit);
            }
            if (this.lblReadOnlyUnit != null)
            {
                this.lblReadOnlyUnit.BackColor = this.lblReadOnly.BackColor;
            }
        }

        /// <summary>
        /// Creates the header on first call: docked left, sized to HeaderWidth, using HeaderFont or
        /// a bold 9-point default, and moved to the front of the child order. It then shows the
        /// header only when HeaderText is non-empty and HeaderVisible is true, refreshing its
        /// background when shown.
        /// </summary>
        public void CheckHeader()
        {
            if (this.Header == null)
            {
                this.Header = new PanelEx();
                this.Header.ImageBack = this._HeaderBack;
                this.Header.ForeColor = this._HeaderColor;
                this.Header.TextAlign = ContentAlignment.MiddleCenter;
                if (this._HeaderFont == null)
                {
                    this.Header.Font = new Font("나눔고딕", 9f, FontStyle.Bold);
                }
                else
                {
                    this.Header.Font = this._HeaderFont;
                }
                this.Header.Width = this._HeaderWidth;
                this.Header.Text = this._HeaderText;
                this.Header.Dock = DockStyle.Left;
                this.Header.ImageRightPixel = 1;
                // Left false here so that the first RefreshHeaderBackground call sets the border
                // colors and then marks the size fixed.
                this.Header.ImageSizeFixed = false;
                this.Controls.Add(this.Header);
                this.Controls.SetChildIndex(this.Header, 0);
            }
            if (this.HeaderText != "" && this._HeaderVisible)
            {
                this.Header.Visible = true;
                this.RefreshHeaderBackground();
            }
            else
            {
                this.Header.Visible = false;
            }
        }

        /// <summary>
        /// Returns the width a header would need for targetText: the measured string width times
        /// 1.3, truncated to int. It measures with the header font or, if none is set, a bold
        /// 9-point font, and returns 0 when no header exists. Example: a 60.0-pixel measurement
        /// gives 78.
        /// </summary>
        public int MeasHeader(string targetText)
        {
            int width = 0;
            if (this.Header == null)
            {
                return width;
            }
            Graphics graphics = this.Header.CreateGraphics();
            Var.RenderOption(graphics, RenderTypes.UsingVelraniaSetting);
            if (this.Header.Font == null)
            {
                Font font = new Font("나눔고딕", 9f, FontStyle.Bold);
                width = (int)(graphics.MeasureString(targetText, font).Width * 1.3f);
            }
            else
            {
                width = (int)(graphics.MeasureString(targetText, this.Header.Font).Width * 1.3f);
            }
            graphics.Dispose();
            return width;
        }

        /// <summary>
        /// Creates the picker once, inside panback, with the calendar check settings and the
        /// control font. Does nothing while UseCalendar is off. The picker starts at the current
        /// time, and ValueChanged is attached after that assignment, so the initial value does not
        /// run dateTimePickerChanged.
        /// </summary>
        public void CheckdateTimePicker()
        {
            if (!this._UseCalendar)
            {
                return;
            }
            if (this.dateTimePicker == null)
            {
                this.dateTimePicker = new DateTimePicker();
                this.dateTimePicker.ShowCheckBox = this._CalendarShowCheck;
                this.dateTimePicker.Checked = this._CalendarChecked;
                this.dateTimePicker.CalendarFont = this.Font;
                this.dateTimePicker.Font = this.Font;
                this.dateTimePicker.Format = DateTimePickerFormat.Custom;
                this.dateTimePicker.Location = new Point(0, 0);
                this.dateTimePicker.Name = "dateTimePicker";
                this.dateTimePicker.TabIndex = 0;
                this.dateTimePicker.MouseDown += new MouseEventHandler(this.dateTimePicker_MouseDown);
                this.dateTimePicker.TextChanged += new EventHandler(this.dateTimePicker_TextChanged);
                this.dateTimePicker.Value = DateTime.Now;
                this.dateTimePicker.ValueChanged += new EventHandler(this.DateTimePicker_ValueChanged);
                this.panback.Controls.Add(this.dateTimePicker);
                this.dateTimePicker.Layout += new LayoutEventHandler(this.dateTimePicker_Layout);
            }
        }

        private void dateTimePicker_Layout(object sender, LayoutEventArgs e)
        {
        }

        private void dateTimePicker_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Any mouse press on the picker counts as a change, even if the value ends up the same.
        /// </summary>
        private void dateTimePicker_MouseDown(object sender, MouseEventArgs e)
        {
            this.AnyChanged = true;
        }

        /// <summary>
        /// On the first call only, marks the field as changed and pushes the picker's current value
        /// into the text as if the user had picked it. Later calls do nothing because AnyChanged is
        /// already true.
        /// </summary>
        public void SetChangeDefault()
        {
            if (!this.AnyChanged)
            {
                this.AnyChanged = true;
                this.DateTimePicker_ValueChanged(this.dateTimePicker, null);
            }
        }

        /// <summary>
        /// Copies the picker value into the text in the string form the mode expects, and records
        /// the picker's check state. blockingChanged is held so SetText does not write back to the
        /// picker and the text-changed handlers stay quiet. When CallFired is true, a single
        /// OnTextChanged call runs after the guard is cleared.
        /// </summary>
        public void dateTimePickerChanged(bool CallFired)
        {
            // Returns while a picker update is already in progress, which stops SetText and the
            // picker from looping.
            if (this.blockingChanged)
            {
                return;
            }
            DateTimePicker picker = this.dateTimePicker;
            if (picker == null)
            {
                return;
            }
            DateTime value = picker.Value;
            this.blockingChanged = true;
            this.AnyChanged = true;
            this._CalendarChecked = picker.Checked;
            switch (this.TextInputMode)
            {
                case InputMode.DateTime_FULL:
                case InputMode.DateTime_FULLS:
                case InputMode.DateTime_DATE:
                case InputMode.DateTime_DATEMONTH:
                    // Full, short-full, date and month modes all pass through the database date
                    // string. SetText then rebuilds the masked text in the layout of the mode.
                    this.SetText(ExtensionDateTime.ToStringDB(value, false, DataBaseType.MsSql));
                    break;

                case InputMode.DateTime_TIME:
                    this.SetText(ExtensionDateTime.ToLongTimeStringKR(value));
                    break;

                case InputMode.DateTime_TIMEMIN:
                case InputMode.DateTime_TIMEMINS:
                    // Example: a picker time of 9:05 becomes "09:05".
                    this.SetText(value.Hour.ToString("00") + ":" + value.Minute.ToString("00"));
                    break;
            }
            this.blockingChanged = false;
            if (CallFired)
            {
                this.OnTextChanged();
            }
        }

        /// <summary>
        /// Ends a batch update. It clears BlockingChange, rebuilds the editor for the mode,
        /// reapplies the read-only state, restores LastSetText and lays out again. LastSetText is
        /// set after the rebuild because RefreshInputMode clears both text boxes.
        /// </summary>
        public void RefreshAll()
        {
            this.BlockingChange = false;
            this.RefreshInputMode();
            this.ReadOnlyChanged();
            this.SetText(this.LastSetText);
            this.TextBoxEx_Resize(null, null);
        }

        /// <summary>
        /// Chooses the header image and text color from the control state, in priority order:
        /// read-only, error, enabled and focused, enabled and must-input or not, disabled. If
        /// nothing matched it falls back to HeaderBack; while there is still no image, it takes the
        /// first non-null of the NotMust, Disable, Error, Enter and ReadOnly images. It also shows
        /// or hides the tooltip as focus changes. Print-like mode strips the image and uses
        /// PrintBackColor instead.
        /// </summary>
        public void RefreshHeaderBackground()
        {
            if (this.BlockingChange)
            {
                return;
            }
            if (this.PrintLike)
            {
                if (this.Header != null)
                {
                    if (this.Header.ImageBack != null)
                    {
                        this.Header.ImageBack = null;
                    }
                    if (this.Header.BackColor != this.PrintBackColor)
                    {
                        this.Header.BackColor = this.PrintBackColor;
                    }
                }
                // In print-like mode the tooltip still follows focus, but only while the control
                // is enabled.
                if (this.Enabled)
                {
                    if (this.isFocuesEntered)
                    {
                        if (this.FocusShowToolTip)
                        {
                            this.ShowToolTip();
                        }
                    }
                    else if (this.FocusShowToolTip)
                    {
                        this.CloseToolTip();
                    }
                }
            }
            else if (this.Header != null)
            {
                Image image = null;
                Color foreColor = Color.Black;
                bool matched = false;
                // A state whose image is null does not count as a match, and the fallbacks below
                // decide. For example, a read-only field without HeaderBack_ReadOnly gets
                // HeaderBack when that image is set.
                if (this.ReadOnly == ReadOnlyMode.ReadOnly)
                {
                    if (this._HeaderBack_ReadOnly != null)
                    {
                        image = this._HeaderBack_ReadOnly;
                        foreColor = this._HeaderColor_ReadOnly;
                        matched = true;
                    }
                }
                else if (this.Error)
                {
                    if (this._HeaderBack_Error != null)
                    {
                        image = this._HeaderBack_Error;
                        foreColor = this._HeaderColor_Error;
                        matched = true;
                    }
                }
                else if (this.Enabled)
                {
                    if (this.isFocuesEntered)
                    {
                        if (this._HeaderBack_Enter != null)
                        {
                            image = this._HeaderBack_Enter;
                            foreColor = this._HeaderColor_Enter;
                            matched = true;
                        }
                        if (this.FocusShowToolTip)
                        {
                            this.ShowToolTip();
                        }
                    }
                    else
                    {
                        // A must-input field always matches on HeaderBack and HeaderColor, even
                        // when HeaderBack is null; the image fallbacks below still run in that
                        // case.
                        if (this.MustInput)
                        {
                            image = this._HeaderBack;
                            foreColor = this._HeaderColor;
                            matched = true;
                        }
                        else if (this._HeaderBack_NotMust != null)
                        {
                            image = this._HeaderBack_NotMust;
                            foreColor = this._HeaderColor_NotMust;
                            matched = true;
                        }
                        if (this.FocusShowToolTip)
                        {
                            this.CloseToolTip();
                        }
                    }
                }
                else if (this._HeaderBack_Disable != null)
                {
                    image = this._HeaderBack_Disable;
                    foreColor = this._HeaderColor_Disable;
                    matched = true;
                }
                if (!matched)
                {
                    image = this._HeaderBack;
                    foreColor = this._HeaderColor;
                }
                // The fallbacks run in a fixed order. For example, with only HeaderBack_Error set,
                // every state ends up with that image and the error text color.
                if (image == null && this._HeaderBack_NotMust != null)
                {
                    image = this._HeaderBack_NotMust;
                    foreColor = this._HeaderColor_NotMust;
                }
                if (image == null && this._HeaderBack_Disable != null)
                {
                    image = this._HeaderBack_Disable;
                    foreColor = this._HeaderColor_Disable;
                }
                if (image == null && this._HeaderBack_Error != null)
                {
                    image = this._HeaderBack_Error;
                    foreColor = this._HeaderColor_Error;
                }
                if (image == null && this._HeaderBack_Enter != null)
                {
                    image = this._HeaderBack_Enter;
                    foreColor = this._HeaderColor_Enter;
                }
                if (image == null && this._HeaderBack_ReadOnly != null)
                {
                    image = this._HeaderBack_ReadOnly;
                    foreColor = this._HeaderColor_ReadOnly;
                }
                this.Header.ForeColor = foreColor;
                // Runs once per header. The first pass sets uniform border colors from
                // HeaderBorderColor and marks the image size fixed.
                if (!this.Header.ImageSizeFixed)
                {
                    this.Header.ImageSizeFixed = true;
                    this.Header.BorderSetType = PanelBorderSetType.SameColor;
                    this.Header.BorderColorTop = this.HeaderBorderColor;
                    this.Header.BorderColorRight = this.HeaderBorderColor;
                    this.Header.BorderColorLeft = this.HeaderBorderColor;
                    this.Header.BorderColorBottom = this.HeaderBorderColor;
                }
                // The image is reassigned only when it is a different object, so repeated
                // refreshes leave the header untouched.
                if (!object.ReferenceEquals(this.Header.ImageBack, image))
                {
                    this.Header.ImageBack = image;
                }
                if (image != null)
                {
                    try
                    {
                        // ImageSizeFixed becomes false only when the header is taller than the
                        // image. A 30-pixel header with a 24-pixel image gives false; a 24-pixel
                        // header with a 30-pixel image gives true. Any failure is ignored.
                        this.Header.ImageSizeFixed = !(this.Header.Height > image.Height);
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// A change refreshes the header state, creates the header if needed and lays out again, so
        /// panback starts after the header or at the left edge.
        /// </summary>
        [Description("Header Visible"), Category("VELRANIA"), Browsable(true)]
        public bool HeaderVisible
        {
            get
            {
                return this._HeaderVisible;
            }

            set
            {
                if (this._HeaderVisible != value)
                {
                    this._HeaderVisible = value;
                    this.RefreshHeaderBackground();
                    this.CheckHeader();
                    this.TextBoxEx_Resize(null, null);
                }
            }
        }

        /// <summary>
        /// Used by btnLocation_Click for the file-open and file-save dialogs.
        /// </summary>
        [Description("파일관련 필터"), Category("VELRANIA"), Browsable(true)]
        public string FileFilter
        {
            get
            {
                return this._FileFilter;
            }

            set
            {
                if (this._FileFilter != value)
                {
                    this._FileFilter = value;
                }
            }
        }

        /// <summary>
        /// Assigned by reference. RefreshFormatMinMax reads the values on enter, on leave and after
        /// SetText.
        /// </summary>
        [Description("NumberArea(Min,Max)"), Category("VELRANIA"), Browsable(true)]
        public double[] NumberArea
        {
            get
            {
                return this._NumberArea;
            }

            set
            {
                if (this._NumberArea != value)
                {
                    this._NumberArea = value;
                }
            }
        }

        [Description("AutoNext Focus"), Category("VELRANIA"), Browsable(true)]
        public bool AutoNext
        {
            get
            {
                return this._AutoNext;
            }

            set
            {
                if (this._AutoNext != value)
                {
                    this._AutoNext = value;
                }
            }
        }

        /// <summary>
        /// Takes effect the next time RefreshFormatMinMax runs: on enter, on leave or after
        /// SetText.
        /// </summary>
        [Description("FormatString"), Category("VELRANIA"), Browsable(true)]
        public string FormatString
        {
            get
            {
                return this._FormatString;
            }

            set
            {
                if (this._FormatString != value)
                {
                    this._FormatString = value;
                }
            }
        }

        /// <summary>
        /// Each header image setter refreshes the header only when a different image object is
        /// assigned.
        /// </summary>
        [Description("_HeaderBack_ReadOnly"), Category("VELRANIA"), Browsable(true)]
        public Image HeaderBack_ReadOnly
        {
            get
            {
                return this._HeaderBack_ReadOnly;
            }

            set
            {
                if (!object.ReferenceEquals(this._HeaderBack_ReadOnly, value))
                {
                    this._HeaderBack_ReadOnly = value;
                    this.RefreshHeaderBackground();
                }
            }
        }

        [Description("_HeaderBack_NotMust"), Category("VELRANIA"), Browsable(true)]
        public Image HeaderBack_NotMust
        {
            get
            {
                return this._HeaderBack_NotMust;
            }

            set
            {
                if (!object.ReferenceEquals(this._HeaderBack_NotMust, value))
                {
                    this._HeaderBack_NotMust = value;
                    this.RefreshHeaderBackground();
                }
            }
        }

        [Description("HeaderBack_Error"), Category("VELRANIA"), Browsable(true)]
        public Image HeaderBack_Error
        {
            get
            {
                return this._HeaderBack_Error;
            }

            set
            {
                if (!object.ReferenceEquals(this._HeaderBack_Error, value))
                {
                    this._HeaderBack_Error = value;
                    this.RefreshHeaderBackground();
                }
            }
        }

        [Description("HeaderBack_Enter"), Category("VELRANIA"), Browsable(true)]
        public Image HeaderBack_Enter
        {
            get
            {
                return this._HeaderBack_Enter;
            }

            set
            {
                if (!object.ReferenceEquals(this._HeaderBack_Enter, value))
                {
                    this._HeaderBack_Enter = value;
                    this.RefreshHeaderBackground();
                }
            }
        }

        [Description("HeaderBack_Disable"), Category("VELRANIA"), Browsable(true)]
        public Image HeaderBack_Disable
        {
            get
            {
                return this._HeaderBack_Disable;
            }

            set
            {
                if (!object.ReferenceEquals(this._HeaderBack_Disable, value))
                {
                    this._HeaderBack_Disable = value;
                    this.RefreshHeaderBackground();
                }
            }
        }

        [Description("HeaderBack"), Category("VELRANIA"), Browsable(true)]
        public Image HeaderBack
        {
            get
            {
                return this._HeaderBack;
            }

            set
            {
                if (!object.ReferenceEquals(this._HeaderBack, value))
                {
                    this._HeaderBack = value;
                    this.RefreshHeaderBackground();
                }
            }
        }

        /// <summary>
        /// Gap between the header and panback. A change lays out again only once a header exists.
        /// </summary>
        [Description("HeaderSpace"), Category("VELRANIA"), Browsable(true)]
        public int HeaderSpace
        {
            get
            {
                return this._HeaderSpace;
            }

            set
            {
                if (this._HeaderSpace != value)
                {
                    this._HeaderSpace = value;
                    if (this.Header != null)
                    {
                        this.TextBoxEx_Resize(null, null);
                    }
                }
            }
        }

        /// <summary>
        /// Resizes an existing header only. panback's left edge is recalculated on the next layout
        /// pass.
        /// </summary>
        [Description("HeaderWidth"), Category("VELRANIA"), Browsable(true)]
        public int HeaderWidth
        {
            get
            {
                return this._HeaderWidth;
            }

            set
            {
                if (this._HeaderWidth != value)
                {
                    this._HeaderWidth = value;
                    if (this.Header != null)
                    {
                        this.Header.Width = this._HeaderWidth;
                    }
                }
            }
        }

        [Description("HeaderFont"), Category("VELRANIA"), Browsable(true)]
        public Font HeaderFont
        {
            get
            {
                return this._HeaderFont;
            }

            set
            {
                if (!object.ReferenceEquals(this._HeaderFont, value))
                {
                    this._HeaderFont = value;
                    if (this.Header != null)
                    {
                        this.Header.Font = this._HeaderFont;
                    }
                }
            }
        }

        /// <summary>
        /// Stores the color and runs CheckHeader. The color reaches the visible header through
        /// RefreshHeaderBackground.
        /// </summary>
        [Description("HeaderColor"), Category("VELRANIA"), Browsable(true)]
        public Color HeaderColor
        {
            get
            {
                return this._HeaderColor;
            }

            set
            {
                if (this._HeaderColor != value)
                {
                    this._HeaderColor = value;
                    this.CheckHeader();
                }
            }
        }

        /// <summary>
        /// Refreshes the header. The border colors themselves are copied only on the header's first
        /// RefreshHeaderBackground pass.
        /// </summary>
        [Description("HeaderBorderColor"), Category("VELRANIA"), Browsable(true)]
        public Color HeaderBorderColor
        {
            get
            {
                return this._HeaderBorderColor;
            }

            set
            {
                if (this._HeaderBorderColor != value)
                {
                    this._HeaderBorderColor = value;
                    this.RefreshHeaderBackground();
                }
            }
        }

        /// <summary>
        /// Per-state header text colors. They are stored only and used on the next
        /// RefreshHeaderBackground call.
        /// </summary>
        [Description("HeaderColor_ReadOnly"), Category("VELRANIA"), Browsable(true)]
        public Color HeaderColor_ReadOnly
        {
            get
            {
                return this._HeaderColor_ReadOnly;
            }

            set
            {
                if (this._HeaderColor_ReadOnly != value)
                {
                    this._HeaderColor_ReadOnly = value;
                }
            }
        }

        [Description("HeaderColor_NotMust"), Category("VELRANIA"), Browsable(true)]
        public Color HeaderColor_NotMust
        {
            get
            {
                return this._HeaderColor_NotMust;
            }

            set
            {
                if (this._HeaderColor_NotMust != value)
                {
                    this._HeaderColor_NotMust = value;
                }
            }
        }

        [Description("HeaderColor_Disable"), Category("VELRANIA"), Browsable(true)]
        public Color HeaderColor_Disable
        {
            get
            {
                return this._HeaderColor_Disable;
            }

            set
            {
                if (this._HeaderColor_Disable != value)
                {
                    this._HeaderColor_Disable = value;
                }
            }
        }

        [Description("HeaderColor_Error"), Category("VELRANIA"), Browsable(true)]
        public Color HeaderColor_Error
        {
            get
            {
                return this._HeaderColor_Error;
            }

            set
            {
                if (this._HeaderColor_Error != value)
                {
                    this._HeaderColor_Error = value;
                }
            }
        }

        [Description("HeaderColor_Enter"), Category("VELRANIA"), Browsable(true)]
        public Color HeaderColor_Enter
        {
            get
            {
                return this._HeaderColor_Enter;
            }

            set
            {
                if (this._HeaderColor_Enter != value)
                {
                    this._HeaderColor_Enter = value;
                }
            }
        }

        /// <summary>
        /// A non-empty value creates, captions and shows the header. An empty value is only stored;
        /// the header's visibility changes at the next CheckHeader call, such as the one
        /// RefreshInputMode makes.
        /// </summary>
        [Localizable(true), Description("HeaderText"), Category("VELRANIA"), Browsable(true)]
        public string HeaderText
        {
            get
            {
                return this._HeaderText;
            }

            set
            {
                if (this._HeaderText != value)
                {
                    this._HeaderText = value;
                    if (value != "")
                    {
                        this.CheckHeader();
                        if (this.Header != null)
                        {
                            this.Header.Text = this._HeaderText;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Creates the header if needed and applies the alignment to it.
        /// </summary>
        [Localizable(true), Description("HeaderTextAlign"), Category("VELRANIA"), Browsable(true)]
        public ContentAlignment HeaderTextAlign
        {
            get
            {
                return this._HeaderTextAlign;
            }

            set
            {
                if (this._HeaderTextAlign != value)
                {
                    this._HeaderTextAlign = value;
                    this.CheckHeader();
                    if (this.Header != null)
                    {
                        this.Header.TextAlign = this._HeaderTextAlign;
                    }
                }
            }
        }

        /// <summary>
        /// Tooltip text. SetToolTip also attaches it to the read-only labels and the header.
        /// </summary>
        [Localizable(true), Description("DescText"), Category("VELRANIA"), Browsable(true)]
        public string DescText
        {
            get
            {
                return this._DescText;
            }

            set
            {
                if (this._DescText != value)
                {
                    this._DescText = value;
                }
            }
        }

        /// <summary>
        /// When true, gaining focus shows the tooltip and losing focus hides it, through
        /// RefreshHeaderBackground.
        /// </summary>
        [Localizable(true), Description("FocusShowToolTip"), Category("VELRANIA"), Browsable(true)]
        public bool FocusShowToolTip
        {
            get
            {
                return this._FocusShowToolTip;
            }

            set
            {
                if (this._FocusShowToolTip != value)
                {
                    this._FocusShowToolTip = value;
                }
            }
        }

        /// <summary>
        /// Adds a half-height square button at the top of the right panel without widening the
        /// panel, so a matching AddRightButtonBottom call can sit below it in the same column. The
        /// size is (Height - rspace) / 2; a 29-pixel control with rspace 2 gives 13.
        /// </summary>
        public PictureBoxEx AddRightButtonTop(string Key, Image img, int lspace = 0, int tspace = 0)
        {
            int buttonWidth = (this.Height - this.rspace) / 2;
            return this.AddPanRight(Key, img, buttonWidth, 0, lspace, tspace, false, false, "");
        }

        /// <summary>
        /// Adds the lower half-height button at top rspace plus its size (15 for a 29-pixel
        /// control), then widens the panel by one column.
        /// </summary>
        public PictureBoxEx AddRightButtonBottom(string Key, Image img, int lspace = 0, int tspace = 0)
        {
            int buttonWidth = (this.Height - this.rspace) / 2;
            return this.AddPanRight(Key, img, buttonWidth, this.rspace + buttonWidth, lspace, tspace, true, true, "");
        }

        /// <summary>
        /// Adds a full-height square button and widens the panel by its width plus rspace. A
        /// non-empty tooltip is attached when tooltip_item is set.
        /// </summary>
        public PictureBoxEx AddRightButton(string Key, Image img, int lspace = 0, int tspace = 0, string m_ToolTipText = "")
        {
            int buttonWidth = this.Height;
            return this.AddPanRight(Key, img, buttonWidth, 0, lspace, tspace, true, false, m_ToolTipText);
        }

        /// <summary>
        /// Recomputes the right panel's width from its buttons. Editable fields show every button
        /// and reserve up to the rightmost button edge plus rspace; read-only fields hide the
        /// buttons and reserve nothing. Positions are recomputed from each button's stored origin,
        /// so repeated calls do not drift. Print-like mode nudges buttons up, and sideways by
        /// rspace.
        /// </summary>
        public void RefreshPanRight()
        {
            this.PanRightWidth = 0;
            if (this.PanRight == null)
            {
                return;
            }
            if (this.PanRight.Controls.Count <= 0)
            {
                return;
            }
            if (this.ReadOnly == ReadOnlyMode.None)
            {
                int maxRight = 0;
                for (int i = 0; i < this.PanRight.Controls.Count; i++)
                {
                    Control button = this.PanRight.Controls[i];
                    button.Visible = true;
                    if (button.Right > maxRight)
                    {
                        maxRight = button.Right;
                    }
                    // Tag layout written by AddPanRight: source image, grey image, original top,
                    // original left, lower-button flag, key.
                    object[] tag = (object[])button.Tag;
                    int top = (int)tag[2];
                    int left = (int)tag[3];
                    bool isUnder = (bool)tag[4];
                    int topShift = 1;
                    if (isUnder && this.PrintLike)
                    {
                        topShift = 2;
                    }
                    button.Top = top - (this.PrintLike ? topShift : 0);
                    button.Left = left - (this.PrintLike ? this.rspace : 0);
                }
                // Example: a rightmost button edge of 33 with rspace 2 gives 35, or 35 - 5 = 30 in
                // print-like mode. Negative results are clamped to 0.
                this.PanRightWidth = maxRight + this.rspace - (this.PrintLike ? this.rspace * 2 + 1 : 0);
                if (this.PanRightWidth < 0)
                {
                    this.PanRightWidth = 0;
                }
                this.PanRight.Width = this.PanRightWidth;
            }
            else
            {
                // Read-only branch: the buttons are hidden but still repositioned from their
                // stored origins, so showing them again needs no other step.
                for (int i = 0; i < this.PanRight.Controls.Count; i++)
                {
                    Control button = this.PanRight.Controls[i];
                    button.Visible = false;
                    object[] tag = (object[])button.Tag;
                    int top = (int)tag[2];
                    int left = (int)tag[3];
                    bool isUnder = (bool)tag[4];
                    int topShift = 1;
                    if (isUnder && this.PrintLike)
                    {
                        topShift = 2;
                    }
                    button.Top = top - (this.PrintLike ? topShift : 0);
                    button.Left = left + (this.PrintLike ? this.rspace : 0);
                }
                this.PanRightWidth = 0;
            }
        }

        /// <summary>
        /// Creates the right panel on first use. It then adds a btnWidth-square clickable picture
        /// at left PanRightWidth + lspace and top top + tspace, and keeps a grey copy of the image
        /// for the disabled state. The key is trimmed and lower-cased and becomes the control name,
        /// so GetRightButton lookups ignore case. Only calls with moveRight widen the panel.
        /// </summary>
        private PictureBoxEx AddPanRight(string Key, Image img, int btnWidth, int top, int lspace, int tspace, bool moveRight, bool isUnder, string m_ToolTipText = "")
        {
            Key = ExtensionString.ToTrimLower(Key);
            if (this.PanRight == null)
            {
                this.PanRight = new PanelEx();
                this.PanRight.Dock = DockStyle.Right;
                this.Controls.Add(this.PanRight);
            }
            // The first button starts rspace * 2 in from the panel's left edge.
            if (this.PanRightWidth == 0)
            {
                this.PanRightWidth = this.rspace * 2;
            }
            PictureBoxEx picture = new PictureBoxEx();
            picture.Name = Key;
            Bitmap source = new Bitmap(img);
            // Grey copy made by iasm.Picture.Grayscale from a second copy of the image.
            // TextBoxEx_EnabledChanged shows it while the control is disabled.
            Bitmap gray = iasm.Picture.Grayscale(new Bitmap(img), 50, 0, 0.3f, 0.59f, 0.11f);
            picture.BackgroundImage = source;
            picture.BackgroundImageLayout = ImageLayout.Zoom;
            picture.Width = btnWidth;
            picture.Top = top + tspace;
            picture.Left = this.PanRightWidth + lspace;
            // RefreshPanRight, picicon_Click and TextBoxEx_EnabledChanged all read this array by
            // index, so its order must stay fixed.
            picture.Tag = new object[] { source, gray, picture.Top, picture.Left, isUnder, Key };
            picture.Height = picture.Width;
            picture.Cursor = Cursors.Hand;
            picture.Click += new EventHandler(this.picicon_Click);
            if (m_ToolTipText != "" && this.tooltip_item != null)
            {
                this.tooltip_item.SetToolTip(picture, m_ToolTipText);
            }
            this.PanRight.Controls.Add(picture);
            if (moveRight)
            {
                this.PanRightWidth += btnWidth + this.rspace;
                this.PanRight.Width = this.PanRightWidth;
            }
            return picture;
        }

        /// <summary>
        /// Returns the first right-panel button whose name matches Key after trimming and
        /// lower-casing, or null when none matches.
        /// </summary>
        public PictureBoxEx GetRightButton(string Key)
        {
            Key = ExtensionString.ToTrimLower(Key);
            PictureBoxEx found = null;
            for (int i = 0; i < this.PanRight.Controls.Count; i++)
            {
                if (ExtensionString.ToTrimLower(this.PanRight.Controls[i].Name) == Key)
                {
                    found = (PictureBoxEx)this.PanRight.Controls[i];
                    break;
                }
            }
            return found;
        }

        /// <summary>
        /// Raises ButtonClick with the button's key, the picture control and both stored images, so
        /// one handler can tell the buttons apart by key.
        /// </summary>
        private void picicon_Click(object sender, EventArgs e)
        {
            PictureBoxEx picture = (PictureBoxEx)sender;
            object[] tag = (object[])picture.Tag;
            Bitmap source = (Bitmap)tag[0];
            Bitmap gray = (Bitmap)tag[1];
            string key = (string)tag[5];
            this.OnButtonClick(new ButtonClickArgs(key, picture, source, gray));
        }

        /// <summary>
        /// Switches the swatch caption between the current font name and a fixed caption, creating
        /// the swatch if needed.
        /// </summary>
        [Description("폰트모드일때 폰트명 보이기"), Category("VELRANIA"), Browsable(true)]
        public bool SelectorFontNameShow
        {
            get
            {
                return this._SelectorFontNameShow;
            }

            set
            {
                if (this._SelectorFontNameShow != value)
                {
                    this._SelectorFontNameShow = value;
                    this.ChecklblColor();
                    if (this._SelectorFontNameShow)
                    {
                        this.lblColor.Text = this.Fonts.Name;
                    }
                    else
                    {
                        this.lblColor.Text = "폰트 설정";
                    }
                }
            }
        }

        [Description("UseManualPadding"), Category("VELRANIA"), Browsable(true)]
        public bool UseManualPadding
        {
            get
            {
                return this._UseManualPadding;
            }

            set
            {
                if (this._UseManualPadding != value)
                {
                    this._UseManualPadding = value;
                }
            }
        }

        /// <summary>
        /// Marks the field as in error and refreshes the header, which then prefers
        /// HeaderBack_Error unless the field is read-only.
        /// </summary>
        [Description("Error"), Category("VELRANIA"), Browsable(true)]
        public bool Error
        {
            get
            {
                return this._Error;
            }

            set
            {
                if (this._Error != value)
                {
                    this._Error = value;
                    this.RefreshHeaderBackground();
                }
            }
        }

        /// <summary>
        /// Shows a check box on the picker. While that box is unchecked, GetText returns an empty
        /// string for date modes.
        /// </summary>
        [Description("달력 체크박스 사용. 체크하지 않으면 데이터가 없는것으로 처리됩니다."), Category("VELRANIA"), Browsable(true)]
        public bool CalendarShowCheck
        {
            get
            {
                return this._CalendarShowCheck;
            }

            set
            {
                if (this._CalendarShowCheck != value)
                {
                    this._CalendarShowCheck = value;
                    if (this.dateTimePicker != null)
                    {
                        this.dateTimePicker.ShowCheckBox = value;
                    }
                }
            }
        }

        /// <summary>
        /// Pushes the check state to an existing picker. dateTimePickerChanged copies the picker's
        /// state back here on each change.
        /// </summary>
        [Description("달력 체크박스 사용. 체크하지 않으면 데이터가 없는것으로 처리됩니다."), Category("VELRANIA"), Browsable(true)]
        public bool CalendarChecked
        {
            get
            {
                return this._CalendarChecked;
            }

            set
            {
                if (this._CalendarChecked != value)
                {
                    this._CalendarChecked = value;
                    if (this.dateTimePicker != null)
                    {
                        this.dateTimePicker.Checked = value;
                    }
                }
            }
        }

        /// <summary>
        /// Sets the check state even when it equals the stored value, so it re-syncs the picker
        /// unconditionally.
        /// </summary>
        public void SetCalendarChecked(bool value)
        {
            this._CalendarChecked = value;
            if (this.dateTimePicker != null)
            {
                this.dateTimePicker.Checked = value;
            }
        }

        /// <summary>
        /// Read by RefreshInputMode. Turning it off makes date modes use txtm and stops
        /// CheckdateTimePicker from creating the picker; the change applies at the next
        /// RefreshInputMode.
        /// </summary>
        [Description("달력을 사용합니다. (일자 사용시)"), Category("VELRANIA"), Browsable(true)]
        public bool UseCalendar
        {
            get
            {
                return this._UseCalendar;
            }

            set
            {
                if (this._UseCalendar != value)
                {
                    this._UseCalendar = value;
                }
            }
        }

        /// <summary>
        /// Applies to txt only; the masked box is not affected.
        /// </summary>
        [Localizable(true), Description("대소문자 입력 제한 기능입니다."), Category("VELRANIA"), Browsable(true)]
        public CharacterCasing CharacterCasing
        {
            get
            {
                return this.txt.CharacterCasing;
            }

            set
            {
                this.txt.CharacterCasing = value;
            }
        }

        [Description("단위 부분의 넓이"), Category("VELRANIA"), Browsable(true)]
        public int UnitWidth
        {
            get
            {
                return this.lblUnit.Width;
            }
        }

        /// <summary>
        /// Sets the unit suffix and measures a read-only copy at 1.3 times its text width. An empty
        /// value is ignored in Percent mode, so the % unit stays. In ImagePointer mode only the
        /// read-only copy is cleared. Any other change re-runs ReadOnlyChanged, which decides
        /// whether lblUnit is shown, and lays out again.
        /// </summary>
        [Localizable(true), Description("필수 입력해야 하는지 여부"), Category("VELRANIA"), Browsable(true)]
        public string Unit
        {
            get
            {
                return this.lblUnit.Text;
            }

            set
            {
                if (this.TextInputMode == InputMode.Percent && value == "")
                {
                    return;
                }
                if (this.TextInputMode == InputMode.ImagePointer)
                {
                    this.lblReadOnlyUnit.Text = "";
                }
                else if (this.lblUnit.Text != value)
                {
                    this.lblReadOnlyUnit.Text = value;
                    if (this.lblReadOnlyUnit.Text == "")
                    {
                        this.lblReadOnlyUnit.Width = 0;
                    }
                    else
                    {
                        Graphics graphics = this.CreateGraphics();
                        Var.RenderOption(graphics, RenderTypes.UsingVelraniaSetting);
                        // Example: a unit measured at 20 pixels gives a 26-pixel read-only unit
                        // label.
                        this.lblReadOnlyUnit.Width = (int)(graphics.MeasureString(value, this.lblReadOnlyUnit.Font).Width * 1.3f);
                        graphics.Dispose();
                    }
                    this.lblUnit.Text = value;
                    this.ReadOnlyChanged();
                    this.TextBoxEx_Resize(null, null);
                }
            }
        }

        /// <summary>
        /// Stores the mask and applies it at once in the two mask modes. Other modes pick it up
        /// when RefreshInputMode later runs in a mask mode. An empty mask is not applied here, so
        /// txtm keeps its current mask.
        /// </summary>
        [Description("숫자일때의 마스크입니다. 90같은 형식입니다. (9=미필수,0=필수입력)"), Category("VELRANIA"), Browsable(true)]
        public string NumberMask
        {
            get
            {
                return this._Mask;
            }

            set
            {
                this._Mask = value;
                if (this.TextInputMode == InputMode.NumberMaskMode || this.TextInputMode == InputMode.StringMaskMode)
                {
                    if (this._Mask != "")
                    {
                        this.txtm.Mask = this._Mask;
                    }
                }
            }
        }

        /// <summary>
        /// Alias for NumberMask.
        /// </summary>
        [Description("숫자일때의 마스크입니다. 90같은 형식입니다. (9=미필수,0=필수입력)"), Category("VELRANIA"), Browsable(true)]
        public string Mask
        {
            get
            {
                return this.NumberMask;
            }

            set
            {
                this.NumberMask = value;
            }
        }

        /// <summary>
        /// Stores the default and applies it immediately, but only if the field currently reads as
        /// empty.
        /// </summary>
        [Description("기본값 입니다."), Category("VELRANIA"), Browsable(true)]
        public string Default
        {
            get
            {
                return this._Default;
            }

            set
            {
                this._Default = value;
                this.SetDefault(this._Default);
            }
        }

        [Description("자동 Align 선택"), Category("VELRANIA"), Browsable(true)]
        public bool AutoTextAlign
        {
            get
            {
                return this._AutoTextAlign;
            }

            set
            {
                this._AutoTextAlign = value;
            }
        }

        /// <summary>
        /// Read by isValidInput and RefreshHeaderBackground. The memo and array dialogs receive its
        /// negation.
        /// </summary>
        [Description("필수 입력해야 하는지 여부"), Category("VELRANIA"), Browsable(true)]
        public bool MustInput
        {
            get
            {
                return this.m_MustInput;
            }

            set
            {
                this.m_MustInput = value;
            }
        }

        [Description("데이타 타입"), Category("VELRANIA"), Browsable(true)]
        public System.Type DataType
        {
            get
            {
                return this._DataType;
            }

            set
            {
                if (this._DataType != value)
                {
                    this._DataType = value;
                }
            }
        }

        /// <summary>
        /// Formatted value with its unit, built by GetDisplay in its non-simple form.
        /// </summary>
        [Description("데이타를 상황에 맞도록 표시 합니다."), Category("VELRANIA"), Browsable(true)]
        public string Display
        {
            get
            {
                return this.GetDisplay(false);
            }
        }

        /// <summary>
        /// NumberUpDown is folded into NumberInputMode. A real change rebuilds the editor through
        /// RefreshInputMode, unless a batch update is in progress, in which case RefreshAll
        /// rebuilds it later.
        /// </summary>
        [Description("텍스트 입력 모드"), Category("VELRANIA"), Browsable(true), Bindable(BindableSupport.Yes), ListBindable(BindableSupport.Yes)]
        public InputMode TextInputMode
        {
            get
            {
                return this._TextInputMode;
            }

            set
            {
                if (value == InputMode.NumberUpDown)
                {
                    value = InputMode.NumberInputMode;
                }
                if (this._TextInputMode != value)
                {
                    this._TextInputMode = value;
                    if (!this.BlockingChange)
                    {
                        this.RefreshInputMode();
                    }
                }
            }
        }

        [Description("자동 포커스 할지 여부"), Category("VELRANIA"), Browsable(true)]
        public bool AutoFocus
        {
            get
            {
                return this.m_AutoFocus;
            }

            set
            {
                this.m_AutoFocus = value;
            }
        }

        [Description("포커스시 자동으로 전체 Select 할지 여부"), Category("VELRANIA"), Browsable(true)]
        public bool AutoSelectAll
        {
            get
            {
                return this.m_AutoSelectAll;
            }

            set
            {
                this.m_AutoSelectAll = value;
            }
        }

        [Description("Text Box Left 보정값(+됩니다)"), Category("VELRANIA"), Browsable(true)]
        public int TextBoxLeftAdj
        {
            get
            {
                return this.m_TextBoxLeftAdj;
            }

            set
            {
                this.m_TextBoxLeftAdj = value;
            }
        }

        [Description("Text Box Top 보정값(+됩니다)"), Category("VELRANIA"), Browsable(true)]
        public int TextBoxTopAdj
        {
            get
            {
                return this.m_TextBoxTopAdj;
            }

            set
            {
                this.m_TextBoxTopAdj = value;
            }
        }

        /// <summary>
        /// Reads the alignment from the box the mode uses, and writes it to both boxes plus the
        /// matching read-only label alignment.
        /// </summary>
        [Description("Text Align"), Category("VELRANIA"), Browsable(true)]
        public HorizontalAlignment TextAlign
        {
            get
            {
                InputMode mode = this.TextInputMode;
                if (mode == InputMode.NumberInputMode || mode == InputMode.Normal || mode == InputMode.FileOpenSelect || mode == InputMode.FileSaveSelect || mode == InputMode.FolderSelect || mode == InputMode.EmailInputMode || mode == InputMode.ImagePointer)
                {
                    return this.txt.TextAlign;
                }
                return this.txtm.TextAlign;
            }

            set
            {
                this.txt.TextAlign = value;
                this.txtm.TextAlign = value;
                if (value == HorizontalAlignment.Left)
                {
                    this.lblReadOnly.TextAlign = ContentAlignment.MiddleLeft;
                }
                else if (value == HorizontalAlignment.Center)
                {
                    this.lblReadOnly.TextAlign = ContentAlignment.MiddleCenter;
                }
                else if (value == HorizontalAlignment.Right)
                {
                    this.lblReadOnly.TextAlign = ContentAlignment.MiddleRight;
                }
            }
        }

        /// <summary>
        /// Read from txt. The phone, resident-code and postal validators compare lengths against
        /// txt's value even though those modes type into txtm.
        /// </summary>
        [Description("MaxLength"), Category("VELRANIA"), Browsable(true)]
        public int MaxLength
        {
            get
            {
                return this.txt.MaxLength;
            }

            set
            {
                this.txt.MaxLength = value;
                this.txtm.MaxLength = value;
            }
        }

        /// <summary>
        /// Stores the mode and, outside a batch update, refreshes the display. Print-like fields
        /// rebuild the whole editor, others only swap editor and label, and the right-hand buttons
        /// are then shown or hidden.
        /// </summary>
        [Description("is ReadOnly"), Category("VELRANIA"), Browsable(true)]
        public ReadOnlyMode ReadOnly
        {
            get
            {
                return this._bool;
            }

            set
            {
                this._bool = value;
                if (!this.BlockingChange)
                {
                    if (this.PrintLike)
                    {
                        this.RefreshInputMode();
                    }
                    else
                    {
                        this.ReadOnlyChanged();
                    }
                    this.RefreshPanRight();
                }
            }
        }

        [Description("ReadOnly Border"), Category("VELRANIA"), Browsable(true)]
        public BorderStyle ReadOnlyBorder
        {
            get
            {
                return this.lblReadOnly.BorderStyle;
            }

            set
            {
                this.lblReadOnly.BorderStyle = value;
            }
        }

        /// <summary>
        /// Color of the border drawn around the read-only labels when the field is not print-like.
        /// </summary>
        [Description("ReadOnly Border Color"), Category("VELRANIA"), Browsable(true)]
        public Color ReadOnlyBorderColor
        {
            get
            {
                return this._ReadOnlyBorderColor;
            }

            set
            {
                this._ReadOnlyBorderColor = value;
            }
        }

        /// <summary>
        /// Reads from the box the mode uses and writes both boxes. Layout then gives txt the full
        /// height between the margins.
        /// </summary>
        [Description("is Multiline"), Category("VELRANIA"), Browsable(true)]
        public bool Multiline
        {
            get
            {
                InputMode mode = this.TextInputMode;
                if (mode == InputMode.NumberInputMode || mode == InputMode.Normal || mode == InputMode.EmailInputMode || mode == InputMode.ImagePointer)
                {
                    return this.txt.Multiline;
                }
                return this.txtm.Multiline;
            }

            set
            {
                this.txt.Multiline = value;
                this.txtm.Multiline = value;
                this.TextBoxEx_Resize(null, null);
            }
        }

        /// <summary>
        /// Toggles the flat print style. Outside a batch update it also recolors, refreshes the
        /// header, lays out again and reapplies the read-only styling.
        /// </summary>
        [Description("is PrintLike"), Category("VELRANIA"), Browsable(true)]
        public bool PrintLike
        {
            get
            {
                return this._PrintLike;
            }

            set
            {
                if (this._PrintLike != value)
                {
                    this._PrintLike = value;
                    if (!this.BlockingChange)
                    {
                        this.CheckColor();
                        this.RefreshHeaderBackground();
                        this.TextBoxEx_Resize(null, null);
                        this.ReadOnlyChanged();
                    }
                }
            }
        }

        /// <summary>
        /// Reading returns GetText for the current mode. Writing always records LastSetText; then,
        /// outside a batch update, it converts and shows the value and refreshes the read-only
        /// display.
        /// </summary>
        [Localizable(true), Description("input Text"), Category("VELRANIA"), Browsable(true)]
        public override string Text
        {
            get
            {
                return this.GetText();
            }

            set
            {
                this.LastSetText = value;
                if (this.BlockingChange)
                {
                    return;
                }
                this.SetText(value);
                this.ReadOnlyChanged();
            }
        }

        /// <summary>
        /// True when the color parsed from the text has alpha 0.
        /// </summary>
        public bool isColorEmpty
        {
            get
            {
                return this.Colors.A == 0;
            }
        }

        /// <summary>
        /// Reads the text as a color. Writing has effect only in ColorSelector mode, where the ARGB
        /// integer is stored as decimal text.
        /// </summary>
        [Localizable(true), Description("input / Output Color"), Category("VELRANIA"), Browsable(true)]
        public Color Colors
        {
            get
            {
                return iasm.Convert.ToColor(this.GetText());
            }

            set
            {
                if (this.TextInputMode == InputMode.ColorSelector)
                {
                    this.SetText(value.ToArgb().ToString());
                }
            }
        }

        /// <summary>
        /// Converts the stored font string back to a Font. Writing has effect only in FontSelector
        /// mode.
        /// </summary>
        [Localizable(true), Description("input / Output Font"), Category("VELRANIA"), Browsable(true)]
        public Font Fonts
        {
            get
            {
                return iasm.Convert.ToFont(this.SelectedFont);
            }

            set
            {
                if (this.TextInputMode == InputMode.FontSelector)
                {
                    this.SetText(iasm.Convert.FromFont(value));
                }
            }
        }

        [Description("Text Area Margin"), Category("VELRANIA")]
        public int TextMargin
        {
            get
            {
                return this._Margin;
            }

            set
            {
                this._Margin = value;
            }
        }

        /// <summary>
        /// Editor background while the field is editable, enabled and unfocused.
        /// </summary>
        [Description("On Text Enter BgColor"), Category("VELRANIA")]
        public Color DataBackColor
        {
            get
            {
                return this._DataBackColor;
            }

            set
            {
                this._DataBackColor = value;
            }
        }

        [Description("On Text Enter BgColor"), Category("VELRANIA")]
        public Color EnterColor
        {
            get
            {
                return this._EnterColor;
            }

            set
            {
                this._EnterColor = value;
            }
        }

        /// <summary>
        /// Applied to the read-only labels at once, not only at the next CheckColor.
        /// </summary>
        [Description("On ReadOnly BgColor"), Category("VELRANIA")]
        public Color ReadOnlyColor
        {
            get
            {
                return this._ReadOnlyColor;
            }

            set
            {
                this._ReadOnlyColor = value;
                this.lblReadOnly.BackColor = value;
                if (this.lblReadOnlyUnit != null && this.lblReadOnlyUnit.BackColor != this._ReadOnlyColor)
                {
                    this.lblReadOnlyUnit.BackColor = this.lblReadOnly.BackColor;
                }
            }
        }

        /// <summary>
        /// Background used throughout print-like mode. It is pushed to the read-only labels
        /// immediately only while PrintLike is on.
        /// </summary>
        [Description("On Print Like Mode BgColor"), Category("VELRANIA")]
        public Color PrintBackColor
        {
            get
            {
                return this._PrintBackColor;
            }

            set
            {
                this._PrintBackColor = value;
                if (this.PrintLike)
                {
                    this.lblReadOnly.BackColor = value;
                    if (this.lblReadOnlyUnit != null && this.lblReadOnlyUnit.BackColor != this._PrintBackColor)
                    {
                        this.lblReadOnlyUnit.BackColor = this.lblReadOnly.BackColor;
                    }
                }
            }
        }

        [RefreshProperties(RefreshProperties.Repaint), Localizable(true), DefaultValue('\0'), Description("Text Password Char"), Category("VELRANIA")]
        public char PasswordChar
        {
            get
            {
                InputMode mode = this.TextInputMode;
                if (mode == InputMode.NumberInputMode || mode == InputMode.Normal || mode == InputMode.EmailInputMode || mode == InputMode.ImagePointer)
                {
                    return this.txt.PasswordChar;
                }
                return this.txtm.PasswordChar;
            }

            set
            {
                this.txt.PasswordChar = value;
                this.txtm.PasswordChar = value;
            }
        }

        /// <summary>
        /// Also becomes the check box's caption. CheckNoDisplay is used only for the read-only text
        /// and for GetDisplay.
        /// </summary>
        [Description("CheckBox일때 체크되었을때 표시 텍스트입니다"), Category("VELRANIA"), Browsable(true), Localizable(true)]
        public string CheckYesDisplay
        {
            get
            {
                return this._CheckYesDisplay;
            }

            set
            {
                this._CheckYesDisplay = value;
                if (this.chkControl != null)
                {
                    this.chkControl.Text = value;
                }
            }
        }

        [Description("CheckBox일때 체크되었을때 Data입니다"), Category("VELRANIA"), Browsable(true)]
        public string CheckYesData
        {
            get
            {
                return this._CheckYesData;
            }

            set
            {
                this._CheckYesData = value;
            }
        }

        [Description("CheckBox일때 미체크되었을때 표시 텍스트입니다"), Category("VELRANIA"), Browsable(true), Localizable(true)]
        public string CheckNoDisplay
        {
            get
            {
                return this._CheckNoDisplay;
            }

            set
            {
                this._CheckNoDisplay = value;
            }
        }

        [Description("CheckBox일때 미체크되었을때 Data입니다"), Category("VELRANIA"), Browsable(true)]
        public string CheckNoData
        {
            get
            {
                return this._CheckNoData;
            }

            set
            {
                this._CheckNoData = value;
            }
        }

        /// <summary>
        /// When true, NumberInputMode accepts any key in txt_KeyPress.
        /// </summary>
        [Description("숫자 입력 모드시 텍스트도 입력 되게 할 경우"), Category("VELRANIA"), Browsable(true)]
        public bool isNumberKeyDownDisable
        {
            get
            {
                return this._isNumberKeyDownDisable;
            }

            set
            {
                this._isNumberKeyDownDisable = value;
            }
        }

        /// <summary>
        /// Index of the combo selection, or -1 outside ComboSelect mode. An index beyond the last
        /// item is ignored: with 3 items, 3 is ignored while 2 selects the last item. A value of -1
        /// clears the selection.
        /// </summary>
        [Localizable(false), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public int ComboBoxSelected
        {
            get
            {
                if (this.cmbControl != null && this.TextInputMode == InputMode.ComboSelect)
                {
                    return this.cmbControl.SelectedIndex;
                }
                return -1;
            }

            set
            {
                if (this.cmbControl != null && this.TextInputMode == InputMode.ComboSelect)
                {
                    if (this.cmbControl.Items.Count >= value + 1)
                    {
                        this.cmbControl.SelectedIndex = value;
                    }
                }
            }
        }

        /// <summary>
        /// In ComboSelect mode, selects the item whose data equals newData. In other modes it only
        /// records newData as LastSetText for a later RefreshAll. With withEventsBlocking, the
        /// selection still updates the read-only label but raises no TextChange.
        /// </summary>
        public void SetListDataSelect(string newData, bool withEventsBlocking = false)
        {
            if (withEventsBlocking)
            {
                this.ComboSelectBlocking = true;
            }
            if (this.cmbControl != null && this.TextInputMode == InputMode.ComboSelect)
            {
                ExtensionComboBox.SetSelected(this.cmbControl, newData);
            }
            else
            {
                this.LastSetText = newData;
            }
            if (withEventsBlocking)
            {
                this.ComboSelectBlocking = false;
            }
        }

        /// <summary>
        /// Reloads the combo or checked combo while keeping the current selection or checked data,
        /// and picks the first item if the old selection is gone. It then scans the items: a value
        /// containing ":rgb(" turns on color drawing and ends the scan, and an item image requires
        /// owner drawing. Owner draw is switched on once and not switched back here.
        /// </summary>
        [Localizable(false), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public List<NameValue> ListData
        {
            get
            {
                return this._ListData;
            }

            set
            {
                bool needsOwnerDraw = false;
                this._ListData = value;
                if (this.cmbControl != null && this.TextInputMode == InputMode.ComboSelect)
                {
                    string selected = ExtensionComboBox.GetData(this.cmbControl);
                    needsOwnerDraw = ExtensionComboBox.SetData(this.cmbControl, this._ListData, -1, true);
                    ExtensionComboBox.SetSelected(this.cmbControl, selected);
                    // A reload that loses the selection chooses the first item, so a non-empty
                    // list does not come back with nothing selected.
                    if (this.cmbControl.Items.Count > 0 && this.cmbControl.SelectedIndex < 0)
                    {
                        this.cmbControl.SelectedIndex = 0;
                    }
                }
                else if (this.cmchkControl != null && this.TextInputMode == InputMode.MultiCheck)
                {
                    string checkedData = ExtensionCheckedComboBox.GetCheckedData(this.cmchkControl);
                    needsOwnerDraw = ExtensionCheckedComboBox.SetData(this.cmchkControl, this._ListData, false);
                    this.cmchkControl.Text = checkedData;
                }
                this.chkisColor = false;
                if (this._ListData != null)
                {
                    for (int i = 0; i < this._ListData.Count; i++)
                    {
                        if (ExtensionString.indexOfEx(this._ListData[i].Value, ":rgb(") >= 0)
                        {
                            this.chkisColor = true;
                            break;
                        }
                        if (this._ListData[i]._Image != null)
                        {
                            needsOwnerDraw = true;
                        }
                    }
                    if (this.chkisColor | needsOwnerDraw)
                    {
                        if (this.cmbControl != null)
                        {
                            if (this.cmbControl.DrawMode != DrawMode.OwnerDrawFixed)
                            {
                                this.cmbControl.DrawMode = DrawMode.OwnerDrawFixed;
                                if (!this.cmbControl_di_Attached)
                                {
                                    this.cmbControl.DrawItem += new DrawItemEventHandler(this.cmbControl_DrawItem);
                                    this.cmbControl_di_Attached = true;
                                }
                            }
                        }
                        if (this.cmchkControl != null)
                        {
                            this.cmchkControl.ColorMode = this.chkisColor;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds list items from an enum's names and integer values, skipping any value listed in
        /// skipValue, and assigns them through ListData. The cast to int needs an enum whose
        /// underlying type is int.
        /// </summary>
        public void SetListData(System.Type enumType, int[] skipValue = null)
        {
            List<NameValue> list = new List<NameValue>();
            string[] names = Enum.GetNames(enumType);
            Array values = Enum.GetValues(enumType);
            for (int i = 0; i < names.Length; i++)
            {
                int value = (int)values.GetValue(i);
                if (skipValue != null && iasm.Identify.isExistInArray(skipValue, value))
                {
                    continue;
                }
                list.Add(new NameValue(names[i], value));
            }
            this.ListData = list;
        }

        /// <summary>
        /// Owner-draws combo items. An item whose text has a colon and contains "RGB" is drawn as a
        /// color square followed by the name part. Other items are drawn as text starting 1.5 row
        /// heights from the left, with any item image in a square at the left.
        /// </summary>
        private void cmbControl_DrawItem(object sender, DrawItemEventArgs e)
        {
            ComboBox combo = (ComboBox)sender;
            if (e.Index < 0)
            {
                return;
            }
            Var.RenderOption(e.Graphics, RenderTypes.UsingVelraniaSetting);
            e.DrawBackground();
            string itemText = combo.Items[e.Index].ToString();
            string[] parts = ExtensionString.Split(itemText, ":");
            // Example: "Red:RGB(255,0,0)" splits into "Red" and "RGB(255,0,0)". The three numbers
            // become the fill of the square and the color of the name text.
            if (parts.Length > 1 && ExtensionString.indexOfEx(itemText, "RGB") >= 0)
            {
                string[] rgb = ExtensionString.Split(ExtensionString.RemoveRight(ExtensionString.RemoveLeft(parts[1], "RGB("), ")"), ",");
                Pen pen = new Pen(Color.FromArgb(ExtensionString.ToInteger(rgb[0]), ExtensionString.ToInteger(rgb[1]), ExtensionString.ToInteger(rgb[2])));
                Font font = combo.Font;
                int boxSize = e.Bounds.Height;
                int gap = 2;
                // The square is one row wide, 2 pixels in from the left edge and 2 pixels shorter
                // than the row.
                e.Graphics.FillRectangle(pen.Brush, e.Bounds.X + gap, e.Bounds.Y + 1, boxSize, boxSize - 2);
                e.Graphics.DrawString(parts[0], font, pen.Brush, (float)(e.Bounds.X + boxSize + gap * 2), (float)e.Bounds.Y);
            }
            else
            {
                object item = combo.Items[e.Index];
                System.Type itemType = item.GetType();
                Bitmap image = null;
                if (itemType == typeof(CCBoxObjectItem))
                {
                    image = ((CCBoxObjectItem)item).Image;
                }
                else if (itemType == typeof(CCBoxStringItem))
                {
                    image = ((CCBoxStringItem)item).Image;
                }
                // For a 16-pixel row the text starts at x = 24.
                e.Graphics.DrawString(itemText, combo.Font, new SolidBrush(combo.ForeColor), new PointF((int)(e.Bounds.Height * 1.5), e.Bounds.Y));
                if (image != null)
                {
                    Rectangle sourceRect = new Rectangle(0, 0, image.Width, image.Height);
                    Rectangle destRect = new Rectangle(e.Bounds.X + 3, e.Bounds.Y, e.Bounds.Height - 2, e.Bounds.Height - 2);
                    e.Graphics.DrawImage(image, destRect, sourceRect, GraphicsUnit.Pixel);
                }
            }
        }

        /// <summary>
        /// Raised by OnTextChanged, with null event args, when the read-back value changes.
        /// </summary>
        public event EventHandler TextChange;

        /// <summary>
        /// Reads Text, which goes through GetText, and raises TextChange only when that value
        /// differs from the last one reported; it also marks the field as changed. Returns while
        /// blockingChanged is set, so the final call in dateTimePickerChanged does the reporting.
        /// </summary>
        private void OnTextChanged()
        {
            if (this.blockingChanged)
            {
                return;
            }
            string current = this.Text;
            if (this.LastTexted != current)
            {
                this.LastTexted = current;
                this.AnyChanged = true;
                if (this.TextChange != null)
                {
                    this.TextChange(this, null);
                }
            }
        }

        /// <summary>
        /// Raised from txt_KeyUp after an Enter key-up, after any AutoNext focus move.
        /// </summary>
        public event KeyEventHandler EnterKeyUp;

        private void OnEnterKeyUp(KeyEventArgs e)
        {
            if (this.EnterKeyUp != null)
            {
                this.EnterKeyUp(this, e);
            }
        }

        /// <summary>
        /// Raised for every key-up that is not suppressed by blockKeyup or blockingKeyUp.
        /// </summary>
        public event KeyEventHandler KeyUpEvent;

        private void OnKeyUpEvent(KeyEventArgs e)
        {
            if (this.KeyUpEvent != null)
            {
                this.KeyUpEvent(this, e);
            }
        }

        /// <summary>
        /// Raised for right-panel picture clicks with their key. The side button raises it with an
        /// empty key and null control in modes without a built-in action.
        /// </summary>
        public event EventHandler<ButtonClickArgs> ButtonClick;

        public void OnButtonClick(ButtonClickArgs e)
        {
            if (this.ButtonClick != null)
            {
                this.ButtonClick(this, e);
            }
        }

        /// <summary>
        /// Raised when txt, txtm or the combo gains focus. txt_Enter skips it when called with a
        /// null sender.
        /// </summary>
        public event EventHandler<GetFocuedArgs> GetFocued;

        public void OnGetFocued(GetFocuedArgs e)
        {
            if (this.GetFocued != null)
            {
                this.GetFocued(this, e);
            }
        }

        public event EventHandler<LostFocuedArgs> LostFocued;

        public void OnLostFocued(LostFocuedArgs e)
        {
            if (this.LostFocued != null)
            {
                this.LostFocued(this, e);
            }
        }

        /// <summary>
        /// Applies the read-only mode to what is visible. Editable fields show panback and the unit
        /// label if it has text. Read-only fields hide panback and bring lblReadOnly, plus
        /// lblReadOnlyUnit when it has width, to the front; color-selector mode skips this swap.
        /// The side button is shown only for editable button modes, print-like styling is applied,
        /// and the layout is refreshed.
        /// </summary>
        private void ReadOnlyChanged()
        {
            if (this.BlockingChange)
            {
                return;
            }
            if (this.TextInputMode != InputMode.ColorSelector)
            {
                if (this.ReadOnly == ReadOnlyMode.None)
                {
                    this.panback.Visible = true;
                    this.txt.ReadOnly = false;
                    // UnitVisible, set here, is what layout uses to reserve room for the unit.
                    this.lblReadOnlyUnit.Visible = this.lblReadOnly.Visible = false;
                    if (this.lblUnit.Text != "")
                    {
                        this.lblUnit.Visible = true;
                        this.UnitVisible = true;
                    }
                    else
                    {
                        this.lblUnit.Visible = false;
                        this.UnitVisible = false;
                    }
                }
                else if (this.ReadOnly == ReadOnlyMode.ReadOnly)
                {
                    this.panback.Visible = false;
                    // Only a unit label with a measured width is docked right. The Unit setter
                    // gives an empty unit width 0.
                    if (this.lblReadOnlyUnit.Width > 0)
                    {
                        if (!ExtensionControl.VisibleREAL(this.lblReadOnlyUnit))
                        {
                            this.Controls.SetChildIndex(this.lblReadOnlyUnit, 0);
                            this.lblReadOnlyUnit.Dock = DockStyle.Right;
                            this.lblReadOnlyUnit.Visible = true;
                        }
                    }
                    else
                    {
                        this.lblReadOnlyUnit.Visible = false;
                    }
                    // Brings lblReadOnly in front of panback and the other children. Any failure
                    // is ignored.
                    try
                    {
                        this.Controls.SetChildIndex(this.lblReadOnly, 0);
                    }
                    catch
                    {
                    }
                    this.lblReadOnly.Visible = true;
                    this.lblUnit.Visible = false;
                }
            }
            InputMode mode = this.TextInputMode;
            if (this.ReadOnly == ReadOnlyMode.None && (mode == InputMode.GpsLocationMode || mode == InputMode.OneBtnMode || mode == InputMode.FileOpenSelect || mode == InputMode.FileSaveSelect || mode == InputMode.FolderSelect))
            {
                this.CheckbtnLocation();
                this.btnLocation.Visible = true;
            }
            else if (this.btnLocation != null)
            {
                this.btnLocation.Visible = false;
            }
            // Print-like mode draws a single outer border, a black 1-pixel right edge on the
            // header without antialiasing, and removes panback's border.
            if (this.PrintLike)
            {
                if (this.BorderStyle != BorderStyle.FixedSingle)
                {
                    this.BorderStyle = BorderStyle.FixedSingle;
                }
                if (this.Header != null)
                {
                    if (this.Header.BorderColorRight != Color.Black)
                    {
                        this.Header.BorderColorRight = Color.Black;
                    }
                    this.Header.UseAntialias = false;
                    this.Header.BorderSize = new Padding(0, 0, 1, 0);
                    if (this.Header.ForeColor != Color.Black)
                    {
                        this.Header.ForeColor = Color.Black;
                    }
                }
                this.panback.BorderSize = new Padding(0);
            }
            else
            {
                if (this.Header != null)
                {
                    this.Header.UseAntialias = true;
                }
                if (this.BorderStyle != BorderStyle.None)
                {
                    this.BorderStyle = BorderStyle.None;
                }
            }
            this.TextBoxEx_Resize(null, null);
        }

        /// <summary>
        /// Public entry point that runs the layout pass.
        /// </summary>
        public void ResizeCheck()
        {
            this.TextBoxEx_Resize(null, null);
        }

        /// <summary>
        /// Lays out every child from the current size. panback starts after the header plus
        /// HeaderSpace and stops before PanRightWidth and the right padding. The text boxes, unit
        /// label, swatch, main label, combos, check box, picker and read-only label are then sized
        /// within that space. Multiline, button and single-line modes size txt differently, and
        /// txtm always copies txt's bounds. Returns early during a batch update.
        /// </summary>
        private void TextBoxEx_Resize(object sender, EventArgs e)
        {
            if (this.BlockingChange)
            {
                return;
            }
            // The right panel's width must be current before panback's width is computed from it.
            this.RefreshPanRight();
            if (this.Header != null && this.HeaderText != "" && this.HeaderVisible)
            {
                this.panback.Left = this.Header.Right + this.HeaderSpace;
            }
            else
            {
                this.panback.Left = 0;
            }
            if (this.panback.Top != this.Padding.Top)
            {
                this.panback.Top = this.Padding.Top;
            }
            // Example: Width 261, header right edge 80, HeaderSpace 5, and no buttons or padding
            // give panback a left of 85 and a width of 176.
            this.panback.Height = this.Height - this.Padding.Top - this.Padding.Bottom;
            this.panback.Width = this.Width - this.panback.Left - this.PanRightWidth - this.Padding.Right;
            int margin = this.TextMargin;
            int unitWidth = 0;
            // The unit width is the measured text plus 5 pixels. If measuring fails, the rest of
            // this layout pass is skipped.
            if (this.UnitVisible)
            {
                try
                {
                    Graphics graphics = this.CreateGraphics();
                    Var.RenderOption(graphics, RenderTypes.UsingVelraniaSetting);
                    SizeF size = graphics.MeasureString(this.lblUnit.Text, this.lblUnit.Font);
                    graphics.Dispose();
                    this.lblUnit.Width = (int)size.Width + 5;
                }
                catch
                {
                    return;
                }
                unitWidth = this.lblUnit.Width;
            }
            InputMode mode = this.TextInputMode;
            // A multiline txt fills the height between the top margin plus TextBoxTopAdj and the
            // bottom margin.
            if (this.txt.Multiline)
            {
                this.txt.Width = this.Width - margin * 2 - unitWidth - this.PanRightWidth;
                this.txt.Top = this.TextMargin + this.m_TextBoxTopAdj;
                this.txt.Height = this.Height - this.txt.Top - this.TextMargin;
            }
            else if (mode == InputMode.GpsLocationMode || mode == InputMode.OneBtnMode || mode == InputMode.FileOpenSelect || mode == InputMode.FileSaveSelect || mode == InputMode.FolderSelect)
            {
                // Button modes place btnLocation flush against the right panel at full height and
                // narrow txt by the button width plus 2.
                if (this.btnLocation != null)
                {
                    this.btnLocation.Left = this.Width - this.btnLocation.Width - this.PanRightWidth;
                    this.btnLocation.Top = 0;
                    this.btnLocation.Height = this.Height - this.btnLocation.Top * 2;
                    this.txt.Width = this.Width - this.btnLocation.Width - 2 - margin * 2 - unitWidth - this.panback.Left - this.PanRightWidth;
                    this.txt.Top = (this.Height - this.txt.Height) / 2 - (this.PrintLike ? 2 : 0);
                }
            }
            else
            {
                // A single-line txt is vertically centred and, without a unit, narrowed by another
                // 10 pixels. Example: Height 29 and a txt height of 16 give a top of 6, or 4 in
                // print-like mode.
                if (this.UnitVisible)
                {
                    this.txt.Width = this.Width - margin * 2 - unitWidth - this.panback.Left - this.PanRightWidth;
                }
                else
                {
                    this.txt.Width = this.Width - margin * 2 - unitWidth - this.panback.Left - 10 - this.PanRightWidth;
                }
                this.txt.Top = (this.Height - this.txt.Height) / 2 + this.m_TextBoxTopAdj - (this.PrintLike ? 2 : 0);
            }
            this.txt.Left = this.TextMargin + this.m_TextBoxLeftAdj;
            // txtm shares txt's bounds, so switching between them needs no extra layout.
            this.txtm.Location = this.txt.Location;
            this.txtm.Size = this.txt.Size;
            // Where the unit label goes depends on which editor is showing: beside the check box,
            // beside the picker, or level with the text box.
            if (this.chkControl != null && ExtensionControl.VisibleREAL(this.chkControl))
            {
                this.lblUnit.Left = this.Width - unitWidth - 3 - this.panback.Left - this.PanRightWidth;
                this.lblUnit.Top = 2;
                this.lblUnit.Width = this.panback.Width - this.lblUnit.Left - 2;
                if (this.lblUnit.TextAlign != ContentAlignment.MiddleLeft)
                {
                    this.lblUnit.TextAlign = ContentAlignment.MiddleLeft;
                }
                this.lblUnit.Height = this.panback.Height - this.lblUnit.Top * 2;
            }
            else if (this.dateTimePicker != null && ExtensionControl.VisibleREAL(this.dateTimePicker))
            {
                this.lblUnit.Left = this.Width - unitWidth - 3 - this.panback.Left;
                // The picker is vertically centred. It is stretched to panback's right edge, or to
                // the unit label when a unit is shown.
                int pickerTop = (int)(((float)this.Height - (float)this.dateTimePicker.Height) / 2f);
                this.dateTimePicker.Location = new Point(2, pickerTop);
                int pickerWidth = this.panback.Size.Width - 3;
                if (this.UnitVisible)
                {
                    pickerWidth = this.lblUnit.Left - 3;
                }
                this.dateTimePicker.Width = pickerWidth;
                this.lblUnit.Top = this.dateTimePicker.Top;
                this.lblUnit.Width = this.panback.Width - this.lblUnit.Left + 1;
                if (this.lblUnit.TextAlign != ContentAlignment.MiddleLeft)
                {
                    this.lblUnit.TextAlign = ContentAlignment.MiddleLeft;
                }
                this.lblUnit.Height = this.dateTimePicker.Height;
            }
            else
            {
                this.lblUnit.Left = this.Width - unitWidth - 3 - this.panback.Left - this.PanRightWidth;
                this.lblUnit.Top = this.txt.Top + 1;
                if (this.lblUnit.TextAlign != ContentAlignment.TopLeft)
                {
                    this.lblUnit.TextAlign = ContentAlignment.TopLeft;
                }
                this.lblUnit.Height = this.Height - this.lblUnit.Top - 2;
            }
            if (ExtensionControl.VisibleREAL(this.lblUnit))
            {
                this.lblUnit.Parent.Controls.SetChildIndex(this.lblUnit, 0);
            }
            // The swatch fills panback with a 2-pixel inset on every side.
            if (this.lblColor != null)
            {
                this.lblColor.Location = new Point(this.panback.Location.X + 2, this.panback.Location.Y + 2);
                this.lblColor.Size = new Size(this.panback.Size.Width - 4, this.panback.Size.Height - 4);
            }
            // The main label covers panback with a 2-pixel inset and gives up the unit's width,
            // less 2, when a unit is shown.
            if (this.MainLabel != null)
            {
                int labelTop = 2;
                this.MainLabel.Location = new Point(this.panback.Location.X + 2, this.panback.Location.Y + labelTop);
                int labelWidth = this.panback.Size.Width - 4;
                if (this.UnitVisible)
                {
                    labelWidth -= unitWidth - 2;
                }
                this.MainLabel.Size = new Size(labelWidth, this.panback.Size.Height - labelTop * 2);
            }
            // The checked combo takes MainLabel's location and width, so the label lies over it
            // and a click on the label can open its drop-down.
            if (this.cmchkControl != null)
            {
                this.cmchkControl.Location = this.MainLabel.Location;
                if (this.cmchkControl.Width != this.MainLabel.Width)
                {
                    this.cmchkControl.Width = this.MainLabel.Width;
                }
            }
            if (this.cmbControl != null)
            {
                // The combo is vertically centred at panback's left and stretched like the picker.
                int comboTop = (int)(((float)this.Height - (float)this.cmbControl.Height) / 2f);
                this.cmbControl.Location = new Point(0, comboTop);
                int comboWidth = this.panback.Size.Width - 3;
                if (this.UnitVisible)
                {
                    comboWidth = this.lblUnit.Left - 3;
                }
                this.cmbControl.Width = comboWidth;
            }
            if (this.chkControl != null)
            {
                int checkTop = (int)(((float)this.Height - (float)this.chkControl.Height) / 2f);
                this.chkControl.Location = new Point(4, checkTop);
                int checkWidth = this.panback.Size.Width - 3;
                if (this.UnitVisible)
                {
                    checkWidth = this.lblUnit.Left - 3;
                }
                // The check box width is the available width less 6, leaving room for its 4-pixel
                // left offset.
                this.chkControl.Width = checkWidth - 2 - 4;
            }
            // In read-only mode lblReadOnly starts where panback would and reaches the unit label,
            // or the right edge when no unit is shown.
            if (this.lblReadOnly != null && this.ReadOnly == ReadOnlyMode.ReadOnly)
            {
                this.lblReadOnly.Location = new Point(this.panback.Left, 0);
                if (ExtensionControl.VisibleREAL(this.lblReadOnlyUnit))
                {
                    this.lblReadOnly.Size = new Size(this.lblReadOnlyUnit.Left - this.lblReadOnly.Left, this.Height);
                }
                else
                {
                    this.lblReadOnly.Size = new Size(this.Width - this.lblReadOnly.Left, this.Height);
                }
            }
            this.Refresh();
        }

        private void TextBoxEx_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Paints the editing surfaces. panback gets cor, or the control's own back color when
        /// panBackNoBorder is set. The text boxes, picker, checked combo and main label get it as
        /// the data color, but Transparent is not given to the text boxes or picker. Read-only
        /// labels get ReadOnlyColor. Print-like mode uses PrintBackColor for the panel, the control
        /// and the read-only labels, while the editors keep the original color.
        /// </summary>
        public void MakeBackColor(Color cor)
        {
            if (this.BlockingChange)
            {
                return;
            }
            Color dataColor = cor;
            Color readOnlyBack = this.ReadOnlyColor;
            if (this.PrintLike)
            {
                cor = this.PrintBackColor;
                readOnlyBack = cor;
                this.BackColor = cor;
            }
            if (this.panBackNoBorder)
            {
                if (this.panback.BackColor != this.BackColor)
                {
                    this.panback.BackColor = this.BackColor;
                }
                if (this.chkControl != null && this.chkControl.BackColor != Color.Transparent)
                {
                    this.chkControl.BackColor = Color.Transparent;
                }
            }
            else if (this.panback.BackColor != cor)
            {
                this.panback.BackColor = cor;
            }
            // Each assignment is wrapped separately, so a control that rejects the color does not
            // stop the others from updating.
            try
            {
                if (this.dateTimePicker != null && this.dateTimePicker.BackColor != dataColor && dataColor != Color.Transparent)
                {
                    this.dateTimePicker.BackColor = dataColor;
                }
            }
            catch
            {
            }
            try
            {
                if (this.cmchkControl != null && this.cmchkControl.BackColor != dataColor)
                {
                    this.cmchkControl.BackColor = dataColor;
                }
            }
            catch
            {
            }
            try
            {
                if (this.txt.BackColor != dataColor && dataColor != Color.Transparent)
                {
                    this.txt.BackColor = dataColor;
                }
            }
            catch
            {
            }
            try
            {
                if (this.txtm.BackColor != dataColor && dataColor != Color.Transparent)
                {
                    this.txtm.BackColor = dataColor;
                }
            }
            catch
            {
            }
            if (this.MainLabel != null && this.MainLabel.BackColor != dataColor)
            {
                this.MainLabel.BackColor = dataColor;
            }
            if (this.ReadOnly != ReadOnlyMode.None && this.TextInputMode != InputMode.ColorSelector)
            {
                if (this.lblReadOnly.BackColor != readOnlyBack)
                {
                    this.lblReadOnly.BackColor = readOnlyBack;
                }
                if (this.lblReadOnlyUnit != null)
                {
                    this.lblReadOnlyUnit.BackColor = readOnlyBack;
                }
            }
        }

        private void TextBoxEx_BackColorChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Forwards the fore color to the panel and both text boxes.
        /// </summary>
        private void TextBoxEx_ForeColorChanged(object sender, EventArgs e)
        {
            this.panback.ForeColor = this.ForeColor;
            this.txt.ForeColor = this.ForeColor;
            this.txtm.ForeColor = this.ForeColor;
        }

        private void txt_SizeChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Chooses the editor background from the state: focused uses EnterColor, enabled uses
        /// DataBackColor, disabled uses the system Control color, and read-only uses ReadOnlyColor.
        /// </summary>
        public void CheckColor()
        {
            if (this.BlockingChange)
            {
                return;
            }
            if (this.ReadOnly == ReadOnlyMode.None)
            {
                if (this.Enabled)
                {
                    if (this.isFocuesEntered)
                    {
                        this.MakeBackColor(this.EnterColor);
                    }
                    else
                    {
                        this.MakeBackColor(this._DataBackColor);
                    }
                }
                else
                {
                    this.MakeBackColor(Color.FromName("Control"));
                }
            }
            else
            {
                this.MakeBackColor(this._ReadOnlyColor);
            }
        }

        /// <summary>
        /// In number modes, clamps the value into NumberArea and then, if FormatString is set,
        /// rewrites it in that format. Each step re-reads the text through GetText, so formatting
        /// sees the clamped value. Example: area [0, 100] with format "0.00" turns 150 into 100 and
        /// then "100.00".
        /// </summary>
        private void RefreshFormatMinMax()
        {
            if (this.TextInputMode == InputMode.NumberInputMode || this.TextInputMode == InputMode.NumberMaskMode)
            {
                Control box = this.TextInputMode == InputMode.NumberMaskMode ? (Control)this.txtm : this.txt;
                if (this._NumberArea != null && this._NumberArea.Length >= 2)
                {
                    if (!this._NumberArea[0].Equals(double.NaN))
                    {
                        if (ExtensionString.ToDouble(this.GetText()) < this._NumberArea[0])
                        {
                            box.Text = this._NumberArea[0].ToString(this._FormatString);
                        }
                    }
                    if (!this._NumberArea[1].Equals(double.NaN))
                    {
                        if (ExtensionString.ToDouble(this.GetText()) > this._NumberArea[1])
                        {
                            box.Text = this._NumberArea[1].ToString(this._FormatString);
                        }
                    }
                }
                if (this._FormatString != "")
                {
                    box.Text = ExtensionString.ToDouble(this.GetText()).ToString(this._FormatString);
                }
            }
        }

        /// <summary>
        /// Marks the field focused, recolors it, updates the header and tooltip, and reapplies
        /// clamping and format. Shared by txt and txtm.
        /// </summary>
        private void txt_Enter(object sender, EventArgs e)
        {
            this.isFocuesEntered = true;
            this.CheckColor();
            this.RefreshHeaderBackground();
            this.RefreshFormatMinMax();
            if (sender != null)
            {
                this.OnGetFocued(new GetFocuedArgs(this));
            }
        }

        /// <summary>
        /// When NumberInputMode loses focus, normalises the number text by DataType. Integer types
        /// drop any decimal part and are reformatted through FormatNumber. Float and double keep
        /// their decimal places unless written with an exponent, and negative unsigned values
        /// become 0. SetText calls this with a null sender to normalise without raising LostFocued.
        /// </summary>
        private void txt_Leave(object sender, EventArgs e)
        {
            this.isFocuesEntered = false;
            this.CheckColor();
            this.RefreshHeaderBackground();
            if (this.TextInputMode == InputMode.NumberInputMode)
            {
                if (this.DataType == typeof(short) || this.DataType == typeof(ushort))
                {
                    // Short values pass through ToShort and then the int overload of FormatNumber.
                    this.txt.Text = iasm.Convert.RemoveDot(this.txt.Text);
                    this.txt.Text = iasm.Convert.FormatNumber((int)ExtensionString.ToShort(this.txt.Text));
                }
                else if (this.DataType == typeof(int) || this.DataType == typeof(uint))
                {
                    this.txt.Text = iasm.Convert.RemoveDot(this.txt.Text);
                    this.txt.Text = iasm.Convert.FormatNumber(ExtensionString.ToInteger(this.txt.Text));
                }
                else if (this.DataType == typeof(long) || this.DataType == typeof(ulong))
                {
                    this.txt.Text = iasm.Convert.RemoveDot(this.txt.Text);
                    this.txt.Text = iasm.Convert.FormatNumber((double)ExtensionString.ToLong(this.txt.Text), 0, false);
                }
                else if (this.DataType == typeof(float) || this.DataType == typeof(double))
                {
                    // Text that parses as a number and contains E or e skips FormatNumber, which
                    // takes its decimal count from the text, and is rewritten with double's
                    // default ToString instead.
                    bool isExponent = false;
                    if (this.DataType == typeof(double))
                    {
                        double parsedDouble;
                        if (double.TryParse(this.txt.Text, out parsedDouble))
                        {
                            if (this.txt.Text.Contains("E") || this.txt.Text.Contains("e"))
                            {
                                isExponent = true;
                            }
                        }
                    }
                    else if (this.DataType == typeof(float))
                    {
                        float parsedFloat;
                        if (float.TryParse(this.txt.Text, out parsedFloat))
                        {
                            if (this.txt.Text.Contains("E") || this.txt.Text.Contains("e"))
                            {
                                isExponent = true;
                            }
                        }
                    }
                    if (!isExponent)
                    {
                        this.txt.Text = iasm.Convert.FormatNumber(ExtensionString.ToDouble(this.txt.Text), iasm.Convert.GetDotAfter(this.txt.Text), false);
                    }
                    else
                    {
                        this.txt.Text = ExtensionString.ToDouble(this.txt.Text).ToString();
                    }
                }
                // Example: with DataType uint, a negative entry ends as "0".
                if (this.DataType == typeof(ushort) || this.DataType == typeof(uint) || this.DataType == typeof(ulong))
                {
                    if (ExtensionString.ToLong(this.txt.Text) < 0L)
                    {
                        this.txt.Text = "0";
                    }
                }
            }
            this.RefreshFormatMinMax();
            if (sender != null)
            {
                this.OnLostFocued(new LostFocuedArgs(this));
            }
        }

        /// <summary>
        /// Swaps each right-panel button between its color image and its grey image, recolors the
        /// editors and refreshes the header. Read-only fields keep their colors here.
        /// </summary>
        private void TextBoxEx_EnabledChanged(object sender, EventArgs e)
        {
            if (this.PanRight != null)
            {
                for (int i = 0; i < this.PanRight.Controls.Count; i++)
                {
                    object[] tag = (object[])this.PanRight.Controls[i].Tag;
                    Bitmap source = (Bitmap)tag[0];
                    Bitmap gray = (Bitmap)tag[1];
                    if (this.Enabled)
                    {
                        if (!object.ReferenceEquals(this.PanRight.Controls[i].BackgroundImage, source))
                        {
                            this.PanRight.Controls[i].BackgroundImage = source;
                        }
                    }
                    else if (!object.ReferenceEquals(this.PanRight.Controls[i].BackgroundImage, gray))
                    {
                        this.PanRight.Controls[i].BackgroundImage = gray;
                    }
                }
            }
            if (this.ReadOnly == ReadOnlyMode.None)
            {
                if (this.Enabled)
                {
                    if (this.isFocuesEntered)
                    {
                        this.MakeBackColor(this.EnterColor);
                    }
                    else
                    {
                        this.MakeBackColor(this._DataBackColor);
                    }
                }
                else
                {
                    this.MakeBackColor(Color.FromName("Control"));
                }
            }
            this.RefreshHeaderBackground();
        }

        /// <summary>
        /// Mirrors txt into lblReadOnly and, when editable, reports the change. The two guards stop
        /// the handler from re-entering and keep it quiet while dateTimePickerChanged writes the
        /// text.
        /// </summary>
        private void txt_TextChanged(object sender, EventArgs e)
        {
            if (this.blockingChanged)
            {
                return;
            }
            if (this.blockingtxtChanged)
            {
                return;
            }
            this.blockingtxtChanged = true;
            this.lblReadOnly.Text = this.txt.Text;
            if (this.ReadOnly == ReadOnlyMode.None)
            {
                this.OnTextChanged();
            }
            this.blockingtxtChanged = false;
        }

        private void txt_KeyDown(object sender, KeyEventArgs e)
        {
            this.OnKeyDown(e);
        }

        private void txtm_TextChanged(object sender, EventArgs e)
        {
            if (this.blockingChanged)
            {
                return;
            }
            if (this.blockingtxtmChanged)
            {
                return;
            }
            this.blockingtxtmChanged = true;
            // Any occurrence of the whole mask string is removed from the text shown read-only.
            this.lblReadOnly.Text = this.txtm.Text.Replace(this.txtm.Mask, "");
            if (this.ReadOnly == ReadOnlyMode.None)
            {
                this.OnTextChanged();
            }
            this.blockingtxtmChanged = false;
        }

        private void txt_TextAlignChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Copies the font into both text boxes and the combo, then lays out again, since the text
        /// box heights follow the font.
        /// </summary>
        private void TextBoxEx_FontChanged(object sender, EventArgs e)
        {
            this.txt.Font = this.Font;
            this.txtm.Font = this.Font;
            if (this.cmbControl != null)
            {
                this.cmbControl.Font = this.Font;
            }
            this.ResizeCheck();
        }

        /// <summary>
        /// Hides Control.Focus. It always returns true after DoFocus, whether or not any child took
        /// focus.
        /// </summary>
        public new bool Focus()
        {
            this.DoFocus();
            return true;
        }

        /// <summary>
        /// True only when one of the two text boxes has focus; the other editors do not count.
        /// </summary>
        public bool isFocused
        {
            get
            {
                return this.txt.Focused || this.txtm.Focused;
            }
        }

        /// <summary>
        /// Focuses the first visible editor in a fixed order: the swatch in color mode, then txt,
        /// txtm, check box, combo, checked combo and picker. Text in the text boxes is selected.
        /// blockingKeyUp is held during the move.
        /// </summary>
        public void DoFocus()
        {
            this.blockingKeyUp = true;
            if (this.TextInputMode == InputMode.ColorSelector)
            {
                this.ChecklblColor();
                this.lblColor.Focus();
            }
            else if (ExtensionControl.VisibleREAL(this.txt))
            {
                this.txt.Focus();
                this.txt.SelectAll();
            }
            else if (ExtensionControl.VisibleREAL(this.txtm))
            {
                this.txtm.Focus();
                this.txtm.SelectAll();
            }
            else if (this.chkControl != null && ExtensionControl.VisibleREAL(this.chkControl))
            {
                this.chkControl.Focus();
            }
            else if (this.cmbControl != null && ExtensionControl.VisibleREAL(this.cmbControl))
            {
                this.cmbControl.Focus();
            }
            else if (this.cmchkControl != null && ExtensionControl.VisibleREAL(this.cmchkControl))
            {
                this.cmchkControl.Focus();
            }
            else if (this.dateTimePicker != null && ExtensionControl.VisibleREAL(this.dateTimePicker))
            {
                this.dateTimePicker.Focus();
            }
            this.blockingKeyUp = false;
        }

        /// <summary>
        /// True for the seven date and time modes. RefreshInputMode uses it to decide whether the
        /// picker is shown.
        /// </summary>
        public bool isDateTimeType()
        {
            switch (this.TextInputMode)
            {
                case InputMode.DateTime_FULL:
                case InputMode.DateTime_FULLS:
                case InputMode.DateTime_TIME:
                case InputMode.DateTime_TIMEMIN:
                case InputMode.DateTime_TIMEMINS:
                case InputMode.DateTime_DATE:
                case InputMode.DateTime_DATEMONTH:
                    return true;

                default:
                    return false;
            }
        }

        /// <summary>
        /// Rebuilds the field for the current mode. It works out which editor, side button, label
        /// or swatch should show and creates each on first use. It clears both text boxes, applies
        /// visibility, border and padding (or hides every editor when read-only), and sets the mask
        /// for masked modes. It ends with the color, header, right panel, layout and read-only
        /// refreshes. NotSelect returns early, and callers restore the text afterwards, as
        /// RefreshAll does.
        /// </summary>
        public void RefreshInputMode()
        {
            // isShowCalendar is updated before the NotSelect check, so it tracks the mode even
            // when nothing else changes.
            this.isShowCalendar = this.isDateTimeType() && this.UseCalendar;
            if (this.TextInputMode == InputMode.NotSelect)
            {
                return;
            }
            this.panBackNoBorder = false;
            if (this.MainLabel != null)
            {
                // Clearing the label runs MainLabel_TextChanged, which puts back the placeholder
                // or data caption for the new mode.
                this.MainLabel.Text = "";
            }
            bool panVisible = true;
            bool txtVisible = false;
            bool txtmVisible = false;
            bool btnVisible = false;
            bool txtEnabled = true;
            bool chkVisible = false;
            bool cmbVisible = false;
            bool cmchkVisible = false;
            bool colorVisible = false;
            bool mainLabelVisible = false;
            bool pickerVisible = false;
            Padding outerPadding = new Padding(0);
            Padding panPadding = new Padding(0);
            InputMode mode = this.TextInputMode;
            // The side button exists only for editable button modes; none is created here while
            // the field is read-only.
            if (mode == InputMode.GpsLocationMode || mode == InputMode.OneBtnMode || mode == InputMode.FileOpenSelect || mode == InputMode.FileSaveSelect || mode == InputMode.FolderSelect)
            {
                if (this.ReadOnly == ReadOnlyMode.None)
                {
                    this.CheckbtnLocation();
                    this.Controls.SetChildIndex(this.btnLocation, 0);
                    btnVisible = true;
                }
            }
            // Clearing both boxes drops a previous value held in the old mode's format.
            this.txt.Text = "";
            this.txtm.Text = "";
            switch (mode)
            {
                case InputMode.ImagePointer:
                case InputMode.Normal:
                case InputMode.EmailInputMode:
                case InputMode.NumberInputMode:
                case InputMode.GpsLocationMode:
                    txtVisible = true;
                    break;

                case InputMode.ResidentCodeMode:
                case InputMode.TelInputMode:
                case InputMode.HpInputMode:
                case InputMode.PostInputMode:
                case InputMode.Percent:
                case InputMode.NumberMaskMode:
                case InputMode.StringMaskMode:
                case InputMode.DateTime_FULL:
                case InputMode.DateTime_FULLS:
                case InputMode.DateTime_TIME:
                case InputMode.DateTime_TIMEMIN:
                case InputMode.DateTime_TIMEMINS:
                case InputMode.DateTime_DATE:
                case InputMode.DateTime_DATEMONTH:
                    txtmVisible = true;
                    break;

                // OneBtnMode shows txt but disables it, so the user cannot type into it.
                // SetOneBtnValue fills it.
                case InputMode.OneBtnMode:
                    txtVisible = true;
                    txtEnabled = false;
                    break;

                case InputMode.FileOpenSelect:
                case InputMode.FileSaveSelect:
                case InputMode.FolderSelect:
                    txtEnabled = true;
                    txtVisible = true;
                    break;
            }
            if (mode == InputMode.CheckBox)
            {
                if (this.chkControl == null)
                {
                    this.chkControl = new CheckBox();
                    this.chkControl.Name = "chkControl";
                    this.chkControl.Text = this.CheckYesDisplay;
                    this.panback.Controls.Add(this.chkControl);
                    this.chkControl.CheckedChanged += new EventHandler(this.chkControl_CheckedChanged);
                    this.chkControl.GotFocus += new EventHandler(this.chkControl_GotFocus);
                    this.chkControl.LostFocus += new EventHandler(this.chkControl_LostFocus);
                    this.chkControl.KeyUp += new KeyEventHandler(this.chkControl_KeyUp);
                }
                // Each rebuild starts the box unchecked.
                this.chkControl.Checked = false;
                if (this.ReadOnly == ReadOnlyMode.None)
                {
                    this.panback.Controls.SetChildIndex(this.chkControl, 0);
                }
                this.chkControl.Padding = new Padding(0);
                this.chkControl.BackColor = Color.Transparent;
                chkVisible = true;
                // Insets the check box 4 pixels from the panel's left, top and bottom.
                panPadding = new Padding(4, 4, 0, 4);
            }
            else if (mode == InputMode.ComboSelect)
            {
                if (this.cmbControl == null)
                {
                    this.cmbControl = new ComboBox();
                    this.cmbControl.Name = "cmbControl";
                    // Assigning ListData after creation loads the stored items into the new combo.
                    this.ListData = this._ListData;
                    this.panback.Controls.Add(this.cmbControl);
                    this.cmbControl.SelectedIndexChanged += new EventHandler(this.cmbControl_SelectedIndexChanged);
                    this.cmbControl.GotFocus += new EventHandler(this.cmbControl_GotFocus);
                    this.cmbControl.LostFocus += new EventHandler(this.cmbControl_LostFocus);
                    this.cmbControl.KeyUp += new KeyEventHandler(this.cmbControl_KeyUp);
                    this.cmbControl.MouseWheel += new MouseEventHandler(this.cmbControl_MouseWheel);
                }
                this.cmbControl.Font = this.Font;
                if (this.cmbControl.Items.Count > 0 && this.cmbControl.SelectedIndex < 0)
                {
                    this.cmbControl.SelectedIndex = 0;
                }
                if (this.ReadOnly == ReadOnlyMode.None)
                {
                    this.panback.Controls.SetChildIndex(this.cmbControl, 0);
                }
                this.cmbControl.DropDownStyle = ComboBoxStyle.DropDownList;
                this.cmbControl.Padding = new Padding(0);
                // The combo gets no panel border and takes the control's back color.
                this.panBackNoBorder = true;
                cmbVisible = true;
                txtVisible = txtmVisible = false;
            }
            else if (mode == InputMode.MultiCheck)
            {
                if (this.cmchkControl == null)
                {
                    this.cmchkControl = new CheckedComboBox();
                    this.cmchkControl.Name = "cmchkControl";
                    // The checked combo is loaded from ListData and added to the control itself.
                    // MainLabel is created with it as the clickable face that shows the checked
                    // text or a placeholder.
                    ExtensionCheckedComboBox.SetData(this.cmchkControl, this.ListData, false);
                    this.cmchkControl.CheckedChanged += new EventHandler(this.cmchkControl_CheckedChanged);
                    this.cmchkControl.GotFocus += new EventHandler(this.cmchkControl_GotFocus);
                    this.cmchkControl.LostFocus += new EventHandler(this.cmchkControl_LostFocus);
                    this.cmchkControl.KeyUp += new KeyEventHandler(this.cmchkControl_KeyUp);
                    this.Controls.Add(this.cmchkControl);
                    this.MainLabel = new Label();
                    this.MainLabel.Name = "MainLabel";
                    this.MainLabel.TextAlign = ContentAlignment.MiddleLeft;
                    this.MainLabel.Text = this.MultiCheckText;
                    this.MainLabel.ForeColor = Color.Gainsboro;
                    this.MainLabel.Click += new EventHandler(this.MainLabel_Click);
                    this.MainLabel.TextChanged += new EventHandler(this.MainLabel_TextChanged);
                    this.MainLabel.AutoEllipsis = true;
                    this.Controls.Add(this.MainLabel);
                }
                this.cmchkControl.Font = this.Font;
                this.cmchkControl.Text = "";
                mainLabelVisible = true;
                if (this.ReadOnly == ReadOnlyMode.None)
                {
                    this.Controls.SetChildIndex(this.cmchkControl, 0);
                }
                this.cmchkControl.DropDownStyle = ComboBoxStyle.DropDownList;
                this.cmchkControl.Dock = DockStyle.None;
                this.cmchkControl.Padding = new Padding(0);
                cmchkVisible = true;
                txtVisible = txtmVisible = false;
            }
            else if (mode == InputMode.NormalMemo || mode == InputMode.StringArray || mode == InputMode.IntArray || mode == InputMode.DoubleArray || mode == InputMode.NameValue || mode == InputMode.NameValueArray)
            {
                // Created once. Its first caption is the mode's placeholder, or the comma-joined
                // form of the current data when there is some.
                if (this.MainLabel == null)
                {
                    this.MainLabel = new Label();
                    this.MainLabel.Name = "MainLabel";
                    this.MainLabel.TextAlign = ContentAlignment.MiddleLeft;
                    if (mode == InputMode.StringArray)
                    {
                        if (this.StringArrayData == "")
                        {
                            this.MainLabel.Text = this.StringArrayText;
                        }
                        else
                        {
                            // Example: fields a, b and c joined by Var.spField, with optional
                            // separators at either end, show as "a,b,c".
                            this.MainLabel.Text = ExtensionString.ReplaceEx(ExtensionString.RemoveRight(ExtensionString.RemoveLeft(this.GetText(), Var.spField), Var.spField), Var.spField, ",", false);
                        }
                    }
                    else if (mode == InputMode.IntArray)
                    {
                        if (this.IntArrayData == "")
                        {
                            this.MainLabel.Text = this.IntArrayText;
                        }
                        else
                        {
                            this.MainLabel.Text = ExtensionString.ReplaceEx(ExtensionString.RemoveRight(ExtensionString.RemoveLeft(this.GetText(), Var.spField), Var.spField), Var.spField, ",", false);
                        }
                    }
                    else if (mode == InputMode.NameValue)
                    {
                        if (this.NameValueData == "")
                        {
                            this.MainLabel.Text = this.NameValueText;
                        }
                        else
                        {
                            this.MainLabel.Text = ExtensionString.ReplaceEx(ExtensionString.RemoveRight(ExtensionString.RemoveLeft(this.GetText(), Var.spField), Var.spField), Var.spField, ",", false);
                        }
                    }
                    else if (mode == InputMode.NameValueArray)
                    {
                        if (this.NameValueArrayData == "")
                        {
                            this.MainLabel.Text = this.NameValueArrayText;
                        }
                        else
                        {
                            // Name/value arrays show only the names: records are split on
                            // Var.spRecord, the first field of each record is kept, and the names
                            // are joined with commas.
                            string records = ExtensionString.RemoveRight(ExtensionString.RemoveLeft(this.GetText(), Var.spRecord), Var.spRecord);
                            string[] recordList = ExtensionString.Split(records, Var.spRecord);
                            string names = "";
                            for (int i = 0; i < recordList.Length; i++)
                            {
                                string[] fields = ExtensionString.Split(recordList[i], Var.spField);
                                names = names + fields[0] + ",";
                            }
                            this.MainLabel.Text = ExtensionString.RemoveRight(names, ",");
                        }
                    }
                    else if (mode == InputMode.DoubleArray)
                    {
                        if (this.DoubleArrayData == "")
                        {
                            this.MainLabel.Text = this.DoubleArrayText;
                        }
                        else
                        {
                            this.MainLabel.Text = ExtensionString.ReplaceEx(ExtensionString.RemoveRight(ExtensionString.RemoveLeft(this.GetText(), Var.spField), Var.spField), Var.spField, ",", false);
                        }
                    }
                    else
                    {
                        this.MainLabel.Text = this.NormalMemoText;
                    }
                    this.MainLabel.ForeColor = Color.Gainsboro;
                    this.MainLabel.Click += new EventHandler(this.MainLabel_Click);
                    this.MainLabel.TextChanged += new EventHandler(this.MainLabel_TextChanged);
                    this.MainLabel.AutoEllipsis = true;
                    this.Controls.Add(this.MainLabel);
                }
                mainLabelVisible = true;
            }
            else if (mode == InputMode.ColorSelector)
            {
                // The color dialog is created once, with full custom-color support.
                this.ChecklblColor();
                colorVisible = true;
                if (this.ReadOnly == ReadOnlyMode.None)
                {
                    this.lblColor.Parent.Controls.SetChildIndex(this.lblColor, 0);
                }
                if (this.colorDialog1 == null)
                {
                    this.colorDialog1 = new ColorDialog();
                    this.colorDialog1.AnyColor = true;
                    this.colorDialog1.FullOpen = true;
                    this.colorDialog1.ShowHelp = true;
                }
            }
            else if (mode == InputMode.FontSelector)
            {
                this.ChecklblColor();
                colorVisible = true;
                if (this.ReadOnly == ReadOnlyMode.None)
                {
                    this.lblColor.Parent.Controls.SetChildIndex(this.lblColor, 0);
                }
                if (this.fontDialog1 == null)
                {
                    this.fontDialog1 = new FontDialog();
                }
            }
            // Print-like fields never draw panback's border.
            if (this.PrintLike)
            {
                this.panBackNoBorder = true;
            }
            // Calendar date modes replace txtm with the picker, format it for the mode, and centre
            // it vertically through panback's padding. The focus and key handlers are re-attached
            // on every pass.
            if (this.isShowCalendar)
            {
                this.CheckdateTimePicker();
                this.SettingPicker(mode, this.dateTimePicker);
                this.dateTimePicker.CalendarFont = this.Font;
                this.dateTimePicker.Font = this.Font;
                pickerVisible = true;
                txtVisible = false;
                txtmVisible = false;
                this.panBackNoBorder = true;
                int pickerTop = (int)(((float)this.Height - (float)this.dateTimePicker.Height) / 2f);
                if (pickerTop < 0)
                {
                    pickerTop = 0;
                }
                // Example: Height 29 and a picker height of 21 give a pickerTop of 4 and padding
                // (2, 5, 0, 3).
                panPadding = new Padding(2, pickerTop + 1, 0, pickerTop - 1);
                // These handlers are detached before being attached each time this branch runs,
                // so a refresh leaves one copy of the focus and key handlers.
                this.dateTimePicker.GotFocus -= new EventHandler(this.dateTimePicker_GotFocus);
                this.dateTimePicker.LostFocus -= new EventHandler(this.dateTimePicker_LostFocus);
                this.dateTimePicker.KeyUp -= new KeyEventHandler(this.dateTimePicker_KeyUp);
                this.dateTimePicker.GotFocus += new EventHandler(this.dateTimePicker_GotFocus);
                this.dateTimePicker.LostFocus += new EventHandler(this.dateTimePicker_LostFocus);
                this.dateTimePicker.KeyUp += new KeyEventHandler(this.dateTimePicker_KeyUp);
            }
            if (this.AutoTextAlign)
            {
                switch (mode)
                {
                    case InputMode.NumberInputMode:
                    case InputMode.Percent:
                    case InputMode.NumberMaskMode:
                        this.TextAlign = HorizontalAlignment.Right;
                        break;

                    default:
                        this.TextAlign = HorizontalAlignment.Left;
                        break;
                }
            }
            // Editable fields apply the visibility flags gathered above. Read-only fields hide
            // every editor, because ReadOnlyChanged shows lblReadOnly instead.
            if (this.ReadOnly == ReadOnlyMode.None)
            {
                this.txt.Visible = txtVisible;
                this.txtm.Visible = txtmVisible;
                if (this.btnLocation != null)
                {
                    this.btnLocation.Visible = btnVisible;
                }
                this.txt.Enabled = txtEnabled;
                this.panback.Visible = panVisible;
                this.panback.Padding = panPadding;
                if (this.panBackNoBorder)
                {
                    if (this.panback.BorderSize.Top != 0)
                    {
                        this.panback.BorderSize = new Padding(0);
                    }
                }
                else if (this.panback.BorderSize.Top != 1)
                {
                    this.panback.BorderSize = new Padding(1);
                }
                // The outer Padding is reset only after the first paint, and only when it is not
                // managed manually.
                if (!this.UseManualPadding && this.anyPainted)
                {
                    this.Padding = outerPadding;
                }
                if (this.MainLabel != null)
                {
                    this.MainLabel.Visible = mainLabelVisible;
                    if (mainLabelVisible)
                    {
                        this.Controls.SetChildIndex(this.MainLabel, 0);
                    }
                }
                if (this.chkControl != null && ExtensionControl.VisibleREAL(this.chkControl) != chkVisible)
                {
                    this.chkControl.Visible = chkVisible;
                }
                if (this.cmbControl != null && ExtensionControl.VisibleREAL(this.cmbControl) != cmbVisible)
                {
                    this.cmbControl.Visible = cmbVisible;
                }
                if (this.cmchkControl != null && ExtensionControl.VisibleREAL(this.cmchkControl) != cmchkVisible)
                {
                    this.cmchkControl.Visible = cmchkVisible;
                }
                if (this.lblColor != null && ExtensionControl.VisibleREAL(this.lblColor) != colorVisible)
                {
                    this.lblColor.Visible = colorVisible;
                }
                if (this.dateTimePicker != null)
                {
                    this.dateTimePicker.Visible = pickerVisible;
                }
            }
            else
            {
                this.txt.Visible = false;
                this.txtm.Visible = false;
                if (this.btnLocation != null)
                {
                    this.btnLocation.Visible = false;
                }
                this.txt.Enabled = false;
                this.panback.Visible = false;
                if (!this.UseManualPadding && this.anyPainted)
                {
                    this.Padding = new Padding(0);
                }
            }
            // Masks per mode. Number and string mask modes fall back to four optional digits or
            // four required characters when Mask is empty.
            if (mode == InputMode.NumberMaskMode)
            {
                if (this.Mask == "")
                {
                    this.txtm.Mask = "9999";
                }
                else
                {
                    this.txtm.Mask = this.Mask;
                }
            }
            else if (mode == InputMode.StringMaskMode)
            {
                if (this.Mask == "")
                {
                    this.txtm.Mask = "&&&&";
                }
                else
                {
                    this.txtm.Mask = this.Mask;
                }
            }
            else if (mode == InputMode.HpInputMode)
            {
                // In the masked-text-box language, 0 is a required digit and 9 an optional one.
                // This mask therefore takes 3 digits, then 3 or 4, then 4.
                this.txtm.Mask = "000-9000-0000";
            }
            else if (mode == InputMode.ResidentCodeMode)
            {
                this.txtm.Mask = "000000-0000000";
            }
            else if (mode == InputMode.TelInputMode)
            {
                this.txtm.Mask = "(999)9000-0000";
            }
            else if (mode == InputMode.PostInputMode)
            {
                this.txtm.Mask = "000-000";
            }
            else if (mode == InputMode.Percent)
            {
                // Percent forces the % unit and a mask of an optional digit, two required digits,
                // a decimal point and one required decimal digit.
                this.Unit = "%";
                this.txtm.Mask = "900.0";
            }
            else if (mode == InputMode.DateTime_FULL)
            {
                this.Unit = "";
                // Full date modes clear the unit. The literal characters between digit groups
                // belong to the mask, and GetText turns them back into date separators.
                this.txtm.Mask = "0000년 90월 90일 90시 90분 90초";
            }
            else if (mode == InputMode.DateTime_FULLS)
            {
                this.Unit = "";
                this.txtm.Mask = "0000년 90월 90일 90시 90분";
            }
            else if (mode == InputMode.DateTime_TIMEMIN)
            {
                this.txtm.Mask = "90시 90분";
            }
            else if (mode == InputMode.DateTime_TIMEMINS)
            {
                this.txtm.Mask = "90:90";
            }
            else if (mode == InputMode.DateTime_TIME)
            {
                this.txtm.Mask = "90시 90분 90초";
            }
            else if (mode == InputMode.DateTime_DATE)
            {
                this.txtm.Mask = "0000년 90월 90일";
            }
            else if (mode == InputMode.DateTime_DATEMONTH)
            {
                this.txtm.Mask = "0000년 90월";
            }
            // Runs after the masks are set, so the color, header and layout passes see the final
            // editor state.
            this.CheckColor();
            if (this.HeaderText != null)
            {
                this.CheckHeader();
            }
            this.RefreshPanRight();
            this.TextBoxEx_Resize(null, null);
            this.ReadOnlyChanged();
        }

        /// <summary>
        /// Marks the wheel event handled, so scrolling over the combo does not change its
        /// selection.
        /// </summary>
        private void cmbControl_MouseWheel(object sender, MouseEventArgs e)
        {
            ((HandledMouseEventArgs)e).Handled = true;
        }

        /// <summary>
        /// The focus handlers of the non-text editors mirror txt_Enter and txt_Leave for color,
        /// header and tooltip. Only the combo's handlers also raise GetFocued and LostFocued, and
        /// none of them reformat numbers.
        /// </summary>
        private void cmchkControl_LostFocus(object sender, EventArgs e)
        {
            this.isFocuesEntered = false;
            this.CheckColor();
            this.RefreshHeaderBackground();
        }

        private void cmchkControl_GotFocus(object sender, EventArgs e)
        {
            this.isFocuesEntered = true;
            this.CheckColor();
            this.RefreshHeaderBackground();
        }

        private void dateTimePicker_LostFocus(object sender, EventArgs e)
        {
            this.isFocuesEntered = false;
            this.CheckColor();
            this.RefreshHeaderBackground();
        }

        private void dateTimePicker_GotFocus(object sender, EventArgs e)
        {
            this.isFocuesEntered = true;
            this.CheckColor();
            this.RefreshHeaderBackground();
        }

        private void cmbControl_LostFocus(object sender, EventArgs e)
        {
            this.isFocuesEntered = false;
            this.CheckColor();
            this.RefreshHeaderBackground();
            this.OnLostFocued(new LostFocuedArgs(this));
        }

        private void cmbControl_GotFocus(object sender, EventArgs e)
        {
            this.isFocuesEntered = true;
            this.CheckColor();
            this.RefreshHeaderBackground();
            this.OnGetFocued(new GetFocuedArgs(this));
        }

        private void chkControl_LostFocus(object sender, EventArgs e)
        {
            this.isFocuesEntered = false;
            this.CheckColor();
            this.RefreshHeaderBackground();
        }

        private void chkControl_GotFocus(object sender, EventArgs e)
        {
            this.isFocuesEntered = true;
            this.CheckColor();
            this.RefreshHeaderBackground();
        }

        /// <summary>
        /// Rebuilds the label caption from the stored data for the mode. Empty data shows the grey
        /// placeholder; otherwise the comma-joined data is shown in the normal text color. Memo
        /// mode, which has no separate data, treats the label text itself as the value and mirrors
        /// it into lblReadOnly. Ends by reporting a change when the field is editable.
        /// </summary>
        private void MainLabel_TextChanged(object sender, EventArgs e)
        {
            InputMode mode = this.TextInputMode;
            if (mode == InputMode.NormalMemo)
            {
                if (this.MainLabel.Text == "" || this.MainLabel.Text == this.NormalMemoText)
                {
                    this.MainLabel.Text = this.NormalMemoText;
                    this.MainLabel.ForeColor = Color.Gainsboro;
                    this.lblReadOnly.Text = "";
                }
                else
                {
                    this.MainLabel.ForeColor = this.ForeColor;
                    this.lblReadOnly.Text = this.MainLabel.Text;
                }
            }
            else if (mode == InputMode.StringArray)
            {
                if (this.StringArrayData == "")
                {
                    this.MainLabel.Text = this.StringArrayText;
                    this.MainLabel.ForeColor = Color.Gainsboro;
                }
                else
                {
                    this.MainLabel.ForeColor = this.ForeColor;
                    this.MainLabel.Text = ExtensionString.ReplaceEx(ExtensionString.RemoveRight(ExtensionString.RemoveLeft(this.StringArrayData, Var.spField), Var.spField), Var.spField, ",", false);
                }
            }
            else if (mode == InputMode.IntArray)
            {
                if (this.IntArrayData == "")
                {
                    this.MainLabel.Text = this.IntArrayText;
                    this.MainLabel.ForeColor = Color.Gainsboro;
                }
                else
                {
                    this.MainLabel.ForeColor = this.ForeColor;
                    this.MainLabel.Text = ExtensionString.ReplaceEx(ExtensionString.RemoveRight(ExtensionString.RemoveLeft(this.IntArrayData, Var.spField), Var.spField), Var.spField, ",", false);
                }
            }
            else if (mode == InputMode.NameValue)
            {
                if (this.NameValueData == "")
                {
                    this.MainLabel.Text = this.NameValueText;
                    this.MainLabel.ForeColor = Color.Gainsboro;
                }
                else
                {
                    this.MainLabel.ForeColor = this.ForeColor;
                    this.MainLabel.Text = ExtensionString.ReplaceEx(ExtensionString.RemoveRight(ExtensionString.RemoveLeft(this.NameValueData, Var.spField), Var.spField), Var.spField, ",", false);
                }
            }
            else if (mode == InputMode.NameValueArray)
            {
                if (this.NameValueArrayData == "")
                {
                    this.MainLabel.Text = this.NameValueArrayText;
                    this.MainLabel.ForeColor = Color.Gainsboro;
                }
                else
                {
                    this.MainLabel.ForeColor = this.ForeColor;
                    string records = ExtensionString.RemoveRight(ExtensionString.RemoveLeft(this.NameValueArrayData, Var.spRecord), Var.spRecord);
                    string[] recordList = ExtensionString.Split(records, Var.spRecord);
                    string names = "";
                    for (int i = 0; i < recordList.Length; i++)
                    {
                        string[] fields = ExtensionString.Split(recordList[i], Var.spField);
                        names = names + fields[0] + ",";
                    }
                    this.MainLabel.Text = ExtensionString.RemoveRight(names, ",");
                }
            }
            else if (mode == InputMode.DoubleArray)
            {
                if (this.DoubleArrayData == "")
                {
                    this.MainLabel.Text = this.DoubleArrayText;
                    this.MainLabel.ForeColor = Color.Gainsboro;
                }
                else
                {
                    this.MainLabel.ForeColor = this.ForeColor;
                    this.MainLabel.Text = ExtensionString.ReplaceEx(ExtensionString.RemoveRight(ExtensionString.RemoveLeft(this.DoubleArrayData, Var.spField), Var.spField), Var.spField, ",", false);
                }
            }
            else if (mode == InputMode.MultiCheck)
            {
                // Multi-check takes its caption from lblReadOnly, which
                // cmchkControl_CheckedChanged fills with the checked items' text.
                if (this.lblReadOnly.Text == "")
                {
                    this.MainLabel.Text = this.MultiCheckText;
                    this.MainLabel.ForeColor = Color.Gainsboro;
                }
                else
                {
                    this.MainLabel.ForeColor = this.ForeColor;
                    this.MainLabel.Text = this.lblReadOnly.Text;
                }
            }
            if (this.ReadOnly == ReadOnlyMode.None)
            {
                this.OnTextChanged();
            }
        }

        /// <summary>
        /// Opens the editor dialog for the mode, seeded with the current value, and stores the
        /// result on OK. It then always re-runs MainLabel_TextChanged so the caption and the change
        /// report follow. Array modes edit one item per line, and multi-check opens the checked
        /// combo's drop-down instead.
        /// </summary>
        private void MainLabel_Click(object sender, EventArgs e)
        {
            InputMode mode = this.TextInputMode;
            if (mode == InputMode.NormalMemo)
            {
                // The placeholder is removed from the label text before it is offered for editing.
                FrmInput memoInput = new FrmInput("Memo", "메모 내용을 입력 하세요.", true, this.MainLabel.Text.Replace(this.NormalMemoText, ""), null, !this.MustInput, "", false);
                if (memoInput.ShowDialog() == DialogResult.OK)
                {
                    this.MainLabel.Text = memoInput.SelectedValue;
                }
                this.MainLabel_TextChanged(null, null);
            }
            else if (mode == InputMode.StringArray)
            {
                FrmInput arrayInput = new FrmInput("문자열 배열", "배열을 입력 하세요. 엔터가 배열입니다", true, ExtensionString.ReplaceEx(this.GetText(), Var.spField, "\r\n", false), null, !this.MustInput, "", false);
                if (arrayInput.ShowDialog() == DialogResult.OK)
                {
                    // Dialog lines are normalised from CRLF to LF, joined with Var.spField, and
                    // separators at either end are removed. Example: "a", newline, "b" is stored
                    // as a, Var.spField, b.
                    this.StringArrayData = ExtensionString.RemoveRight(ExtensionString.RemoveLeft(ExtensionString.ReplaceEx(ExtensionString.ReplaceEx(arrayInput.SelectedValue, "\r\n", "\n", false), "\n", Var.spField, false), Var.spField), Var.spField);
                }
                this.MainLabel_TextChanged(null, null);
            }
            else if (mode == InputMode.IntArray)
            {
                FrmInput arrayInput = new FrmInput("숫자 배열", "숫자 배열을 입력 하세요. 엔터가 배열입니다", true, ExtensionString.ReplaceEx(this.GetText(), Var.spField, "\r\n", false), null, !this.MustInput, "", false);
                if (arrayInput.ShowDialog() == DialogResult.OK)
                {
                    this.IntArrayData = ExtensionString.RemoveRight(ExtensionString.RemoveLeft(ExtensionString.ReplaceEx(ExtensionString.ReplaceEx(arrayInput.SelectedValue, "\r\n", "\n", false), "\n", Var.spField, false), Var.spField), Var.spField);
                }
                this.MainLabel_TextChanged(null, null);
            }
            else if (mode == InputMode.NameValue)
            {
                // NameValue data is split as name and value; a missing value part is passed as
                // empty.
                string[] parts = ExtensionString.Split(this.GetText(), Var.spField);
                FrmNameValueInput nameValueInput = new FrmNameValueInput("데이터 변경", "데이터를 변경 합니다.", "이름", parts[0], null, "값", parts.Length > 1 ? parts[1] : "", null);
                if (nameValueInput.ShowDialog() == DialogResult.OK)
                {
                    // The name/value result is stored as name + Var.spField + value.
                    this.NameValueData = nameValueInput.SelectedValue.Name + Var.spField + nameValueInput.SelectedValue.Value;
                }
                this.MainLabel_TextChanged(null, null);
            }
            else if (mode == InputMode.NameValueArray)
            {
                FrmNameValueListAdmin listAdmin = new FrmNameValueListAdmin("이름/값 배열", "이름/값 배열을 입력 하세요.", "이름", "값", this.GetText());
                if (listAdmin.ShowDialog() == DialogResult.OK)
                {
                    // The list editor's ResultString is stored as-is, already in record and field
                    // form.
                    this.NameValueArrayData = listAdmin.ResultString;
                }
                this.MainLabel_TextChanged(null, null);
            }
            else if (mode == InputMode.DoubleArray)
            {
                FrmInput arrayInput = new FrmInput("Double 배열", "Double 배열을 입력 하세요. 엔터가 배열입니다", true, ExtensionString.ReplaceEx(this.GetText(), Var.spField, "\r\n", false), null, !this.MustInput, "", false);
                if (arrayInput.ShowDialog() == DialogResult.OK)
                {
                    this.DoubleArrayData = ExtensionString.RemoveRight(ExtensionString.RemoveLeft(ExtensionString.ReplaceEx(ExtensionString.ReplaceEx(arrayInput.SelectedValue, "\r\n", "\n", false), "\n", Var.spField, false), Var.spField), Var.spField);
                }
                this.MainLabel_TextChanged(null, null);
            }
            else if (mode == InputMode.MultiCheck)
            {
                this.cmchkControl.ShowDroup();
            }
        }

        /// <summary>
        /// Copies the checked items' text into lblReadOnly, then rebuilds the caption from it.
        /// </summary>
        private void cmchkControl_CheckedChanged(object sender, EventArgs e)
        {
            this.lblReadOnly.Text = this.cmchkControl.GetCheckedText();
            this.MainLabel_TextChanged(null, null);
        }

        /// <summary>
        /// Always mirrors the selection into lblReadOnly, even when ComboSelectBlocking suppresses
        /// the change report.
        /// </summary>
        private void cmbControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.lblReadOnly.Text = this.cmbControl.Text;
            if (this.ComboSelectBlocking)
            {
                return;
            }
            if (this.ReadOnly == ReadOnlyMode.None)
            {
                this.OnTextChanged();
            }
        }

        /// <summary>
        /// Shows the yes or no display text read-only and reports the change when editable.
        /// </summary>
        private void chkControl_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox check = (CheckBox)sender;
            if (check.Checked)
            {
                this.lblReadOnly.Text = this.CheckYesDisplay;
            }
            else
            {
                this.lblReadOnly.Text = this.CheckNoDisplay;
            }
            if (this.ReadOnly == ReadOnlyMode.None)
            {
                this.OnTextChanged();
            }
        }

        /// <summary>
        /// Validates the current value for the mode and returns isValid with a message.
        /// NumberInputMode first turns empty text into "0". An empty value passes when not required
        /// and fails when required. Otherwise each mode applies its own rules, and most branches
        /// return at the first failing rule. Several phone and code branches reset the mask before
        /// they read txtm.
        /// </summary>
        public TextBoxExValidateResult isValidInput()
        {
            TextBoxExValidateResult result = default(TextBoxExValidateResult);
            result.isValid = true;
            result.ValidErr = "";
            InputMode mode = this.TextInputMode;
            if (mode == InputMode.NumberInputMode)
            {
                // Because of this step, an empty optional number field reads as "0" and is checked
                // as a number instead of passing as empty.
                if (this.txt.Text == "")
                {
                    this.txt.Text = "0";
                }
            }
            string text = this.Text;
            if (!this.m_MustInput && text == "")
            {
                return result;
            }
            if (this.m_MustInput && text == "")
            {
                result.isValid = false;
                result.ValidErr = "필수 입력 필드입니다. 데이타를 입력 하시기 바랍니다.";
                return result;
            }
            if (mode == InputMode.NumberInputMode)
            {
                if (!iasm.Identify.IsNumber(this.txt.Text))
                {
                    result.isValid = false;
                    result.ValidErr = "숫자만 입력할수 있습니다.";
                }
            }
            else if (mode == InputMode.NumberMaskMode)
            {
                if (!iasm.Identify.IsNumber(ExtensionString.RemoveRight(this.txtm.Text.Replace(" ", ""), ".")))
                {
                    result.isValid = false;
                    result.ValidErr = "숫자만 입력할수 있습니다.";
                }
            }
            else if (mode == InputMode.StringMaskMode)
            {
                // The text without spaces must be exactly as long as the mask string.
                if (this.txtm.Text.Replace(" ", "").Length != this.txtm.Mask.Length)
                {
                    result.isValid = false;
                    result.ValidErr = "모두 입력되지 않았습니다.";
                }
            }
            else if (mode == InputMode.ComboSelect)
            {
                if (this.cmbControl != null && this.cmbControl.SelectedIndex < 0)
                {
                    result.isValid = false;
                    result.ValidErr = "항목이 선택되지 않았습니다. 항목을 선택해야 합니다.";
                }
            }
            else if (mode == InputMode.MultiCheck)
            {
                if (this.cmchkControl != null && this.cmchkControl.Text == "")
                {
                    result.isValid = false;
                    result.ValidErr = "항목이 선택되지 않았습니다. 항목을 한개 이상 선택해야 합니다.";
                }
            }
            else if (mode == InputMode.NormalMemo)
            {
                if (this.MainLabel != null && ExtensionString.ToTrim(this.MainLabel.Text.Replace(this.NormalMemoText, "")) == "")
                {
                    result.isValid = false;
                    result.ValidErr = "내용이 입력 되지 않았습니다.";
                }
            }
            else if (mode == InputMode.StringArray)
            {
                if (this.MainLabel != null && ExtensionString.ToTrim(this.StringArrayData) == "")
                {
                    result.isValid = false;
                    result.ValidErr = "내용이 입력 되지 않았습니다.";
                }
            }
            else if (mode == InputMode.IntArray)
            {
                if (this.MainLabel != null && ExtensionString.ToTrim(this.IntArrayData) == "")
                {
                    result.isValid = false;
                    result.ValidErr = "내용이 입력 되지 않았습니다.";
                }
            }
            else if (mode == InputMode.NameValue)
            {
                if (this.MainLabel != null && ExtensionString.ToTrim(this.NameValueData) == "")
                {
                    result.isValid = false;
                    result.ValidErr = "내용이 입력 되지 않았습니다.";
                }
            }
            else if (mode == InputMode.NameValueArray)
            {
                if (this.MainLabel != null && ExtensionString.ToTrim(this.NameValueArrayData) == "")
                {
                    result.isValid = false;
                    result.ValidErr = "내용이 입력 되지 않았습니다.";
                }
            }
            else if (mode == InputMode.DoubleArray)
            {
                if (this.MainLabel != null && ExtensionString.ToTrim(this.DoubleArrayData) == "")
                {
                    result.isValid = false;
                    result.ValidErr = "내용이 입력 되지 않았습니다.";
                }
            }
            else if (mode == InputMode.EmailInputMode)
            {
                string[] domainParts = ExtensionString.Split(this.txt.Text, ".");
                if (domainParts.Length < 2)
                {
                    result.isValid = false;
                    result.ValidErr = "도메인이 정확하지 않습니다. 메일주소 형식이 틀립니다.\nuser@mail.example 같은 정상적인 메일을 입력하세요.";
                }
                else if (this.txt.Text.IndexOf("@") < 0)
                {
                    result.isValid = false;
                    result.ValidErr = "계정 구분자 @가 없습니다. 메일주소 형식이 틀립니다.\nuser@mail.example 같은 정상적인 메일을 입력하세요.";
                }
            }
            else if (mode == InputMode.HpInputMode)
            {
                // A value that is only the mask's "--" literals counts as empty when not required.
                // Otherwise the text must fit txt.MaxLength and split on '-' into three parts. The
                // prefix must have at least 3 digits and be accepted by Var.isValidHpFirst, the
                // middle at least 3 and the last at least 4.
                this.txtm.Mask = "000-9000-0000";
                if (!this.m_MustInput && text == "--")
                {
                    return result;
                }
                if (ExtensionString.ToTrim(this.txtm.Text.Replace(" ", "")).Length > this.txt.MaxLength)
                {
                    result.isValid = false;
                    result.ValidErr = "최대 자리수를 넘었습니다. " + this.txt.MaxLength.ToString() + "자까지만 입력할 수 있습니다.";
                    return result;
                }
                string[] numberParts = ExtensionString.Split(ExtensionString.ToTrim(this.txtm.Text.Replace(" ", "")), "-");
                if (numberParts.Length < 3)
                {
                    result.isValid = false;
                    result.ValidErr = "정상적인 핸드폰 번호가 아닙니다.";
                    return result;
                }
                if (numberParts[0].Length <= 2)
                {
                    result.isValid = false;
                    result.ValidErr = "정상적인 핸드폰 국번이 아닙니다.\n자리수가 3자리여야 합니다.";
                    return result;
                }
                if (!Var.isValidHpFirst(numberParts[0]))
                {
                    result.isValid = false;
                    result.ValidErr = numberParts[0] + " 존재하지 않는 핸드폰번호입니다.";
                    return result;
                }
                if (numberParts[1].Length <= 2)
                {
                    result.isValid = false;
                    result.ValidErr = "정상적인 번호가 아닙니다.\n중간은 자리수가 3자리여야 합니다.";
                    return result;
                }
                if (numberParts[2].Length < 4)
                {
                    result.isValid = false;
                    result.ValidErr = "정상적인 번호가 아닙니다.\n마지막은 자리수가 무조건 4자리여야 합니다.";
                    return result;
                }
            }
            else if (mode == InputMode.ResidentCodeMode)
            {
                // The length must equal the 14-character mask, dash included, and the digits alone
                // must fit txt.MaxLength.
                this.txtm.Mask = "000000-0000000";
                int enteredLength = this.txtm.Text.Replace(" ", "").Length;
                if (this.txtm.Mask.Length != enteredLength)
                {
                    result.isValid = false;
                    result.ValidErr = "입력한 데이타가 부족합니다.형식에 맞추어 입력하시기 바랍니다.";
                    return result;
                }
                if (ExtensionString.ToTrim(this.txtm.Text.Replace("-", "").Replace(" ", "")).Length > this.txt.MaxLength)
                {
                    result.isValid = false;
                    result.ValidErr = "최대 자리수를 넘었습니다. " + this.txt.MaxLength.ToString() + "자까지만 입력할 수 있습니다.";
                    return result;
                }
            }
            else if (mode == InputMode.PostInputMode)
            {
                // Same rules as the resident code, against the 7-character postal mask.
                this.txtm.Mask = "000-000";
                int enteredLength = this.txtm.Text.Replace(" ", "").Length;
                if (this.txtm.Mask.Length != enteredLength)
                {
                    result.isValid = false;
                    result.ValidErr = "입력한 데이타가 부족합니다.형식에 맞추어 입력하시기 바랍니다.";
                    return result;
                }
                if (ExtensionString.ToTrim(this.txtm.Text.Replace("-", "").Replace(" ", "")).Length > this.txt.MaxLength)
                {
                    result.isValid = false;
                    result.ValidErr = "최대 자리수를 넘었습니다. " + this.txt.MaxLength.ToString() + "자까지만 입력할 수 있습니다.";
                    return result;
                }
            }
            else if (mode == InputMode.TelInputMode)
            {
                // "()-" alone counts as empty when not required. The text is split at ')' and '-'
                // into area, exchange and line, with a leading '(' added if missing. The area
                // needs at least 2 characters, the exchange at least 3 and the line at least 4.
                // Example: "(02)1234-5678" gives 02, 1234 and 5678 and passes.
                this.txtm.Mask = "(999)9000-0000";
                if (!this.m_MustInput && text == "()-")
                {
                    return result;
                }
                if (ExtensionString.ToTrim(this.txtm.Text.Replace(" ", "")).Length > this.txt.MaxLength)
                {
                    result.isValid = false;
                    result.ValidErr = "최대 자리수를 넘었습니다. " + this.txt.MaxLength.ToString() + "자까지만 입력할 수 있습니다.";
                    return result;
                }
                string tel = this.txtm.Text.Replace(" ", "");
                if (tel.IndexOf("(") < 0 && tel.IndexOf(")") >= 0)
                {
                    tel = "(" + tel;
                }
                string area = tel.Substring(1, tel.IndexOf(")") - 1);
                string exchange = tel.Substring(tel.IndexOf(")") + 1, tel.IndexOf("-") - tel.IndexOf(")") - 1);
                string line = tel.Substring(tel.IndexOf("-") + 1);
                if (area.Length < 2)
                {
                    result.isValid = false;
                    result.ValidErr = "정상적인 전화번호 지역번호가 아닙니다.\n자리수가 2자리 이상이여야 합니다.";
                    return result;
                }
                if (exchange.Length <= 2)
                {
                    result.isValid = false;
                    result.ValidErr = "정상적인 전화번호 국번이 아닙니다.\n자리수가 3자리 이상이여야 합니다.";
                    return result;
                }
                if (line.Length < 4)
                {
                    result.isValid = false;
                    result.ValidErr = "정상적인 전화번호가 아닙니다.\n자리수가 4자리이여야 합니다.";
                    return result;
                }
            }
            else if (mode == InputMode.Percent)
            {
                // Values outside 0 to 100 fail: 100.5 fails and 100 passes.
                float percent = ExtensionString.ToFloat(this.txtm.Text);
                if (percent > 100f || percent < 0f)
                {
                    result.isValid = false;
                    result.ValidErr = "%는 100 이상을 입력할수 없습니다.";
                    return result;
                }
            }
            else if (mode == InputMode.DateTime_FULL)
            {
                // The mask's literal unit characters are replaced by date and time separators
                // before DateValidate parses the result.
                string dateText = this.txtm.Text;
                dateText = dateText.Replace("년 ", "-").Replace("월 ", "-").Replace("일", "").Replace("시 ", ":").Replace("분 ", ":").Replace("초", "");
                DateValidateResult dateResult = ExtensionString.DateValidate(dateText);
                if (!dateResult.isValid)
                {
                    result.isValid = dateResult.isValid;
                    result.ValidErr = dateResult.ValidErr;
                    return result;
                }
            }
            else if (mode == InputMode.DateTime_FULLS)
            {
                string dateText = this.txtm.Text;
                // The short full form has no seconds, so ":00" is appended before validation.
                dateText = dateText.Replace("년 ", "-").Replace("월 ", "-").Replace("일", "").Replace("시 ", ":").Replace("분", "") + ":00";
                DateValidateResult dateResult = ExtensionString.DateValidate(dateText);
                if (!dateResult.isValid)
                {
                    result.isValid = dateResult.isValid;
                    result.ValidErr = dateResult.ValidErr;
                    return result;
                }
            }
            else if (mode == InputMode.DateTime_TIMEMIN)
            {
                // Time-only modes are validated with today's date in front, so only the time part
                // can fail.
                string dateText = DateTime.Now.Year.ToString() + "-" + DateTime.Now.Month.ToString() + "-" + DateTime.Now.Day.ToString() + " " + this.txtm.Text.Replace("시", ":").Replace("분", "").Replace(" ", "") + ":00";
                DateValidateResult dateResult = ExtensionString.DateValidate(dateText);
                if (!dateResult.isValid)
                {
                    result.isValid = dateResult.isValid;
                    result.ValidErr = dateResult.ValidErr;
                    return result;
                }
            }
            else if (mode == InputMode.DateTime_TIMEMINS)
            {
                string dateText = DateTime.Now.Year.ToString() + "-" + DateTime.Now.Month.ToString() + "-" + DateTime.Now.Day.ToString() + " " + this.txtm.Text.Replace("시", ":").Replace("분", "").Replace(" ", "") + ":00";
                DateValidateResult dateResult = ExtensionString.DateValidate(dateText);
                if (!dateResult.isValid)
                {
                    result.isValid = dateResult.isValid;
                    result.ValidErr = dateResult.ValidErr;
                    return result;
                }
            }
            else if (mode == InputMode.DateTime_TIME)
            {
                string dateText = DateTime.Now.Year.ToString() + "-" + DateTime.Now.Month.ToString() + "-" + DateTime.Now.Day.ToString() + " " + this.txtm.Text.Replace("시", ":").Replace("분", ":").Replace("초", "").Replace(" ", "");
                DateValidateResult dateResult = ExtensionString.DateValidate(dateText);
                if (!dateResult.isValid)
                {
                    result.isValid = dateResult.isValid;
                    result.ValidErr = dateResult.ValidErr;
                    return result;
                }
            }
            else if (mode == InputMode.DateTime_DATE)
            {
                // Date mode validates the date at midnight.
                string dateText = this.txtm.Text.Replace("년", "-").Replace("월", "-").Replace("일", "").Replace(" ", "") + " 00:00:00";
                DateValidateResult dateResult = ExtensionString.DateValidate(dateText);
                if (!dateResult.isValid)
                {
                    result.isValid = dateResult.isValid;
                    result.ValidErr = dateResult.ValidErr;
                    return result;
                }
            }
            else if (mode == InputMode.DateTime_DATEMONTH)
            {
                // Month mode validates the first day of the month at midnight.
                string dateText = ExtensionString.AddRight(this.txtm.Text.Replace("년 ", "-").Replace("월", "-"), "-") + "01 00:00:00";
                DateValidateResult dateResult = ExtensionString.DateValidate(dateText);
                if (!dateResult.isValid)
                {
                    result.isValid = dateResult.isValid;
                    result.ValidErr = dateResult.ValidErr;
                    return result;
                }
            }
            return result;
        }

        /// <summary>
        /// True when the picker is in use, shows its check box and is unchecked. The date modes of
        /// GetText then return an empty string.
        /// </summary>
        private bool IsUncheckedCalendar()
        {
            return this.isShowCalendar && this.dateTimePicker != null && this.dateTimePicker.ShowCheckBox && !this.dateTimePicker.Checked;
        }

        /// <summary>
        /// Returns the value for the mode in its data form. Masked modes strip spaces or literals.
        /// Date modes turn the masked text into a database date string, or an empty string if it
        /// does not validate. Time modes give zero-padded times, the check box gives CheckYesData
        /// or CheckNoData, the combo gives the selected item's data, and array modes return their
        /// stored strings. A missing editor gives "0" for check, combo and multi-check modes.
        /// </summary>
        public string GetText()
        {
            InputMode mode = this.TextInputMode;
            if (mode == InputMode.NumberInputMode)
            {
                return this.txt.Text;
            }
            if (mode == InputMode.NumberMaskMode)
            {
                return ExtensionString.RemoveRight(this.txtm.Text.Replace(" ", ""), ".");
            }
            if (mode == InputMode.StringMaskMode)
            {
                return this.txtm.Text;
            }
            if (mode == InputMode.CheckBox)
            {
                if (this.chkControl != null)
                {
                    return this.chkControl.Checked ? this.CheckYesData : this.CheckNoData;
                }
                return "0";
            }
            if (mode == InputMode.ComboSelect)
            {
                if (this.cmbControl != null)
                {
                    return ExtensionComboBox.GetData(this.cmbControl);
                }
                return "0";
            }
            if (mode == InputMode.MultiCheck)
            {
                if (this.cmchkControl != null)
                {
                    return this.cmchkControl.Text;
                }
                return "0";
            }
            if (mode == InputMode.NormalMemo)
            {
                if (this.MainLabel != null)
                {
                    return this.MainLabel.Text.Replace(this.NormalMemoText, "");
                }
                return "";
            }
            if (mode == InputMode.StringArray)
            {
                return this.StringArrayData;
            }
            if (mode == InputMode.IntArray)
            {
                return this.IntArrayData;
            }
            if (mode == InputMode.NameValue)
            {
                return this.NameValueData;
            }
            if (mode == InputMode.NameValueArray)
            {
                return this.NameValueArrayData;
            }
            if (mode == InputMode.DoubleArray)
            {
                return this.DoubleArrayData;
            }
            if (mode == InputMode.ImagePointer || mode == InputMode.Normal || mode == InputMode.EmailInputMode)
            {
                return this.txt.Text;
            }
            if (mode == InputMode.HpInputMode)
            {
                // Phone and tel modes reapply their mask before reading and then remove spaces.
                this.txtm.Mask = "000-9000-0000";
                return this.txtm.Text.Replace(" ", "");
            }
            if (mode == InputMode.ResidentCodeMode)
            {
                // Resident and postal codes drop the dash, so "123-456" reads as "123456".
                return this.txtm.Text.Replace("-", "");
            }
            if (mode == InputMode.PostInputMode)
            {
                return this.txtm.Text.Replace("-", "");
            }
            if (mode == InputMode.TelInputMode)
            {
                this.txtm.Mask = "(999)9000-0000";
                return this.txtm.Text.Replace(" ", "");
            }
            if (mode == InputMode.Percent)
            {
                return ExtensionString.RemoveRight(ExtensionString.RemoveRight(this.txtm.Text.Replace(" ", ""), "."), ".0");
            }
            if (mode == InputMode.DateTime_FULL)
            {
                if (this.IsUncheckedCalendar())
                {
                    return "";
                }
                string dateText = this.txtm.Text;
                dateText = dateText.Replace("년 ", "-").Replace("월 ", "-").Replace("일", "").Replace("시 ", ":").Replace("분 ", ":").Replace("초", "");
                DateValidateResult dateResult = ExtensionString.DateValidate(dateText);
                return dateResult.isValid ? ExtensionDateTime.ToStringDB(dateResult.Result, false, DataBaseType.MsSql) : "";
            }
            if (mode == InputMode.DateTime_FULLS)
            {
                if (this.IsUncheckedCalendar())
                {
                    return "";
                }
                string dateText = this.txtm.Text;
                dateText = dateText.Replace("년 ", "-").Replace("월 ", "-").Replace("일", "").Replace("시 ", ":").Replace("분", "") + ":00";
                DateValidateResult dateResult = ExtensionString.DateValidate(dateText);
                return dateResult.isValid ? ExtensionDateTime.ToStringDB(dateResult.Result, false, DataBaseType.MsSql) : "";
            }
            if (mode == InputMode.DateTime_TIMEMIN)
            {
                if (this.IsUncheckedCalendar())
                {
                    return "";
                }
                // Example: "09시 05분" reads as "09:05". With fewer than two parts, the raw text
                // without spaces is returned.
                string[] parts = ExtensionString.Split(this.txtm.Text.Replace("시 ", ":").Replace("분", ""), ":");
                if (parts.Length >= 2)
                {
                    return ExtensionString.ToInteger(parts[0]).ToString("00") + ":" + ExtensionString.ToInteger(parts[1]).ToString("00");
                }
                return this.txtm.Text.Replace(" ", "");
            }
            if (mode == InputMode.DateTime_TIMEMINS)
            {
                if (this.IsUncheckedCalendar())
                {
                    return "";
                }
                string[] parts = ExtensionString.Split(this.txtm.Text, ":");
                if (parts.Length >= 2)
                {
                    return ExtensionString.ToInteger(parts[0]).ToString("00") + ":" + ExtensionString.ToInteger(parts[1]).ToString("00");
                }
                return this.txtm.Text.Replace(" ", "");
            }
            if (mode == InputMode.DateTime_TIME)
            {
                if (this.IsUncheckedCalendar())
                {
                    return "";
                }
                // Needs three parts; otherwise the raw text without spaces is returned.
                string[] parts = ExtensionString.Split(this.txtm.Text.Replace("시", ":").Replace("분", ":").Replace("초", "").Replace(" ", ""), ":");
                if (parts.Length >= 3)
                {
                    return ExtensionString.ToInteger(parts[0]).ToString("00") + ":" + ExtensionString.ToInteger(parts[1]).ToString("00") + ":" + ExtensionString.ToInteger(parts[2]).ToString("00");
                }
                return this.txtm.Text.Replace(" ", "");
            }
            if (mode == InputMode.DateTime_DATE)
            {
                if (this.IsUncheckedCalendar())
                {
                    return "";
                }
                string dateText = this.txtm.Text;
                dateText = dateText.Replace("년 ", "-").Replace("월 ", "-").Replace("일", "") + " 00:00:00";
                DateValidateResult dateResult = ExtensionString.DateValidate(dateText);
                return dateResult.isValid ? ExtensionDateTime.ToStringDB(dateResult.Result, false, DataBaseType.MsSql) : "";
            }
            if (mode == InputMode.DateTime_DATEMONTH)
            {
                if (this.IsUncheckedCalendar())
                {
                    return "";
                }
                string dateText = this.txtm.Text;
                dateText = ExtensionString.AddRight(dateText.Replace("년 ", "-").Replace("월", "-").Replace(" ", ""), "-") + "01 00:00:00";
                DateValidateResult dateResult = ExtensionString.DateValidate(dateText);
                return dateResult.isValid ? ExtensionDateTime.ToStringDB(dateResult.Result, false, DataBaseType.MsSql) : "";
            }
            if (mode == InputMode.OneBtnMode || mode == InputMode.GpsLocationMode || mode == InputMode.FileOpenSelect || mode == InputMode.FileSaveSelect || mode == InputMode.FolderSelect)
            {
                return this.txt.Text;
            }
            // Enabled fields read the swatch color, disabled ones the stored ARGB integer. Both
            // are returned as decimal ARGB strings.
            if (mode == InputMode.ColorSelector)
            {
                this.ChecklblColor();
                if (this.Enabled)
                {
                    return this.lblColor.BackColor.ToArgb().ToString();
                }
                return this.SelectedColor.ToString();
            }
            if (mode == InputMode.FontSelector)
            {
                this.ChecklblColor();
                return this.SelectedFont;
            }
            // Modes without a branch here, such as the attach modes, read as empty.
            return "";
        }

        /// <summary>
        /// Shows Value in the editor for the current mode, converting from data form where needed.
        /// Numbers are normalised through txt_Leave, and combos are matched by data and then by
        /// text. Phone and code values are fitted to the mask's groups. Date values are parsed,
        /// rewritten in the mask layout and pushed to the picker. Ends by reapplying number
        /// clamping and format, and does nothing during a batch update.
        /// </summary>
        public void SetText(string Value)
        {
            if (this.BlockingChange)
            {
                return;
            }
            InputMode mode = this.TextInputMode;
            if (mode == InputMode.NumberInputMode)
            {
                this.txt.Text = Value;
                // A null sender normalises the number without raising LostFocued.
                this.txt_Leave(null, null);
            }
            else if (mode == InputMode.NumberMaskMode)
            {
                this.txtm.Text = Value;
                this.txt_Leave(null, null);
            }
            else if (mode == InputMode.StringMaskMode)
            {
                this.txtm.Text = Value;
                this.txt_Leave(null, null);
            }
            else if (mode == InputMode.CheckBox)
            {
                if (this.chkControl != null)
                {
                    string flag = ExtensionString.ToTrimLower(Value);
                    // Accepts yes, y, 1 or true, in any case and with surrounding spaces, as
                    // checked; anything else unchecks.
                    this.chkControl.Checked = flag == "yes" || flag == "y" || flag == "1" || flag == "true";
                }
            }
            else if (mode == InputMode.ComboSelect)
            {
                if (this.cmbControl != null)
                {
                    // An empty value selects the first item when there is one.
                    if (Value == "")
                    {
                        if (this.cmbControl.Items.Count > 0)
                        {
                            this.cmbControl.SelectedIndex = 0;
                        }
                    }
                    else
                    {
                        // Match order is item data, then item text, then the text after the first
                        // dot. Example: "3.Blue" that matches neither is retried as "Blue". With
                        // no match the selection is cleared.
                        bool selected = ExtensionComboBox.SetSelected(this.cmbControl, Value);
                        if (!selected)
                        {
                            selected = ExtensionComboBox.SetSelectedByText(this.cmbControl, Value);
                        }
                        if (!selected && ExtensionString.indexOfEx(Value, ".") >= 0)
                        {
                            selected = ExtensionComboBox.SetSelectedByText(this.cmbControl, Value.Substring(ExtensionString.indexOfEx(Value, ".") + 1));
                        }
                        if (!selected)
                        {
                            this.cmbControl.SelectedIndex = -1;
                        }
                    }
                    if (this.lblReadOnly != null)
                    {
                        this.lblReadOnly.Text = this.cmbControl.Text;
                    }
                }
            }
            else if (mode == InputMode.MultiCheck)
            {
                if (this.cmchkControl != null)
                {
                    this.cmchkControl.Text = Value;
                }
            }
            else if (mode == InputMode.NormalMemo)
            {
                if (this.MainLabel != null)
                {
                    this.MainLabel.Text = Value;
                }
            }
            else if (mode == InputMode.StringArray)
            {
                this.StringArrayData = Value;
                if (this.MainLabel != null && Value != "")
                {
                    this.MainLabel.Text = ExtensionString.ReplaceEx(ExtensionString.RemoveRight(ExtensionString.RemoveLeft(Value, Var.spField), Var.spField), Var.spField, ",", false);
                    if (this.lblReadOnly != null)
                    {
                        this.lblReadOnly.Text = this.MainLabel.Text;
                    }
                }
            }
            else if (mode == InputMode.IntArray)
            {
                this.IntArrayData = Value;
                if (this.MainLabel != null && Value != "")
                {
                    this.MainLabel.Text = ExtensionString.ReplaceEx(ExtensionString.RemoveRight(ExtensionString.RemoveLeft(Value, Var.spField), Var.spField), Var.spField, ",", false);
                    if (this.lblReadOnly != null)
                    {
                        this.lblReadOnly.Text = this.MainLabel.Text;
                    }
                }
            }
            else if (mode == InputMode.NameValue)
            {
                this.NameValueData = Value;
                if (this.MainLabel != null && Value != "")
                {
                    this.MainLabel.Text = ExtensionString.ReplaceEx(ExtensionString.RemoveRight(ExtensionString.RemoveLeft(Value, Var.spField), Var.spField), Var.spField, ",", false);
                    if (this.lblReadOnly != null)
                    {
                        this.lblReadOnly.Text = this.MainLabel.Text;
                    }
                }
            }
            else if (mode == InputMode.NameValueArray)
            {
                this.NameValueArrayData = Value;
                if (this.MainLabel != null && Value != "")
                {
                    string records = ExtensionString.RemoveRight(ExtensionString.RemoveLeft(Value, Var.spRecord), Var.spRecord);
                    string[] recordList = ExtensionString.Split(records, Var.spRecord);
                    string names = "";
                    for (int i = 0; i < recordList.Length; i++)
                    {
                        string[] fields = ExtensionString.Split(recordList[i], Var.spField);
                        names = names + fields[0] + ",";
                    }
                    this.MainLabel.Text = ExtensionString.RemoveRight(names, ",");
                    if (this.lblReadOnly != null)
                    {
                        this.lblReadOnly.Text = this.MainLabel.Text;
                    }
                }
            }
            else if (mode == InputMode.DoubleArray)
            {
                this.DoubleArrayData = Value;
                if (this.MainLabel != null && Value != "")
                {
                    this.MainLabel.Text = ExtensionString.ReplaceEx(ExtensionString.RemoveRight(ExtensionString.RemoveLeft(Value, Var.spField), Var.spField), Var.spField, ",", false);
                    if (this.lblReadOnly != null)
                    {
                        this.lblReadOnly.Text = this.MainLabel.Text;
                    }
                }
            }
            else if (mode == InputMode.ImagePointer)
            {
                this.txt.Text = Value;
            }
            else if (mode == InputMode.Normal)
            {
                this.txt.Text = Value;
                if (this.lblReadOnly != null)
                {
                    this.lblReadOnly.Text = Value;
                }
            }
            else if (mode == InputMode.EmailInputMode)
            {
                this.txt.Text = Value;
            }
            else if (mode == InputMode.HpInputMode)
            {
                // When the dash-separated parts match the mask's groups in number, each part is
                // fitted to its group's length with ToSpaceString before assignment. For example,
                // a 3-digit middle part is fitted to the 4-character group "9000". Errors from the
                // masked box are ignored.
                Value = ExtensionString.ToTrim(Value);
                string[] maskParts = ExtensionString.Split(this.txtm.Mask, "-");
                string[] valueParts = ExtensionString.Split(Value, "-");
                if (Value == "")
                {
                    this.txtm.Text = "";
                }
                else if (maskParts.Length == valueParts.Length)
                {
                    string formatted = "";
                    for (int i = 0; i < valueParts.Length; i++)
                    {
                        if (maskParts[i].Length == valueParts[i].Length)
                        {
                            formatted += valueParts[i];
                        }
                        else
                        {
                            formatted += iasm.Convert.ToSpaceString(valueParts[i], maskParts[i].Length, " ", true);
                        }
                        if (i != valueParts.Length - 1)
                        {
                            formatted += "-";
                        }
                    }
                    try
                    {
                        this.txtm.Text = formatted;
                    }
                    catch
                    {
                    }
                }
                else
                {
                    try
                    {
                        this.txtm.Text = Value;
                    }
                    catch
                    {
                    }
                }
            }
            else if (mode == InputMode.ResidentCodeMode)
            {
                // Thirteen or more digits are split 6 + 7 around a dash, so "1234561234567"
                // becomes "123456-1234567"; digits past the 13th are dropped.
                Value = ExtensionString.ToTrim(Value.Replace("-", ""));
                if (Value.Length >= 13)
                {
                    this.txtm.Text = Value.Substring(0, 6) + "-" + Value.Substring(6, 7);
                }
                else
                {
                    try
                    {
                        this.txtm.Text = Value;
                    }
                    catch
                    {
                    }
                }
            }
            else if (mode == InputMode.PostInputMode)
            {
                // Six or more digits become 3 + dash + 3, so "123456" becomes "123-456".
                Value = Value.Replace("-", "");
                if (Value.Length >= 6)
                {
                    this.txtm.Text = Value.Substring(0, 3) + "-" + Value.Substring(3, 3);
                }
                else
                {
                    try
                    {
                        this.txtm.Text = Value;
                    }
                    catch
                    {
                    }
                }
            }
            else if (mode == InputMode.TelInputMode)
            {
                // A value without both ')' and '-' is assigned as typed. A formatted value has its
                // area and exchange fitted to 3- and 4-character groups, with the line appended
                // unchanged. Example: "(02)123-4567" fits 02 to 3 characters and 123 to 4.
                bool rawValue = Value.IndexOf(")") < 0 || Value.IndexOf("-") < 0;
                if (rawValue)
                {
                    try
                    {
                        this.txtm.Text = Value;
                    }
                    catch
                    {
                    }
                }
                else
                {
                    if (Value.IndexOf("(") < 0 && Value.IndexOf(")") >= 0)
                    {
                        Value = "(" + Value;
                    }
                    this.txtm.Mask = "(999)9000-0000";
                    string areaMask = "999";
                    string exchangeMask = "9000";
                    string area = Value.Substring(1, Value.IndexOf(")") - 1);
                    string exchange = Value.Substring(Value.IndexOf(")") + 1, Value.IndexOf("-") - Value.IndexOf(")") - 1);
                    string line = Value.Substring(Value.IndexOf("-") + 1);
                    string formatted = "(";
                    if (areaMask.Length == area.Length)
                    {
                        formatted += area;
                    }
                    else
                    {
                        formatted += iasm.Convert.ToSpaceString(area, areaMask.Length, " ", true);
                    }
                    formatted += ")";
                    if (exchangeMask.Length == exchange.Length)
                    {
                        formatted += exchange;
                    }
                    else
                    {
                        formatted += iasm.Convert.ToSpaceString(exchange, exchangeMask.Length, " ", true);
                    }
                    formatted += "-";
                    formatted += line;
                    try
                    {
                        this.txtm.Text = formatted;
                    }
                    catch
                    {
                    }
                }
            }
            else if (mode == InputMode.Percent)
            {
                // Left-pads so the integer part fills the mask's three integer positions. Example:
                // "5.5" has the integer part "5" and becomes "  5.5".
                string integerPart = Value;
                if (integerPart.IndexOf(".") >= 0)
                {
                    integerPart = integerPart.Substring(0, integerPart.IndexOf("."));
                }
                if (integerPart.Length < 3)
                {
                    Value = Value.PadLeft(Value.Length + 3 - integerPart.Length);
                }
                this.txtm.Text = Value;
            }
            else if (mode == InputMode.GpsLocationMode || mode == InputMode.FileOpenSelect || mode == InputMode.FileSaveSelect || mode == InputMode.FolderSelect)
            {
                this.txt.Text = Value;
            }
            else if (mode == InputMode.ColorSelector)
            {
                this.ChecklblColor();
                // Accepts a comma list converted by iasm.Convert.ToColor, a decimal ARGB integer,
                // or a color name. A different color recolors the swatch and is reported.
                if (Value.IndexOf(",") >= 0)
                {
                    this.SelectedColor = iasm.Convert.ToColor(Value).ToArgb();
                }
                else if (ExtensionString.isNumber(Value))
                {
                    this.SelectedColor = ExtensionString.ToInteger(Value);
                }
                else
                {
                    try
                    {
                        this.SelectedColor = Color.FromName(Value).ToArgb();
                    }
                    catch
                    {
                    }
                }
                if (this.lblColor.BackColor != Color.FromArgb(this.SelectedColor))
                {
                    this.lblColor.BackColor = Color.FromArgb(this.SelectedColor);
                    this.OnTextChanged();
                }
                // Read-only color fields show the color as the label's background, with no text.
                if (this.ReadOnly == ReadOnlyMode.ReadOnly)
                {
                    this.lblReadOnly.Text = "";
                    this.lblReadOnly.BackColor = this.lblColor.BackColor;
                }
            }
            else if (mode == InputMode.FontSelector)
            {
                this.ChecklblColor();
                // Only a different font string updates the swatch and reports a change.
                if (this.SelectedFont != Value)
                {
                    this.SelectedFont = Value;
                    this.lblColor.Font = this.Fonts;
                    if (this._SelectorFontNameShow)
                    {
                        this.lblColor.Text = this.lblColor.Font.Name;
                    }
                    else
                    {
                        this.lblColor.Text = "폰트 설정";
                    }
                    this.OnTextChanged();
                }
            }
            else if (mode == InputMode.DateTime_FULL)
            {
                if (Value != "")
                {
                    // Unit characters become separators before parsing, and the masked text is
                    // rebuilt from the parsed date with zero-padded fields.
                    DateTime date = ExtensionString.ToDateTime(Value.Replace("년", "-").Replace("월", "-").Replace("일", "").Replace("시", ":").Replace("분", ":").Replace("초", ""));
                    this.txtm.Text = date.Year.ToString("0000") + "년" + date.Month.ToString("00") + "월" + date.Day.ToString("00") + "일 " + date.Hour.ToString("00") + "시" + date.Minute.ToString("00") + "분" + date.Second.ToString("00") + "초";
                    // Skipped while the picker itself is the source of the change. Picker errors
                    // are ignored.
                    if (this.isShowCalendar && !this.blockingChanged)
                    {
                        try
                        {
                            this.dateTimePicker.Value = date;
                            this.dateTimePicker.Refresh();
                        }
                        catch
                        {
                        }
                    }
                }
            }
            else if (mode == InputMode.DateTime_FULLS)
            {
                if (Value != "")
                {
                    DateTime date = ExtensionString.ToDateTime(Value);
                    this.txtm.Text = date.Year.ToString() + "년 " + date.Month.ToString("00") + "월 " + date.Day.ToString("00") + "일 " + date.Hour.ToString("00") + "시 " + date.Minute.ToString("00") + "분";
                    if (this.isShowCalendar && !this.blockingChanged)
                    {
                        try
                        {
                            this.dateTimePicker.Value = ExtensionString.ToDateTime(this.GetText());
                        }
                        catch
                        {
                        }
                    }
                }
            }
            else if (mode == InputMode.DateTime_DATEMONTH)
            {
                if (Value != "")
                {
                    DateTime date = DateTime.Now;
                    // Values with a time part are parsed as full dates. Month-only values get day
                    // 01 and, when that makes 10 characters, a midnight time. If parsing fails,
                    // the current month is kept.
                    if (Value.IndexOf(":") >= 0)
                    {
                        Value = Value.Replace("년", "-").Replace("월", "-").Replace("일", "");
                        Value = Value.Replace("년 ", "-").Replace("월 ", "-").Replace("일", "");
                    }
                    else
                    {
                        Value = ExtensionString.AddRight(Value.Replace("년", "-").Replace("월", "-").Replace(" ", ""), "-") + "01";
                        if (Value.Length == 10)
                        {
                            Value += " 00:00:00";
                        }
                    }
                    try
                    {
                        date = ExtensionString.ToDateTime(Value);
                    }
                    catch
                    {
                    }
                    this.txtm.Text = date.Year.ToString() + "년 " + date.Month.ToString("00") + "월";
                    if (this.isShowCalendar && !this.blockingChanged)
                    {
                        try
                        {
                            this.dateTimePicker.Value = ExtensionString.ToDateTime(this.GetText());
                        }
                        catch
                        {
                        }
                    }
                }
            }
            else if (mode == InputMode.DateTime_DATE)
            {
                if (Value != "")
                {
                    DateTime date = DateTime.Now;
                    // Unit characters become dashes, and a bare 10-character date gets a midnight
                    // time. If parsing fails, today's date is used.
                    Value = Value.Replace("년", "-").Replace("월", "-").Replace("일", "");
                    Value = Value.Replace("년 ", "-").Replace("월 ", "-");
                    if (Value.Length == 10)
                    {
                        Value += " 00:00:00";
                    }
                    try
                    {
                        date = ExtensionString.ToDateTime(Value);
                    }
                    catch
                    {
                    }
                    this.txtm.Text = date.Year.ToString() + "년 " + date.Month.ToString("00") + "월 " + date.Day.ToString("00") + "일";
                    if (this.isShowCalendar && !this.blockingChanged)
                    {
                        // As in the other date branches, an unparsable GetText result is ignored.
                        try
                        {
                            this.dateTimePicker.Value = ExtensionString.ToDateTime(this.GetText());
                        }
                        catch
                        {
                        }
                    }
                }
            }
            else if (mode == InputMode.DateTime_TIMEMIN)
            {
                if (Value != "")
                {
                    // Accepts hour:minute input of any width, or four digits such as "0930", which
                    // becomes 09 and 30 around the hour and minute units.
                    Value = Value.Replace("시", ":").Replace("분", "");
                    if (Value.IndexOf(":") >= 0)
                    {
                        string[] parts = ExtensionString.Split(Value, ":");
                        if (parts.Length >= 2)
                        {
                            this.txtm.Text = ExtensionString.ToInteger(parts[0]).ToString("00") + "시 " + ExtensionString.ToInteger(parts[1]).ToString("00") + "분";
                        }
                        else
                        {
                            this.txtm.Text = Value;
                        }
                    }
                    else if (Value.Length == 4)
                    {
                        this.txtm.Text = Value.Substring(0, 2) + "시 " + Value.Substring(2) + "분";
                    }
                    else
                    {
                        this.txtm.Text = Value;
                    }
                    if (this.isShowCalendar && !this.blockingChanged)
                    {
                        try
                        {
                            // The picker gets today's date plus the read-back time with seconds
                            // set to 00. Parse failures are ignored.
                            this.dateTimePicker.Value = ExtensionString.ToDateTime(DateTime.Now.ToShortDateString() + " " + this.GetText() + ":00");
                        }
                        catch
                        {
                        }
                    }
                }
            }
            else if (mode == InputMode.DateTime_TIMEMINS)
            {
                if (Value != "")
                {
                    if (Value.IndexOf(":") >= 0)
                    {
                        string[] parts = ExtensionString.Split(Value, ":");
                        if (parts.Length >= 2)
                        {
                            this.txtm.Text = ExtensionString.ToInteger(parts[0]).ToString("00") + ":" + ExtensionString.ToInteger(parts[1]).ToString("00");
                        }
                        else
                        {
                            this.txtm.Text = Value;
                        }
                    }
                    else if (Value.Length == 4)
                    {
                        // Example: "0930" becomes "09:30". Other input is parsed after its unit
                        // characters become colons.
                        this.txtm.Text = Value.Substring(0, 2) + ":" + Value.Substring(2);
                    }
                    else
                    {
                        string[] parts = ExtensionString.Split(Value.Replace("시", ":").Replace("분", ":").Replace("초", "").Replace(" ", ""), ":");
                        if (parts.Length >= 2)
                        {
                            this.txtm.Text = ExtensionString.ToInteger(parts[0]).ToString("00") + ":" + ExtensionString.ToInteger(parts[1]).ToString("00");
                        }
                    }
                    if (this.isShowCalendar && !this.blockingChanged)
                    {
                        try
                        {
                            this.dateTimePicker.Value = ExtensionString.ToDateTime(DateTime.Now.ToShortDateString() + " " + this.GetText() + ":00");
                        }
                        catch
                        {
                        }
                    }
                }
            }
            else if (mode == InputMode.DateTime_TIME)
            {
                if (Value != "")
                {
                    if (Value.IndexOf(":") >= 0)
                    {
                        string[] parts = ExtensionString.Split(Value.Replace("시", ":").Replace("분", ":").Replace("초", "").Replace(" ", ""), ":");
                        if (parts.Length >= 3)
                        {
                            this.txtm.Text = ExtensionString.ToInteger(parts[0]).ToString("00") + "시 " + ExtensionString.ToInteger(parts[1]).ToString("00") + "분 " + ExtensionString.ToInteger(parts[2]).ToString("00") + "초";
                        }
                        else
                        {
                            this.txtm.Text = Value;
                        }
                    }
                    else if (Value.Length == 6)
                    {
                        // Six digits such as "093015" are split 2 + 2 + 2 into hours, minutes and
                        // seconds.
                        this.txtm.Text = Value.Substring(0, 2) + "시 " + Value.Substring(2, 2) + "분 " + Value.Substring(4, 2) + "초";
                    }
                    else
                    {
                        this.txtm.Text = Value;
                    }
                    if (this.isShowCalendar && !this.blockingChanged)
                    {
                        this.dateTimePicker.Value = ExtensionString.ToDateTime(DateTime.Now.ToShortDateString() + " " + this.GetText());
                    }
                }
            }
            // Runs for every mode, but changes text only in the number modes.
            this.RefreshFormatMinMax();
        }

        /// <summary>
        /// Writes the picker value into the text and reports it, then reapplies DataBackColor to
        /// the picker unless it is Transparent. Returns when called with a null sender, as
        /// SetChangeDefault does before a picker exists.
        /// </summary>
        private void DateTimePicker_ValueChanged(object sender, EventArgs e)
        {
            DateTimePicker picker = sender as DateTimePicker;
            if (picker == null)
            {
                return;
            }
            this.dateTimePickerChanged(true);
            try
            {
                if (this.DataBackColor != Color.Transparent)
                {
                    this.dateTimePicker.BackColor = this.DataBackColor;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Applies Value only when the field currently reads as empty.
        /// </summary>
        public void SetDefault(string Value)
        {
            if (this.GetText() == "")
            {
                this.SetText(Value);
            }
        }

        /// <summary>
        /// Stores a value and display pair for one-button mode and shows the display text in txt.
        /// </summary>
        public void SetOneBtnValue(string _SelValue, string _SelDisplay)
        {
            this.SelValue = _SelValue;
            this.SelDisplay = _SelDisplay;
            this.txt.Text = this.SelDisplay;
        }

        /// <summary>
        /// Runs the built-in action for the mode. File modes open an open or save dialog seeded
        /// with the current text and FileFilter. Folder mode opens a folder browser seeded with the
        /// text's folder part. GPS mode opens the map dialog. Results go through Text, or txt for
        /// GPS, so cancelling or an empty result leaves the value as it was. Other modes raise
        /// ButtonClick with an empty key.
        /// </summary>
        private void btnLocation_Click(object sender, EventArgs e)
        {
            if (this.TextInputMode == InputMode.FileOpenSelect)
            {
                OpenFileDialog openDialog = new OpenFileDialog();
                openDialog.Title = "Select Open FIle";
                openDialog.FileName = this.Text;
                openDialog.Filter = this.FileFilter;
                openDialog.Multiselect = false;
                if (openDialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                if (ExtensionString.ToTrim(openDialog.FileName) != "")
                {
                    this.Text = openDialog.FileName;
                }
            }
            else if (this.TextInputMode == InputMode.FileSaveSelect)
            {
                SaveFileDialog saveDialog = new SaveFileDialog();
                saveDialog.Title = "Select Save FIle";
                saveDialog.FileName = this.Text;
                saveDialog.Filter = this.FileFilter;
                if (saveDialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                if (ExtensionString.ToTrim(saveDialog.FileName) != "")
                {
                    this.Text = saveDialog.FileName;
                }
            }
            else if (this.TextInputMode == InputMode.FolderSelect)
            {
                FolderBrowserDialog folderDialog = new FolderBrowserDialog();
                folderDialog.ShowNewFolderButton = true;
                folderDialog.Description = "Select Folder";
                if (this.Text != "")
                {
                    folderDialog.SelectedPath = iasm.File.GetFilePath(this.Text);
                }
                if (folderDialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                if (ExtensionString.ToTrim(folderDialog.SelectedPath) != "")
                {
                    this.Text = folderDialog.SelectedPath;
                }
            }
            else if (this.TextInputMode == InputMode.GpsLocationMode)
            {
                string latitude = "";
                string longitude = "";
                // Coordinates are read from "lat,lon" text. With fewer than two parts, the map
                // opens with empty coordinates.
                string[] parts = ExtensionString.Split(this.txt.Text, ",");
                if (parts.Length >= 2)
                {
                    latitude = ExtensionString.ToTrim(parts[0]);
                    longitude = ExtensionString.ToTrim(parts[1]);
                }
                FrmMapAddress mapForm = new FrmMapAddress(this.MapConfig, "Select Location", MapSelectMode.GpsPosOnly, latitude, longitude);
                mapForm.ShowDialog();
                if (mapForm.isSelected)
                {
                    this.txt.Text = mapForm.Select_LatLon;
                }
            }
            else
            {
                this.OnButtonClick(new ButtonClickArgs("", null, null, null));
            }
        }

        /// <summary>
        /// Starts the select-all timer when AutoSelectAll is on.
        /// </summary>
        private void TextBoxEx_Enter(object sender, EventArgs e)
        {
            this.TimerFocus.Enabled = this.m_AutoSelectAll;
        }

        /// <summary>
        /// One-shot: the timer stops itself before selecting.
        /// </summary>
        private void TimerFocus_Tick(object sender, EventArgs e)
        {
            this.TimerFocus.Enabled = false;
            if (this.m_AutoSelectAll)
            {
                this.SelectAll();
            }
        }

        /// <summary>
        /// Selects all text in the first visible, selectable text box. Returns true unless
        /// selection throws, including when neither box is selectable.
        /// </summary>
        public bool SelectAll()
        {
            bool done = false;
            try
            {
                if (ExtensionControl.VisibleREAL(this.txt) && this.txt.CanSelect)
                {
                    this.txt.SelectAll();
                }
                else if (ExtensionControl.VisibleREAL(this.txtm) && this.txtm.CanSelect)
                {
                    this.txtm.SelectAll();
                }
                done = true;
            }
            catch
            {
            }
            return done;
        }

        /// <summary>
        /// Opens the color or font dialog while the field is editable. A color is stored directly
        /// and reported only if it differs from the previous one. A font goes through SetText,
        /// which reports only a different string.
        /// </summary>
        private void lblColor_DoubleClick(object sender, EventArgs e)
        {
            if (this.ReadOnly != ReadOnlyMode.None)
            {
                return;
            }
            if (this._TextInputMode == InputMode.ColorSelector)
            {
                int previousColor = this.SelectedColor;
                this.colorDialog1.Color = Color.FromArgb(previousColor);
                if (this.colorDialog1.ShowDialog() == DialogResult.OK)
                {
                    this.SelectedColor = this.colorDialog1.Color.ToArgb();
                    this.lblColor.BackColor = Color.FromArgb(this.SelectedColor);
                    if (previousColor != this.SelectedColor)
                    {
                        this.OnTextChanged();
                    }
                }
            }
            else if (this._TextInputMode == InputMode.FontSelector)
            {
                this.fontDialog1.Font = this.Fonts;
                if (this.fontDialog1.ShowDialog() == DialogResult.OK)
                {
                    string fontText = iasm.Convert.FromFont(this.fontDialog1.Font);
                    this.SetText(fontText);
                }
            }
        }

        private void TextBoxEx_KeyUp(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Builds the human-readable value with its unit. Masked modes drop mask characters and
        /// spaces, and codes are re-hyphenated. GPS can round to four decimals and dates can become
        /// a dotted short form. Colors show a known name or (R,G,B), and list modes show their
        /// labels. A space separates value and unit when a unit is set.
        /// </summary>
        public string GetDisplay(bool isSimple = false)
        {
            string display = "";
            switch (this.TextInputMode)
            {
                case InputMode.ImagePointer:
                case InputMode.Normal:
                case InputMode.EmailInputMode:
                case InputMode.NumberInputMode:
                case InputMode.OneBtnMode:
                    display = this.txt.Text;
                    break;

                case InputMode.ResidentCodeMode:
                    display = this.txtm.Text.Replace("-", "");
                    // Example: "1234561234567" shows as "123456-1234567", and a bare "-" shows as
                    // empty.
                    if (display.Length >= 13)
                    {
                        display = display.Substring(0, 6) + "-" + display.Substring(6);
                    }
                    if (display == "-")
                    {
                        display = "";
                    }
                    break;

                case InputMode.TelInputMode:
                    this.txtm.Mask = "(999)9000-0000";
                    display = ExtensionString.ReplaceEx(this.txtm.Text, this.txtm.Mask, "", false).Replace(" ", "");
                    if (display == "()-")
                    {
                        display = "";
                    }
                    break;

                case InputMode.HpInputMode:
                    this.txtm.Mask = "000-9000-0000";
                    display = ExtensionString.ReplaceEx(this.txtm.Text, this.txtm.Mask, "", false).Replace(" ", "");
                    if (display == "--")
                    {
                        display = "";
                    }
                    break;

                case InputMode.PostInputMode:
                    display = ExtensionString.ReplaceEx(this.txtm.Text, this.txtm.Mask, "", false).Replace("-", "");
                    if (display.Length == 6)
                    {
                        display = display.Substring(0, 3) + "-" + display.Substring(3);
                    }
                    if (display == "-")
                    {
                        display = "";
                    }
                    break;

                case InputMode.GpsLocationMode:
                {
                    string[] parts = ExtensionString.Split(this.txt.Text, ",");
                    // With isSimple, "1.23456,2.34567" shows as "1.2346,2.3457". Otherwise the
                    // text is shown as typed.
                    if (parts.Length >= 2 & isSimple)
                    {
                        display = ExtensionString.ToDouble(parts[0]).ToString("0.0000") + "," + ExtensionString.ToDouble(parts[1]).ToString("0.0000");
                    }
                    else
                    {
                        display = this.txt.Text;
                    }
                    break;
                }

                case InputMode.DateTime_FULL:
                case InputMode.DateTime_FULLS:
                case InputMode.DateTime_TIME:
                case InputMode.DateTime_TIMEMIN:
                case InputMode.DateTime_TIMEMINS:
                case InputMode.DateTime_DATE:
                case InputMode.DateTime_DATEMONTH:
                    if (isSimple)
                    {
                        // The simple form turns the unit characters into dots, a space and colons,
                        // then trims a trailing colon and dot.
                        display = ExtensionString.RemoveRight(ExtensionString.RemoveRight(ExtensionString.ReplaceEx(this.txtm.Text, this.txtm.Mask, "", false).Replace(" ", "").Replace("년", ".").Replace("월", ".").Replace("일", " ").Replace("시", ":").Replace("분", ":").Replace("초", ""), ":"), ".");
                    }
                    else
                    {
                        display = ExtensionString.ReplaceEx(this.txtm.Text, this.txtm.Mask, "", false).Replace(" ", "");
                    }
                    break;

                case InputMode.Percent:
                    display = ExtensionString.RemoveRight(ExtensionString.RemoveRight(ExtensionString.ReplaceEx(this.txtm.Text, this.txtm.Mask, "", false).Replace(" ", ""), "."), ".0");
                    break;

                case InputMode.NumberMaskMode:
                    display = ExtensionString.RemoveRight(ExtensionString.ReplaceEx(this.txtm.Text, this.txtm.Mask, "", false).Replace(" ", ""), ".");
                    break;

                case InputMode.StringMaskMode:
                    display = ExtensionString.ReplaceEx(this.txtm.Text, this.txtm.Mask, "", false);
                    break;

                case InputMode.ColorSelector:
                {
                    Color color = this.lblColor.BackColor;
                    if (color.IsKnownColor)
                    {
                        display = color.ToKnownColor().ToString();
                    }
                    else
                    {
                        // Unnamed colors show as (R,G,B), for example "(10,20,30)".
                        display = "(" + color.R.ToString() + "," + color.G.ToString() + "," + color.B.ToString() + ")";
                    }
                    break;
                }

                case InputMode.CheckBox:
                    if (this.chkControl != null)
                    {
                        display = this.chkControl.Checked ? this.CheckYesDisplay : this.CheckNoDisplay;
                    }
                    else
                    {
                        display = "-";
                    }
                    break;

                case InputMode.ComboSelect:
                    display = this.cmbControl != null ? this.cmbControl.Text : "-";
                    break;

                case InputMode.MultiCheck:
                    display = this.cmchkControl != null ? this.cmchkControl.GetCheckedText() : "-";
                    break;

                case InputMode.NormalMemo:
                    display = this.MainLabel != null ? this.MainLabel.Text.Replace(this.NormalMemoText, "") : "-";
                    break;

                case InputMode.StringArray:
                    display = this.MainLabel != null ? this.MainLabel.Text.Replace(this.StringArrayText, "") : "-";
                    break;

                case InputMode.IntArray:
                    display = this.MainLabel != null ? this.MainLabel.Text.Replace(this.IntArrayText, "") : "-";
                    break;

                case InputMode.NameValue:
                    display = this.MainLabel != null ? this.MainLabel.Text.Replace(this.NameValueText, "") : "-";
                    break;

                case InputMode.NameValueArray:
                    display = this.MainLabel != null ? this.MainLabel.Text.Replace(this.NameValueArrayText, "") : "-";
                    break;

                case InputMode.DoubleArray:
                    display = this.MainLabel != null ? this.MainLabel.Text.Replace(this.DoubleArrayText, "") : "-";
                    break;
            }
            if (this.Unit == "")
            {
                return display + this.Unit;
            }
            return display + " " + this.Unit;
        }

        /// <summary>
        /// Sets the picker's display format to match the mode's fields. In the custom formats, tt
        /// adds the AM/PM designator and hh a 12-hour hour. DateTime_TIME uses the picker's
        /// standard time format.
        /// </summary>
        public void SettingPicker(InputMode mode, DateTimePicker ctl)
        {
            switch (mode)
            {
                case InputMode.DateTime_FULL:
                    ctl.Format = DateTimePickerFormat.Custom;
                    ctl.CustomFormat = "yyyy년MM월dd일 tt hh시mm분ss초";
                    break;

                case InputMode.DateTime_FULLS:
                    ctl.Format = DateTimePickerFormat.Custom;
                    ctl.CustomFormat = "yyyy년MM월dd일 tt hh시mm분";
                    break;

                case InputMode.DateTime_DATEMONTH:
                    ctl.Format = DateTimePickerFormat.Custom;
                    ctl.CustomFormat = "yyyy년MM월";
                    break;

                case InputMode.DateTime_DATE:
                    ctl.Format = DateTimePickerFormat.Custom;
                    ctl.CustomFormat = "yyyy년MM월dd일";
                    break;

                case InputMode.DateTime_TIMEMIN:
                    ctl.Format = DateTimePickerFormat.Custom;
                    ctl.CustomFormat = "tt hh시mm분";
                    break;

                case InputMode.DateTime_TIMEMINS:
                    ctl.Format = DateTimePickerFormat.Custom;
                    ctl.CustomFormat = "tt hh:mm";
                    break;

                case InputMode.DateTime_TIME:
                    ctl.Format = DateTimePickerFormat.Time;
                    break;
            }
        }

        /// <summary>
        /// Records that painting has happened. In print-like mode it clears the label and draws its
        /// text in black, with its alignment, inside 2- and 4-pixel side insets. Otherwise it draws
        /// a 1-pixel border and leaves the right side open when the unit label sits beside it, so
        /// the two read as one box.
        /// </summary>
        private void lblReadOnly_Paint(object sender, PaintEventArgs e)
        {
            this.anyPainted = true;
            if (this.blockPaint)
            {
                return;
            }
            Var.RenderOption(e.Graphics, RenderTypes.UsingVelraniaSetting);
            if (this.PrintLike)
            {
                e.Graphics.Clear(this.lblReadOnly.BackColor);
                System.Windows.HorizontalAlignment alignment = ExtensionDrawing.ToHorizontalAlignment(this.lblReadOnly.TextAlign);
                StringFormat format = iasm.AllLeftFormat;
                if (alignment == System.Windows.HorizontalAlignment.Center)
                {
                    format = iasm.AllCenterFormat;
                }
                else if (alignment == System.Windows.HorizontalAlignment.Right)
                {
                    format = iasm.AllRightFormat;
                }
                // Example: a 100 by 29 label draws into x 2, width 94, height 26.
                e.Graphics.DrawString(this.lblReadOnly.Text, this.lblReadOnly.Font, this.br_print_text.Brush, new RectangleF((float)this.printspace, 0f, (float)(this.lblReadOnly.Width - this.printspace - this.printspaceR), (float)(this.lblReadOnly.Height - 3)), format);
            }
            else
            {
                Color border = this._ReadOnlyBorderColor;
                Control control = (Control)sender;
                if (ExtensionControl.VisibleREAL(this.lblReadOnlyUnit))
                {
                    ControlPaint.DrawBorder(e.Graphics, control.ClientRectangle, border, 1, ButtonBorderStyle.Solid, border, 1, ButtonBorderStyle.Solid, border, 0, ButtonBorderStyle.None, border, 1, ButtonBorderStyle.Solid);
                }
                else
                {
                    ControlPaint.DrawBorder(e.Graphics, control.ClientRectangle, border, 1, ButtonBorderStyle.Solid, border, 1, ButtonBorderStyle.Solid, border, 1, ButtonBorderStyle.Solid, border, 1, ButtonBorderStyle.Solid);
                }
            }
        }

        /// <summary>
        /// Print-like mode draws the unit in grey. Otherwise it borders every side except the left,
        /// which joins lblReadOnly's open right side.
        /// </summary>
        private void lblReadOnlyUnit_Paint(object sender, PaintEventArgs e)
        {
            if (this.blockPaint)
            {
                return;
            }
            Var.RenderOption(e.Graphics, RenderTypes.UsingVelraniaSetting);
            if (this.PrintLike)
            {
                e.Graphics.Clear(this.lblReadOnlyUnit.BackColor);
                StringFormat format = iasm.AllLeftFormat;
                e.Graphics.DrawString(this.lblReadOnlyUnit.Text, this.lblReadOnlyUnit.Font, this.br_print_unit.Brush, new RectangleF((float)this.printspace, 1f, (float)(this.lblReadOnlyUnit.Width - this.printspace - this.printspaceR), (float)(this.lblReadOnlyUnit.Height - 3)), format);
            }
            else
            {
                Color border = this._ReadOnlyBorderColor;
                Control control = (Control)sender;
                ControlPaint.DrawBorder(e.Graphics, control.ClientRectangle, border, 0, ButtonBorderStyle.None, border, 1, ButtonBorderStyle.Solid, border, 1, ButtonBorderStyle.Solid, border, 1, ButtonBorderStyle.Solid);
            }
        }

        private void lblUnit_Paint(object sender, PaintEventArgs e)
        {
        }

        private void panback_Click(object sender, EventArgs e)
        {
        }

        private void lblReadOnly_Click(object sender, EventArgs e)
        {
        }

        private void lblUnit_Click(object sender, EventArgs e)
        {
        }

        private void lblReadOnlyUnit_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shared key-up handler for every editor. Unless suppressed, it raises KeyUpEvent, and on
        /// Enter or Tab with AutoNext on it moves focus to the next enabled sibling. On Enter it
        /// raises EnterKeyUp. The next sibling is found by walking the parent's Controls after this
        /// control: another TextBoxEx gets DoFocus, and any other enabled control that is not a
        /// Label gets Focus.
        /// </summary>
        private void txt_KeyUp(object sender, KeyEventArgs e)
        {
            bool isEnter = e.KeyCode == Keys.Return;
            bool isTab = e.KeyCode == Keys.Tab;
            if (this.blockKeyup)
            {
                return;
            }
            if (this.blockingKeyUp)
            {
                return;
            }
            this.OnKeyUpEvent(e);
            // Sibling order is the parent's Controls order, not the tab order.
            if (this.AutoNext && (isEnter | isTab) && this.Parent != null)
            {
                bool foundSelf = false;
                for (int i = 0; i < this.Parent.Controls.Count; i++)
                {
                    Control control = this.Parent.Controls[i];
                    if (control == null)
                    {
                        continue;
                    }
                    System.Type controlType = control.GetType();
                    if (object.ReferenceEquals(control, this))
                    {
                        foundSelf = true;
                        continue;
                    }
                    if (!foundSelf)
                    {
                        continue;
                    }
                    if (controlType == typeof(TextBoxEx))
                    {
                        TextBoxEx next = control as TextBoxEx;
                        if (!next.Enabled)
                        {
                            continue;
                        }
                        try
                        {
                            next.DoFocus();
                            break;
                        }
                        catch
                        {
                        }
                    }
                    else if (controlType != typeof(Label) && control.Enabled)
                    {
                        try
                        {
                            control.Focus();
                            break;
                        }
                        catch
                        {
                        }
                    }
                }
            }
            // Blocks further key-ups. After Enter the block lasts about 200 ms and is cleared on
            // the UI thread through InvokeEx from a background task.
            this.blockKeyup = true;
            if (isEnter)
            {
                this.OnEnterKeyUp(e);
                // base.OnKeyUp raises this control's own KeyUp event with the inner editor's key
                // arguments.
                base.OnKeyUp(e);
                try
                {
                    iasm.TaskEx(new Action(() =>
                    {
                        System.Threading.Thread.Sleep(200);
                        ExtensionControl.InvokeEx(this, new Action(() =>
                        {
                            this.blockKeyup = false;
                        }), AggregateExceptionHandle.MessageBox);
                    }), AggregateExceptionHandle.MessageBox);
                }
                catch
                {
                }
            }
            else
            {
                base.OnKeyUp(e);
                this.blockKeyup = false;
            }
        }

        /// <summary>
        /// Every inner editor routes key events through the txt handlers, so AutoNext and the Enter
        /// events behave the same in every mode.
        /// </summary>
        private void txtm_KeyUp(object sender, KeyEventArgs e)
        {
            this.txt_KeyUp(sender, e);
        }

        private void txtm_KeyDown(object sender, KeyEventArgs e)
        {
            this.txt_KeyDown(sender, e);
        }

        private void dateTimePicker_KeyUp(object sender, KeyEventArgs e)
        {
            this.txt_KeyUp(sender, e);
        }

        private void cmchkControl_KeyUp(object sender, KeyEventArgs e)
        {
            this.txt_KeyUp(sender, e);
        }

        private void cmbControl_KeyUp(object sender, KeyEventArgs e)
        {
            this.txt_KeyUp(sender, e);
        }

        private void chkControl_KeyUp(object sender, KeyEventArgs e)
        {
            this.txt_KeyUp(sender, e);
        }

        /// <summary>
        /// Draws the field onto g within r for printing: an outer border, the header text in its
        /// own left cell with a right divider, and the display value left-aligned in the rest. The
        /// header cell width is HeaderWidth times Width / r.Width. Example: a 261-pixel control
        /// drawn into 522 pixels gives 0.5, so an 80-pixel header width becomes 40.
        /// </summary>
        public void DrawPrint(Graphics g, Rectangle r)
        {
            Var.RenderOption(g, RenderTypes.UsingVelraniaSetting);
            Color lineColor = this.br_print_text.Color;
            ControlPaint.DrawBorder(g, r, lineColor, 1, ButtonBorderStyle.Solid, lineColor, 1, ButtonBorderStyle.Solid, lineColor, 1, ButtonBorderStyle.Solid, lineColor, 1, ButtonBorderStyle.Solid);
            SizeF scale = new SizeF((float)this.Width / (float)r.Width, (float)this.Height / (float)r.Height);
            RectangleF textRect;
            if (this.HeaderVisible)
            {
                float headerWidth = this.HeaderWidth * (float)scale.Width;
                Rectangle headerRect = new Rectangle(r.Left, r.Top, (int)headerWidth, r.Height);
                ControlPaint.DrawBorder(g, headerRect, lineColor, 0, ButtonBorderStyle.Solid, lineColor, 0, ButtonBorderStyle.Solid, lineColor, 1, ButtonBorderStyle.Solid, lineColor, 0, ButtonBorderStyle.Solid);
                System.Windows.HorizontalAlignment alignment = ExtensionDrawing.ToHorizontalAlignment(this.Header.TextAlign);
                StringFormat format = iasm.AllLeftFormat;
                if (alignment == System.Windows.HorizontalAlignment.Center)
                {
                    format = iasm.AllCenterFormat;
                }
                else if (alignment == System.Windows.HorizontalAlignment.Right)
                {
                    format = iasm.AllRightFormat;
                }
                g.DrawString(ExtensionString.ToTrim(this.Header.Text), this.Header.Font, this.br_print_text.Brush, headerRect, format);
                // The value area starts printspaceR after the header cell and is inset by
                // printspace at the top and bottom.
                textRect = new RectangleF((float)(headerRect.Right + this.printspaceR), (float)(r.Top + this.printspace), (float)(r.Right - headerRect.Width - this.printspaceR * 2), (float)(r.Height - this.printspace * 2));
            }
            else
            {
                textRect = new RectangleF((float)(r.Left + this.printspaceR), (float)(r.Top + this.printspace), (float)(r.Width - this.printspaceR * 2), (float)(r.Height - this.printspace * 2));
            }
            g.DrawString(this.GetDisplay(false), this.lblReadOnly.Font, this.br_print_text.Brush, textRect, iasm.AllLeftFormat);
        }

        /// <summary>
        /// Attaches the description to the control, the read-only labels and the header through
        /// tooltip_item, which must already be set.
        /// </summary>
        public void SetToolTip(string m_DescText)
        {
            this.DescText = m_DescText;
            this.tooltip_item.SetToolTip(this, this.DescText);
            if (this.lblReadOnly != null)
            {
                this.tooltip_item.SetToolTip(this.lblReadOnly, this.DescText);
            }
            if (this.lblReadOnlyUnit != null)
            {
                this.tooltip_item.SetToolTip(this.lblReadOnlyUnit, this.DescText);
            }
            if (this.Header != null)
            {
                this.tooltip_item.SetToolTip(this.Header, this.DescText);
            }
        }

        /// <summary>
        /// Shows the description at the control's bottom-right corner for 3 seconds. Does nothing
        /// without a tooltip or with empty text.
        /// </summary>
        public void ShowToolTip()
        {
            if (this.tooltip_item == null)
            {
                return;
            }
            if (this.DescText == "")
            {
                return;
            }
            this.tooltip_item.Show(this.DescText, this, this.Width, this.Height, 3000);
        }

        public void CloseToolTip()
        {
            if (this.tooltip_item == null)
            {
                return;
            }
            this.tooltip_item.Hide(this);
        }

        /// <summary>
        /// Copies a field description onto this control: header text when DisplayText is not blank,
        /// then mode, must-input, default, list items, mask from ToStringFormat, number range, unit
        /// and read-only state. The mode is set first so the later values apply to the new editor.
        /// Must-input is forced off when HwTypeName is set and COMMDEFINE.DoValidation is false.
        /// Hardware or software read-only modes, or CanInput false, make the field read-only.
        /// </summary>
        public void SetTextBoxEx(TextBoxExSimple textBoxEx1)
        {
            if (ExtensionString.ToTrim(textBoxEx1.DisplayText) != "")
            {
                this.HeaderVisible = true;
                this.HeaderText = textBoxEx1.DisplayText;
            }
            else
            {
                this.HeaderVisible = true;
            }
            this.TextInputMode = textBoxEx1.TextInputMode;
            if (ExtensionString.ToTrim(textBoxEx1.HwTypeName) != "" && !COMMDEFINE.DoValidation)
            {
                this.MustInput = false;
            }
            else
            {
                this.MustInput = textBoxEx1.MustInput;
            }
            this.Default = textBoxEx1.DefaultText;
            this.ListData = textBoxEx1.ListData;
            this.Mask = textBoxEx1.ToStringFormat;
            this.NumberArea = textBoxEx1.NumberArea;
            this.Unit = textBoxEx1.Unit;
            if (textBoxEx1.ReadRWMode == HwCommRW.SwReadOnly || textBoxEx1.ReadRWMode == HwCommRW.HwReadOnly)
            {
                this.ReadOnly = ReadOnlyMode.ReadOnly;
            }
            else if (textBoxEx1.CanInput)
            {
                this.ReadOnly = ReadOnlyMode.None;
            }
            else
            {
                this.ReadOnly = ReadOnlyMode.ReadOnly;
            }
        }

        private void panback_DoubleClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Attach modes draw a prompt in grey or, once AttachedCount is positive, a confirmation in
        /// steel blue. Every mode then draws panback's border.
        /// </summary>
        private void panback_Paint(object sender, PaintEventArgs e)
        {
            this.anyPainted = true;
            if (this.blockPaint)
            {
                return;
            }
            switch (this.TextInputMode)
            {
                case InputMode.AttachFile:
                    if (this.AttachedCount <= 0)
                    {
                        e.Graphics.DrawString(" 파일을 첨부하세요.", this.Font, this.attBr, this.panback.ClientRectangle, iasm.AllLeftFormat);
                    }
                    else
                    {
                        e.Graphics.DrawString(" 파일이 첨부 되었습니다.", this.Font, this.attBrExist, this.panback.ClientRectangle, iasm.AllLeftFormat);
                    }
                    break;

                case InputMode.AttachSign:
                    if (this.AttachedCount <= 0)
                    {
                        e.Graphics.DrawString(" 사인을 첨부하세요.", this.Font, this.attBr, this.panback.ClientRectangle, iasm.AllLeftFormat);
                    }
                    else
                    {
                        e.Graphics.DrawString(" 사인을 첨부 되었습니다.", this.Font, this.attBrExist, this.panback.ClientRectangle, iasm.AllLeftFormat);
                    }
                    break;
            }
            this.panback.DrawBorder(e, this.panback.ClientRectangle);
        }

        public void SetEnable_ComboBox(bool isEnabled)
        {
            if (this.cmbControl != null)
            {
                this.cmbControl.Enabled = isEnabled;
            }
        }

        /// <summary>
        /// When the control is first shown, resets the picker to now without reporting, then
        /// reapplies LastSetText so the text and the picker agree with the last value set.
        /// </summary>
        private void TextBoxEx_Shown(object sender, EventArgs e)
        {
            if (this.dateTimePicker != null)
            {
                string lastText = this.LastSetText;
                this.blockingChanged = true;
                this.dateTimePicker.Value = DateTime.Now;
                this.blockingChanged = false;
                this.SetText(lastText);
            }
        }

        private void txt_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
        }

        /// <summary>
        /// In NumberInputMode, rejects characters above code 32 other than digits, plus, minus and
        /// dot, unless isNumberKeyDownDisable is set. Codes up to 32, such as backspace and space,
        /// always pass.
        /// </summary>
        private void txt_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (this._TextInputMode == InputMode.NumberInputMode)
            {
                if (this.isNumberKeyDownDisable)
                {
                    return;
                }
                char key = e.KeyChar;
                if (key > ' ' && key != '+' && key != '-' && key != '.' && !iasm.Identify.IsNumber(e.KeyChar))
                {
                    e.Handled = true;
                }
            }
        }

        private void TextBoxEx_Layout(object sender, LayoutEventArgs e)
        {
        }

        /// <summary>
        /// Disposes the designer container, which owns TimerFocus, then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-style construction. panback holds lblUnit, txtm and txt; lblReadOnly and
        /// panback are direct children of the control. txt and txtm share the enter and leave
        /// handlers, and TimerFocus ticks after 10 ms. Sizes and locations here are starting values
        /// that TextBoxEx_Resize replaces.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.panback = new PanelD();
            this.lblUnit = new Label();
            this.txtm = new MaskedTextBox();
            this.txt = new TextBox();
            this.lblReadOnly = new Label();
            this.TimerFocus = new Timer(this.components);
            this.panback.SuspendLayout();
            this.SuspendLayout();
            // 
            // panback
            // 
            this.panback.BackColor = Color.White;
            this.panback.BorderColorBottom = Color.Silver;
            this.panback.BorderColorLeft = Color.Gainsboro;
            this.panback.BorderColorRight = Color.Silver;
            this.panback.BorderColorTop = Color.Gainsboro;
            this.panback.BorderSetType = PanelBorderSetType.None;
            this.panback.BorderSize = new Padding(1);
            this.panback.Controls.Add(this.lblUnit);
            this.panback.Controls.Add(this.txtm);
            this.panback.Controls.Add(this.txt);
            this.panback.DoubleBuffering = false;
            this.panback.FocusAble = false;
            this.panback.Location = new Point(61, 2);
            this.panback.MouseScroll = false;
            this.panback.Name = "panback";
            this.panback.Size = new Size(250, 29);
            this.panback.TabIndex = 6;
            this.panback.Click += new EventHandler(this.panback_Click);
            this.panback.Paint += new PaintEventHandler(this.panback_Paint);
            this.panback.DoubleClick += new EventHandler(this.panback_DoubleClick);
            // 
            // lblUnit
            // 
            this.lblUnit.ForeColor = Color.Gray;
            this.lblUnit.Location = new Point(134, 3);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new Size(0, 12);
            this.lblUnit.TabIndex = 9;
            this.lblUnit.Click += new EventHandler(this.lblUnit_Click);
            this.lblUnit.Paint += new PaintEventHandler(this.lblUnit_Paint);
            // 
            // txtm
            // 
            this.txtm.BorderStyle = BorderStyle.None;
            this.txtm.Location = new Point(3, 1);
            this.txtm.Name = "txtm";
            this.txtm.Size = new Size(100, 14);
            this.txtm.TabIndex = 8;
            this.txtm.Visible = false;
            this.txtm.TextChanged += new EventHandler(this.txtm_TextChanged);
            this.txtm.Enter += new EventHandler(this.txt_Enter);
            this.txtm.KeyDown += new KeyEventHandler(this.txtm_KeyDown);
            this.txtm.KeyUp += new KeyEventHandler(this.txtm_KeyUp);
            this.txtm.Leave += new EventHandler(this.txt_Leave);
            // 
            // txt
            // 
            this.txt.BorderStyle = BorderStyle.None;
            this.txt.Font = new Font("나눔고딕", 10f);
            this.txt.Location = new Point(3, 5);
            this.txt.Name = "txt";
            this.txt.Size = new Size(240, 16);
            this.txt.TabIndex = 5;
            this.txt.TextAlignChanged += new EventHandler(this.txt_TextAlignChanged);
            this.txt.SizeChanged += new EventHandler(this.txt_SizeChanged);
            this.txt.TextChanged += new EventHandler(this.txt_TextChanged);
            this.txt.Enter += new EventHandler(this.txt_Enter);
            this.txt.KeyDown += new KeyEventHandler(this.txt_KeyDown);
            this.txt.KeyPress += new KeyPressEventHandler(this.txt_KeyPress);
            this.txt.KeyUp += new KeyEventHandler(this.txt_KeyUp);
            this.txt.Leave += new EventHandler(this.txt_Leave);
            this.txt.PreviewKeyDown += new PreviewKeyDownEventHandler(this.txt_PreviewKeyDown);
            // 
            // lblReadOnly
            // 
            this.lblReadOnly.AutoEllipsis = true;
            this.lblReadOnly.Location = new Point(17, 4);
            this.lblReadOnly.Name = "lblReadOnly";
            this.lblReadOnly.Padding = new Padding(2);
            this.lblReadOnly.Size = new Size(0, 12);
            this.lblReadOnly.TabIndex = 7;
            this.lblReadOnly.TextAlign = ContentAlignment.MiddleLeft;
            this.lblReadOnly.Visible = false;
            this.lblReadOnly.Click += new EventHandler(this.lblReadOnly_Click);
            this.lblReadOnly.Paint += new PaintEventHandler(this.lblReadOnly_Paint);
            // 
            // TimerFocus
            // 
            this.TimerFocus.Interval = 10;
            this.TimerFocus.Tick += new EventHandler(this.TimerFocus_Tick);
            // 
            // TextBoxEx
            // 
            this.BackColor = Color.White;
            this.Controls.Add(this.lblReadOnly);
            this.Controls.Add(this.panback);
            this.DoubleBuffering = false;
            this.FocusAble = true;
            this.Font = new Font("나눔고딕", 9f);
            this.Size = new Size(261, 29);
            this.TabStop = true;
            this.Load += new EventHandler(this.TextBoxEx_Load);
            this.Shown += new EventHandler(this.TextBoxEx_Shown);
            this.KeyUp += new KeyEventHandler(this.TextBoxEx_KeyUp);
            this.BackColorChanged += new EventHandler(this.TextBoxEx_BackColorChanged);
            this.EnabledChanged += new EventHandler(this.TextBoxEx_EnabledChanged);
            this.FontChanged += new EventHandler(this.TextBoxEx_FontChanged);
            this.ForeColorChanged += new EventHandler(this.TextBoxEx_ForeColorChanged);
            this.Enter += new EventHandler(this.TextBoxEx_Enter);
            this.Layout += new LayoutEventHandler(this.TextBoxEx_Layout);
            this.Resize += new EventHandler(this.TextBoxEx_Resize);
            this.panback.ResumeLayout(false);
            this.panback.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Event data for ButtonClick: the button key, the picture control, and its color and grey
        /// images. All fields except Key are null when the side button raises the event.
        /// </summary>
        public class ButtonClickArgs : EventArgs
        {
            public string Key;
            public PictureBoxEx Control;
            public Bitmap bmpSource = null;
            public Bitmap bmpGray = null;

            public ButtonClickArgs(string _Key, PictureBoxEx _Control, Bitmap _bmpSource, Bitmap _bmpGray)
            {
                this.Key = _Key;
                this.Control = _Control;
                this.bmpSource = _bmpSource;
                this.bmpGray = _bmpGray;
            }
        }

        /// <summary>
        /// Event data for GetFocued, carrying the field that gained focus.
        /// </summary>
        public class GetFocuedArgs : EventArgs
        {
            public TextBoxEx TextBox;

            public GetFocuedArgs(TextBoxEx _TextBox)
            {
                this.TextBox = _TextBox;
            }
        }

        /// <summary>
        /// Event data for LostFocued, carrying the field that lost focus.
        /// </summary>
        public class LostFocuedArgs : EventArgs
        {
            public TextBoxEx TextBox;

            public LostFocuedArgs(TextBoxEx _TextBox)
            {
                this.TextBox = _TextBox;
            }
        }
    }
}
