using System.ComponentModel;
using System.Windows.Forms;

namespace sydetro.Base.Resource
{
	public class VelraniaResource : Form 
	{
		private System.ComponentModel.IContainer components = null;

		public VelraniaResource()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			// Components are released only on explicit disposal, not from the finalizer, where
			// they may already be gone.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// Runs in both cases so the base form releases its own handle.
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Text = "VelraniaResource";
		}
		#endregion
	}
}
