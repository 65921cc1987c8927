/*
 * Shows a fixed dialog where the user picks one of two map providers by clicking its picture, or
 * picks none with the close button. Each click handler sets the public Selected field and then
 * closes the form, so the caller reads Selected after the dialog has closed. Hover handlers
 * highlight the picture under the pointer. They do this with a border, or, when GrayDefault is
 * set, by swapping in the colour image for the greyscale copy made in the constructor.
 */
using sydetro;
using static sydetro.iasm;
using sydetro.Type;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LibrarySolution
{
	public class FrmMapSelect : Form
	{
		private Bitmap IMG0 = null;

		private Bitmap IMG0_Gray = null;

		private Bitmap IMG1 = null;

		private Bitmap IMG1_Gray = null;

		private YMapConfig mapConfig;

		public string SelectedLanguage = "";

		/// <summary>
		/// Stays NONE when the form closes without a click on a picture or the button.
		/// </summary>
		public MapCompany Selected = MapCompany.NONE;

		private bool ForecedExit = false;

		/// <summary>
		/// Fixed to false here, so the greyscale branches in the constructor and hover handlers
		/// never run and hovering uses borders instead.
		/// </summary>
		private bool GrayDefault = false;

		private System.ComponentModel.IContainer components = null;

		private GroupBox grpbottom;

		private sydetro.Win.Tool.UI.ButtonEx btnClose;

		private Panel PanHeader;

		private PictureBox picIcon;

		public Label lblTitle;

		private Label lblDesc2;

		private Label lblDesc;

		private GroupBox Line0b;

		private PictureBox picCLogo;

		private PictureBox pictureBox3;

		public ToolTip toolTip1;

		private PictureBox pic0;

		private PictureBox pic1;

		private GroupBox groupBox1;

		private Label lblNoYahoo;

		public FrmMapSelect(YMapConfig m_mapConfig)
		{
			InitializeComponent();
			// Must follow InitializeComponent, because it is passed header controls that only that
			// call creates.
			Project.NormalizeForm(PanHeader, picIcon, lblTitle, lblDesc, lblDesc2, (Panel)null, "", "", HorizontalAlignment.Left, 3, false, true, true);
			mapConfig = m_mapConfig;
			if (GrayDefault)
			{
				IMG0 = new Bitmap(pic0.BackgroundImage);
				// The colour copies are kept so MouseLeave can restore the grey image and
				// MouseEnter the colour one.
				IMG0_Gray = Picture.Grayscale(IMG0, 15, 0, 0.3f, 0.59f, 0.11f);
				pic0.BackgroundImage = IMG0_Gray;
				IMG1 = new Bitmap(pic1.BackgroundImage);
				IMG1_Gray = Picture.Grayscale(IMG1, 15, 0, 0.3f, 0.59f, 0.11f);
				pic1.BackgroundImage = IMG1_Gray;
			}
		}

		private void pic0_Click(object sender, EventArgs e)
		{
			Selected = MapCompany.Google;
			Close();
		}

		private void pic1_Click(object sender, EventArgs e)
		{
			Selected = MapCompany.Yahoo;
			ForecedExit = true;
			Close();
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			Selected = MapCompany.NONE;
			ForecedExit = true;
			Close();
		}

		private void FrmMapSelect_Load(object sender, EventArgs e)
		{
		}

		private void FrmMapSelect_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (!ForecedExit)
			{
			}
		}

		private void pic0_MouseEnter(object sender, EventArgs e)
		{
			if (GrayDefault)
			{
				pic0.BackgroundImage = IMG0;
				return;
			}
			pic0.BorderStyle = BorderStyle.FixedSingle;
			// Clearing the other picture's border keeps at most one picture outlined, even if its
			// MouseLeave was missed.
			pic1.BorderStyle = BorderStyle.None;
		}

		private void pic0_MouseLeave(object sender, EventArgs e)
		{
			if (GrayDefault)
			{
				pic0.BackgroundImage = IMG0_Gray;
			}
			else
			{
				pic0.BorderStyle = BorderStyle.None;
			}
		}

		private void pic1_MouseEnter(object sender, EventArgs e)
		{
			if (GrayDefault)
			{
				pic1.BackgroundImage = IMG1;
				return;
			}
			pic1.BorderStyle = BorderStyle.FixedSingle;
			pic0.BorderStyle = BorderStyle.None;
		}

		private void pic1_MouseLeave(object sender, EventArgs e)
		{
			if (GrayDefault)
			{
				pic1.BackgroundImage = IMG1_Gray;
			}
			else
			{
				pic1.BorderStyle = BorderStyle.None;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMapSelect));
			grpbottom = new System.Windows.Forms.GroupBox();
			btnClose = new sydetro.Win.Tool.UI.ButtonEx();
			PanHeader = new System.Windows.Forms.Panel();
			picCLogo = new System.Windows.Forms.PictureBox();
			picIcon = new System.Windows.Forms.PictureBox();
			lblTitle = new System.Windows.Forms.Label();
			lblDesc2 = new System.Windows.Forms.Label();
			lblDesc = new System.Windows.Forms.Label();
			Line0b = new System.Windows.Forms.GroupBox();
			pictureBox3 = new System.Windows.Forms.PictureBox();
			toolTip1 = new System.Windows.Forms.ToolTip(components);
			pic0 = new System.Windows.Forms.PictureBox();
			pic1 = new System.Windows.Forms.PictureBox();
			groupBox1 = new System.Windows.Forms.GroupBox();
			lblNoYahoo = new System.Windows.Forms.Label();
			grpbottom.SuspendLayout();
			PanHeader.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)picCLogo).BeginInit();
			((System.ComponentModel.ISupportInitialize)picIcon).BeginInit();
			((System.ComponentModel.ISupportInitialize)pictureBox3).BeginInit();
			((System.ComponentModel.ISupportInitialize)pic0).BeginInit();
			((System.ComponentModel.ISupportInitialize)pic1).BeginInit();
			SuspendLayout();
			grpbottom.Controls.Add(btnClose);
			resources.ApplyResources(grpbottom, "grpbottom");
			grpbottom.Name = "grpbottom";
			grpbottom.TabStop = false;
			resources.ApplyResources(btnClose, "btnClose");
			btnClose.Name = "btnClose";
			btnClose.UseVisualStyleBackColor = true;
			btnClose.Click += new System.EventHandler(btnClose_Click);
			PanHeader.BackgroundImage = LibrarySolution.Properties.Resources.default_titlebg;
			PanHeader.Controls.Add(picCLogo);
			PanHeader.Controls.Add(picIcon);
			PanHeader.Controls.Add(lblTitle);
			PanHeader.Controls.Add(lblDesc2);
			PanHeader.Controls.Add(lblDesc);
			resources.ApplyResources(PanHeader, "PanHeader");
			PanHeader.Name = "PanHeader";
			picCLogo.BackColor = System.Drawing.Color.Transparent;
			picCLogo.Image = LibrarySolution.Properties.Resources.companylogow;
			resources.ApplyResources(picCLogo, "picCLogo");
			picCLogo.Name = "picCLogo";
			picCLogo.TabStop = false;
			picIcon.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(picIcon, "picIcon");
			picIcon.Name = "picIcon";
			picIcon.TabStop = false;
			resources.ApplyResources(lblTitle, "lblTitle");
			lblTitle.BackColor = System.Drawing.Color.Transparent;
			lblTitle.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
			lblTitle.Name = "lblTitle";
			resources.ApplyResources(lblDesc2, "lblDesc2");
			lblDesc2.BackColor = System.Drawing.Color.Transparent;
			lblDesc2.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
			lblDesc2.Name = "lblDesc2";
			resources.ApplyResources(lblDesc, "lblDesc");
			lblDesc.BackColor = System.Drawing.Color.Transparent;
			lblDesc.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
			lblDesc.Name = "lblDesc";
			Line0b.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(Line0b, "Line0b");
			Line0b.Name = "Line0b";
			Line0b.TabStop = false;
			pictureBox3.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(pictureBox3, "pictureBox3");
			pictureBox3.Name = "pictureBox3";
			pictureBox3.TabStop = false;
			resources.ApplyResources(pic0, "pic0");
			pic0.Cursor = System.Windows.Forms.Cursors.Hand;
			pic0.Name = "pic0";
			pic0.TabStop = false;
			pic0.Click += new System.EventHandler(pic0_Click);
			pic0.MouseEnter += new System.EventHandler(pic0_MouseEnter);
			pic0.MouseLeave += new System.EventHandler(pic0_MouseLeave);
			resources.ApplyResources(pic1, "pic1");
			pic1.Cursor = System.Windows.Forms.Cursors.Hand;
			pic1.Name = "pic1";
			pic1.TabStop = false;
			pic1.Click += new System.EventHandler(pic1_Click);
			pic1.MouseEnter += new System.EventHandler(pic1_MouseEnter);
			pic1.MouseLeave += new System.EventHandler(pic1_MouseLeave);
			resources.ApplyResources(groupBox1, "groupBox1");
			groupBox1.Name = "groupBox1";
			groupBox1.TabStop = false;
			resources.ApplyResources(lblNoYahoo, "lblNoYahoo");
			lblNoYahoo.Name = "lblNoYahoo";
			resources.ApplyResources(this, "$this");
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			Controls.Add(lblNoYahoo);
			Controls.Add(pic1);
			Controls.Add(pic0);
			Controls.Add(PanHeader);
			Controls.Add(grpbottom);
			Controls.Add(groupBox1);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			Name = "FrmMapSelect";
			TopMost = true;
			FormClosing += new System.Windows.Forms.FormClosingEventHandler(FrmMapSelect_FormClosing);
			Load += new System.EventHandler(FrmMapSelect_Load);
			grpbottom.ResumeLayout(false);
			PanHeader.ResumeLayout(false);
			PanHeader.PerformLayout();
			((System.ComponentModel.ISupportInitialize)picCLogo).EndInit();
			((System.ComponentModel.ISupportInitialize)picIcon).EndInit();
			((System.ComponentModel.ISupportInitialize)pictureBox3).EndInit();
			((System.ComponentModel.ISupportInitialize)pic0).EndInit();
			((System.ComponentModel.ISupportInitialize)pic1).EndInit();
			ResumeLayout(false);
		}
	}
}
