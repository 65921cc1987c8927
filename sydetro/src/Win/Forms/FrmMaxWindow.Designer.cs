using sydetro;
using sydetro.Type;
using Microsoft.VisualBasic;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Resources;
using System.Threading;

namespace sydetro.Win.Forms
{
    public partial class FrmMaxWindow : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Timer timer1;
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
System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMaxWindow));
this.timer1 = new System.Windows.Forms.Timer(this.components);
this.SuspendLayout();
// 
// timer1
// 
this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
// 
// FrmMaxWindow
// 
resources.ApplyResources(this, "$this");
this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
this.DoubleBuffered = true;
this.Name = "FrmMaxWindow";
this.Load += new System.EventHandler(this.FrmMaxWindow_Load);
this.Resize += new System.EventHandler(this.FrmMaxWindow_Resize);
this.ResumeLayout(false);

}
#endregion
    }
}
