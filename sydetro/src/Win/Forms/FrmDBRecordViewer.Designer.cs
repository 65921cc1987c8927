using sydetro;
using sydetro.Type;
using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Resources;

namespace sydetro.Win.Forms
{
    public partial class FrmDBRecordViewer : System.Windows.Forms.Form
    {
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolDelete;
        private sydetro.Win.Tool.UI.ButtonEx btnClose;
        private System.Windows.Forms.Panel panel1;
        private System.ComponentModel.IContainer components = null;

#region 폼 개체 생성기에서 생성한 코드

		//Form은 Dispose를 재정의하여 구성 요소 목록을 정리합니다.
		[DebuggerNonUserCode()]
        protected override void Dispose (bool disposing)
        {
            if (disposing && components != null) {
                components.Dispose ();
            }
            base.Dispose (disposing);
        }
//참고: 다음 프로시저는 Windows Form 디자이너에 필요합니다.
//수정하려면 Windows Form 디자이너를 사용하십시오.  
//코드 편집기는 사용하지 마십시오.
[DebuggerStepThrough()]
private void InitializeComponent()
{
this.components = new System.ComponentModel.Container();
System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDBRecordViewer));
this.dataGridView1 = new System.Windows.Forms.DataGridView();
this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
this.toolDelete = new System.Windows.Forms.ToolStripMenuItem();
this.btnClose = new sydetro.Win.Tool.UI.ButtonEx();
this.panel1 = new System.Windows.Forms.Panel();
((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
this.contextMenuStrip1.SuspendLayout();
this.panel1.SuspendLayout();
this.SuspendLayout();
// 
// dataGridView1
// 
this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
this.dataGridView1.ContextMenuStrip = this.contextMenuStrip1;
resources.ApplyResources(this.dataGridView1, "dataGridView1");
this.dataGridView1.Name = "dataGridView1";
this.dataGridView1.RowTemplate.Height = 23;
// 
// contextMenuStrip1
// 
this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
this.toolDelete});
this.contextMenuStrip1.Name = "contextMenuStrip1";
resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
// 
// toolDelete
// 
this.toolDelete.Name = "toolDelete";
resources.ApplyResources(this.toolDelete, "toolDelete");
// 
// btnClose
// 
this.btnClose.BackgroundImage = global::sydetro.Properties.Resources.btn_back;
resources.ApplyResources(this.btnClose, "btnClose");
this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
this.btnClose.Name = "btnClose";
this.btnClose.UseVisualStyleBackColor = true;
this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
// 
// panel1
// 
this.panel1.Controls.Add(this.btnClose);
resources.ApplyResources(this.panel1, "panel1");
this.panel1.Name = "panel1";
// 
// FrmDBRecordViewer
// 
resources.ApplyResources(this, "$this");

this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
this.CancelButton = this.btnClose;
this.Controls.Add(this.dataGridView1);
this.Controls.Add(this.panel1);
this.DoubleBuffered = true;
this.KeyPreview = true;
this.Name = "FrmDBRecordViewer";
this.Load += new System.EventHandler(this.FrmDBRecordViewer_Load);
this.Resize += new System.EventHandler(this.FrmDBRecordViewer_Resize);
((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
this.contextMenuStrip1.ResumeLayout(false);
this.panel1.ResumeLayout(false);
this.ResumeLayout(false);

}
#endregion
    }
}
