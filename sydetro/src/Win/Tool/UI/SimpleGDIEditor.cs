
/*
 * Hosts a GDIEditor with a toolbar of zoom, fit-mode, tool and print buttons, a right-hand panel
 * holding a preview, a magnifier and grid/ruler options, and a status bar. The constructor points
 * the editor at the GDIPreview and GDIMag panels and sets its zoom limits. The first ParentChanged
 * builds a state id, hooks the form's close to save state, restores saved state and fills in
 * defaults for non-positive snap or ruler fields. Load then copies the option controls into the
 * editor, and each option handler writes one editor property and calls a refresh. The editor's
 * ItemPaint, MouseInfoChange and NeedFileName events are re-raised to this control's own
 * subscribers, and the blockChanged flag is shared by the handlers that must not re-enter.
 */
using sydetro.Type;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace sydetro.Win.Tool.UI
{
    public partial class SimpleGDIEditor : UserControl
    {
        /// <summary>
        /// Key for saving and restoring this control's state; it stays empty until the first
        /// ParentChanged, and Closed saves nothing while it is empty.
        /// </summary>
        string appid = "";
        /// <summary>
        /// Set on the first ParentChanged so that setup runs once; a later reparent keeps the first
        /// appid and does not hook the new form.
        /// </summary>
        bool _FirstChanged = false;

        /// <summary>
        /// Runs after InitializeComponent, so the values set here replace the designer's ZoomStep
        /// 1.2, ZoomMax 100 and ZoomMin 0.05.
        /// </summary>
        public SimpleGDIEditor()
        {
            DoDoubleBUF();
            InitializeComponent();
            gdiEditor1.Dock = DockStyle.Fill;
            gdiEditor1.ZoomPercent(cmbZoomPer, true);
            gdiEditor1.ZoomStep = 1.1f;
            gdiEditor1.Zoom = 1;

            gdiEditor1.ZoomMax = 1000;
            gdiEditor1.ZoomMin = 0.01f;
            
            // The designer leaves both of these null; without them the editor has no preview or
            // magnifier panel to draw into.
            gdiEditor1.PreviewControl = GDIPreview;
            gdiEditor1.ZoomedPanel = GDIMag;
            gdiEditor1.Meas_Area_Current_Color = Color.Black;
            gdiEditor1.Meas_Area_Last_Color = Color.Red;
            gdiEditor1.Meas_Line_Current_Color = Color.Black;
            gdiEditor1.Meas_Line_Last_Color = Color.Red;
        }

        /// <summary>
        /// Also called again after the state restore in ParentChanged.
        /// </summary>
        private void DoDoubleBUF()
        {

            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            ResizeRedraw = true;

        }

        /// <summary>
        /// Set around code-driven text writes and the preview resize, so the TextChange handlers
        /// and RealSizeChanged return at once instead of re-entering.
        /// </summary>
        bool blockChanged = false;
        void tt_FormClosed(object sender, FormClosedEventArgs e)
        {
            Closed();
        }

        /// <summary>
        /// Public, so a host can save state itself; otherwise it runs only from the FormClosed
        /// hook.
        /// </summary>
        public void Closed()
        {
            if (appid != "")
                iasm.Forms.AutoSaveFormStatus(appid, this, "");
        }

        private void SimpleGDIEditor_ParentChanged(object sender, EventArgs e)
        {
            if (_FirstChanged)
                return;
            _FirstChanged = true;

            // For example, Name "SimpleGDIEditor" under a parent named "panel1" gives
            // "SimpleGDIEditor_panel1", and with no parent the id is just the control's Name.
            appid = this.Name + (this.Parent != null ? "_" + this.Parent.Name : "");
            // If the control is not yet on a form, no close hooks are added and state is not saved
            // automatically.
            Form frm = this.FindForm();
            if (frm != null)
            {
                frm.FormClosing += new FormClosingEventHandler(tt_FormClosing);
                frm.FormClosed += new FormClosedEventHandler(tt_FormClosed);
            }

            // ZoomComboBoxBlocking is true only while the saved state is restored, then cleared.
            gdiEditor1.ZoomComboBoxBlocking = true;
            iasm.Forms.AutoRestoreFormStatus(appid, this, "");
            gdiEditor1.ZoomComboBoxBlocking = false;
            DoDoubleBUF();

            // A snap or ruler field that reads as zero or below after the restore gets a default:
            // 50 for the snap sizes and 10 for the ruler; blockChanged keeps the TextChange
            // handlers out of these writes.
            if (ExtensionString.ToDouble(txtSnapWidth.Text) <= 0)
            {
                blockChanged = true;
                txtSnapWidth.Text = "50";
                blockChanged = false;
            }
            if (ExtensionString.ToDouble(txtRullerPer.Text) <= 0)
            {
                blockChanged = true;
                txtRullerPer.Text = "10";
                blockChanged = false;
            }
            if (ExtensionString.ToDouble(txtSnapHeight.Text) <= 0)
            {
                blockChanged = true;
                txtSnapHeight.Text = "50";
                blockChanged = false;
            }
        }

        void tt_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Re-raised from gdiEditor1, so hosts can subscribe here without reaching into the inner
        /// editor.
        /// </summary>
        public event EventHandler<ItemPaintArgs> ItemPaint;
        public event EventHandler<MouseInfoChangeArgs> MouseInfoChange;
        public event EventHandler<NeedFileNameArgs> NeedFileName;


        private void btnFullWindows_Click(object sender, EventArgs e)
        {
            iasm.Forms.ShowFullWindow("전체화면", gdiEditor1, FormWindowState.Maximized, true);
        }

        private void btnZoom11_Click(object sender, EventArgs e)
        {
            // Each zoom button returns focus to the editor after acting.
            gdiEditor1.ChangeZoomByRatio();
            gdiEditor1.Focus();
        }

        private void btnGDZoomIn_Click(object sender, EventArgs e)
        {
            gdiEditor1.ZoomIn();
            gdiEditor1.Focus();
        }

        private void btnGDZoomOut_Click(object sender, EventArgs e)
        {
            gdiEditor1.ZoomOut();
            gdiEditor1.Focus();
        }

        private void PreviewDrawOutSide_CheckedChanged(object sender, EventArgs e)
        {
            // The checkbox is the inverse: when it is checked, the preview is drawn outside.
            gdiEditor1.PreviewDrawInside = !PreviewDrawOutSide.Checked;
            gdiEditor1.RefreshPreview();
        }

        private void Zoomedalpha_CheckedChanged(object sender, EventArgs e)
        {
            // Checked gives alpha 100, unchecked gives 255; Load uses the same mapping, so keep
            // the two in step.
            if (Zoomedalpha.Checked)
            {
                gdiEditor1.Zoomedalpha = 100;
            }
            else
            {
                gdiEditor1.Zoomedalpha = 255;
            }
            gdiEditor1.RefreshZoomedImage();
        }

        private void ZoomedColor_TextChange(object sender, EventArgs e)
        {
            // Only the colour is stored here; no refresh is called.
            gdiEditor1.ZoomedColor = ZoomedColor.Colors;
        }

        private void ZoomedZoom_ValueChanged(object sender, EventArgs e)
        {
            gdiEditor1.ZoomedZoom = ZoomedZoom.Value;
            gdiEditor1.RefreshZoomedImage();
        }

        private void ZoomedRulCnt_ValueChanged(object sender, EventArgs e)
        {
            gdiEditor1.ZoomedRulCnt = ZoomedRulCnt.Value;
            gdiEditor1.RefreshZoomedImage();
        }

        private void chkGridShow_CheckedChanged(object sender, EventArgs e)
        {
            // Applies the snap fields first, so the grid is drawn with the clamped sizes.
            btnApplySnap_Click(btnApplySnap, null);
            gdiEditor1.ShowGrid = chkGridShow.Checked;
            gdiEditor1.RefreshPaint();
        }

        private void GridShowColor_TextChange(object sender, EventArgs e)
        {
            gdiEditor1.GridLineColor = GridShowColor.Colors;
            gdiEditor1.RefreshPaint();
        }

        private void chkShowRuller_CheckedChanged(object sender, EventArgs e)
        {
            // Applies the ruler field first, so a non-positive entry becomes 10 before the ruler
            // is shown.
            btnApplyRuller_Click(btnApplyRuller, null);
            gdiEditor1.ShowRuller = chkShowRuller.Checked;
            gdiEditor1.RefreshPaint();
        }

        private void gdiEditor1_ItemPaint(object sender, ItemPaintArgs e)
        {
            // The editor's sender is passed on unchanged, unlike the other two re-raised events,
            // which pass this control.
            if (ItemPaint != null)
                ItemPaint(sender, e);
        }

        private void gdiEditor1_RealSizeChanged(object sender, RealSizeChangedArgs e)
        {
            // The preview resize below can raise this event again; the flag stops that nested
            // call.
            if (blockChanged)
                return;

            blockChanged = true;
            // Keeps the preview at the content's aspect ratio: width 195 with RealSize 400 x 200
            // gives 195 * 200 / 400 = 97.5, and the int cast gives 97.
            GDIPreview.Height = (int)(GDIPreview.Width * gdiEditor1.RealSize.Height / gdiEditor1.RealSize.Width);
            // Any change to the real size also switches the editor to Ratio zoom mode.
            gdiEditor1.ZoomMode = sydetro.Type.GDIZoomType.Ratio;
            blockChanged = false;
        }

        private void GDIMag_SizeChanged(object sender, EventArgs e)
        {
            // Resizing the magnifier panel redraws the preview.
            gdiEditor1.RefreshPreview();
        }

        /// <summary>
        /// Copies whatever the option controls hold when Load fires into the editor. Unlike
        /// btnApplySnap, the snap sizes are not raised to a minimum of 50 here, and the grid border
        /// size 1 replaces the designer's 2.
        /// </summary>
        private void SimpleGDIEditor_Load(object sender, EventArgs e)
        {

            gdiEditor1.SnapWidth = ExtensionString.ToDouble(txtSnapWidth.Text);
            gdiEditor1.SnapHeight = ExtensionString.ToDouble(txtSnapHeight.Text);
            gdiEditor1.GridLineColor = GridShowColor.Colors;
            gdiEditor1.GridLineSize = 1;
            gdiEditor1.GridLineDashSize = 4;
            gdiEditor1.GridBorderColor = System.Drawing.Color.DimGray;
            gdiEditor1.GridBorderSize = 1;
            gdiEditor1.PreviewDrawInside = !PreviewDrawOutSide.Checked;
            gdiEditor1.PreviewShowGrid = false;
            if (Zoomedalpha.Checked)
            {
                gdiEditor1.Zoomedalpha = 100;
            }
            else
            {
                gdiEditor1.Zoomedalpha = 255;
            }
            gdiEditor1.ZoomedRulCnt = ZoomedRulCnt.Value;
            gdiEditor1.ZoomedZoom = ZoomedZoom.Value;
            gdiEditor1.ZoomedColor = ZoomedColor.Colors;
            gdiEditor1.RullerPer = (float)ExtensionString.ToFloat(txtRullerPer.Text);
            gdiEditor1.ShowRuller = chkShowRuller.Checked;

        }

        /// <summary>
        /// Shared by both snap boxes; it only toggles the flag, so typed values take effect only
        /// through btnApplySnap.
        /// </summary>
        private void txtSnapWidth_TextChange(object sender, EventArgs e)
        {
            if (blockChanged)
                return;

            blockChanged = true;

            blockChanged = false;

        }

        private void btnApplySnap_Click(object sender, EventArgs e)
        {
            double w = ExtensionString.ToDouble(txtSnapWidth.Text);
            double h = ExtensionString.ToDouble(txtSnapHeight.Text);
            // Both sizes have a floor of 50: for example, 30 becomes 50 and 120 stays 120.
            if (w <= 50)
                w = 50;
            if (h <= 50)
                h = 50;

            // The box is rewritten only when clamping changed the value, for example "30" becomes
            // "50".
            if (ExtensionString.ToDouble(txtSnapWidth.Text) != w)
                txtSnapWidth.Text = w.ToString();
            if (ExtensionString.ToDouble(txtSnapHeight.Text) != h)
                txtSnapHeight.Text = h.ToString();

            gdiEditor1.SnapWidth = w;
            gdiEditor1.SnapHeight = h;
            gdiEditor1.GridLineDashSize = (float)(w / 10);
            gdiEditor1.GridLineDashSize = 4;  //가로 세로 4로 사용
            gdiEditor1.RefreshPaint();
        }

        private void btnApplyRuller_Click(object sender, EventArgs e)
        {
            float w = (float)ExtensionString.ToFloat(txtRullerPer.Text);
            // A ruler value of zero or below falls back to 10.
            if (w <= 0)
                w = 10;
            if (ExtensionObject.ToDouble(txtRullerPer) != w)
                txtRullerPer.Text = w.ToString();

            gdiEditor1.RullerPer = w;
            gdiEditor1.RefreshPaint();
        }

        /// <summary>
        /// Like txtSnapWidth_TextChange, it applies nothing; btnApplyRuller applies the value.
        /// </summary>
        private void txtRullerPer_TextChange(object sender, EventArgs e)
        {
            if (blockChanged)
                return;
            blockChanged = true;

            blockChanged = false;
        }

        private void btnFixMode_Click(object sender, EventArgs e)
        {
            // The four fit-mode buttons each set one GDIZoomType and return focus to the editor.
            gdiEditor1.ZoomMode = sydetro.Type.GDIZoomType.FixMode;
            gdiEditor1.Focus();
        }

        private void btnStretch_Click(object sender, EventArgs e)
        {
            gdiEditor1.ZoomMode = sydetro.Type.GDIZoomType.Stretch;
            gdiEditor1.Focus();
        }

        private void btnWidthMatch_Click(object sender, EventArgs e)
        {
            gdiEditor1.ZoomMode = sydetro.Type.GDIZoomType.WidthMatch;
            gdiEditor1.Focus();

        }

        private void btnHeightMatch_Click(object sender, EventArgs e)
        {
            gdiEditor1.ZoomMode = sydetro.Type.GDIZoomType.HeightMatch;
            gdiEditor1.Focus();
        }

        private void gdiEditor1_ZoomChanged(object sender, sydetro.Type.ZoomChangedArgs e)
        {
            // A zoom of zero or below shows the combo box text instead of a number.
            if (e.ApplyedZoom <= 0)
            {
                ts_ZoomXY.Text = "줌 :" + cmbZoomPer.Text;
            }
            else
            {
                // The zoom is rounded to a whole percent, for example 123.6 shows as "124 %". Any
                // mode other than Zoom gets a leading middle-dot marker.
                if (e.ZoomMode == GDIZoomType.Zoom)
                {
                    ts_ZoomXY.Text = "줌 :" + e.ApplyedZoom.ToString("0") + " %";
                }
                else
                {
                    ts_ZoomXY.Text = "ㆍ줌 :" + e.ApplyedZoom.ToString("0") + " %";
                }
            }
        }

        private void gdiEditor1_MouseInfoChange(object sender, MouseInfoChangeArgs e)
        {
            ts_ScrollPostion.Text = "마우스 포인트: " + e.Location.X + ", " + e.Location.Y;
            // Subscribers are notified before the status line is rebuilt.
            OnMouseInfoChange(e);
            // Non-empty DebugText replaces the normal status line completely.
            if (e.DebugText != "")
            {
                StatusMessage.Text = e.DebugText;
            }
            else
            {
                System.IO.StringWriter sb = new System.IO.StringWriter();
                string sp = " ㆍ";
                sb.Write(sp + "마우스 포인트: " + e.Location.X + " x " + e.Location.Y);
                sb.Write(sp + "실제에서 포인트: ⓧ" + e.RealPT.X.ToString(gdiEditor1.MeasFormat) + " ⓨ" + e.RealPT.Y.ToString(gdiEditor1.MeasFormat));
                // When MathMinMaxData is set, the same point is also shown with Y negated, for
                // example a real Y of 12.5 shows as -12.5.
                if (gdiEditor1.MathMinMaxData != null)
                    sb.Write(sp + "수학좌표계: ⓧ" + e.RealPT.X.ToString(gdiEditor1.MeasFormat) + " ⓨ" + (-e.RealPT.Y).ToString(gdiEditor1.MeasFormat));
                StatusMessage.Text = sb.ToString();
            }

        }



        private void PanZoomOption_Paint(object sender, PaintEventArgs e)
        {
            // Border widths are 0 on the left, top and right and 1 on the bottom, so only a bottom
            // separator line is drawn.
            ControlPaint.DrawBorder(e.Graphics, PanZoomOption.ClientRectangle, Color.Gainsboro, 0, ButtonBorderStyle.Solid, Color.Gainsboro, 0, ButtonBorderStyle.Solid, Color.Gainsboro, 0, ButtonBorderStyle.Solid, Color.Gainsboro, 1, ButtonBorderStyle.Solid);
        }

        /// <summary>
        /// PanMoreOption starts at height 0; the control's height is read before it is moved and
        /// docked Fill, and that height becomes the panel's height.
        /// </summary>
        public void SetDisplayOptionPanel(Control ctl)
        {
            if (ctl == null)
                return;
            PanMoreOption.Height = ctl.Height;
            ctl.Parent = PanMoreOption;
            ctl.Dock = DockStyle.Fill;
            ctl.Visible = true;
        }

        /// <summary>
        /// The Hide methods take false by default and so hide their part; passing true shows it
        /// again.
        /// </summary>
        public void HideRight(bool Visible = false)
        {
            PanRight.Visible = Visible;
        }
        public void HideBottom(bool Visible = false)
        {
            StatusBar.Visible = Visible;
        }
        public void HideTop(bool Visible = false)
        {
            PanTopOption.Visible = Visible;
        }

        /// <summary>
        /// Hides the function-group label and the save, print-setup, print-preview and option
        /// buttons.
        /// </summary>
        public void HideFunction()
        {
            panelEx3.Visible = false;
            btnSaveImage.Visible = false;
            btnPrintSetup.Visible = false;
            btnPrintPreview.Visible = false;
            btnOptionView.Visible = false;

        }
        public void SetDisplayBottomPanel(Control ctl)
        {
            if (ctl == null)
                return;
            ctl.Parent = PanRight;
            ctl.Dock = DockStyle.Fill;
            // Index 0 is docked last, so the Fill control takes the space left after the
            // top-docked panels.
            ctl.Parent.Controls.SetChildIndex(ctl, 0);
            ctl.Visible = true;
        }
        /// <summary>
        /// The control is appended to PanRight and docked Top. showMagArea shows or hides the
        /// magnifier, its title and its zoom options together.
        /// </summary>
        public void AddViewObjectToRight(Control ctl, bool showMagArea)
        {
            ctl.Parent = PanRight;
            ctl.Dock = DockStyle.Top;
            ctl.Visible = true;

            PanZoomOption.Visible = GDIMag.Visible = TitleGDIMag.Visible = showMagArea;
        }

        private void btnAreaZoom_Click(object sender, EventArgs e)
        {
            // The tool buttons only change the editor's SelectUtil; Escape in KeyUp returns to
            // ZoomMove.
            gdiEditor1.SelectUtil = GDIEditorSelect.AreaZoom;
        }

        private void btnMeas_Line_Click(object sender, EventArgs e)
        {
            gdiEditor1.SelectUtil = GDIEditorSelect.Meas_Line;
        }

        private void btnMeas_Area_Click(object sender, EventArgs e)
        {
            gdiEditor1.SelectUtil = GDIEditorSelect.Meas_Area;
        }

        private void btnZoomMove_Click(object sender, EventArgs e)
        {
            gdiEditor1.SelectUtil = GDIEditorSelect.ZoomMove;
        }

        private void gdiEditor1_MeasLineComplete(object sender, GDIEditor.MeasLineCompleteArgs e)
        {
            // Both measure handlers set AutoDisplay to true for each completed measurement.
            e.AutoDisplay = true;
        }

        private void gdiEditor1_MeasAreaComplete(object sender, GDIEditor.MeasAreaCompleteArgs e)
        {
            e.AutoDisplay = true;
        }

        public void SimpleGDIEditor_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
        }

        public void SimpleGDIEditor_KeyUp(object sender, KeyEventArgs e)
        {
            // KeyData must be exactly Escape, so Escape with a modifier key is ignored. Nothing
            // happens if ZoomMove is already selected.
            if (e.KeyData == Keys.Escape)
            {
                if (gdiEditor1.SelectUtil != GDIEditorSelect.ZoomMove)
                {
                    gdiEditor1.SelectUtil = GDIEditorSelect.ZoomMove;
                    // Moves focus to the pointer tool's button.
                    this.btnZoomMove.Focus();
                }
            }
        }

        private void btnSaveImage_Click(object sender, EventArgs e)
        {
            gdiEditor1.SaveImageUI(0, true);
        }

        private void gdiEditor1_NeedFileName(object sender, NeedFileNameArgs e)
        {
            OnNeedFileName(e);
        }
        /// <summary>
        /// Raises NeedFileName with this control as the sender.
        /// </summary>
        public void OnNeedFileName(NeedFileNameArgs e)
        {
            if (NeedFileName != null)
                NeedFileName(this, e);
        }

        public void OnMouseInfoChange(MouseInfoChangeArgs e)
        {
            if (MouseInfoChange != null)
            {
                MouseInfoChange(this,e);
            }
        }

        private void btnPrintSetup_Click(object sender, EventArgs e)
        {
            gdiEditor1.PrintSetup();
        }

        private void btnPrintPreview_Click(object sender, EventArgs e)
        {
            gdiEditor1.PrintPreView();
        }

        private void btnOptionView_Click(object sender, EventArgs e)
        {
            // Flips PanRight based on ExtensionControl.VisibleREAL rather than on the panel's own
            // Visible property.
            PanRight.Visible = !ExtensionControl.VisibleREAL(PanRight);
        }
    }
}
