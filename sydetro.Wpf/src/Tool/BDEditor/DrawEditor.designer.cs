using sydetro.Win.Tool.UI;

namespace sydetro.Wpf.Tool.BDEditor
{
    /// <summary>
    /// DrawEditor UI 디자인 클래스
    /// </summary>
    partial class DrawEditor
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.eh_item = new System.Windows.Forms.Integration.ElementHost();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panelD1 = new sydetro.Win.Tool.UI.PanelD();
            this.eh_Treeview = new System.Windows.Forms.Integration.ElementHost();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panCenter = new System.Windows.Forms.Panel();
            this.panMain = new sydetro.Win.Tool.UI.PanelD();
            this.panRight = new sydetro.Win.Tool.UI.PanelD();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.panel2 = new System.Windows.Forms.Panel();
            this.eh_RibbonMenu = new System.Windows.Forms.Integration.ElementHost();
            this.panel1.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panelD1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panCenter.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel5);
            this.panel1.Controls.Add(this.splitter1);
            this.panel1.Controls.Add(this.panel6);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(480, 551);
            this.panel1.TabIndex = 1;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.eh_item);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(270, 0);
            this.panel5.Name = "panel5";
            this.panel5.Padding = new System.Windows.Forms.Padding(5);
            this.panel5.Size = new System.Drawing.Size(210, 551);
            this.panel5.TabIndex = 11;
            // 
            // eh_item
            // 
            this.eh_item.Dock = System.Windows.Forms.DockStyle.Fill;
            this.eh_item.Location = new System.Drawing.Point(5, 5);
            this.eh_item.Name = "eh_item";
            this.eh_item.Size = new System.Drawing.Size(200, 541);
            this.eh_item.TabIndex = 1;
            this.eh_item.Text = "elementHost3";
            this.eh_item.Child = null;
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(267, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 551);
            this.splitter1.TabIndex = 1;
            this.splitter1.TabStop = false;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.panelD1);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(267, 551);
            this.panel6.TabIndex = 12;
            // 
            // panelD1
            // 
            this.panelD1.BorderColorBottom = System.Drawing.Color.Empty;
            this.panelD1.BorderColorLeft = System.Drawing.Color.Empty;
            this.panelD1.BorderColorRight = System.Drawing.Color.Empty;
            this.panelD1.BorderColorTop = System.Drawing.Color.Empty;
            this.panelD1.BorderSetType = sydetro.Type.PanelBorderSetType.ALL;
            this.panelD1.BorderSize = new System.Windows.Forms.Padding(0);
            this.panelD1.Controls.Add(this.eh_Treeview);
            this.panelD1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelD1.DoubleBuffering = true;
            this.panelD1.FocusAble = false;
            this.panelD1.Location = new System.Drawing.Point(0, 0);
            this.panelD1.MouseScroll = false;
            this.panelD1.Name = "panelD1";
            this.panelD1.Padding = new System.Windows.Forms.Padding(5);
            this.panelD1.Size = new System.Drawing.Size(267, 551);
            this.panelD1.TabIndex = 1;
            // 
            // eh_Treeview
            // 
            this.eh_Treeview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.eh_Treeview.Location = new System.Drawing.Point(5, 5);
            this.eh_Treeview.Name = "eh_Treeview";
            this.eh_Treeview.Size = new System.Drawing.Size(257, 541);
            this.eh_Treeview.TabIndex = 0;
            this.eh_Treeview.Text = "elementHost3";
            this.eh_Treeview.Child = null;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.panel4);
            this.panel3.Controls.Add(this.panel2);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1170, 691);
            this.panel3.TabIndex = 3;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.panCenter);
            this.panel4.Controls.Add(this.splitter2);
            this.panel4.Controls.Add(this.panel1);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 140);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1170, 551);
            this.panel4.TabIndex = 1;
            // 
            // panCenter
            // 
            this.panCenter.Controls.Add(this.panMain);
            this.panCenter.Controls.Add(this.panRight);
            this.panCenter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panCenter.Location = new System.Drawing.Point(483, 0);
            this.panCenter.Name = "panCenter";
            this.panCenter.Padding = new System.Windows.Forms.Padding(2, 5, 5, 5);
            this.panCenter.Size = new System.Drawing.Size(687, 551);
            this.panCenter.TabIndex = 2;
            // 
            // panMain
            // 
            this.panMain.BorderColorBottom = System.Drawing.Color.Empty;
            this.panMain.BorderColorLeft = System.Drawing.Color.Empty;
            this.panMain.BorderColorRight = System.Drawing.Color.Empty;
            this.panMain.BorderColorTop = System.Drawing.Color.Empty;
            this.panMain.BorderSetType = sydetro.Type.PanelBorderSetType.ALL;
            this.panMain.BorderSize = new System.Windows.Forms.Padding(0);
            this.panMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panMain.DoubleBuffering = true;
            this.panMain.FocusAble = false;
            this.panMain.Location = new System.Drawing.Point(2, 5);
            this.panMain.MouseScroll = false;
            this.panMain.Name = "panMain";
            this.panMain.Size = new System.Drawing.Size(480, 541);
            this.panMain.TabIndex = 0;
            // 
            // panRight
            // 
            this.panRight.BorderColorBottom = System.Drawing.Color.Empty;
            this.panRight.BorderColorLeft = System.Drawing.Color.Empty;
            this.panRight.BorderColorRight = System.Drawing.Color.Empty;
            this.panRight.BorderColorTop = System.Drawing.Color.Empty;
            this.panRight.BorderSetType = sydetro.Type.PanelBorderSetType.ALL;
            this.panRight.BorderSize = new System.Windows.Forms.Padding(0);
            this.panRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.panRight.DoubleBuffering = true;
            this.panRight.FocusAble = false;
            this.panRight.Location = new System.Drawing.Point(482, 5);
            this.panRight.MouseScroll = false;
            this.panRight.Name = "panRight";
            this.panRight.Size = new System.Drawing.Size(200, 541);
            this.panRight.TabIndex = 0;
            this.panRight.Visible = false;
            // 
            // splitter2
            // 
            this.splitter2.Location = new System.Drawing.Point(480, 0);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(3, 551);
            this.splitter2.TabIndex = 0;
            this.splitter2.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.eh_RibbonMenu);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1170, 140);
            this.panel2.TabIndex = 3;
            // 
            // eh_RibbonMenu
            // 
            this.eh_RibbonMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.eh_RibbonMenu.Location = new System.Drawing.Point(0, 0);
            this.eh_RibbonMenu.Name = "eh_RibbonMenu";
            this.eh_RibbonMenu.Size = new System.Drawing.Size(1170, 140);
            this.eh_RibbonMenu.TabIndex = 0;
            this.eh_RibbonMenu.Text = "elementHost2";
            this.eh_RibbonMenu.Child = null;
            // 
            // DrawEditor
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panel3);
            this.Font = new System.Drawing.Font("나눔고딕", 8.25F);
            this.Name = "DrawEditor";
            this.Size = new System.Drawing.Size(1170, 691);
            this.panel1.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panelD1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panCenter.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Integration.ElementHost eh_RibbonMenu;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Integration.ElementHost eh_Treeview;
        private System.Windows.Forms.Panel panCenter;
        private System.Windows.Forms.Integration.ElementHost eh_item;
        private PanelD panelD1;
        private PanelD panMain;
        private PanelD panRight;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Splitter splitter2;
    }
}
