using System.Drawing;
using System.Windows.Forms;

namespace sydetro.Win.Tool.UI
{
    public partial class GraphicsControl : PanelD
    {
        public new void Dispose()
        {
            Dispose(true);
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GraphicsControl));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.pageSetupDialog = new System.Windows.Forms.PageSetupDialog();
            this.printDocument = new System.Drawing.Printing.PrintDocument();
            this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.menuStrip1.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.menuStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.menuStrip1.Size = new System.Drawing.Size(30, 206);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            this.menuStrip1.Visible = false;
            this.menuStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.menuStrip1_ItemClicked);
            // 
            // printDocument
            // 
            this.printDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument_PrintPage);
            // 
            // printPreviewDialog1
            // 
            this.printPreviewDialog1.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.ClientSize = new System.Drawing.Size(400, 300);
            this.printPreviewDialog1.Enabled = true;
            this.printPreviewDialog1.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialog1.Icon")));
            this.printPreviewDialog1.Name = "printPreviewDialog1";
            this.printPreviewDialog1.Visible = false;
            // 
            // printDialog1
            // 
            this.printDialog1.UseEXDialog = true;
            // 
            // GraphicsControl
            // 
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.menuStrip1);
            this.Name = "GraphicsControl";
            this.Size = new System.Drawing.Size(50, 50);
            this.Load += new System.EventHandler(this.GraphicsControl_Load);
            this.Scroll += new System.Windows.Forms.ScrollEventHandler(this.GraphicsControl_Scroll);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.GraphicsControl_Paint);
            this.DoubleClick += new System.EventHandler(this.GraphicsControl_DoubleClick);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.GraphicsControl_KeyUp);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GraphicsControl_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.GraphicsControl_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GraphicsControl_MouseUp);
            this.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.GraphicsControl_PreviewKeyDown);
            this.Resize += new System.EventHandler(this.GraphicsControl_Resize);
            this.ResumeLayout(false);
            this.PerformLayout();

        }



        private void ModeStart(Type.GraphicsUtilMode _mode)
        {
            if (MODE != Type.GraphicsUtilMode.None)
            {
                ModeEnd(Type.GraphicsWorkFlag.PrevModeClear, Type.GraphicsUtilMode.None);
            }


            IsMultiSelect = false;


            Cursor cur = Cursors.Default;
            Type.HSModeNotify wnotify = new Type.HSModeNotify(_mode, Type.GraphicsWorkFlag.Start, true);
            Fire_Hs_ModeNotify(wnotify);

            SaveEditMode();   
               
            switch (_mode) {
                case Type.GraphicsUtilMode.MeasMode:
                    HSItemReMove("MEASLINE", true);
                    MeasItem = null;
                    
                    if (wnotify.ShowMessage) MessageBox.Show("화면에서 길이를 재려는 2개의 점을 클릭하십시요.", "안내", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    cur = Cursors.UpArrow;
                    break;
                case Type.GraphicsUtilMode.ZoomMode:
                    if (wnotify.ShowMessage) MessageBox.Show("화면에서 확대할 영역을 드레그 하십시요.", "안내", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    cur = Cursors.Cross;
                    HsisPartZoom = true;
                    break;
                case Type.GraphicsUtilMode.WideChecker:
                case Type.GraphicsUtilMode.WideCheckerDiff:
                    if (BMPWWH != null)
                    {
                        BMPWWH.Dispose();
                        BMPWWH = null;
                    }
                    BMPWWH = null;
                    if (wnotify.ShowMessage) MessageBox.Show("두께를 검사할 부분을 클릭 하십시요.", "안내", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    cur = Cursors.Cross;
                    break;
                case Type.GraphicsUtilMode.TapeLine:
                    {
                        this.MODE = _mode;
                        if (HSItemExist("tapeline"))
                        {
                            DialogResult dr = MessageBox.Show("줄자가 이미 존재합니다. 삭제 하시겠습니까?", "삭제확인", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            if (dr == DialogResult.No)
                            {
                                ModeEnd(Type.GraphicsWorkFlag.PrevModeClear, Type.GraphicsUtilMode.None);
                                return;
                            }
                            else
                            {
                                if (HSItemReMove("tapeline", true)) MessageBox.Show("화면에서 줄자가 삭제되었습니다.", "삭제", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        }


                        Forms.FrmScreenRulerOption f = new Forms.FrmScreenRulerOption(RullerMinData, RullerMaxData, RullerValuedata, 0, 0, RullerTotalWidth, 0, true, TransUnit);
                        if (f.ShowDialog() == DialogResult.OK)
                        {

                            int One = f.RulerOneUnit.Value.ToInteger();
                            int Mid = f.RulerMid.Text.ToInteger();
                            int Big = f.RulerBig.Text.ToInteger();
                            int Total = f.RulerTotal.Text.ToInteger();

                            PointF center = HsGetCenterPoint();
                            PointF downpoint = new PointF(center.X + Total, center.Y + RullerTotalHeight);



                            Type.DrawingItem AddedItem = HSAddItemDrawRectangleFill("tapeline", "줄자", "meastool", center, downpoint, Color.White, Color.Silver,
                                1.0F, 255, true, true, true, false, null, null);

                            AddedItem.StringData = new string[8] { 
                                    "0",
                                    One.ToString(),
                                    Mid.ToString(),
                                    Big.ToString(),
                                    Total.ToString(),
                                    RullerTotalHeight.ToString(),
                                    f.RulerAlpha.Value.ToString(),
                                    f.RulerUseBG.Checked.ToString()
                            };
                            MessageBox.Show("화면에서 줄자가 추가 되었습니다. 설정 변경시 더블 클릭하시기 바랍니다", "추가", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            ModeEnd(Type.GraphicsWorkFlag.Complete, Type.GraphicsUtilMode.None);
                        }
                        else
                        {
                            ModeEnd(Type.GraphicsWorkFlag.Cancel, Type.GraphicsUtilMode.None);
                        }
                        return;
                    }
                case Type.GraphicsUtilMode.TextDraw:
                    this.MODE = _mode;

                    ExImageProcessing.FrmTextOption f2 = new ExImageProcessing.FrmTextOption(null);
                    if (f2.ShowDialog() == DialogResult.OK)
                    {
                        PointF center = HsGetCenterPoint();
                        string key;
                        do
                        {
                            TextInputCount++;
                            key = "Text" + TextInputCount.ToString();
                        } while (HSItemExist(key));

                        HSAddItemDrawString(key, "Text", "Text", f2.item.Text, f2.item.FontName, f2.item.FontStyleType, f2.item.Colors, center, ExtensionObject.ToInteger(f2.item.FontSize), true, true, true, true, null, null);
                        ModeEnd(Type.GraphicsWorkFlag.Complete, Type.GraphicsUtilMode.None);
                    }
                    else
                    {
                        ModeEnd(Type.GraphicsWorkFlag.Cancel, Type.GraphicsUtilMode.None);
                    }
                    return;
                case Type.GraphicsUtilMode.AreaDetecter:
                case Type.GraphicsUtilMode.AreaDetecterWhite:
                    BMPAAM = null;
                    AutoAreaMode = 0;
                    if (wnotify.ShowMessage) MessageBox.Show("자동 추출 할 영역을 선택 하시기 바랍니다.", "안내", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    cur = Cursors.Cross;
                    break;
                case Type.GraphicsUtilMode.AutoAreaDetecter:
                    BMPAAM = null;
                    AutoAreaMode = 0;
                    this.MODE = _mode;
                    if (!AutoAreaFull)
                    {
                        if (wnotify.ShowMessage) MessageBox.Show("자동 추출 할 영역을 선택 하시기 바랍니다.", "안내", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                        cur = Cursors.Cross;
                    }
                    else
                    {
                        ProcessAreaAutoFull(null);
                    }
                    break;
                case Type.GraphicsUtilMode.LineFinder:
                    if (BMPLFH != null)
                    {
                        BMPLFH.Dispose();
                        BMPLFH = null;
                    }
                    BMPLFH = null;
                    LineFinderReal = new System.Collections.Generic.List<PointF>();
                    LineFinderSource = new System.Collections.Generic.List<PointF>();
                    HsItemRemoveByGroup("LineFinderPoint");
                    BMPLFH = null;
                    if (wnotify.ShowMessage) MessageBox.Show("변곡점을 클릭하신후 바랍니다.", "안내", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    cur = Cursors.Cross;
                    break;
                case Type.GraphicsUtilMode.ClickMultiPolygonDraw:
                case Type.GraphicsUtilMode.LineDraw:
                    LastCrackItem = null;
                    LastMultiPolygonItem = null;
                    LastCrackMode = false;
                    LastMouseLine = new System.Collections.Generic.List<PointF>();
                    if (wnotify.ShowMessage)
                    {
                        if (_mode == Type.GraphicsUtilMode.ClickMultiPolygonDraw)
                        {
                            MessageBox.Show("영역을 지정할 외각 지점을 클릭하신후 완료되시면 ESC키를 누르시기 바랍니다.", "안내", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            MessageBox.Show("라인 지점을 클릭하신후 완료되시면 ESC키를 누르시기 바랍니다.", "안내", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                        }
                    }
                    cur = Cursors.UpArrow;
                    break;
                case Type.GraphicsUtilMode.FreeDraw:
                    BlockingUndoRedo = true;
                    LastCrackItem = null;
                    LastMultiPolygonItem = null;
                    LastCrackMode = false;
                    LastMouseLine = new System.Collections.Generic.List<PointF>();
                    if (wnotify.ShowMessage) MessageBox.Show("마우스로 클릭 하면서 원하는 라인을 그리시면 됩니다.", "안내", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    cur = Cursors.Cross;
                    break;
                case Type.GraphicsUtilMode.CircleDraw:
                case Type.GraphicsUtilMode.RectangleDraw:
                case Type.GraphicsUtilMode.PolygonDraw:
                case Type.GraphicsUtilMode.MultiPolygonDraw:
                case Type.GraphicsUtilMode.TriangleDraw:
                    LastFigureItem = null;
                    LastCrackMode = false;
                    LastMouseLine = new System.Collections.Generic.List<PointF>();
                    if (wnotify.ShowMessage) MessageBox.Show("클릭하신후 영역을 드레그 하시면 도형이 추가됩니다.", "안내", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    cur = Cursors.Cross;
                    break;
            }

            CursorLock = true;
            this.Cursor = cur;
            MODE = _mode;
        }

        public void ModeEnd(Type.GraphicsWorkFlag EndFlag, Type.GraphicsUtilMode _mode = Type.GraphicsUtilMode.None)
        {
            bool ModeSet = false;
            if (_mode == Type.GraphicsUtilMode.None)
            {
                _mode = MODE;
                ModeSet = true;
            }

            switch (_mode)
            {
                case Type.GraphicsUtilMode.MeasMode:
                    RestoreEditMode();
                    if (EndFlag == Type.GraphicsWorkFlag.Cancel || EndFlag == Type.GraphicsWorkFlag.PrevModeClear)
                    {
                        Type.HSModeNotify notify = new Type.HSModeNotify(_mode, EndFlag, 0);
                        Fire_Hs_ModeNotify(notify);

                        HSItemReMove("MEASLINE", true);
                        if (EndFlag == Type.GraphicsWorkFlag.Cancel)
                        {
                            if (notify.ShowMessage) MessageBox.Show("길이 재기가 취소되었습니다.", "취소", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                    else
                    {
                        Type.HSModeNotify notify = new Type.HSModeNotify(_mode, EndFlag, MeasItem.AllLength);
                        Fire_Hs_ModeNotify(notify);

                        if (notify.ShowMessage) MessageBox.Show("길이 재기가 완료 되었습니다. 총길이 " + MeasItem.AllLength.FormatNumber(2) + TransUnit, "완료", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    break;
                case Type.GraphicsUtilMode.ZoomMode:
                    HsisPartZoom = false;
                    RestoreEditMode();
                    {
                        Type.HSModeNotify notify = new Type.HSModeNotify(_mode, EndFlag, 0);
                        Fire_Hs_ModeNotify(notify);

                        if (EndFlag == Type.GraphicsWorkFlag.Cancel)
                        {
                            if (notify.ShowMessage) MessageBox.Show("영역 확대 선택 모드가 취소되었습니다.", "취소", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                    break;
                case Type.GraphicsUtilMode.WideChecker:
                case Type.GraphicsUtilMode.WideCheckerDiff:
                    RestoreEditMode();
                    {
                        Type.HSModeNotify notify = new Type.HSModeNotify(_mode, EndFlag, 0);
                        Fire_Hs_ModeNotify(notify);
                        if (EndFlag == Type.GraphicsWorkFlag.Cancel)
                        {
                            if (notify.ShowMessage) MessageBox.Show("두께 검사 모드가 취소되었습니다.", "취소", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                    if (BMPWWH != null)
                    {
                        BMPWWH.Dispose();
                        BMPWWH = null;
                    }
                    BMPWWH = null;
                    for (int i = 0; i < HSItem.Count; i++)
                    {
                        if (HSItem[i].Group == "WidthChecker")
                        {
                            HSItem.RemoveAt(i);
                            i--;
                        }
                    }
                    Invalidate();
                    break;
                case Type.GraphicsUtilMode.TapeLine:
                    {
                        Type.HSModeNotify notify = new Type.HSModeNotify(_mode, EndFlag, 0);
                        Fire_Hs_ModeNotify(notify);

                        if (EndFlag == Type.GraphicsWorkFlag.Cancel)
                        {
                            if (notify.ShowMessage) MessageBox.Show("줄자 삽입 모드가 취소되었습니다.", "취소", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                    break;
                case Type.GraphicsUtilMode.TextDraw:
                    {
                        Type.HSModeNotify notify = new Type.HSModeNotify(_mode, EndFlag, 0);
                        Fire_Hs_ModeNotify(notify);

                        if (EndFlag == Type.GraphicsWorkFlag.Cancel)
                        {
                            if (notify.ShowMessage) MessageBox.Show("글자 입력 모드가 취소되었습니다.", "취소", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                    break;
                case Type.GraphicsUtilMode.AreaDetecter:
                case Type.GraphicsUtilMode.AreaDetecterWhite:
                    RestoreEditMode();
                    AutoAreaMode = 0;
                    {
                        Type.HSModeNotify notify = new Type.HSModeNotify(_mode, EndFlag, 0);
                        Fire_Hs_ModeNotify(notify);
                        if (EndFlag == Type.GraphicsWorkFlag.Cancel)
                        {
                            if (notify.ShowMessage) MessageBox.Show("자동 추출 영역 선택이 취소 되었습니다.", "취소", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                        }
                    }
                    BMPAAM = null;
                    break;
                case Type.GraphicsUtilMode.AutoAreaDetecter:
                    RestoreEditMode();
                    AutoAreaMode = 0;
                    {
                        Type.HSModeNotify notify = new Type.HSModeNotify(_mode, EndFlag, 0);
                        Fire_Hs_ModeNotify(notify);

                        if (EndFlag == Type.GraphicsWorkFlag.Cancel)
                        {
                            if (notify.ShowMessage) MessageBox.Show("자동 추출 영역 선택이 취소 되었습니다.", "취소", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                        }
                    }
                    BMPAAM = null;
                    break;
                case Type.GraphicsUtilMode.LineFinder:
                    RestoreEditMode();
                    BMPLFH = null;
                    {
                        Type.HSModeNotify notify = new Type.HSModeNotify(_mode, EndFlag, 0);
                        Fire_Hs_ModeNotify(notify);
                        if (EndFlag == Type.GraphicsWorkFlag.Cancel)
                        {
                            if (notify.ShowMessage) MessageBox.Show("변곡점 검출이 취소 되었습니다.", "취소", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                    if (BMPLFH != null)
                    {
                        BMPLFH.Dispose();
                        BMPLFH = null;
                    }
                    BMPLFH = null;
                    LineFinderReal = new System.Collections.Generic.List<PointF>();
                    LineFinderSource = new System.Collections.Generic.List<PointF>();
                    HsItemRemoveByGroup("LineFinderPoint");
                    break;
                case Type.GraphicsUtilMode.ClickMultiPolygonDraw:
                case Type.GraphicsUtilMode.LineDraw:
                    RestoreEditMode();
                    {
                        object item = LastCrackItem;
                        Type.HSModeNotify notify = new Type.HSModeNotify(_mode, EndFlag, item);
                        Fire_Hs_ModeNotify(notify);
                        if (LastMultiPolygonItem != null)
                        {
                            if (EndFlag == Type.GraphicsWorkFlag.Complete)
                            {
                                BlockingUndoRedo = false;
                                HsItemAddEvent(LastMultiPolygonItem, false);
                            }
                            LastMultiPolygonItem.isSize = LastMultiPolygonItem.isMove = true;
                            LastMultiPolygonItem = null;
                        }
                        if (_mode == Type.GraphicsUtilMode.ClickMultiPolygonDraw)
                        {
                            if (LastCrackItem != null)
                            {
                                HSItemReMove(LastCrackItem, false);
                            }
                        }
                        else
                        {
                            if (LastCrackItem != null)
                            {
                                if (EndFlag == Type.GraphicsWorkFlag.Cancel || EndFlag == Type.GraphicsWorkFlag.PrevModeClear)
                                {
                                    HSItemReMove(LastCrackItem, true);
                                }
                                else
                                {
                                    LastCrackItem.isSize = LastCrackItem.isMove = true;
                                    BlockingUndoRedo = false;
                                    HsItemAddEvent(LastCrackItem, false);
                                }
                            }
                        }
                        LastCrackItem = null;
                        LastCrackMode = false;
                        LastMouseLine = new System.Collections.Generic.List<PointF>();
                        if (EndFlag == Type.GraphicsWorkFlag.Cancel)
                        {
                            if (notify.ShowMessage) MessageBox.Show("지점 클릭 모드가 취소되었습니다.", "취소", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else if (EndFlag == Type.GraphicsWorkFlag.Complete)
                        {
                            if (notify.ShowMessage) MessageBox.Show("화면에 정상적으로 추가 되었습니다.", "완료", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                        }
                        Invalidate();
                    }
                    break;
                case Type.GraphicsUtilMode.FreeDraw:
                    RestoreEditMode();
                    {
                        object item = LastCrackItem;
                        Type.HSModeNotify notify = new Type.HSModeNotify(_mode, EndFlag, item);
                        Fire_Hs_ModeNotify(notify);

                        if (LastCrackItem != null)
                        {
                            if (EndFlag == Type.GraphicsWorkFlag.Cancel || EndFlag == Type.GraphicsWorkFlag.PrevModeClear)
                            {
                                HSItemReMove(LastCrackItem, true);
                            }
                            else
                            {
                                LastCrackItem.isSize = LastCrackItem.isMove = true;
                                BlockingUndoRedo = false;
                                HsItemAddEvent(LastCrackItem, false);
                            }
                        }
                        LastCrackItem = null;
                        LastCrackMode = false;
                        LastMouseLine = new System.Collections.Generic.List<PointF>();
                        if (EndFlag == Type.GraphicsWorkFlag.Cancel)
                        {
                            if (notify.ShowMessage) MessageBox.Show("자유그리기 모드가 취소되었습니다.", "취소", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else if (EndFlag == Type.GraphicsWorkFlag.Complete)
                        {
                            if (notify.ShowMessage) MessageBox.Show("화면에 자유그리기 결과가 정상적으로 추가 되었습니다.", "완료", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        Invalidate();
                    }
                    break;
                case Type.GraphicsUtilMode.CircleDraw:
                case Type.GraphicsUtilMode.RectangleDraw:
                case Type.GraphicsUtilMode.PolygonDraw:
                case Type.GraphicsUtilMode.MultiPolygonDraw:
                case Type.GraphicsUtilMode.TriangleDraw:
                    RestoreEditMode();
                    {
                        object item = LastCrackItem;
                        Type.HSModeNotify notify = new Type.HSModeNotify(_mode, EndFlag, item);
                        Fire_Hs_ModeNotify(notify);

                        if (LastFigureItem != null)
                        {
                            if (EndFlag == Type.GraphicsWorkFlag.Cancel || EndFlag == Type.GraphicsWorkFlag.PrevModeClear)
                            {
                                HSItemReMove(LastFigureItem, true);
                            }
                            else
                            {
                                LastFigureItem.isSize = LastFigureItem.isMove = true;
                            }
                            LastFigureItem = null;
                        }
                        LastCrackMode = false;
                        LastMouseLine = new System.Collections.Generic.List<PointF>();
                        if (EndFlag == Type.GraphicsWorkFlag.Cancel)
                        {
                            if (notify.ShowMessage) MessageBox.Show("추가 모드가 취소되었습니다.", "취소", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else if (EndFlag == Type.GraphicsWorkFlag.Complete)
                        {
                            if (notify.ShowMessage) MessageBox.Show("화면에 정상적으로 추가 되었습니다.", "완료", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                        }
                        Invalidate();
                    }
                    break;
            }

            if (ModeSet) MODE = Type.GraphicsUtilMode.None;
            this.Cursor = Cursors.Default;
            CursorLock = false;
            IsMultiSelect = true;
            BlockingUndoRedo = false;
        }


        public void SaveEditMode()
        {
            nvMeasEditSave = new System.Collections.Specialized.NameValueCollection();
            for (int i = 0; i < HSItem.Count; i++)
            {
                nvMeasEditSave.Set(HSItem[i].Key, HSItem[i].isSize.ToString());
                HSItem[i].isSize = HSItem[i].isMove = false;
            }
        }
        public void RestoreEditMode()
        {
            for (int i = 0; i < HSItem.Count; i++)
            {
                string value = nvMeasEditSave.Get(HSItem[i].Key);
                if (value != null) HSItem[i].isSize = HSItem[i].isMove = value.ToBool();
            }
        }






        private bool Util_KeyUp(KeyEventArgs e)
        {
            bool Handled = false;
            if (!e.Control && !e.Shift && !e.Alt)
            {
                if (e.KeyCode == Keys.Escape)
                {
                    if (MODE == Type.GraphicsUtilMode.FreeDraw || MODE == Type.GraphicsUtilMode.LineDraw || MODE == Type.GraphicsUtilMode.ClickMultiPolygonDraw)
                    {
                        if (!LastCrackMode || LastMouseLine.Count < 2)
                        {
                            ModeEnd(Type.GraphicsWorkFlag.Cancel);
                        }
                        else
                        {
                            ModeEnd(Type.GraphicsWorkFlag.Complete);
                        }
                    }
                    else
                    {
                        if (MODE != Type.GraphicsUtilMode.None)
                        {
                            ModeEnd(Type.GraphicsWorkFlag.Cancel);
                        }
                    }
                }
                else
                {

                }
            }
            else if (e.Control)
            {
                if (e.KeyCode == Keys.Z)
                {
                    if (this.CanUndo) Undo();
                }
                else if (e.KeyCode == Keys.Y)
                {
                    if (this.CanRedo) Redo();
                }
                else
                {
                }
            }
            else
            {

            }

            return Handled;
        }

        //드로잉 아이템 추가시 this가 이벤트를 발생시키지 않는 Item 추가 이벤트
        public void HsItemAddEvent(Type.DrawingItem item, bool isInvalidate)
        {
            HsItemAreaLength(item);
            if (isInvalidate)
            {
                HSItemRefresh(item);
            }
            else
            {
            }
            Type.HSItemInfoChanged info = new Type.HSItemInfoChanged(item, Type.ItemChangeFlag.Add, Type.DrawItemInfoChangeType.Outside);
            this.Fire_HS_HSItemInfoChanged(info);
        }



        public void HsItemModifyEvent(Type.DrawingItem item, bool isInvalidate)
        {
            HsItemAreaLength(item);
            if (isInvalidate)
            {
                HSItemRefresh(item);
            }
            else
            {
            }
            Type.HSItemInfoChanged info = new Type.HSItemInfoChanged(item, Type.ItemChangeFlag.Modify, Type.DrawItemInfoChangeType.Outside);
            this.Fire_HS_HSItemInfoChanged(info);
        }
    }
}
