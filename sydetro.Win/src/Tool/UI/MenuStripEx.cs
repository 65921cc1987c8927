/*
 * MenuStripEx is a MenuStrip that chooses its own render mode. If ForceMode is anything other than
 * Custom, that mode wins. Otherwise it uses Professional when iasm.ComputerInfo.isOverVista
 * reports true, and System when it does not. CheckRender runs in the constructor and again on
 * every RendererChanged event, so a renderer set from outside is switched back.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace sydetro.Win.Tool.UI
{
    public class MenuStripEx : MenuStrip
    {
        private bool isOverVista = false;
        private bool firstFire = false;
        /// <summary>
        /// Changes to this field take effect only at the next CheckRender call.
        /// </summary>
        public ToolStripRenderMode ForceMode = ToolStripRenderMode.Custom;
        private System.ComponentModel.IContainer components = null;

        public MenuStripEx()
        {
            InitializeComponent();
            this.isOverVista = iasm.ComputerInfo.isOverVista();
            this.CheckRender();
        }
        private void MenuStripEx_LayoutCompleted(object sender, EventArgs e)
        {
            if (!firstFire)
            {
                firstFire = true;
            }
        }

        public void CheckRender()
        {
            if (ForceMode != ToolStripRenderMode.Custom)
            {
                // The inequality checks matter because assigning RenderMode raises
                // RendererChanged, which calls CheckRender again. On that second pass the mode
                // already matches, so the recursion stops.
                if (RenderMode != ForceMode)
                    RenderMode = ForceMode;
            }
            else
            {
                // render mode setting
                if (this.isOverVista)
                {
                    if (this.RenderMode != ToolStripRenderMode.Professional)
                        this.RenderMode = ToolStripRenderMode.Professional;
                }
                else
                {
                    if (this.RenderMode != ToolStripRenderMode.System)
                        this.RenderMode = ToolStripRenderMode.System;
                }
            }


        }

        private void MenuStripEx_RendererChanged(object sender, EventArgs e)
        {
            // Any renderer swap made elsewhere is brought back to the mode chosen here.
            this.CheckRender();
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
            this.SuspendLayout();
            this.Font = new Font("나눔고딕", 9F);
            this.Size = new Size(186, 60);
            this.LayoutCompleted += new EventHandler(this.MenuStripEx_LayoutCompleted);
            this.RendererChanged += new EventHandler(this.MenuStripEx_RendererChanged);
            this.ResumeLayout(false);
        }

    }
}
