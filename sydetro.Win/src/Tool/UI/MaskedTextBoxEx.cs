/*
 * A UserControl that wraps a MaskedTextBox inside a bordered panel and overlays a Label that
 * mirrors the text for read-only display. Most properties pass straight through to the inner box,
 * while the margin and adjustment values feed the Resize layout that positions the panel, box and
 * label. ReadOnly switches between showing the editable box and showing the label, and
 * txt_TextChanged keeps the label's text in step and raises TextChange. Focus and Enabled changes
 * recolour the panel and the box together so they look like one field. Load places the panel, runs
 * the layout and applies the read-only mode, in that order.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
namespace sydetro.Win.Tool.UI {
	/// <summary>
	/// MaskedTextBoxEx의 요약 설명입니다.
	/// </summary>
	public class MaskedTextBoxEx : System.Windows.Forms.UserControl {
		private System.Windows.Forms.Panel panback;
		private System.Windows.Forms.MaskedTextBox txt;
		private System.Windows.Forms.Label lbltxt;
		
		/// <summary> 
		/// 필수 디자이너 변수입니다.
		/// </summary>
		private System.ComponentModel.Container components = null;

		[System.ComponentModel.Description("자동 포커스 할지 여부")]
		[System.ComponentModel.Category("IASM")]
		[System.ComponentModel.Browsable(true)]
		public bool AutoFocus {
			get {
				return m_AutoFocus;
			}
			set {
				m_AutoFocus = value;
			}
		}
		
		/// <summary>
		/// Added to the inner box's Left after TextMargin. The setter does not relayout, so a new
		/// value takes effect at the next resize.
		/// </summary>
		private int m_TextBoxLeftAdj = 0;
		
		[System.ComponentModel.Description("Text Box Left 보정값(+됩니다)")]
		[System.ComponentModel.Category("IASM")]
		[System.ComponentModel.Browsable(true)]
		public int TextBoxLeftAdj {
			get {
				return m_TextBoxLeftAdj;
			}
			
			set {
				m_TextBoxLeftAdj = value;
			}
		}
		
		[System.ComponentModel.Description("입력된 길이를 가져옵니다.")]
		[System.ComponentModel.Category("IASM")]
		[System.ComponentModel.Browsable(true)]
		public int TextLength {
			get {
				return txt.TextLength;
			}
		}
		
		[System.ComponentModel.Description("System.Windows.Forms.MaskedTextBox에 사용자 입력이 없음을 나타내는 데 사용되는 문자를 가져오거나 설정합니다.")]
		[System.ComponentModel.Category("IASM")]
		[System.ComponentModel.Browsable(true)]
		public char PromptChar {
			get {
				return txt.PromptChar;
			}
			
			set {
				txt.PromptChar = value;
			}
		}

		/// <summary>
		/// Added to the computed Top of the inner box. Like the left adjustment, it is read only
		/// during layout.
		/// </summary>
		private int m_TextBoxTopAdj = 0;
		
		[System.ComponentModel.Description("Text Box Top 보정값(+됩니다)")]
		[System.ComponentModel.Category("IASM")]
		[System.ComponentModel.Browsable(true)]
		public int TextBoxTopAdj {
			get {
				return m_TextBoxTopAdj;
			}
			
			set {
				m_TextBoxTopAdj = value;
			}
		}
		
		[System.ComponentModel.Description("Text Align")]
		[System.ComponentModel.Category("IASM")]
		[System.ComponentModel.Browsable(true)]
		public HorizontalAlignment TextAlign {
			get {
				return txt.TextAlign;
			}
			
			set {
				txt.TextAlign = value;
			}
		}
		
		[System.ComponentModel.Description("input Mask Text")]
		[System.ComponentModel.Category("IASM")]
		[System.ComponentModel.Browsable(true)]
		public String Mask {
			get {
				return txt.Mask;
			}
			
			set {
				txt.Mask = value;
			}
		}
		
		[System.ComponentModel.Description("MaxLength")]
		[System.ComponentModel.Category("IASM")]
		[System.ComponentModel.Browsable(true)]
		public int MaxLength {
			get {
				return txt.MaxLength;
			}
			
			set {
				txt.MaxLength = value;
			}
		}
		
		[System.ComponentModel.Description("is ReadOnly")]
		[System.ComponentModel.Category("IASM")]
		[System.ComponentModel.Browsable(true)]
		public sydetro.Type.ReadOnlyMode ReadOnly {
			get {
				return _bool;
			}
			
			// Stores the mode and immediately shows or hides the box and the label to match.
			set {
				_bool = value;
				ReadOnlyChanged();
			}
		}
		
		[System.ComponentModel.Description("is Multiline")]
		[System.ComponentModel.Category("IASM")]
		[System.ComponentModel.Browsable(true)]
		public bool Multiline {
			get {
				return txt.Multiline;
			}
			
			// Relayout runs at once because multiline and single-line boxes use different vertical
			// placement.
			set {
				txt.Multiline = value;
				MaskedTextBoxEx_Resize(null, null);
			}
		}
		
		[System.ComponentModel.Description("input Text")]
		[System.ComponentModel.Category("IASM")]
		[System.ComponentModel.Browsable(true)]
		public override string Text {
			get {
				return txt.Text;
			}
			set {
				txt.Text = value;
			}
		}
		
		/// <summary>
		/// Gap on each side between the control's edge and the inner box. It is read only by the
		/// resize layout.
		/// </summary>
		int _Margin = 5;
		
		[System.ComponentModel.Description("Text Area Margin")]
		[System.ComponentModel.Category("IASM")]
		public int TextMargin
		{
			get {
				return _Margin;
			}
			
			set {
				_Margin = value;
			}
		}
		
		/// <summary>
		/// Background colour of the panel and the box while the box has focus; txt_Leave restores
		/// BackColor.
		/// </summary>
		Color _EnterColor = Color.FromArgb(252, 252, 246);
		
		[System.ComponentModel.Description("On Text Enter BgColor")]
		[System.ComponentModel.Category("IASM")]
		public Color EnterColor {
			get {
				return _EnterColor;
			}
			
			set {
				_EnterColor = value;
			}
		}
		
		Color _ReadOnlyColor = Color.FromName("Control");
		
		[System.ComponentModel.Description("On ReadOnly BgColor")]
		[System.ComponentModel.Category("IASM")]
		public Color ReadOnlyColor {
			get {
				return _ReadOnlyColor;
			}
			
			// Recolours the label straight away, since the label is the surface shown in read-only
			// mode.
			set {
				_ReadOnlyColor = value;
				lbltxt.BackColor = value;
			}
		}
		
		[System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint), System.ComponentModel.Localizable(true), System.ComponentModel.DefaultValue('\0'), System.ComponentModel.Description("Text Password Char"), System.ComponentModel.Category("IASM")]
		public char PasswordChar
		{
			get {
				return txt.PasswordChar;
			}
			
			set {
				txt.PasswordChar = value;
			}
		}
		
		
		/// <summary>
		/// MaskedTextBoxEx 클래스의 새 인스턴스를 초기화합니다.
		/// </summary>
		public MaskedTextBoxEx() {
			//
			// Windows Form 디자이너 지원에 필요합니다.
			//
			InitializeComponent();
			
			this.SetStyle(System.Windows.Forms.ControlStyles.DoubleBuffer, true);
			this.SetStyle(System.Windows.Forms.ControlStyles.AllPaintingInWmPaint, true);  
			this.SetStyle(System.Windows.Forms.ControlStyles.UserPaint, true);  
			this.SetStyle(System.Windows.Forms.ControlStyles.OptimizedDoubleBuffer, true);

			// The inner box starts on the control's font rather than the designer's font. Later
			// changes follow through FontChanged.
			txt.Font = this.Font;
		}

		
		/// <summary>
		/// Only the False and True modes are handled, so any other value leaves visibility as it
		/// was. The True branch hides the box behind the label rather than changing the box's
		/// ReadOnly flag.
		/// </summary>
		private void ReadOnlyChanged() {
			if (ReadOnly == sydetro.Type.ReadOnlyMode.False) {
				txt.ReadOnly = false;
				
				if (lbltxt.Visible) lbltxt.Visible = false;
				if (!(txt.Visible)) txt.Visible = true;
			}
			else if (ReadOnly == sydetro.Type.ReadOnlyMode.True) {
				if (!(lbltxt.Visible)) lbltxt.Visible = true;
				if (txt.Visible) txt.Visible = false;
			}
		}
		

		//bool內부 클래스에서만 사용합니다.
		sydetro.Type.ReadOnlyMode _bool = sydetro.Type.ReadOnlyMode.False;
		
		/// <summary>
		/// Raised after each change of the inner box's text, with null event args.
		/// </summary>
		public event EventHandler TextChange;
		
		private void OnTextChanged() {
			if (TextChange != null) TextChange(this, null);
		}

		private bool m_AutoFocus = false;
		
		/// <summary>
		/// The panel is one pixel larger than the control in each direction and sits at -1,-1 after
		/// Load, which pushes its top and left border outside the visible area. The box width
		/// leaves TextMargin on both sides, so a 261-wide control with margin 5 gives 251.
		/// </summary>
		private void MaskedTextBoxEx_Resize(object sender, System.EventArgs e) {
			panback.Height = this.Height + 1;
			panback.Width = this.Width + 1;
			
			int diff = TextMargin;
			
			// Multiline boxes fill from the top margin down to the bottom margin; single-line
			// boxes keep their own height and are centred.
			if (txt.Multiline) {
				txt.Width = this.Width - (diff * 2);
				txt.Top = TextMargin + m_TextBoxTopAdj;
				txt.Height = this.Height - (txt.Top) - TextMargin;
			}
			else {
				txt.Width = this.Width - (diff * 2);
				// A control height of 29 and a box height of 17 give a Top of 6 before the
				// adjustment; integer division drops odd halves.
				txt.Top = ((this.Height - txt.Height) / 2) + m_TextBoxTopAdj; 
			}
			txt.Left = TextMargin + m_TextBoxLeftAdj;
			
			// In read-only mode the label is inset one pixel on every side, so a 261x29 control
			// gives a 259x27 label at 1,1. Otherwise the label covers the whole control.
			int lbllefttop = 0;
			
			if (ReadOnly == sydetro.Type.ReadOnlyMode.True) {
				lbllefttop = 1;
			}
			
			lbltxt.Left = lbllefttop;
			lbltxt.Top = lbllefttop;
			lbltxt.Width = this.Width - (lbltxt.Left * 2);
			lbltxt.Height = this.Height - (lbltxt.Top * 2);
		}

		/// <summary>
		/// Moves the panel to -1,-1 first, then lays out the children and applies the read-only
		/// mode set in the designer.
		/// </summary>
		private void MaskedTextBoxEx_Load(object sender, System.EventArgs e) {
			panback.Top = -1;
			panback.Left = -1;
			
			MaskedTextBoxEx_Resize(null, null);
			ReadOnlyChanged();
		}
		
		/// <summary>
		/// Keeps the panel and the box the same colour. While the box has focus, this replaces
		/// EnterColor until the next Enter.
		/// </summary>
		private void MaskedTextBoxEx_BackColorChanged(object sender, System.EventArgs e) {
			panback.BackColor = this.BackColor;
			txt.BackColor = this.BackColor;
		}

		private void MaskedTextBoxEx_ForeColorChanged(object sender, System.EventArgs e) {
			panback.ForeColor = this.ForeColor;
			txt.ForeColor = this.ForeColor;
		}

		/// <summary>
		/// The box's size can change, for example after a font change, so the layout reruns to keep
		/// it placed.
		/// </summary>
		private void txt_SizeChanged(object sender, System.EventArgs e) {
			MaskedTextBoxEx_Resize(null, null);
		}

		private void txt_Enter(object sender, System.EventArgs e) {
			panback.BackColor = EnterColor;
			txt.BackColor = EnterColor;
		}

		private void txt_Leave(object sender, System.EventArgs e) {
			panback.BackColor = this.BackColor;
			txt.BackColor = this.BackColor;
		}

		/// <summary>
		/// The disabled look uses the system control colour, and the box copies whatever the panel
		/// ends up with.
		/// </summary>
		private void MaskedTextBoxEx_EnabledChanged(object sender, System.EventArgs e) {
			if (this.Enabled) {
				panback.BackColor = this.BackColor;
			}
			else {
				panback.BackColor = Color.FromName("control");
			}
			
			txt.BackColor = panback.BackColor;
		}

		/// <summary>
		/// The text is mirrored into the label before notifying, so handlers see the label already
		/// updated.
		/// </summary>
		private void txt_TextChanged(object sender, System.EventArgs e) {
			lbltxt.Text = txt.Text;
			OnTextChanged();
		}

		/// <summary>
		/// Re-raises the box's key events as this control's own KeyDown and KeyUp, so consumers can
		/// handle keys on the UserControl.
		/// </summary>
		private void txt_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			this.OnKeyDown(e);
		}
		
		private void txt_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e) {
			this.OnKeyUp(e);
		}
		
		private void txt_PreviewKeyDown(object sender, System.Windows.Forms.PreviewKeyDownEventArgs e) {
		}

		private void panback_Paint(object sender, System.Windows.Forms.PaintEventArgs e) {
		}
		
		/// <summary>
		/// The font flows to the inner box, and any resulting size change reruns the layout through
		/// txt_SizeChanged.
		/// </summary>
		private void MaskedTextBoxEx_FontChanged(object sender, System.EventArgs e) {
			txt.Font = this.Font;
		}
		
		/// <summary>
		/// Focus goes to the inner box. Any exception from Focus is swallowed and its return value
		/// is ignored, so callers get no sign of failure.
		/// </summary>
		public void DoFocus() {
			try {
				txt.Focus();
			}
			catch {
			}
		}
		
		/// <summary> 
		/// 사용중인 모든 리소스를 정리합니다.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
	
		#region 구성 요소 디자이너에서 생성한 코드
		/// <summary> 
		/// 디자이너 지원에 필요한 메서드입니다.
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
		/// </summary>
		private void InitializeComponent() {
			this.panback = new System.Windows.Forms.Panel();
			this.txt = new System.Windows.Forms.MaskedTextBox();
			this.lbltxt = new System.Windows.Forms.Label();
			this.panback.SuspendLayout();
			this.SuspendLayout();
			// 
			// panback
			// 
			this.panback.BackColor = System.Drawing.Color.White;
			this.panback.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panback.Controls.Add(this.txt);
			this.panback.Location = new System.Drawing.Point(61, 2);
			this.panback.Name = "panback";
			this.panback.Size = new System.Drawing.Size(250, 29);
			this.panback.TabIndex = 6;
			this.panback.Paint += new System.Windows.Forms.PaintEventHandler(this.panback_Paint);
			// 
			// txt
			// 
			this.txt.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txt.Font = new System.Drawing.Font("나눔고딕", 10F);
			this.txt.Location = new System.Drawing.Point(3, 5);
			this.txt.Name = "txt";
			this.txt.Size = new System.Drawing.Size(240, 17);
			this.txt.TabIndex = 5;
			this.txt.SizeChanged += new System.EventHandler(this.txt_SizeChanged);
			this.txt.TextChanged += new System.EventHandler(this.txt_TextChanged);
			this.txt.Enter += new System.EventHandler(this.txt_Enter);
			this.txt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
			this.txt.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txt_KeyUp);
			this.txt.Leave += new System.EventHandler(this.txt_Leave);
			this.txt.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txt_PreviewKeyDown);
			// 
			// lbltxt
			// 
			this.lbltxt.Location = new System.Drawing.Point(17, 4);
			this.lbltxt.Name = "lbltxt";
			this.lbltxt.Size = new System.Drawing.Size(0, 12);
			this.lbltxt.TabIndex = 7;
			this.lbltxt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lbltxt.Visible = false;
			// 
			// MaskedTextBoxEx
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.lbltxt);
			this.Controls.Add(this.panback);
			this.Name = "MaskedTextBoxEx";
			this.Size = new System.Drawing.Size(261, 29);
			this.Load += new System.EventHandler(this.MaskedTextBoxEx_Load);
			this.BackColorChanged += new System.EventHandler(this.MaskedTextBoxEx_BackColorChanged);
			this.EnabledChanged += new System.EventHandler(this.MaskedTextBoxEx_EnabledChanged);
			this.FontChanged += new System.EventHandler(this.MaskedTextBoxEx_FontChanged);
			this.ForeColorChanged += new System.EventHandler(this.MaskedTextBoxEx_ForeColorChanged);
			this.Resize += new System.EventHandler(this.MaskedTextBoxEx_Resize);
			this.panback.ResumeLayout(false);
			this.panback.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
