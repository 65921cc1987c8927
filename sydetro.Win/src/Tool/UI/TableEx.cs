/*
 * TableEx is a user control that paints a grid of Rows by Cols cells. Cell sizes come from the
 * CellsWidth and RowsHeight arrays. While painting, it raises CellPaint for each cell, handing the
 * handler the cell's bounds and indices. It then draws that cell's border in the style set by
 * CellBorderStyle, unless the handler set PreventPaint. Resizing only invalidates the control, and
 * all layout is worked out inside the paint handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace sydetro.Win.Tool.UI
{
    public partial class TableEx : UserControl
    {

        private int _Rows;
        private int _Cols;
        private float[] _CellsWidth = null;
        private float[] _RowsHeight = null;

        public TableEx()
        {
            InitializeComponent();

            // Double buffering together with user painting draws the whole grid off-screen, which
            // avoids flicker when it is repainted on resize.
            this.SetStyle(
           ControlStyles.DoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint
           | ControlStyles.OptimizedDoubleBuffer,
           true);
        }


        /// <summary>
        /// 열별 셀 너비
        /// </summary>
        [Description("Cell Width Array Data")]
        [Browsable(true)]
        [Category("VELRANIA")]
        public float[] CellsWidth
        {
            get { return _CellsWidth; }
            // Setting these arrays or counts does not repaint the control. They take effect on the
            // next Paint, and only if each array's length equals the matching count.
            set { _CellsWidth = value; }
        }


        /// <summary>
        /// 행별 셀 높이
        /// </summary>
        [Description("Cell Height Array Data")]
        [Browsable(true)]
        [Category("VELRANIA")]
        public float[] RowsHeight
        {
            get { return _RowsHeight; }
            set { _RowsHeight = value; }
        }

        /// <summary>
        /// 행 수
        /// </summary>
        [Description("Rows Count")]
        [Browsable(true)]
        [Category("VELRANIA")]
        public int Rows
        {
            get { return _Rows; }
            set { _Rows = value; }
        }

        /// <summary>
        /// 열 수
        /// </summary>        
        [Description("Cols Count")]
        [Browsable(true)]
        [Category("VELRANIA")]
        public int Cols
        {
            get { return _Cols; }
            set { _Cols = value; }
        }

        /// <summary>
        /// 셀의 테두리 경계 형태
        /// </summary>       	
        [Description("Cell Border Style")]
        [Browsable(true)]
        [Category("VELRANIA")]
        public sydetro.Type.TableExCellBorderStyle CellBorderStyle { get; set; }







        /// <summary>
        /// 셀이 그려질 때 발생하는 이벤트 핸들러
        /// </summary>
        public event sydetro.Events.CellPaintEventHandler CellPaint;
        /// <summary>
        ///  셀이 그려질 때 발생하는 이벤트  OnCellPaint
        /// </summary>	
        public void OnCellPaint(object sender, sydetro.Events.CellPaintEventArgs e)
        {
            // This method is public, so outside code can raise CellPaint directly.
            if (CellPaint != null)
                CellPaint(sender, e);
        }

        private void TableEx_Load(object sender, EventArgs e)
        {
            this.TableEx_Resize(null, null);
        }

        private void TableEx_Paint(object sender, PaintEventArgs e)
        {
            // Handlers receive the full client rectangle rather than the region that needs
            // repainting.
            Rectangle clipRectangle = this.ClientRectangle;

            sydetro.Type.Var.RenderOption(e.Graphics, sydetro.Type.RenderTypes.Normal);

            if (_CellsWidth == null || _RowsHeight == null || this.Rows == 0 || this.Cols == 0)
                return;

            // A length mismatch, such as Cols 3 with two widths, draws nothing instead of reading
            // past the end of the array.
            if ((_CellsWidth.Length != this.Cols) || (_RowsHeight.Length != this.Rows))
                return;


            float x = 0;
            float y = 0;

            for (int i = 0; i < this.Rows; i++)
            {
                // x goes back to the left edge for each row, while y adds up row heights, so each
                // cell's origin is the running sum of the sizes before it.
                x = 0;
                for (int j = 0; j < this.Cols; j++)
                {
                    // The integer rectangle truncates while the float one keeps exact values. With
                    // widths 10.5 and 10.5, the second cell gets RectangleF X 10.5 but Rectangle X
                    // 10 and Width 10.
                    Rectangle r = new Rectangle((int)x, (int)y, (int)_CellsWidth[j], (int)_RowsHeight[i]);
                    RectangleF rf = new RectangleF(x, (float)y, _CellsWidth[j], _RowsHeight[i]);

                    // 셀이 그려지기 전에 이벤트 발생
                    sydetro.Events.CellPaintEventArgs row = new sydetro.Events.CellPaintEventArgs(e.Graphics, clipRectangle, r, rf, i, j);
                    // The event fires before the border is drawn, so a handler can paint the
                    // cell's contents and set PreventPaint to suppress the border.
                    this.OnCellPaint(this, row);

                    // 셀의 테두리 그리기 (preventPainting이 false) 일때만 그리기
                    if (!row.PreventPaint)
                    {
                        // Table draws a one-pixel gray inset border, and List uses Inner_Paint
                        // with white and silver. Any other style draws no border.
                        if (this.CellBorderStyle == sydetro.Type.TableExCellBorderStyle.Table)
                        {
                            sydetro.talroRo.Forms.Border_Paint(e, r, Color.Gray, 1, ButtonBorderStyle.Inset);
                        }
                        else if (this.CellBorderStyle == sydetro.Type.TableExCellBorderStyle.List)
                        {
                            sydetro.talroRo.Forms.Inner_Paint(e, r, Color.White, Color.Silver, 1);
                        }
                    }

                    x += _CellsWidth[j];
                }

                y += _RowsHeight[i];
            }

        }

        private void TableEx_Resize(object sender, EventArgs e)
        {
            // Invalidating forces a full repaint, and that repaint recalculates every cell
            // position.
            this.Invalidate();
        }


    }
}
