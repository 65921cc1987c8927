using System;
using System.Windows.Forms;

namespace sydetro.Win.Tool.UI
{
	public class CheckedPanel : PanelD
	{
		/// <summary> 
		/// 필수 디자이너 변수입니다.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public CheckedPanel()
        {
            InitializeComponent();
            this.Load += new System.EventHandler(this.CheckedPanel_Load);

            this.Controls.Add(this.CheckBoxs);
            this.CheckBoxs.Dock = DockStyle.Left;
            this.CheckBoxs.AutoSize = false;
            this.CheckBoxs.Left = 0;
            this.CheckBoxs.Top = 0;
            this.CheckBoxs.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.CheckBoxs.CheckedChanged += new System.EventHandler(this.CheckBoxs_CheckedChanged);
		}

		private void CheckedPanel_Load(object sender, EventArgs e)
        {

        }

        [System.ComponentModel.DescriptionAttribute("instance of CheckBox")]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute
            (System.ComponentModel.DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.BrowsableAttribute(true)]
        [System.ComponentModel.CategoryAttribute("IASM")]
        public CheckBox CheckBox
        {
            get { return CheckBoxs; }
            set
            {
                if (CheckBoxs != value)
                {
                    CheckBoxs = value;
                }
            }
        }

        [System.ComponentModel.DescriptionAttribute("Text of CheckBox")]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute
            (System.ComponentModel.DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.BrowsableAttribute(true)]
        [System.ComponentModel.CategoryAttribute("IASM")]
        public string CheckBoxText
        {
            get { return CheckBoxs.Text; }
            set
            {
                if (CheckBoxs.Text != value)
                {
                    CheckBox.Text = value;
                    CheckBoxSize();
                    CheckedPanel_Resize(null, null);
                }
            }
        }

        [System.ComponentModel.DescriptionAttribute("Text of CheckBox")]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute
            (System.ComponentModel.DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.BrowsableAttribute(true)]
        [System.ComponentModel.CategoryAttribute("IASM")]
        public Padding CheckBoxPadding
        {
            get { return CheckBoxs.Padding; }
            set
            {
                if (CheckBoxs.Padding != value)
                {
                    CheckBoxs.Padding = value;
                    CheckedPanel_Resize(null, null);
                }
            }
        }

        [System.ComponentModel.DescriptionAttribute("Checked of CheckBox")]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute
            (System.ComponentModel.DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.BrowsableAttribute(true)]
        [System.ComponentModel.CategoryAttribute("IASM")]
        public bool Checked
        {
            get { return CheckBoxs.Checked; }
            set
            {
                if (CheckBoxs.Checked != value)
                {
                    CheckBoxs.Checked = value;
                    CheckBoxs_CheckedChanged(null, null);
                }
            }
        }

        public CheckBox CheckBoxs;

        public void CheckBoxSize()
        {
            System.Drawing.Graphics g = this.CreateGraphics();
            System.Drawing.SizeF size = g.MeasureString(this.CheckBoxs.Text, this.CheckBoxs.Font);

            this.CheckBoxs.Height = this.Height;
            this.CheckBoxs.Width = (int)size.Width + 40;
        }

        private void CheckBoxs_CheckedChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < this.Controls.Count; i++)
            {
                if (this.Controls[i] != this.CheckBoxs)
                {
                    this.Controls[i].Enabled = this.CheckBox.Checked;
                }
            }
        }
        private void CheckedPanel_Resize(object sender, EventArgs e)
        {
        }

        private void CheckedPanel_ControlAdded(object sender, ControlEventArgs e)
        {
            this.Controls.SetChildIndex(this.CheckBoxs, this.Controls.Count - 1);
            CheckBoxs_CheckedChanged(null, null);
        }

	    /// <summary> 
		/// 사용 중인 모든 리소스를 정리합니다.
		/// </summary>
		/// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region 구성 요소 디자이너에서 생성한 코드

		/// <summary> 
		/// 디자이너 지원에 필요한 메서드입니다. 
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
		/// </summary>
		private void InitializeComponent()
		{
            this.CheckBoxs = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // CheckBoxs
            // 
            this.CheckBoxs.Location = new System.Drawing.Point(0, 0);
            this.CheckBoxs.Name = "CheckBoxs";
            this.CheckBoxs.Size = new System.Drawing.Size(104, 24);
            this.CheckBoxs.TabIndex = 0;
            this.CheckBoxs.Text = "checkBox1";
            this.CheckBoxs.UseVisualStyleBackColor = true;
            // 
            // CheckedPanel
            // 
            this.ControlAdded += new System.Windows.Forms.ControlEventHandler(this.CheckedPanel_ControlAdded);
            this.Resize += new System.EventHandler(this.CheckedPanel_Resize);
            this.ResumeLayout(false);

		}

		#endregion
	}
}
