/*
 * Canvas that lets outside code draw on it. Each render paints a transparent rectangle across the
 * whole control, then raises LowPaint with the DrawingContext so subscribers can add their own
 * drawing. While UseFirstLoad is on, rendering is held back until the control is loaded, unless
 * the pass was requested through Refresh. The canvas also keeps a lazily created, key-sorted list
 * of arbitrary tag objects that SetTag, GetTag, GetTagString and CopyTagList read and write.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using sydetro;
using System.Windows.Markup;
using System.Windows.Input;
using System.Windows.Media.Effects;
using System.Windows.Interop;
using sydetro.Type;
using System.Windows.Threading;
namespace sydetro.Wpf.Graph
{
    public class ImageCanvas : Canvas
    {
        public delegate void DrawOnRenderHandler(DrawOnRender e);

        /// <summary>
        /// Raised from OnRender after the background rectangle is drawn. Handlers receive the
        /// canvas and the DrawingContext of that render pass.
        /// </summary>
        public event DrawOnRenderHandler LowPaint;

        public void FireOnRender(DrawingContext _gr)
        {
            if (LowPaint != null) LowPaint(new DrawOnRender(_gr, this));
        }
        /// <summary>
        /// Set by Refresh and cleared by the next OnRender. This lets one requested redraw run even
        /// while IsLoaded is still false.
        /// </summary>
        private bool isRefresh = false;

        protected override void OnRender(DrawingContext drawingContext)
        {
            if (isRefresh)
            {
                isRefresh = false;
            }
            else
            {
                if (_UseFirstLoad)
                {
                    bool temp_isloaded = this.IsLoaded;
                    if (!temp_isloaded) return;
                }
            }

            // A Transparent fill over the full RenderSize makes the empty area hit-testable, so
            // mouse input reaches the canvas everywhere, not only where handlers drew.
            drawingContext.DrawRectangle(Brushes.Transparent, new Pen(), new Rect(new Point(0, 0), this.RenderSize));
            FireOnRender(drawingContext);
            base.OnRender(drawingContext);

        }
        /// <summary>
        /// Marks the next render as forced and invalidates the visual, so the next OnRender skips
        /// the IsLoaded check once.
        /// </summary>
        public void Refresh()
        {
            isRefresh = true;
            this.InvalidateVisual();
        }

        public void ForceRefresh()
        {
            this.UpdateLayout();
        }

        /// <summary>
        /// True by default, which makes OnRender return without drawing while IsLoaded is false.
        /// </summary>
        private bool _UseFirstLoad = true;

        public bool UseFirstLoad
        {
            get
            {
                return _UseFirstLoad;
            }
            set
            {
                _UseFirstLoad = value;
            }
        }
        public SortedList<string, object> TagLists = null;

        /// <summary>
        /// Builds a new SortedList with the same key/value pairs in key order. A null TagLists
        /// gives an empty list rather than null.
        /// </summary>
        public SortedList<string, object> CopyTagList()
        {
            SortedList<string, object> res = new SortedList<string, object>();
            if (TagLists == null) return res;
            for (int i = 0; i < TagLists.Count; i++)
            {
                res.Add(TagLists.Keys[i], TagLists.Values[i]);
            }
            return res;
        }
        public string[] TagKeys
        {
            get
            {
                if (TagLists == null) return new string[0];
                return TagLists.Keys.ToArray();
            }
        }
        /// <summary>
        /// For an existing key, null Data just removes the entry. A new key is added even when Data
        /// is null. SortedList.Add throws if Key is null.
        /// </summary>
        public void SetTag(string Key, object Data)
        {
            if (TagLists == null) TagLists = new SortedList<string, object>();
            if (TagLists == null) return;
            if (TagLists.ContainsKey(Key))
            {
                TagLists.Remove(Key);
                if (Data != null)
                {
                    TagLists.Add(Key, Data);
                }
            }
            else
            {
                if (TagLists == null) return;
                TagLists.Add(Key, Data);
            }
        }
        /// <summary>
        /// A key that ToTrim reduces to "" yields null. Otherwise this creates the tag list if it
        /// is absent and returns null for a key that isn't present.
        /// </summary>
        public object GetTag(string Key)
        {
            if (Key.ToTrim() == "") return null;
            object res = null;
            if (TagLists == null) TagLists = new SortedList<string, object>();
            if (TagLists == null) return res;
            if (TagLists.ContainsKey(Key)) res = TagLists[Key];
            return res;
        }
        /// <summary>
        /// Missing keys and null values both come back as "", so callers cannot tell them apart.
        /// </summary>
        public string GetTagString(string Key)
        {
            if (Key.ToTrim() == "") return "";
            object res = GetTag(Key);
            if (res == null) return "";
            return res.ToString();
        }

        /// <summary>
        /// Event argument that pairs the canvas with the DrawingContext passed to its OnRender.
        /// </summary>
        public class DrawOnRender
        {
            public ImageCanvas Sender;
            public DrawingContext gr = null;
            public DrawOnRender(DrawingContext _gr, ImageCanvas _Sender)
            {
                gr = _gr;
                Sender = _Sender;
            }
        }
    }
}
