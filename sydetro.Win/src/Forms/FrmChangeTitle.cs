/*
 * Lets the user edit a text and hands it back. The constructor puts the passed text into txTitle
 * and can replace the header image. Save closes the dialog with OK only when the text is not
 * blank, and stores that text in ResultTitle. Resizing keeps PanMain and btnClose aligned to the
 * client width.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace sydetro.Win.Forms
{
	public partial class FrmChangeTitle : System.Windows.Forms.Form
	{
		/// <summary>
		/// Stays "" unless Save accepts the text, so callers should check for DialogResult.OK
		/// first.
		/// </summary>
		public string ResultTitle = "";
		public string OpenedText = "";

		public FrmChangeTitle(Image TitleBg, string m_OpenedText)
		{
			InitializeComponent();

			sydetro.iasm.Project.NormalizeForm(PanHeader, picIcon, lblTitle, lblDesc, null, null, "", "", HorizontalAlignment.Left, 3, false, true, true);

			this.SetStyle(ControlStyles.DoubleBuffer, true);
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(ControlStyles.UserPaint, true);
			this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

			OpenedText = m_OpenedText;
			txTitle.Text = OpenedText;

			if (TitleBg != null) PanHeader.BackgroundImage = TitleBg;
		}

		private void FrmChangeTitle_Load(object sender, EventArgs e)
		{
			// Runs the resize logic once, so the layout fits before any user resize.
			FrmChangeTitle_Resize(null, null);
		}

		private void FrmChangeTitle_Resize(object sender, EventArgs e)
		{
			Rectangle rc = this.ClientRectangle;
			// Keeps equal side margins, e.g. a client width of 300 and Left of 10 give a width of
			// 280.
			PanMain.Width = rc.Width - PanMain.Left * 2;
			btnClose.Left = rc.Width - btnClose.Width - 9;
		}

		private void FrmChangeTitle_KeyUp(object sender, KeyEventArgs e)
		{
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			// Text that is empty after ToTrim keeps the dialog open and moves focus back to the
			// box.
			if (txTitle.Text.ToTrim() == "")
			{
				txTitle.Focus();
			}
			else
			{
				ResultTitle = txTitle.Text;
				DialogResult = DialogResult.OK;
				Close();
			}
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
