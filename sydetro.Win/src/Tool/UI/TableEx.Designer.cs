namespace sydetro.Win.Tool.UI
{
    partial class TableEx
    {
        private System.ComponentModel.IContainer components = null;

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
            // 
            // TableEx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Font = new System.Drawing.Font("나눔고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "TableEx";
            this.Size = new System.Drawing.Size(372, 528);
            this.Load += new System.EventHandler(this.TableEx_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.TableEx_Paint);
            this.Resize += new System.EventHandler(this.TableEx_Resize);
            this.ResumeLayout(false);

        }
    }
}
