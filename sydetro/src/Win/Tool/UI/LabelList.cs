/*
 * Builds a vertically scrolling list of PanelE rows inside a PanelD, each row a labelled,
 * optionally clickable item with left text, right text and images. Public template properties hold
 * the look that the parameterless MakeLabel copies into each new row, while the long MakeLabel
 * overload takes most values as arguments. Rows are kept in Data in the order they were added and
 * stacked using MaxHeight, the running content height. ReCheckAutoScroll turns that height into
 * the scrollable area, and ArrangControl, run on every Resize, restacks all rows. Clicks on any
 * row go through ret_Click into the ButtonClick event, keyed by the row's Name.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using sydetro;
using System.Drawing;
using sydetro.Type;

namespace sydetro.Win.Tool.UI
{
    /// <summary>
    /// Row positions are computed by hand from XSpace, YSpace and each row's height rather than by
    /// docking, so a spacing change reaches existing rows only when ArrangControl runs.
    /// </summary>
    public class LabelList : PanelD
    {
        /// <summary>
        /// One tooltip shared by all rows; it is set by the argument-taking MakeLabel and by both
        /// SetText overloads, so those need InitializeComponent to have run.
        /// </summary>
        private System.Windows.Forms.ToolTip toolTip1;
        /// <summary>
        /// Container that owns toolTip1 and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// InitializeComponent creates toolTip1 and wires Resize to ArrangControl, so it must run
        /// before any row is made.
        /// </summary>
        public LabelList()
        {
            // 此為設計工具設計項目所需的開閉標籤
            InitializeComponent();
        }
        private void LabelList_Load(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Restretches rows to the new client width and restacks them; without this, rows keep the
        /// width they had when created.
        /// </summary>
        private void LabelList_Resize(object sender, EventArgs e)
        {
            ArrangControl();
        }
        private void LabelList_Paint(object sender, PaintEventArgs e)
        {
        }


        /// <summary>
        /// Height given to rows by the parameterless MakeLabel only. The other overload takes its
        /// own height, and ArrangControl keeps each row's own height, so changing this affects only
        /// rows made afterwards.
        /// </summary>
        int _ItemHeight = 30;
        [System.ComponentModel.Category("VELRANIA - Height")]
        [System.ComponentModel.Description("Item Height")]
        [System.ComponentModel.DefaultValue("")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.Browsable(true)]
        public int ItemHeight
        {
            get { return _ItemHeight; }
            set { if (_ItemHeight != value) _ItemHeight = value; }
        }


        /// <summary>
        /// Vertical gap after each row: MaxHeight grows by row height plus this value. The setter
        /// does no relayout, so existing rows move only when ArrangControl runs.
        /// </summary>
        int _YSpace = 0;
        [System.ComponentModel.Category("VELRANIA - Height")]
        [System.ComponentModel.Description("Item Height")]
        [System.ComponentModel.DefaultValue("")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.Browsable(true)]
        public int YSpace
        {
            get { return _YSpace; }
            set { if (_YSpace != value) _YSpace = value; }
        }

        /// <summary>
        /// Left indent of each row. Rows sit at x = XSpace plus the scroll offset and are XSpace
        /// narrower than the client area, so with client width 452 and XSpace 10 a row is 442 wide,
        /// spanning 10 to 452.
        /// </summary>
        int _XSpace = 0;
        [System.ComponentModel.Category("VELRANIA - Height")]
        [System.ComponentModel.Description("Item Height")]
        [System.ComponentModel.DefaultValue("")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.Browsable(true)]
        public int XSpace
        {
            get { return _XSpace; }
            set { if (_XSpace != value) _XSpace = value; }
        }

        /// <summary>
        /// Copied into each new row as its ImageRightPixel; the setter repaints only this panel and
        /// leaves rows already made unchanged.
        /// </summary>
        int RightCopyPixel = 1;
        [System.ComponentModel.Category("VELRANIA - Background")]
        [System.ComponentModel.Description("Image Right Border Pixel")]
        public int ImageRightPixel
        {
            get { return RightCopyPixel; }
            set
            {
                if (RightCopyPixel != value)
                {
                    RightCopyPixel = value;
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// Copied into each new row as its ImageBottomPixel; as with the right pixel, existing rows
        /// keep their old value.
        /// </summary>
        int BottomCopyPixel = 1;
        [System.ComponentModel.Category("VELRANIA - Background")]
        [System.ComponentModel.Description("Image Bottom Border Pixel")]
        public int ImageBottomPixel
        {
            get { return BottomCopyPixel; }
            set
            {
                if (BottomCopyPixel != value)
                {
                    BottomCopyPixel = value;
                    this.Invalidate();
                }
            }
        }


        /// <summary>
        /// Background image handed to rows by the parameterless MakeLabel; the overload uses its
        /// own m_ImageBack instead.
        /// </summary>
        private Image _ImageBack = null;
        [System.ComponentModel.Description("Image of background.")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("VELRANIA - Background")]
        public Image ImageBack
        {
            get
            {
                return _ImageBack;
            }
            set
            {
                if (_ImageBack != value)
                {
                    _ImageBack = value;
                    this.Invalidate();
                }
            }
        }






        StringFormat _TextFormat = new StringFormat();
        ContentAlignment _TextAlign = ContentAlignment.MiddleLeft;
        /// <summary>
        /// Backs the overridden Text, so the base control's text is not changed; the parameterless
        /// MakeLabel uses it as the text of each new row.
        /// </summary>
        string _Text = "";
        /// <summary>
        /// Up-colour template; both MakeLabel overloads copy it into new rows.
        /// </summary>
        Color _TextUpColor = Color.SteelBlue;


        StringFormat _RightTextFormat = new StringFormat();
        ContentAlignment _RightTextAlign = ContentAlignment.MiddleLeft;
        string _RightText = "";
        int _RightWidth = 0;
        Color _RightTextColor = Color.Gray;

        /// <summary>
        /// Button image size and offsets are template values only: their setters neither repaint
        /// nor touch existing rows, and only the parameterless MakeLabel reads them.
        /// </summary>
        int _ButtonImageWidth = 32;
        int _ButtonImageHeight = 32;
        int _ButtonTopSpace = 0;
        int _ButtonLeftSpace = 0;

        Image _ButtonImage = null;
        Image _RealImage = null;
        HorizontalAlignment _ButtonImageAlign = HorizontalAlignment.Left;
        /// <summary>
        /// Copied into a new row both as CanClick and FocusAble, so a row that can be clicked can
        /// also take focus.
        /// </summary>
        bool _CanClick = false;

        [System.ComponentModel.Category("VELRANIA - Text")]
        [System.ComponentModel.Description("Text")]
        [System.ComponentModel.DefaultValue("")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.Browsable(true)]
        public override string Text
        {
            get
            {
                return _Text;
            }
            set
            {
                if (_Text != value)
                {
                    _Text = value;
                    this.Invalidate();
                }
            }
        }
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Category("VELRANIA - Text")]
        [System.ComponentModel.Description("Text Align")]
        public ContentAlignment TextAlign
        {
            set
            {
                if (_TextAlign != value)
                {
                    _TextAlign = value;
                    this.Invalidate();
                }
            }
            get
            {
                return _TextAlign;
            }
        }

        [System.ComponentModel.Category("VELRANIA - Text")]
        [System.ComponentModel.Description("Text MouseUp Color")]
        [System.ComponentModel.Browsable(true)]
        public Color TextUpColor
        {
            set
            {
                if (_TextUpColor != value)
                {
                    _TextUpColor = value;
                    this.Invalidate();
                }
            }
            get
            {
                return _TextUpColor;
            }
        }



        [System.ComponentModel.Category("VELRANIA - Right Text")]
        [System.ComponentModel.Description("RightAreaWidth Pixel")]
        public int RightWidth
        {
            get
            {
                return _RightWidth;
            }
            set
            {
                if (_RightWidth != value)
                {
                    _RightWidth = value;
                    this.Invalidate();
                }
            }
        }
        [System.ComponentModel.Category("VELRANIA - Right Text")]
        [System.ComponentModel.Description("RightText Color")]
        [System.ComponentModel.Browsable(true)]
        public Color RightTextColor
        {
            set
            {
                if (_RightTextColor != value)
                {
                    _RightTextColor = value;
                    this.Invalidate();
                }
            }
            get
            {
                return _RightTextColor;
            }
        }

        [System.ComponentModel.Category("VELRANIA - Right Text")]
        [System.ComponentModel.Description("RightText")]
        [System.ComponentModel.DefaultValue("")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.Browsable(true)]
        public string RightText
        {
            get
            {
                return _RightText;
            }
            set
            {
                if (_RightText != value)
                {
                    _RightText = value;
                    this.Invalidate();
                }
            }
        }

        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Category("VELRANIA - Right Text")]
        [System.ComponentModel.Description("RightText Align")]
        public ContentAlignment RightTextAlign
        {
            set
            {
                if (_RightTextAlign != value)
                {
                    _RightTextAlign = value;
                    this.Invalidate();
                }
            }
            get
            {
                return _RightTextAlign;
            }
        }



        [System.ComponentModel.Description("Button Image Size")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("VELRANIA - Image")]
        public int ButtonImageWidth
        {
            get
            {
                return _ButtonImageWidth;
            }
            set
            {
                if (_ButtonImageWidth != value)
                {
                    _ButtonImageWidth = value;
                }
            }
        }
        [System.ComponentModel.Description("Button Image Size")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("VELRANIA - Image")]
        public int ButtonImageHeight
        {
            get
            {
                return _ButtonImageHeight;
            }
            set
            {
                if (_ButtonImageHeight != value) _ButtonImageHeight = value;
            }
        }
        Image TmpImage = null;
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("VELRANIA - Image")]
        public Image Image
        {
            get
            {
                return TmpImage;
            }
            set
            {
                TmpImage = value;
            }
        }
        [System.ComponentModel.Description("Top Image Space")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("VELRANIA - Image")]
        public int ButtonTopSpace
        {
            get
            {
                return _ButtonTopSpace;
            }
            set
            {
                if (_ButtonTopSpace != value) _ButtonTopSpace = value;
            }
        }
        [System.ComponentModel.Description("Left Image Space")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("VELRANIA - Image")]
        public int ButtonLeftSpace
        {
            get
            {
                return _ButtonLeftSpace;
            }
            set
            {
                if (_ButtonLeftSpace != value) _ButtonLeftSpace = value;
            }
        }
        [System.ComponentModel.Description("Image of Button.")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("VELRANIA - Image")]
        public Image ButtonImage
        {
            get
            {
                return _ButtonImage;
            }
            set
            {
                if (_ButtonImage != value) _ButtonImage = value;
            }
        }

        [System.ComponentModel.Description("Button Can Click")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("VELRANIA - Click")]
        public bool CanClick
        {
            get
            {
                return _CanClick;
            }
            set
            {
                if (_CanClick != value) _CanClick = value;
            }
        }


        /// <summary>
        /// Rows in the order they were added. The index used by GetData, SetText, RemoveData and
        /// HaveData is a position in this list, and ArrangControl stacks rows in this order.
        /// </summary>
        List<PanelE> Data = new List<PanelE>();
        /// <summary>
        /// Content y at which the next row is placed. Each MakeLabel advances it by the row height
        /// plus YSpace, and ArrangControl rebuilds it from zero.
        /// </summary>
        int MaxHeight = 0;
        /// <summary>
        /// Builds a row from the template properties and appends it below the last row. With the
        /// defaults ItemHeight 30 and YSpace 0 and no scrolling, the first row lands at y 0 and the
        /// second at y 30, after which MaxHeight is 60 and becomes the scroll height.
        /// </summary>
        public PanelE MakeLabel()
        {
            int width = this.ClientRectangle.Width;

            PanelE ret = new PanelE();
            // The name is built from the count before the row is added, so the first row's name
            // comes from 1 and the second's from 2. This Name is the Key that ButtonClick reports.
            ret.Name = "Button" + (Data.Count + 1).ToTrim();

            // This reads this control's overridden Text, that is, the _Text template.
            ret.Text = Text;


            ret.ButtonImageHeight = _ButtonImageHeight;
            ret.ButtonImageWidth = _ButtonImageWidth;
            ret.ButtonLeftSpace = _ButtonLeftSpace;
            ret.ButtonTopSpace = _ButtonTopSpace;
            ret.CanClick = _CanClick;


            ret.DoubleBuffering = true;




            ret.FocusAble = _CanClick;




            ret.ImageBottomPixel = BottomCopyPixel;
            ret.ImageRightPixel = RightCopyPixel;

            ret.RightText = RightText;
            ret.RightTextAlign = RightTextAlign;
            ret.RightTextColor = RightTextColor;
            ret.RightWidth = RightWidth;

            // MaxHeight is a content y, so the current scroll offset is added to place the row
            // in client coordinates under the last one.
            ret.Location = new Point(this.AutoScrollPosition.X + XSpace, this.AutoScrollPosition.Y + MaxHeight);
            ret.Size = new Size(width - XSpace, _ItemHeight);
            ret.TabStop = true;

            ret.TextAlign = TextAlign;
            ret.TextUpColor = TextUpColor;
            ret.ButtonImage = _ButtonImage;
            ret.ImageBack = _ImageBack;
            ret.Click += new EventHandler(ret_Click);

            // MaxHeight is advanced before the add so that the ReCheckAutoScroll call below
            // already counts the new row.
            MaxHeight += _ItemHeight + YSpace;

            // The row is added to Controls and to Data together, so ArrangControl and the
            // index-based methods see the same rows.
            this.Controls.Add(ret);
            Data.Add(ret);
            ReCheckAutoScroll();
            return ret;
        }
        /// <summary>
        /// Builds a row from explicit arguments, using m_Key as its Name so that ButtonClick
        /// reports m_Key. Alignment, up-colour, border pixels and spacing still come from this
        /// list. Empty (default) colours leave the row's own colour untouched, and the tooltip is
        /// always set, to an empty string when none is given.
        /// </summary>
        public PanelE MakeLabel(string m_Key, string m_Text, Color m_TextColor, int m_ItemHeight, Image m_ImageBack,
            Image m_ButtonImage, int m_ButtonImageHeight, int m_ButtonImageWidth,
            int m_ButtonLeftSpace, int m_ButtonTopSpace, bool m_CanClick, int m_RightWidth = 0, string m_RightText = "", Color m_RightTextColor = new Color(), string ToolTipText = "")
        {
            int width = this.ClientRectangle.Width;
            PanelE ret = new PanelE();
            ret.Name = m_Key;
            ret.Text = m_Text;


            ret.ButtonImageHeight = m_ButtonImageHeight;
            ret.ButtonImageWidth = m_ButtonImageWidth;
            ret.ButtonLeftSpace = m_ButtonLeftSpace;
            ret.ButtonTopSpace = m_ButtonTopSpace;
            ret.CanClick = m_CanClick;

            ret.FocusAble = m_CanClick;

            ret.RightText = m_RightText;
            ret.RightWidth = m_RightWidth;

            // Uses the same placement formula as the other overload but advances by m_ItemHeight,
            // so rows of mixed height stack without gaps. For example, heights 30 then 50 with
            // YSpace 5 put the rows at y 0 and y 35 and leave MaxHeight at 90.
            ret.Location = new Point(this.AutoScrollPosition.X + XSpace, this.AutoScrollPosition.Y + MaxHeight);
            ret.Size = new Size(width - XSpace, m_ItemHeight);

            ret.RightTextAlign = RightTextAlign;
            // Unlike the parameterless overload, this does not copy the list's RightTextColor; an
            // empty argument keeps the row's own colour.
            if (!m_RightTextColor.IsEmpty) ret.RightTextColor = m_RightTextColor;

            ret.TextAlign = TextAlign;
            ret.TextUpColor = TextUpColor;

            if (!m_TextColor.IsEmpty) ret.ForeColor = m_TextColor;

            ret.ImageBottomPixel = BottomCopyPixel;
            ret.ImageRightPixel = RightCopyPixel;

            ret.TabStop = true;
            ret.DoubleBuffering = true;

            ret.ButtonImage = m_ButtonImage;
            ret.ImageBack = m_ImageBack;
            toolTip1.SetToolTip(ret, ToolTipText);

            ret.Click += new EventHandler(ret_Click);


            // Advanced outside InvokeEx, before the row is added, so the ReCheckAutoScroll inside
            // the delegate already includes this row.
            MaxHeight += m_ItemHeight + YSpace;


            // Adding to Controls, appending to Data and refreshing the scroll size run as one
            // delegate passed to ExtensionControl.InvokeEx with
            // AggregateExceptionHandle.MessageBox.
            ExtensionControl.InvokeEx(this, () =>
            {

                this.Controls.Add(ret);
                Data.Add(ret);
                ReCheckAutoScroll();
            }, AggregateExceptionHandle.MessageBox);
            return ret;
        }
        /// <summary>
        /// Restacks every row from the top in Data order using each row's current height, so it
        /// also brings existing rows in line after XSpace or YSpace change. For example, heights
        /// 30, 30 and 50 with YSpace 2 give y 0, 32 and 64, and MaxHeight ends at 116.
        /// </summary>
        public void ArrangControl()
        {
            int width = this.ClientRectangle.Width;
            // MaxHeight is a content y starting at 0; the current scroll offset (zero or negative)
            // is added when placing each row, because child Location is in client coordinates.
            MaxHeight = 0;
            for (int i = 0; i < Data.Count; i++)
            {
                Control c = Data[i];

                c.Location = new Point(this.AutoScrollPosition.X + XSpace, this.AutoScrollPosition.Y + MaxHeight);
                // Each row is stretched to the client width less XSpace, and its own height is
                // kept.
                if (c.Width != width - XSpace || c.Height != c.Height) c.Size = new Size(width - XSpace, c.Height);

                // After the loop MaxHeight equals the total content height, which is the value
                // passed to AutoScrollMinSize.
                MaxHeight += c.Height + YSpace;
                // Each row is repainted because its width may have changed.
                c.Invalidate();
            }
            ReCheckAutoScroll();
        }
        /// <summary>
        /// Sets the scrollable area to the client width by MaxHeight, so a vertical scroll bar
        /// appears once the stacked rows are taller than the client area. For example, 20 rows of
        /// 30 pixels (600 in total) in a 522-high panel will scroll.
        /// </summary>
        public void ReCheckAutoScroll()
        {
            int width = this.ClientRectangle.Width;
            this.AutoScrollMinSize = new Size(width, MaxHeight);
            this.AutoScroll = true;
        }

        /// <summary>
        /// One Click handler is attached to every row made by either MakeLabel. The sender is cast
        /// to PanelE, so attaching this handler to any other control type would throw
        /// InvalidCastException.
        /// </summary>
        public void ret_Click(object sender, EventArgs e)
        {
            PanelE s = (PanelE)sender;
            OnButtonClick(new ButtonClickArgs(s.Name, s));
        }


        /// <summary>
        /// Key carries the row's Name at click time and Data the row itself, so handlers can
        /// identify the row either way.
        /// </summary>
        public class ButtonClickArgs : EventArgs
        {
            public string Key;
            public PanelE Data;
            public ButtonClickArgs(string _Key, PanelE _Data)
            {
                Key = _Key;
                Data = _Data;
            }
        }
        public event EventHandler<ButtonClickArgs> ButtonClick;
        /// <summary>
        /// Public, so outside code can raise ButtonClick too; nothing happens when no handler is
        /// attached.
        /// </summary>
        public void OnButtonClick(ButtonClickArgs e)
        {
            if (ButtonClick != null) ButtonClick(this, e);
        }

        [System.ComponentModel.Category("VELRANIA")]
        [System.ComponentModel.Description("Item Count")]
        [System.ComponentModel.Browsable(true)]
        public int DataCount
        {
            get
            {
                // Reads Data.Count directly, without going through InvokeEx.
                return Data.Count;
            }
        }

        /// <summary>
        /// Detaches the row from Controls and drops it from Data in one InvokeEx call, so the
        /// indices of later rows shift down by one.
        /// </summary>
        public void RemoveData(int index)
        {
            ExtensionControl.InvokeEx(this, () =>
            {
                this.Controls.Remove(Data[index]);
                Data.RemoveAt(index);
            }, AggregateExceptionHandle.MessageBox);
        }

        public PanelE GetData(int index)
        {
            // Starts as null and is replaced only when the indexer inside the InvokeEx delegate
            // succeeds.
            PanelE ret = null;
            ExtensionControl.InvokeEx(this, () =>
            {
                ret = Data[index];
            }, AggregateExceptionHandle.MessageBox);
            return ret;
        }

        /// <summary>
        /// Tests only the upper bound: with three rows, index 2 gives true and index 3 gives false.
        /// </summary>
        public bool HaveData(int index)
        {
            bool ret = false;
            ExtensionControl.InvokeEx(this, () =>
            {
                if (Data.Count > index)
                {
                    ret = true;
                }

            }, AggregateExceptionHandle.MessageBox);
            return ret;
        }
        /// <summary>
        /// Overwrites the text, right text and both tags on every call, so omitted arguments clear
        /// them to an empty string or null. Colours change only when a non-empty Color is passed,
        /// and the tooltip is always replaced.
        /// </summary>
        public void SetText(int index, string m_Text, Color textColor = new Color(), string m_RightText = "", Color textRightColor = new Color(), string ToolTipText = "", object TagData1 = null, object TagData2 = null)
        {
            ExtensionControl.InvokeEx(this, () =>
            {
                Data[index].Text = m_Text;
                Data[index].RightText = m_RightText;
                Data[index].TagData1 = TagData1;
                Data[index].TagData2 = TagData2;
                if (!textColor.IsEmpty) Data[index].ForeColor = textColor;
                if (!textRightColor.IsEmpty) Data[index].RightTextColor = textRightColor;
                toolTip1.SetToolTip(Data[index], ToolTipText);
            }, AggregateExceptionHandle.MessageBox);
        }
        /// <summary>
        /// Same as the other SetText, but also sets ButtonImage to the passed image and TagIntFlag,
        /// which defaults to 0.
        /// </summary>
        public void SetText(int index, Image m_ButtonImage, string m_Text, Color textColor = new Color(), string m_RightText = "", Color textRightColor = new Color(), string ToolTipText = "", object TagData1 = null, object TagData2 = null, int TagIntFlag = 0)
        {
            ExtensionControl.InvokeEx(this, () =>
            {
                Data[index].Text = m_Text;
                Data[index].ButtonImage = m_ButtonImage;
                Data[index].RightText = m_RightText;
                Data[index].TagData1 = TagData1;
                Data[index].TagData2 = TagData2;
                Data[index].TagIntFlag = TagIntFlag;
                if (!textColor.IsEmpty) Data[index].ForeColor = textColor;
                if (!textRightColor.IsEmpty) Data[index].RightTextColor = textRightColor;
                toolTip1.SetToolTip(Data[index], ToolTipText);
            }, AggregateExceptionHandle.MessageBox);
        }

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns toolTip1, so disposing it also disposes the tooltip.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 設計工具產生的程式碼
        /// <summary>
        /// 此為設計工具支援所必須的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // toolTip1
            // 
            this.toolTip1.IsBalloon = true;
            // 
            // LabelList
            // 
            this.Size = new System.Drawing.Size(452, 522);
            this.Load += new System.EventHandler(this.LabelList_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.LabelList_Paint);
            this.Resize += new System.EventHandler(this.LabelList_Resize);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
