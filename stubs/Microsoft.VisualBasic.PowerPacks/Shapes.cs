// Stand-in for Visual Basic Power Packs' ShapeContainer and LineShape: a transparent WinForms
// control that draws its line shapes and raises a line's DoubleClick when a double-click lands
// within a few pixels of it.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Microsoft.VisualBasic.PowerPacks
{
    public class LineShape
    {
        private int x1, y1, x2, y2;
        private int borderWidth = 1;
        private Color borderColor = SystemColors.WindowText;
        private DashStyle borderStyle = DashStyle.Solid;
        private bool visible = true;

        /// <summary>
        /// Only DoubleClick is raised here, and only through ShapeContainer's hit test; Power
        /// Packs' shapes also raise Click, mouse and key events.
        /// </summary>
        public event EventHandler DoubleClick;

        public string Name { get; set; } = "";
        public object Tag { get; set; }
        internal ShapeContainer Parent { get; set; }

        public int X1 { get { return x1; } set { x1 = value; Changed(); } }
        public int Y1 { get { return y1; } set { y1 = value; Changed(); } }
        public int X2 { get { return x2; } set { x2 = value; Changed(); } }
        public int Y2 { get { return y2; } set { y2 = value; Changed(); } }
        public int BorderWidth { get { return borderWidth; } set { borderWidth = value; Changed(); } }
        public Color BorderColor { get { return borderColor; } set { borderColor = value; Changed(); } }
        public DashStyle BorderStyle { get { return borderStyle; } set { borderStyle = value; Changed(); } }
        public bool Visible { get { return visible; } set { visible = value; Changed(); } }

        internal void Draw(Graphics g)
        {
            if (!visible) return;
            using (var pen = new Pen(borderColor, borderWidth) { DashStyle = borderStyle })
                g.DrawLine(pen, x1, y1, x2, y2);
        }

        internal bool HitTest(Point p)
        {
            float dx = x2 - x1, dy = y2 - y1;
            float len2 = dx * dx + dy * dy;
            float t = len2 == 0 ? 0 : Math.Max(0, Math.Min(1, ((p.X - x1) * dx + (p.Y - y1) * dy) / len2));
            float ex = x1 + t * dx - p.X, ey = y1 + t * dy - p.Y;
            return visible && Math.Sqrt(ex * ex + ey * ey) <= borderWidth / 2f + 3;
        }

        internal void OnDoubleClick(EventArgs e)
        {
            DoubleClick?.Invoke(this, e);
        }

        private void Changed()
        {
            Parent?.Invalidate();
        }
    }

    public class ShapeCollection : Collection<LineShape>
    {
        private readonly ShapeContainer owner;

        internal ShapeCollection(ShapeContainer owner)
        {
            this.owner = owner;
        }

        protected override void InsertItem(int index, LineShape item)
        {
            item.Parent = owner;
            base.InsertItem(index, item);
            owner.Invalidate();
        }

        protected override void RemoveItem(int index)
        {
            this[index].Parent = null;
            base.RemoveItem(index);
            owner.Invalidate();
        }

        protected override void ClearItems()
        {
            foreach (var s in this) s.Parent = null;
            base.ClearItems();
            owner.Invalidate();
        }
    }

    public class ShapeContainer : UserControl
    {
        public ShapeContainer()
        {
            Shapes = new ShapeCollection(this);
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer, true);
            BackColor = Color.Transparent;
            Dock = DockStyle.Fill;
        }

        public ShapeCollection Shapes { get; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            foreach (var s in Shapes) s.Draw(e.Graphics);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            for (int i = Shapes.Count - 1; i >= 0; i--)
                if (Shapes[i].HitTest(e.Location))
                {
                    Shapes[i].OnDoubleClick(e);
                    break;
                }
        }
    }
}
