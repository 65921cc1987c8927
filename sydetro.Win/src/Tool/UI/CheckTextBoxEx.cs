/*
 * Pairs a check box with a TextBoxEx placed to its right, where the text box is enabled only while
 * the box is checked. The public properties pass through to the two child controls. Layout is
 * recomputed on load, on resize, when the check box text changes and when ChkSpace is set.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using sydetro.Type;

namespace sydetro.Win.Tool.UI
{
    public partial class CheckTextBoxEx : PanelD
    {
        /// <summary>
        /// 체크박스 텍스트
        /// </summary>
        [Description("CheckBox Text")]
        [Category("VELRANIA")]
        [Browsable(true)]
        [Localizable(true)]
        public string ChkText {
            get { return chk.Text; }
            // The check box is AutoSize, so new text changes its width and the text box must be
            // moved again.
            set { chk.Text = value;chk_TextChanged(null, null); }
        }
        /// <summary>
        /// Enable처리
        /// </summary>
        [Description("Checked")]
        [Category("VELRANIA")]
        [Browsable(true)]
        [Localizable(true)]
        public bool Checked
        {
            get { return chk.Checked; }
            // Setting a different value raises CheckedChanged, which enables or disables the text
            // box.
            set { chk.Checked = value; }
        }
        /// <summary>
        /// false:사용자 입력은 CharacterCasing에 설정한 그대로 출력
        /// true:  사용자 입력은  InputTranslation수 에 의하여 변경되어 출력
        /// </summary>
        [Description("텍스트 입력 모드")]
        [Category("VELRANIA")]
        [Browsable(true)]
        [Localizable(true)]
        [Bindable(BindableSupport.Yes)]
        [ListBindable(BindableSupport.Yes)]
        public sydetro.Type.InputMode TextInputMode
        {
            get { return textBoxEx.TextInputMode; }
            set { textBoxEx.TextInputMode = value; }

        }
        [Description("Text Align")]
        [Category("VELRANIA")]
        [Browsable(true)]
        public HorizontalAlignment TextAlign
        {
            get { return textBoxEx.TextAlign; }
            set { textBoxEx.TextAlign = value; }
        }
        /// <summary>
        /// 입력된 Text
        /// </summary>
        [Description("input Text")]
        [Category("VELRANIA")]
        [Browsable(true)]
        [Localizable(true)]
        public override string Text
        {
            // This reads and writes the text box content, not the check box caption, which is
            // ChkText.
            get { return textBoxEx.Text; }
            set { textBoxEx.Text = value; }
        }
        /// <summary>
        /// 숫자타입의 단위
        /// </summary>
        [Description("UNIT단위")]
        [Category("VELRANIA")]
        [Browsable(true)]
        [Localizable(true)]
        public string Unit
        {
            get { return textBoxEx.Unit; }
            set { textBoxEx.Unit = value; }
        }
        /// <summary>
        /// 체크박스와 에디트컨트롤 사이의 간격
        /// </summary>
        [Description("CheckBox후 Space Pixel")]
        [Category("VELRANIA")]
        [Browsable(true)]
        [Localizable(true)]
        public int ChkSpace {
            get { return _chkSpace; }
            // The setter lays the control out again at once, so the new gap shows without waiting
            // for a resize.
            set { _chkSpace = value; CheckTextBoxEx_Resize(null, null); }
        }
        int _chkSpace = 1;
        /// <summary>
        /// 숫자타입의 인터페이스일 경우 데이타 타입
        /// NumberMask로 여러개의 숫자타입 중 해당 타입을 정의한다
        /// </summary>
        [Description("숫자 데이타 타입")]
        [Category("VELRANIA")]
        [Browsable(true)]
        public System.Type DataType
        {
            get { return this.textBoxEx.DataType; }
            set { this.textBoxEx.DataType = value; }
        }

        public CheckTextBoxEx()
        {
            InitializeComponent();
        }
        private void CheckTextBoxEx_Load(object sender, EventArgs e)
        {
            chk.Left = 0;
            // The text box keeps this 1-pixel top offset, and the resize handler uses the same
            // offset at the bottom.
            textBoxEx.Top = 1;
            CheckTextBoxEx_Resize(null, null);
        }

        private void CheckTextBoxEx_Resize(object sender, EventArgs e)
        {
            Rectangle ClientRect = this.ClientRectangle;
            // With a 177x28 client area and a 16-high check box, Top is 6. If the box is 86 wide
            // at Left 0 and ChkSpace is 1, the text box gets Left 87, Width 90 and Height 26.
            chk.Top = (ClientRect.Height - chk.Height) / 2;
            textBoxEx.Left = chk.Right + ChkSpace;
            textBoxEx.Width = ClientRect.Width - textBoxEx.Left;
            textBoxEx.Height = ClientRect.Height - textBoxEx.Top * 2;
        }

        private void chk_TextChanged(object sender, EventArgs e)
        {
            CheckTextBoxEx_Resize(null, null);
        }

        private void chk_CheckedChanged(object sender, EventArgs e)
        {
            textBoxEx.Enabled = chk.Checked;
            // The text box receives focus only when it is enabled, so the user can type right
            // away. Unchecking only disables it and keeps its text.
            if (chk.Checked) textBoxEx.DoFocus();
        }

    }
}
