/*
 * Captures a handwritten signature as mouse strokes on a panel and renders them into a bitmap.
 * Each mouse press starts a new point list in allpt, movement appends to it, and Paint redraws
 * every stroke with the current pen, so a color or width change restyles all strokes at once. OK
 * rejects an empty pad, otherwise draws the strokes into ResultBitmap at the panel's size and sets
 * DialogResult to OK. Clear empties allpt and Back drops the last stroke. ShowMemo reveals an
 * optional memo box whose text the caller reads from txtMemo.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using sydetro.Win.Tool.UI;

namespace sydetro.Win.Forms {
    public partial class FrmSignature : Form {
        bool isDownMouse = false;
        Pen pl = new Pen(Color.Black, 4);
        /// <summary>
        /// Only its color is used, as the brush for the placeholder text.
        /// </summary>
        Pen bostr = new Pen(Color.WhiteSmoke, 4);
        Font fntstr = new Font("나눔고딕", 18, FontStyle.Bold);
        /// <summary>
        /// One list of points per stroke, in drawing order; the last entry is the stroke in
        /// progress.
        /// </summary>
        List<List<Point>> allpt = new List<List<Point>>();
        public Bitmap ResultBitmap = null;
        public FrmSignature() {
            InitializeComponent();
        }

        private void FrmSignature_Load(object sender, EventArgs e) {
            FrmSignature_Resize(null, null);
        }

        private void FrmSignature_Shown(object sender, EventArgs e) {
        }

        private void FrmSignature_Resize(object sender, EventArgs e) {
            Rectangle rt = this.ClientRectangle;
            int SPACE = 13;
            btnSize.Left = rt.Width - btnSize.Width - SPACE;
            btnColor.Left = btnSize.Left - btnColor.Width - SPACE;
            btnOK.Left = SPACE;
            btnClear.Left = btnOK.Right + SPACE;
            btnBack.Left = btnClear.Right + SPACE;
        }

        private void PanMain_MouseDown(object sender, MouseEventArgs e) {
            List<Point> cur = new List<Point>();
            allpt.Add(cur);
            cur.Add(e.Location);
            isDownMouse = true;
        }

        private void PanMain_MouseMove(object sender, MouseEventArgs e) {
            if (isDownMouse) {
                // Only the newest stroke grows; MouseUp just clears the flag, so the next press
                // starts a fresh list.
                allpt[allpt.Count - 1].Add(e.Location);
                PanMain.Invalidate();
            }
        }

        private void PanMain_MouseUp(object sender, MouseEventArgs e) {
            isDownMouse = false;
            
        }

        private void PanMain_Paint(object sender, PaintEventArgs e) {
            if (allpt.Count > 0) {
                for (int i = 0; i < allpt.Count; i++) {
                    try {
                        // A stroke from a click without movement has one point, and DrawLines
                        // throws for fewer than two; the empty catch skips such strokes.
                        e.Graphics.DrawLines(pl, allpt[i].ToArray());
                    } catch {
                    }
                }
            } else {
                e.Graphics.DrawString("사인을 입력해주세요.\r\n\r\n사인은 본인의 이름으로 해주시기 바랍니다", fntstr, bostr.Brush, PanMain.ClientRectangle, iasm.AllCenterFormat);
            }
        }

        public void ShowMemo(string title) {
            titleMemo.Text = title;
            PanMemo.Visible = true;
        }

        private void btnOK_Click(object sender, EventArgs e) {
            if (allpt.Count <= 0) {
                MessageBox.Show("사인을 작성한 후 확인을 클릭하시기 바랍니다", "부족", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            
            ResultBitmap = new Bitmap(PanMain.Width, PanMain.Height);
            Graphics g = Graphics.FromImage(ResultBitmap);
            for (int i = 0; i < allpt.Count; i++) {
                // Single-point strokes are skipped here rather than caught.
                if (allpt[i].Count > 1) g.DrawLines(pl, allpt[i].ToArray());
            }
            g.Dispose();

            DialogResult = DialogResult.OK;
        }

        private void btnClear_Click(object sender, EventArgs e) {
            allpt.Clear();
            PanMain.Invalidate();
        }

        private void btnBack_Click(object sender, EventArgs e) {
            if (allpt.Count <= 0) return;
            List<Point> cur = allpt[allpt.Count - 1];
            allpt.Remove(cur);
            PanMain.Invalidate();
        }

        private void btnColor_Click(object sender, EventArgs e) {
            colorDialog1.Color = pl.Color;
            if (colorDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                // Strokes store no color, so every existing stroke is redrawn in the new color.
                pl = new Pen(colorDialog1.Color, pl.Width);
                PanMain.Invalidate();
            }
        }

        private void btnSize_Click(object sender, EventArgs e) {
            List<string> ls = new List<string>();
            for (int i = 1; i <= 10; i++) ls.Add(i.ToString() + " px");
            // The current width, for example 4, is passed as "4 px" to preselect the matching
            // option.
            FrmSelect frm = new FrmSelect("두께 선택", "펜의 두께를 선택하세요", ls.ToArray(), pl.Width + " px", null, false, true, 300);
            if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                // Strips the " px" suffix before parsing; a result of 0 or less leaves the pen
                // unchanged.
                int size = ExtensionString.ToInteger(ExtensionString.RemoveRight(frm.SelectedString, " px"));
                if (size > 0) {
                    pl = new Pen(pl.Color, size);
                    PanMain.Invalidate();
                }
            }
        }
    }
}
