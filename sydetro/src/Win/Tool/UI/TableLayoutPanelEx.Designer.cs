using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace sydetro.Win.Tool.UI
{
    /// <summary>
    /// 확장 된 테이블 레이아웃 패널입니다.
    /// </summary>
    public class TableLayoutPanelEx : System.Windows.Forms.TableLayoutPanel
    {/// <summary>
     /// Designer 지원에 필요한 변수입니다.
     /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 생성자.
        /// </summary>
        public TableLayoutPanelEx()
        {
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);

            this.UpdateStyles();

            InitializeComponent();
        }

        public class CellClickedArgs : EventArgs
        {
            public int Column;
            public int Row;
            public CellClickedArgs(int _Column,int _Row)
            {
                Column = _Column;
                Row = _Row;
            }
        }
        public event EventHandler<CellClickedArgs> CellClicked;
        /// <summary>
        /// Cell Clicked 버블링.
        /// </summary>
        /// <param name="e"></param>
        public void OnCellClicked( CellClickedArgs e)
        {
            if (CellClicked != null)
                CellClicked(this, e);
        }
        public class CellDoubleClickedArgs : EventArgs
        {
            public int Column;
            public int Row;
            public CellDoubleClickedArgs(int _Column, int _Row)
            {
                Column = _Column;
                Row = _Row;
            }
        }
        public event EventHandler<CellDoubleClickedArgs> CellDoubleClicked;
        /// <summary>
        /// Cell Double Clicked 버블링.
        /// </summary>
        /// <param name="e"></param>
        public void OnCellDoubleClicked(CellDoubleClickedArgs e)
        {
            if (CellDoubleClicked != null)
                CellDoubleClicked(this, e);
        }
        /// <summary>
        /// Mouse Click Event Handler.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TableLayoutPanelEx_MouseClick(object sender, MouseEventArgs e)
        {
            if (CellClicked == null)
                return;

            var result = GetRowColIndex(this, e.Location);
            if (result.HasValue)
            {
                OnCellClicked(new CellClickedArgs(result.Value.X, result.Value.Y));
            }
        }
        /// <summary>
        /// Mouse DoubleClick EventHandler.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TableLayoutPanelEx_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (CellDoubleClicked == null)
                return;

            var result = GetRowColIndex(this, e.Location);
            if (result.HasValue)
            {
                OnCellDoubleClicked(new CellDoubleClickedArgs(result.Value.X, result.Value.Y));
            }

        }
        /// <summary>
        /// Get Row/Column Index.
        /// </summary>
        /// <param name="tlp"></param>
        /// <param name="point"></param>
        /// <returns></returns>
        private Point? GetRowColIndex(TableLayoutPanel tlp, Point point)
        {
            if (point.X > tlp.Width || point.Y > tlp.Height)
                return null;

            int w = tlp.Width;
            int h = tlp.Height;
            int[] cw = tlp.GetColumnWidths();
            int i = cw.Length - 1;

            for (; (i >= 0) && (point.X < w); i--) w -= cw[i];

            int column = (i + 1);

            int[] rh = tlp.GetRowHeights();
            i = rh.Length - 1;

            for (; (i >= 0) && (point.Y < h); i--) h -= rh[i];

            int row = (i + 1);

            return new Point(column, row);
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

        #region Component Designer generated code

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // TableLayoutPanelEx
            // 
            this.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.Size = new System.Drawing.Size(150, 175);
            this.MouseClick += TableLayoutPanelEx_MouseClick;
            this.MouseDoubleClick += TableLayoutPanelEx_MouseDoubleClick;
            this.ResumeLayout(false);
        }

        #endregion
    }

}
