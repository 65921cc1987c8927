/*
 * Holds the UI texts of DataListViewer as public static strings, and defines a column header cell
 * that draws a check box in its centre. The header cell records where it drew the glyph during
 * Paint, and OnMouseClick reuses those coordinates to hit-test a click, so a click can only toggle
 * after at least one paint. A toggle flips the cell's _checked flag and passes the new state to
 * OnCheckBoxClicked subscribers through the CheckBoxClickedHandler delegate; the event args class
 * can carry the same bool.
 */
namespace sydetro.Win.DBControls
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Windows.Forms.VisualStyles;
    using sydetro.Type;
    using System.Drawing.Printing;
    using System.Drawing.Imaging;

    public partial class DataListViewer : System.Windows.Forms.UserControl
    {
        #region 필  드 (Field)

            // 검색모듈 Text 색인용 (다국어) 
        public static string strMsgRegister = "등록";
        /// <summary>
        /// Being static, these texts are shared by every DataListViewer in the process, and because
        /// they are plain fields any of them can be reassigned before the control shows them.
        /// </summary>
        public static string strMsgSearch1 = "검색";
        public static string strMsgCancel = "취소";
        public static string strMsgFilter = "필터";
        public static string strMsgNoSelect = "선택안함";
        public static string strMsgSearchingData = "데이터를 조회중입니다.";
        public static string strMsgType = "형식";
        public static string strMsgInputImageName = "를 저장될 이미지 형식을 선택하시고, 이미지 이름을 입력하십시요.";
        public static string strMsgSavedImage = "이미지 파일을 저장 하였습니다.";
        public static string strMsgSaveFile = "파일저장";
        public static string strMsgCanotSaveImage = "이미지 파일을 저장하지 못하였습니다.";
        public static string strMsgErrSaveFile = "파일저장 실패";
        public static string strMsgCanotGetPrintImg = "인쇄할 이미지를 획득하지 못하였습니다.";
        public static string strMsgCanotSaveData = "데이타가 없어 저장할수 없습니다.";
        public static string strMsgNoData = "데이타없음";
        public static string strMsgInputCSVName = "데이타를 저장할 엑셀(CSV) 이름을 입력하십시요.";
        public static string strMsgSaveFile1 = "파일을 저장 하였습니다.";
        public static string strMsgCanotSaveFile = "파일을 저장하지 못하였습니다.";
        public static string strMsgQSSelectedData = "정말 선택하신 자료를 삭제 하시겠습니까?";
        public static string strMsgConfirmDelete = "삭제확인";
        public static string strMsgFailedDelete = "삭제에 실패 하였습니다.";
        public static string strMsgFailed = "실패";
        public static string strMsgDeletedData = "자료를 삭제 하였습니다.";
        public static string strMsgDelete = "삭제";
        public static string strMsgCanotGetData = "데이타를 획득하지 못하였습니다.";
        public static string strMsgDBError = "DB 오류";
        public static string strMsgNoDataSearchWord = "해당하는 데이타가 없습니다.";
        public static string strMsgSearchWord = "검색어";
        public static string strMsgSearchDataCount = "검색된 data 개수";
        public static string strMsgDisplayCount = "페이지당표시";
        public static string strMsgCount = "개";
        public static string strMsgAlign = "정렬";
        public static string strMsgData = "데이터";
        #endregion
        #region
        /// <summary>
        /// Read-only carrier for a header check box state: the constructor fixes the value and
        /// Checked only reads it back.
        /// </summary>
        public class DataGridViewCheckBoxHeaderCellEventArgs : EventArgs
        {

            //Fields
            private bool _bChecked;

            //Constructor
            public DataGridViewCheckBoxHeaderCellEventArgs(bool bChecked)
            {
                _bChecked = bChecked;
            }

            //Properties
            public Boolean Checked
            {
                get
                {
                    return _bChecked;
                }//get
            }//Checked
        }//DataGridViewCheckBoxHeaderCellEventArgs

        /// <summary>
        /// Private to DataListViewer, so only that control can install it as a column's HeaderCell.
        /// </summary>
        private class DatagridViewCheckBoxHeaderCell : DataGridViewColumnHeaderCell
        {
            //Fields        
            private Point checkBoxLocation;
            /// <summary>
            /// checkBoxLocation and checkBoxSize are in grid coordinates and are set only by Paint;
            /// before the first paint they are (0,0) and empty.
            /// </summary>
            private Size checkBoxSize;
            /// <summary>
            /// Public so the owner can set the state directly; Paint reads it on the next redraw,
            /// but setting it does not invalidate the cell.
            /// </summary>
            public bool _checked = false;
            /// <summary>
            /// Top-left corner of the cell at the last paint, used to turn cell-relative mouse
            /// coordinates into grid coordinates.
            /// </summary>
            private Point _cellLocation = new Point();
            private CheckBoxState _cbState = CheckBoxState.UncheckedNormal;

            //Constructor
            public DatagridViewCheckBoxHeaderCell()
                : base()
            {
            }//DataGridViewCheckBoxHeaderCell

            //Events
            public event CheckBoxClickedHandler OnCheckBoxClicked;

            protected override void Paint(System.Drawing.Graphics graphics, System.Drawing.Rectangle clipBounds, System.Drawing.Rectangle cellBounds, int rowIndex,
                DataGridViewElementStates dataGridViewElementState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle,
                DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
            {
                // The base header is drawn first, so the check box is painted on top of any header
                // text.
                base.Paint(graphics, clipBounds, cellBounds, rowIndex, dataGridViewElementState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);

                Point p = new Point();
                // The glyph is measured for the unchecked state only, and the same size serves
                // both states in the hit test.
                Size s = CheckBoxRenderer.GetGlyphSize(graphics, System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal);
                // Centres the glyph, e.g. a cell at X=100, width 80 and a 13 pixel glyph gives 100
                // + 40 - 6 = 134, since integer division drops the halves.
                p.X = cellBounds.Location.X + (cellBounds.Width / 2) - (s.Width / 2);
                p.Y = cellBounds.Location.Y + (cellBounds.Height / 2) - (s.Height / 2);
                //update local field for later use
                _cellLocation = cellBounds.Location;
                this.checkBoxLocation = p;
                this.checkBoxSize = s;

                // The state is rebuilt from _checked on every paint, so hot and pressed states are
                // never drawn.
                if (_checked)
                    _cbState = CheckBoxState.CheckedNormal;
                else
                    _cbState = CheckBoxState.UncheckedNormal;
                //draw the checkbox
                CheckBoxRenderer.DrawCheckBox(graphics, checkBoxLocation, _cbState);

            }//Paint

            /// <summary>
            /// e.X and e.Y are relative to the cell; adding the painted cell location puts the
            /// point in the same space as checkBoxLocation.
            /// </summary>
            protected override void OnMouseClick(DataGridViewCellMouseEventArgs e)
            {
                //detect click on checkbox
                Point p = new Point(e.X + _cellLocation.X, e.Y + _cellLocation.Y);

                // Bounds are inclusive on both sides, so the hit area is one pixel wider and
                // taller than the glyph.
                if ((p.X >= checkBoxLocation.X) && (p.X <= checkBoxLocation.X + checkBoxSize.Width) && (p.Y >= checkBoxLocation.Y) && (p.Y <= checkBoxLocation.Y + checkBoxSize.Height))
                {
                    // The flag flips before subscribers are told, so they receive the new state.
                    _checked = !_checked;
                    if (OnCheckBoxClicked != null)
                    {
                        OnCheckBoxClicked(_checked);
                        //redraw check mark
                        DataGridView.InvalidateCell(this);
                    }//if
                }//if
                // Base handling runs whether or not the glyph was hit, so the grid's normal header
                // click handling is kept.
                base.OnMouseClick(e);
            }//OnMouseClick
        }//DataGridViewCheckBoxHeaderCell

        /// <summary>
        /// The bool is the check state after the toggle.
        /// </summary>
        public delegate void CheckBoxClickedHandler(bool state);
        #endregion
    }
}
