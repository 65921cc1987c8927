/*
 * Extends the WinForms Panel with double-buffered painting, a border whose color and width can
 * differ per side, one-time Load and Shown events, a cancellable mouse-wheel event,
 * PageUp/PageDown paging and drag-to-scroll. The constructor sets the paint styles, and
 * InitializeComponent wires the mouse, key and parent-changed handlers to this instance. When the
 * panel gets a parent, PanelD_ParentChanged either hooks the owning form's Load or raises Load at
 * once, and attaches PanelD_Paint. PanelD_Paint raises Load and Shown through the shared
 * isLoadInited and isShowned flags and then draws the border. The border properties invalidate the
 * panel, so the next paint uses their new values.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using sydetro.Type;
using System.Runtime.Serialization.Formatters.Soap;
using System.Diagnostics;

namespace sydetro.Win.Tool.UI
{
    /// <summary>
    /// DBPanel에 속성을 추가한 선언 합니다.
    /// </summary>
    public class PanelD : Panel
    {
        /// <summary>
        /// Scroll-bar page codes, passed as the wParam of the message that PanelD_PreviewKeyDown
        /// sends.
        /// </summary>
        private const int SB_PAGEUP = 2;
        private const int SB_PAGEDOWN = 3;

        /// <summary>
        /// DoubleBuffer 값을 조정하여 준 경우 true
        /// </summary>
        private bool anySettDoubleBufferd = false;

        /// <summary>
        /// Drag-to-scroll state. The flag turns the feature on. DragStartX/Y hold the mouse
        /// position when the button was pressed. DragStartCurX/Y hold the scroll offset at that
        /// moment as positive numbers, because AutoScrollPosition reports its offsets as negatives.
        /// </summary>
        private bool m_MouseScroll = false;
        private int DragStartX = 0;
        private int DragStartY = 0;
        private int DragStartCurX = 0;
        private int DragStartCurY = 0;


        /// <summary>
        /// Panel_Loaded 이벤트 발생여부 확인 하는 변수
        /// </summary>
        private bool isLoadInited = false;

        /// <summary>
        /// Show 이벤트 발생여부 확인 하는 변수
        /// </summary>
        private bool isShowned = false;

        /// <summary>
        /// Panel의 BorderColorTop.
        /// </summary>
        Color _BorderColorTop = Color.Empty;

        /// <summary>
        /// Panel의 BorderColorLeft.
        /// </summary>
        Color _BorderColorLeft = Color.Empty;

        /// <summary>
        /// Panel의 BorderColorRight.
        /// </summary>
        Color _BorderColorRight = Color.Empty;

        /// <summary>
        /// Panel의 BorderColorBottom.
        /// </summary>
        Color _BorderColorBottom = Color.Empty;

        /// <summary>
        /// Panel의 BorderSize.
        /// </summary>
        public Padding _BorderSize = new Padding(0, 0, 0, 0);

        /// <summary>
        /// Panel의 BorderSetType.
        /// </summary>
        public PanelBorderSetType _BorderSetType = PanelBorderSetType.None;

        /// <summary>
        /// Container released in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// UserPaint together with AllPaintingInWmPaint sends all drawing through the paint
        /// handlers. ResizeRedraw invalidates the whole panel on resize, so the border is redrawn
        /// along the new edges.
        /// </summary>
        public PanelD()
        {
            this.DoubleBuffered = true;

            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            // UpdateStyles applies the style bits set above to the control.
            this.UpdateStyles();
            InitializeComponent();
        }

        /// <summary>
        /// Setting true only turns on DoubleBuffered. Setting false also records
        /// anySettDoubleBufferd and, when buffering was on, clears both buffer style bits.
        /// AllPaintingInWmPaint and UserPaint keep the values the constructor gave them.
        /// </summary>
        [Browsable(true)]
        [Category("VELRANIA-PanelD")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Description("실시간 double buffer를 변경합니다")]
        public bool DoubleBuffering
        {
            get { return this.DoubleBuffered; }
            set
            {
                if (value == true)
                {
                    this.DoubleBuffered = true;
                }
                else
                {
                    anySettDoubleBufferd = true;
                    if (this.DoubleBuffered != value)
                    {
                        this.DoubleBuffered = value;
                        this.SetStyle(ControlStyles.DoubleBuffer, value);
                        this.SetStyle(ControlStyles.OptimizedDoubleBuffer, value);
                        if (value == true)
                        {
                            this.SetStyle(ControlStyles.AllPaintingInWmPaint, value);
                            this.SetStyle(ControlStyles.UserPaint, value);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Couples TabStop with the Selectable style. A true value lets the panel take focus, and
        /// the panel needs focus to receive the PageUp and PageDown keys handled in
        /// PanelD_PreviewKeyDown.
        /// </summary>
        [Browsable(true)]
        [Category("VELRANIA-PanelD")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Description("Focus를 가지게 할지 여부 입니다.")]
        public bool FocusAble
        {
            get { return TabStop; }
            set
            {
                TabStop = value;
                this.SetStyle(ControlStyles.Selectable, value);
                TabStop = value;
            }
        }

        /// <summary>
        /// A real change clears any stored drag start, so an earlier press cannot drive the next
        /// drag. The Hand cursor shows that dragging will scroll.
        /// </summary>
        [Browsable(true)]
        [Category("VELRANIA-PanelD")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Description("마우스 로 클릭해서 드레그 되는지 여부 입니다..")]
        public bool MouseScroll
        {
            get { return m_MouseScroll; }
            set
            {
                if (m_MouseScroll != value)
                {
                    DragStartX = 0; DragStartY = 0; DragStartCurX = 0; DragStartCurY = 0;
                    m_MouseScroll = value;
                    if (m_MouseScroll)
                    {
                        this.Cursor = Cursors.Hand;
                    }
                    else
                    {
                        this.Cursor = Cursors.Default;
                    }
                }
            }
        }
        /// <summary>
        /// Panel에 로드 이벤트를 연결 합니다.
        /// </summary>
        public event EventHandler Load;

        /// <summary>
        /// Panel에 Shown 이벤트를 연결 합니다.
        /// </summary>
        public event EventHandler Shown;

        /// <summary>
        /// Panel에 속한 Child Control의 변동이 있을 경우 발생한 부분
        /// 이벤트를 호출 합니다. 원래 이벤트가 OnParentChanged가
        /// protect로 선언 되어 있어 이벤트를 호출 할수 없으므로 Form을 찾습니다.
        /// Form이 없을 경우 
        /// PanelD Load까지 강제로 호출 합니다.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PanelD_ParentChanged(object sender, System.EventArgs e)
        {
            // Once Load has been raised, a later change of parent hooks nothing more.
            if (isLoadInited) return;
            //마지막 노드 까지 이벤트가 연결 되었을 때 호출이 됩니다.

            System.Windows.Forms.Form tForm = this.FindForm();
            // With no form above the panel, Load is raised at once with null event data, and only
            // Paint is hooked.
            if (tForm == null)
            {
                //PanelD유니트에서 로드를 선언시 오남발 되는 에러로 코드 정상화 패치.                
                paneld_Loaded(this, null);
                this.Paint += new PaintEventHandler(this.PanelD_Paint);
            }
            else
            {
                // The form's Load raises this panel's Load. Paint is attached in both branches, so
                // borders and the Shown event depend on the panel first getting a parent.
                tForm.Load += new EventHandler(this.paneld_Loaded);
                this.Paint += new PaintEventHandler(this.PanelD_Paint);
            }
        }

        /// <summary>
        /// Form이 로드된후 이벤트를 호출하고
        /// isLoadInited=true
        /// 로 할당 해서 protected OnPaint에 걸려도 이벤트가 외부로 호출 되도록
        /// 하지 않도록 합니다.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void paneld_Loaded(object sender, EventArgs e)
        {
            // Called from the form's Load or directly from PanelD_ParentChanged. Setting the flag
            // keeps PanelD_Paint from raising Load again.
            if (Load != null) Load(this, e);
            isLoadInited = true;
        }

        /// <summary>
        /// 기존 Panel 요약:
        ///     Panel에서 OnPaint 이벤트를 연결 하여 되돌림 this.Paint
        /// AsyncGrid를 참조 하여 작성
        /// </summary>
        /// <param name="e"></param>
        private void PanelD_Paint(object sender, PaintEventArgs e)
        {
            // Covers a panel that paints before paneld_Loaded ran. In that case Load is raised
            // here, with the PaintEventArgs as its event data.
            if (isLoadInited == false)
            {
                if (Load != null) Load(this, e);
                isLoadInited = true;
            }
            // Shown is raised on the first paint only, after the Load check above.
            if (isShowned == false)
            {
                if (Shown != null) Shown(this, e);
                isShowned = true;
            }
            DrawBorder(e, this.ClientRectangle);
        }


        /// <summary>
        /// AsyncGrid에서 요약:
        /// Panel Border Top Color를 지정합니다.
        /// </summary>
        [Browsable(true)]
        [Category("VELRANIA-PanelD")]
        [Description("Border DrawColor. Top")]
        [Localizable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Color BorderColorTop
        {
            get { return _BorderColorTop; }
            set
            {
                // Only a real change invalidates, so assigning the color the property already
                // holds causes no extra repaint. The other border properties follow the same rule.
                if (_BorderColorTop != value)
                {
                    _BorderColorTop = value;
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// AsyncGrid에서 요약:
        /// Panel Border Left Color를 지정합니다.
        /// </summary>
        [Browsable(true)]
        [Category("VELRANIA-PanelD")]
        [Description("Border DrawColor. Left")]
        [Localizable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Color BorderColorLeft
        {
            get { return _BorderColorLeft; }
            set
            {
                if (_BorderColorLeft != value)
                {
                    _BorderColorLeft = value;
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// AsyncGrid에서 요약:
        /// Panel Border Rignt Color를 지정합니다.
        /// </summary>
        [Browsable(true)]
        [Category("VELRANIA-PanelD")]
        [Description("Border DrawColor. Right")]
        [Localizable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Color BorderColorRight
        {
            get { return _BorderColorRight; }
            set
            {
                if (_BorderColorRight != value)
                {
                    _BorderColorRight = value;
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// AsyncGrid에서 요약:
        /// Panel Border Bottom Color를 지정합니다.
        /// </summary>
        [Browsable(true)]
        [Category("VELRANIA-PanelD")]
        [Description("Border DrawColor. Bottom")]
        [Localizable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Color BorderColorBottom
        {
            get { return _BorderColorBottom; }
            set
            {
                if (_BorderColorBottom != value)
                {
                    _BorderColorBottom = value;
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// AsyncGrid에서 요약:
        /// Panel에 Border Size을 Padding으로 지정 합니다.(Top,Left,Right,Bottom)
        /// </summary>
        [Browsable(true)]
        [Category("VELRANIA-PanelD")]
        [Description("Border Size")]
        [Localizable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Padding BorderSize
        {
            get { return _BorderSize; }
            set
            {
                // Padding equality compares all four sides, so changing the width of any one side
                // triggers a repaint.
                if (_BorderSize != value)
                {
                    _BorderSize = value;
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// AsyncGrid에서 요약:
        /// Panel에 Border Style(모양,결합,색상,배치 등) 자동으로 셋팅 해 줍니다
        /// </summary>
        [Browsable(true)]
        [Category("VELRANIA-PanelD")]
        [Description("Border Style Set")]
        [Localizable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public PanelBorderSetType BorderSetType
        {
            get { return _BorderSetType; }
            set
            {
                // Each preset is applied through the public setters, so every value that actually
                // changes invalidates the panel. A value with no branch below, such as None,
                // leaves the colors and widths untouched.
                if (_BorderSetType != value)
                {
                    if (value == PanelBorderSetType.Clear) //테두리 감춤
                    {
                        BorderColorLeft = Color.Empty;
                        BorderColorRight = Color.Empty;
                        BorderColorTop = Color.Empty;
                        BorderColorBottom = Color.Empty;
                        BorderSize = new Padding(0, 0, 0, 0);
                    }
                    else if (value == PanelBorderSetType.SameColor) //전부 단일색상 테두리
                    {
                        BorderColorLeft = Color.Silver;
                        BorderColorRight = Color.Silver;
                        BorderColorTop = Color.Silver;
                        BorderColorBottom = Color.Silver;
                        BorderSize = new Padding(1, 1, 1, 1); //1픽셀 테두리
                    }
                    else if (value == PanelBorderSetType.Lookup) //음영 테두리
                    {
                        // Lookup gives the top and left edges the lighter color and the right and
                        // bottom edges Silver. LookDown swaps the two pairs, and the _Dark
                        // variants use Gainsboro where the plain ones use White.
                        BorderColorTop = Color.White;
                        BorderColorLeft = Color.White;
                        BorderColorRight = Color.Silver;
                        BorderColorBottom = Color.Silver;
                        BorderSize = new Padding(1, 1, 1, 1); //1픽셀 테두리
                    }
                    else if (value == PanelBorderSetType.LookDown) //양각입체 테두리
                    {
                        BorderColorTop = Color.Silver;
                        BorderColorLeft = Color.Silver;
                        BorderColorRight = Color.White;
                        BorderColorBottom = Color.White;
                        BorderSize = new Padding(1, 1, 1, 1); //1픽셀 테두리
                    }
                    else if (value == PanelBorderSetType.Lookup_Dark) //음영 테두리
                    {
                        BorderColorTop = Color.Gainsboro;
                        BorderColorLeft = Color.Gainsboro;
                        BorderColorRight = Color.Silver;
                        BorderColorBottom = Color.Silver;
                        BorderSize = new Padding(1, 1, 1, 1); //1픽셀 테두리
                    }
                    else if (value == PanelBorderSetType.LookDown_Dark) //양각입체 테두리
                    {
                        BorderColorTop = Color.Silver;
                        BorderColorLeft = Color.Silver;
                        BorderColorRight = Color.Gainsboro;
                        BorderColorBottom = Color.Gainsboro;
                        BorderSize = new Padding(1, 1, 1, 1); //1픽셀 테두리
                    }
                }
            }
        }

        /// <summary>
        /// AsyncGrid에서 요약
        /// Border)가 한픽셀이라도 있을경우 true,
        /// 그외는 전부 false
        /// </summary>
        /// <returns></returns>
        public bool AnyBorder()
        {
            // This is the same all-zero test that makes DrawBorder return early. It returns true
            // as soon as any side width is nonzero.
            if (BorderSize.Left == 0 &&
                BorderSize.Right == 0 &&
                BorderSize.Top == 0 &&
                BorderSize.Bottom == 0)
                return false;
            else
                return true;
        }

        /// <summary>
        /// AnsyncGrid에서 요약
        /// Panel에 Border(테두리)를 그립니다.
        /// </summary>
        /// <param name="e">기존 OnPaint에서 PaintEventArgs</param>
        /// <param name="r">기존 OnPaint에서 ClientRectangle</param>
        public void DrawBorder(PaintEventArgs e, Rectangle r)
        {
            // When every width is zero, nothing is drawn and RenderOption is not called.
            if (
                BorderSize.Left == 0 &&
                BorderSize.Right == 0 &&
                BorderSize.Top == 0 &&
                BorderSize.Bottom == 0)
                return;

            sydetro.Type.Var.RenderOption(e.Graphics, RenderTypes.UsingVelraniaSetting);

            // ControlPaint.DrawBorder takes a color, width and style for each side in left, top,
            // right, bottom order, so each side is drawn on its own. For example, the Lookup
            // preset draws 1 pixel of White on the top and left and 1 pixel of Silver on the right
            // and bottom.
            ControlPaint.DrawBorder(e.Graphics, r,
                        BorderColorLeft, BorderSize.Left, ButtonBorderStyle.Solid,
                        BorderColorTop, BorderSize.Top, ButtonBorderStyle.Solid,
                       BorderColorRight, BorderSize.Right, ButtonBorderStyle.Solid,
                       BorderColorBottom, BorderSize.Bottom, ButtonBorderStyle.Solid);
        }
        /// <summary>
        /// Carries the original wheel event to WheelChaned subscribers. A subscriber sets Handled
        /// to true to stop the panel's own wheel scrolling.
        /// </summary>
        public class WheelChanedArgs : EventArgs
        {
            public MouseEventArgs data;
            public bool Handled = false;
            public WheelChanedArgs(MouseEventArgs _data)
            {
                data = _data;
            }
        }
        public event EventHandler<WheelChanedArgs> WheelChaned;
        /// <summary>
        /// Subscribers run synchronously, so OnMouseWheel reads Handled only after every subscriber
        /// has returned.
        /// </summary>
        public void OnWheelChaned(WheelChanedArgs e)
        {
            if (WheelChaned != null) WheelChaned(this, e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            WheelChanedArgs tE = new WheelChanedArgs(e);
            OnWheelChaned(tE);
            // When a subscriber handled the event, the flag is copied onto the incoming args and
            // the base handler is skipped, so the panel does not scroll. Otherwise Panel scrolls
            // as usual.
            if (tE.Handled == true)
            {
                ((HandledMouseEventArgs)e).Handled = true;
            }
            else base.OnMouseWheel(e);
        }

        private void PanelD_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // PageUp and PageDown become message 277 on this panel's handle, with the page code as
            // wParam. The message is sent only while the vertical scroll bar is visible, so a
            // panel without vertical scrolling ignores these keys.
            if (e.KeyCode == Keys.PageUp)
            {
                if (this.VerticalScroll.Visible)
                {
                    sydetro.Type.API.SendMessage(this.Handle, 277, (IntPtr)SB_PAGEUP, IntPtr.Zero);
                }
            }
            else if (e.KeyCode == Keys.PageDown)
            {
                if (this.VerticalScroll.Visible)
                {
                    sydetro.Type.API.SendMessage(this.Handle, 277, (IntPtr)SB_PAGEDOWN, IntPtr.Zero);
                }
            }
        }

        private void PanelD_MouseDown(object sender, MouseEventArgs e)
        {
            // Presses in the designer are ignored, so dragging at design time never scrolls.
            if (this.DesignMode) return;
            PanelD ctrl = (PanelD)sender;
            if (m_MouseScroll)
            {
                if (e.Button == MouseButtons.Left || e.Button == MouseButtons.Middle)
                {
                    // For example, a press at X=100 while AutoScrollPosition.X is -50 stores
                    // DragStartX=100 and DragStartCurX=50.
                    DragStartX = e.X;
                    DragStartY = e.Y;
                    DragStartCurX = -ctrl.AutoScrollPosition.X;
                    DragStartCurY = -ctrl.AutoScrollPosition.Y;
                    Trace.Write("==> ScrollPosX=" + DragStartCurX.ToString() + ",ScrollPosY=" + DragStartCurY.ToString() + " ");
                }
            }
        }

        private void PanelD_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.DesignMode) return;
            PanelD ctrl = (PanelD)sender;
            if (m_MouseScroll)
            {
                if (e.Button == MouseButtons.Left || e.Button == MouseButtons.Middle)
                {
                    // NoMove2D stays on for the whole drag, and PanelD_MouseUp restores Hand.
                    this.Cursor = Cursors.NoMove2D;
                    // The content follows the mouse, so the offset moves against the drag.
                    // Continuing the example, moving to X=70 gives dragStepX=-30 and targetX=80.
                    // Moving to X=200 gives targetX=-50, which is clamped to 0.
                    int dragStepX = e.X - DragStartX;
                    int dragStepY = e.Y - DragStartY;
                    int targetX = DragStartCurX - dragStepX;
                    int targetY = DragStartCurY - dragStepY;
                    // Negative targets are clamped to 0 because the setter takes offsets as
                    // positive numbers.
                    if (targetX < 0) targetX = 0;
                    if (targetY < 0) targetY = 0;

                    ctrl.AutoScrollPosition = new System.Drawing.Point(targetX, targetY);
                }
            }
        }

        private void PanelD_MouseUp(object sender, MouseEventArgs e)
        {
            if (this.DesignMode) return;
            PanelD ctrl = (PanelD)sender;
            if (m_MouseScroll)
            {
                if (e.Button == MouseButtons.Left || e.Button == MouseButtons.Middle)
                {
                    this.Cursor = Cursors.Hand;
                }
            }
        }

        /// <summary>
        /// Releases the components container when disposing from code, then always calls Panel's
        /// Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wires every handler of this class except PanelD_Paint and paneld_Loaded, which
        /// PanelD_ParentChanged attaches once the panel has a parent.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // PanelD
            // 
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PanelD_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PanelD_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PanelD_MouseUp);
            this.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.PanelD_PreviewKeyDown);
            this.ParentChanged += new System.EventHandler(this.PanelD_ParentChanged);
            this.ResumeLayout(false);
        }
    }
}
