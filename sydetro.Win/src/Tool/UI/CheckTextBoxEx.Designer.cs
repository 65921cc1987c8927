namespace sydetro.Win.Tool.UI
{
    partial class CheckTextBoxEx
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.chk = new System.Windows.Forms.CheckBox();
            this.textBoxEx = new TextBoxEx();
            this.SuspendLayout();
            // 
            // chk
            // 
            this.chk.AutoSize = true;
            this.chk.Location = new System.Drawing.Point(3, 6);
            this.chk.Name = "chk";
            this.chk.Size = new System.Drawing.Size(86, 16);
            this.chk.TabIndex = 0;
            this.chk.Text = "checkBox1";
            this.chk.UseVisualStyleBackColor = true;
            this.chk.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            this.chk.TextChanged += new System.EventHandler(this.chk_TextChanged);
            // 
            // textBoxEx
            // 
            this.textBoxEx.AutoFocus = false;
            this.textBoxEx.AutoSelectAll = true;
            this.textBoxEx.BackColor = System.Drawing.Color.White;
            this.textBoxEx.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.textBoxEx.DataType = typeof(string);
            this.textBoxEx.Enabled = false;
            this.textBoxEx.EnterColor = System.Drawing.Color.FromArgb(252, 252, 246);
            this.textBoxEx.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.textBoxEx.Location = new System.Drawing.Point(93, 2);
            this.textBoxEx.Mask = "";
            this.textBoxEx.MaxLength = 32767;
            this.textBoxEx.Multiline = false;
            this.textBoxEx.MustInput = false;
            this.textBoxEx.Name = "textBoxEx";
            this.textBoxEx.NumberMask = "";
            this.textBoxEx.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.textBoxEx.ReadOnlyColor = System.Drawing.SystemColors.Control;
            this.textBoxEx.Size = new System.Drawing.Size(79, 24);
            this.textBoxEx.TabIndex = 1;
            this.textBoxEx.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.textBoxEx.TextBoxLeftAdj = 0;
            this.textBoxEx.TextBoxTopAdj = 0;
            this.textBoxEx.TextInputMode = sydetro.Type.InputMode.Translation;
            this.textBoxEx.TextMargin = 5;
            this.textBoxEx.Unit = "";
            // 
            // CheckTextBoxEx
            // 
            this.Controls.Add(this.textBoxEx);
            this.Controls.Add(this.chk);
            this.Name = "CheckTextBoxEx";
            this.Size = new System.Drawing.Size(177, 28);
            this.Load += new System.EventHandler(this.CheckTextBoxEx_Load);
            this.Resize += new System.EventHandler(this.CheckTextBoxEx_Resize);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.CheckBox chk;
        public TextBoxEx textBoxEx;
    }
}
