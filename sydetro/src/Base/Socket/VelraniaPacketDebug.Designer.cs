namespace sydetro.Base.Socket
{
    partial class VelraniaPacketDebug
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
            this.PacketDesc = new sydetro.Win.Tool.UI.TableLayoutPanelEx();
            this.SuspendLayout();
            // 
            // PacketDesc
            // 
            this.PacketDesc.ColumnCount = 7;
            this.PacketDesc.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.PacketDesc.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.PacketDesc.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.PacketDesc.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.PacketDesc.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.PacketDesc.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.PacketDesc.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.PacketDesc.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.PacketDesc.Location = new System.Drawing.Point(0, 0);
            this.PacketDesc.Name = "PacketDesc";
            this.PacketDesc.RowCount = 4;
            this.PacketDesc.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.PacketDesc.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.PacketDesc.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.PacketDesc.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.PacketDesc.Size = new System.Drawing.Size(922, 64);
            this.PacketDesc.TabIndex = 2;
            this.PacketDesc.CellPaint += new System.Windows.Forms.TableLayoutCellPaintEventHandler(this.PacketDesc_CellPaint);
            this.PacketDesc.Paint += new System.Windows.Forms.PaintEventHandler(this.PacketDesc_Paint);
            // 
            // VelraniaPacketDebug
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.PacketDesc);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.Name = "VelraniaPacketDebug";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.Size = new System.Drawing.Size(1031, 104);
            this.Load += new System.EventHandler(this.VelraniaPacketDebug_Load);
            this.ResumeLayout(false);

        }

        private sydetro.Win.Tool.UI.TableLayoutPanelEx PacketDesc;
    }
}
