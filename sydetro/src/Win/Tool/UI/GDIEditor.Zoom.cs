/*
 * Handles zoom and painting for a GDI editor control. Zoom-percent combo boxes and the public zoom
 * methods each end in a zoom factor (_ZoomX/_ZoomY) and a zoom mode. CalculateBaack turns these
 * into a scrollable virtual area on PanMain and requests a repaint. PanMain_Paint then builds a
 * GraphicData from padding, real size and zoom, and hands it to CorePaint. CorePaint runs two
 * OnItemPaint passes (before and after the full area), which raise ItemPaint, and then draws any
 * length or area measurement overlay. The shared state is the real size, the _zd/_zdr fit ratios
 * and the per-paint visible-item collections.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using System.Drawing;
using System.IO;
using System.Drawing.Drawing2D;

using sydetro.Type;

using Rect = System.Windows.Rect;
using SystemParameters = System.Windows.SystemParameters;

namespace sydetro.Win.Tool.UI
{
    public partial class GDIEditor : System.Windows.Forms.UserControl
    {
        #region zoom

        /// <summary>
        /// Fills a combo with zoom choices and wires it to the common change handler. The Tag
        /// selects how the handler reads the text: 1 means the percent is relative to the fit ratio
        /// _zd, and the list also offers the two fit modes; 0 means an absolute percent. Each combo
        /// is also added to ZoomComboBoxs.
        /// </summary>
        public void ZoomPercent(ComboBox ToolZoomPer, bool withMoreFunction)
        {
            if (withMoreFunction)
            {
                ToolZoomPer.DropDownStyle = ComboBoxStyle.DropDownList;
                ToolZoomPer.Items.Clear();
                // Tag 1 switches ToolZoomPer_SelectedIndexChanged to the branch that handles
                // CCBoxStringItem entries and the _zd-relative percent.
                ToolZoomPer.Tag = 1;
                ToolZoomPer.Items.Add(new CCBoxStringItem("넓이에 맞추기", "widthmatch"));
                ToolZoomPer.Items.Add(new CCBoxStringItem("높이에 맞추기", "heightmatch"));
                // These two loops together add entries for 1 % through 4999 % in steps of 1, after
                // the two match items.
                for (float Per = 1; Per < 100; Per += 1)
                {
                    ToolZoomPer.Items.Add(Per.ToString("0") + " %");
                }
                for (float Per = 100; Per < 5000; Per += 1)
                {
                    ToolZoomPer.Items.Add(Per.ToString("0") + " %");
                }
                ToolZoomPer.Text = "100 %";
                ToolZoomPer.SelectedIndexChanged += ToolZoomPer_SelectedIndexChanged;
                ToolZoomPer.KeyUp += ToolZoomPer_KeyUp;
                ZoomComboBoxs.Add(ToolZoomPer);
            }
            else
            {
                ToolZoomPer.DropDownStyle = ComboBoxStyle.DropDown;
                ToolZoomPer.Items.Clear();
                ToolZoomPer.Tag = 0;
                // The absolute list starts at 10 % and rises by 5 points per entry while the
                // factor stays below 50. Each factor is multiplied by 100 and converted to an
                // integer before it is formatted.
                for (float f = 0.05f, Per = 0.1f;
                    Per < 50;
                    Per += f)
                {
                    ToolZoomPer.Items.Add((Per * 100).ToInteger().ToString("0") + " %");
                }
                ToolZoomPer.Text = "100 %";
                ToolZoomPer.SelectedIndexChanged += ToolZoomPer_SelectedIndexChanged;
                ZoomComboBoxs.Add(ToolZoomPer);
            }
        }

        /// <summary>
        /// Only combos set up in relative mode get this handler. Pressing Return applies whatever
        /// text is in the box, as if a new item had been selected.
        /// </summary>
        private void ToolZoomPer_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                ToolZoomPer_SelectedIndexChanged(sender, null);
            }
        }

        /// <summary>
        /// Lets callers re-apply a combo's current text or selection without a user event; the
        /// handler ignores the EventArgs, so passing null is fine.
        /// </summary>
        public void ForcedComboZoomPerChanged(ComboBox cmb)
        {
            ToolZoomPer_SelectedIndexChanged(cmb, null);
        }

        /// <summary>
        /// Converts the combo's current text or item into a zoom change. The sender must be a
        /// ComboBox whose Tag was set by ZoomPercent. Out-of-range values are dropped later by
        /// ChangeZoom, which ignores anything outside _ZoomMin.._ZoomMax.
        /// </summary>
        private void ToolZoomPer_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (BlockingZoomCombo) return;
            ComboBox o = (ComboBox)sender;
            ZoomComboBoxBlocking = true;
            // Mode 0: text "150 %" has "%" removed and is trimmed to 150, so ChangeZoom receives
            // 1.5.
            int Mode = o.Tag.ToInteger();
            if (Mode == 0)
            {

                float v = o.Text.RemoveRight("%").ToTrim().ToFloat();
                ChangeZoom(v / 100);

            }
            else
            {
                CCBoxStringItem x = o.SelectedItem as CCBoxStringItem;
                if (x == null)
                {
                    float v = o.Text.RemoveRight("%").ToTrim().ToFloat();
                    // A plain string entry, or typed text, in relative mode. If no fit ratio has
                    // been computed (_zd <= 0), the percent is absolute. Otherwise it scales _zd.
                    if (_zd <= 0)
                    {
                        ChangeZoom((float)(v / 100));
                    }
                    else
                    {
                        // Example: with _zd = 0.5 (the content fits at half size), "50 %" gives
                        // 0.5 * 50 / 100 = 0.25.
                        float v2 = (float)(_zd * v / 100);
                        ChangeZoom(v2);
                    }
                }
                else
                {
                    //특별한 기능
                    if (x.Value == "widthmatch")
                    {
                        // Picking a match item only changes the mode; the factor itself is
                        // computed later by CalculateZoomSize.
                        ZoomMode = GDIZoomType.WidthMatch;
                    }
                    else if (x.Value == "heightmatch")
                    {
                        ZoomMode = GDIZoomType.HeightMatch;
                    }
                    else if (x.Value == "realsize")
                    {
                        //Zoom 기능으로 변신
                        if (_zd <= 0)
                        {
                            // Without a computed fit ratio, "realsize" falls back to a factor of
                            // 1. Otherwise it uses _zdr, which CalculateZDZoom derives from
                            // ZDRealSized.
                            ChangeZoom(1);
                        }
                        else
                        {
                            ChangeZoom((float)(_zdr));
                        }
                    }
                    else
                    {
                        //Zoom 기능으로 변신
                        float v = o.Text.RemoveRight("%").ToTrim().ToFloat();
                        if (_zd <= 0)
                        {
                            ChangeZoom((float)(v / 100));
                        }
                        else
                        {
                            float v2 = (float)(_zd * v / 100);
                            ChangeZoom(v2);
                        }
                    }
                }
            }
            ZoomComboBoxBlocking = false;
        }

        /// <summary>
        /// The first paint also runs GDIEditor_Load and raises BeforeShown before anything is
        /// drawn, and Showned after drawing. Handlers of those events can therefore rely on the
        /// render options and the first CorePaint having run in that order.
        /// </summary>
        void PanMain_Paint(object sender, PaintEventArgs e)
        {
            // BlockPaint skips the whole paint, including the first-paint load, so the load runs
            // on the first paint after the block is lifted.
            if (BlockPaint) return;

            #region Graphic Render Quality


            if (DrawingQuality == RenderTypes.UsingVelraniaSetting)
            {
                Var.RenderOption(e.Graphics, sydetro.Type.RenderTypes.UsingVelraniaSetting);
            }
            else
            {
                Var.RenderOption(e.Graphics, DrawingQuality);
            }

            #endregion


            #region Painting
            // is_PanMain_Painting stays true from here until the preview refresh is done, marking
            // the span in which the main surface is being drawn.
            is_PanMain_Painting = true;

            bool Is_First_Paint = false;
            if (!_isShown)
            {
                //FirstPaint
                GDIEditor_Load(null, null);
                Is_First_Paint = true;
                _isShown = true;

                OnBeforeShown(new BeforeShownArgs());
            }

            #region Graphiric Data
            // GraphicData bundles padding, panel, real size and per-axis zoom. It gives CorePaint
            // and the item handlers one consistent view of the coordinate mapping for this paint.
            GraphicData gData = new GraphicData(AreaPadding, PanMain, RealSize, ZoomX, ZoomY)
            {

            };
            #endregion

            CorePaint(gData, e.Graphics);

            DrawBorder(e, PanMain.ClientRectangle);
            if (Is_First_Paint)
            {
                OnShowned(new ShownedArgs());
            }



            // The preview is not refreshed while ScrollMouseMode is on.
            if (!ScrollMouseMode) RefreshPreview();
            is_PanMain_Painting = false;
            #endregion
        }

        /// <summary>
        /// Scrolling shifts AutoScrollPosition, so the content must be repainted at the new offset.
        /// </summary>
        private void PanMain_Scroll(object sender, ScrollEventArgs e)
        {
            InvalidateCore();
        }

        /// <summary>
        /// Decides the content's logical size. In ImageViewer mode this is the bitmap size.
        /// Otherwise it is the forced size, or the panel's pixel size when the forced size is 0 x
        /// 0. RealSizeChanged is raised only when width or height actually changes.
        /// </summary>
        private void CalculateRealSize()
        {
            var old = new System.Windows.Size()
            {
                Width = _RealSize.Width,
                Height = _RealSize.Height
            };
            // In ImageViewer mode with no bitmap loaded, _RealSize keeps its previous value here
            // before the fallbacks below.
            if (Mode == GDIEditorMode.ImageViewer)
            {
                //이미지
                if (bmp != null) _RealSize = new System.Windows.Size(bmp.Width, bmp.Height);
            }
            else
            {
                //할당된 크기
                if (ForcedSize.Width == 0 && ForcedSize.Height == 0)
                {
                    //화면에 보이는 경계선
                    _RealSize = new System.Windows.Size(PanMain.Width, PanMain.Height);
                }
                else
                {
                    _RealSize = _ForcedSize;
                }
            }
            // Fallback chain for a non-positive width: try the forced size first, then 100 x 100.
            // This keeps the later divisions by _RealSize.Width away from zero. Only the width is
            // checked.
            if (_RealSize.Width <= 0) _RealSize = _ForcedSize;
            if (_RealSize.Width <= 0) _RealSize = new System.Windows.Size(100, 100);
            // old was captured before any branch ran, so this compares against the size at entry,
            // including any fallback applied above.
            if (old.Width != _RealSize.Width || old.Height != _RealSize.Height)
                OnRealSizeChanged(new RealSizeChangedArgs(old, _RealSize));
        }

        /// <summary>
        /// Recomputes _ZoomX/_ZoomY for the current ZoomMode from the panel client area minus
        /// AreaPadding. The fit modes are therefore re-derived every time this runs, while Zoom
        /// mode keeps the factor already stored.
        /// </summary>
        private void CalculateZoomSize()
        {
            CalculateRealSize();

            // FixMode uses the fit ratio _zd as the factor, or 1 when _zd has not been computed.
            // Space the zoomed content does not cover is left as is.
            if (ZoomMode == GDIZoomType.FixMode)
            {
                //_zd만큼 줌하고 남는 영역은 채우지 않는다.
                if (_zd > 0)
                {
                    _ZoomY = _ZoomX = _zd;
                }
                else
                {
                    _ZoomY = _ZoomX = 1;
                }
            }
            else if (ZoomMode == GDIZoomType.Zoom)
            {
                // Zoom mode keeps the current X factor and forces Y and _Zoom to match it, so any
                // stretch ratio left over from another mode is removed.
                double zoomsize = _ZoomX;
                _Zoom = _ZoomY = _ZoomX = zoomsize;
            }
            else if (ZoomMode == GDIZoomType.Stretch)
            {
                //원본 크기를 무시하고 설정된 크기로 늘인다.
                System.Windows.Size newSize = new System.Windows.Size()
                {
                    Width = PanMain.ClientRectangle.Width - AreaPadding.Left - AreaPadding.Right,
                    Height = PanMain.ClientRectangle.Height - AreaPadding.Top - AreaPadding.Bottom,
                };

                // Stretch scales each axis on its own. Example: an 800 x 600 area over 400 x 400
                // content gives _ZoomX 2 and _ZoomY 1.5.
                _ZoomX = newSize.Width / _RealSize.Width;
                _ZoomY = newSize.Height / _RealSize.Height;
            }
            else if (ZoomMode == GDIZoomType.Ratio)
            {
                //원본 크기에서 설정된 크기에 가장 근접한 비율로 늘인다.
                VECTOR nssss = iasm.Picture.RatioSizeD(PanMain.ClientRectangle.Width - AreaPadding.Left - AreaPadding.Right,
                    PanMain.ClientRectangle.Height - AreaPadding.Top - AreaPadding.Bottom, _RealSize.Width, _RealSize.Height, false);
                // Ratio takes the size RatioSizeD returns for the available area and the real
                // size, and divides each axis by the real size.
                System.Windows.Size newSize = new System.Windows.Size() { Width = nssss.Width, Height = nssss.Height };
                _ZoomX = newSize.Width / _RealSize.Width;
                _ZoomY = newSize.Height / _RealSize.Height;
            }
            else if (ZoomMode == GDIZoomType.WidthMatch)
            {
                //원본 크기에서 설정된 넓이에 맞추는 것이다.
                double newWidth = PanMain.ClientRectangle.Width - AreaPadding.Left - AreaPadding.Right;
                double OriginWidth = _RealSize.Width;
                double OriginHeight = _RealSize.Height;
                double NewHeight = newWidth * OriginHeight / OriginWidth;
                System.Windows.Size newSize = new System.Windows.Size() { Width = newWidth, Height = NewHeight };
                // Only the width is used: the vertical scrollbar width is subtracted first, so
                // that a scrollbar does not itself force horizontal scrolling. Example: 1000
                // available, 17 scrollbar, 500 real width gives (1000 - 17) / 500 = 1.966.
                _ZoomY = _ZoomX = (float)((newSize.Width - SystemParameters.VerticalScrollBarWidth) / _RealSize.Width);
            }
            else if (ZoomMode == GDIZoomType.HeightMatch)
            {
                //원본 크기에서 설정된 높이에 맞춤
                double newHeight = PanMain.ClientRectangle.Height - AreaPadding.Top - AreaPadding.Bottom;
                double OriginWidth = _RealSize.Width;
                double OriginHeight = _RealSize.Height;
                double NewWidth = newHeight * OriginWidth / OriginHeight;
                System.Windows.Size newSize = new System.Windows.Size() { Width = NewWidth, Height = newHeight };
                // Mirror of WidthMatch: the horizontal scrollbar height is subtracted from the
                // available height before dividing by the real height.
                _ZoomY = _ZoomX = (float)((newSize.Height - SystemParameters.HorizontalScrollBarHeight) / _RealSize.Height);
            }

            // _LastRealSize tracks the size from the previous call of this method, separate from
            // the comparison CalculateRealSize makes itself.
            if (_LastRealSize.Width != _RealSize.Width || _LastRealSize.Height != _RealSize.Height)
            {
                OnRealSizeChanged(new RealSizeChangedArgs(_LastRealSize, _RealSize));
            }
            _LastRealSize = _RealSize;
        }

        /// <summary>
        /// Recomputes zoom, then sizes PanMain's scroll area to the zoomed content plus padding.
        /// Pass false to defer the repaint, as ZoomIn and ZoomOut do so they can set the scroll
        /// position first.
        /// </summary>
        public void CalculateBaack(bool DoInvalidate = true)
        {
            CalculateZoomSize();
            // These modes, and the enum's default value, can make content larger than the panel,
            // so they get a scroll area. Stretch, Ratio and FixMode fall to the else branch and
            // turn scrolling off.
            if (_ZoomMode == GDIZoomType.Zoom
                ||
                _ZoomMode == default(GDIZoomType)
                ||
                _ZoomMode == GDIZoomType.WidthMatch
                ||
                _ZoomMode == GDIZoomType.HeightMatch)
            {
                // Example: ZoomSize 1200 x 900 with padding 10 on each side gives a virtual size
                // of 1220 x 920.
                Size VirtualSize = new Size()
                {
                    Width = (int)ZoomSize.Width + AreaPadding.Left + AreaPadding.Right,
                    Height = (int)ZoomSize.Height + AreaPadding.Top + AreaPadding.Bottom
                };

                // Scrolling is turned off only when the panel's outer size equals the virtual size
                // exactly. AutoScrollMinSize is reassigned only when it differs, to avoid needless
                // layout updates.
                if (PanMain.Size.Width != VirtualSize.Width || PanMain.Size.Height != VirtualSize.Height)
                {
                    PanMain.AutoScroll = true;
                    if (VirtualSize.Width != PanMain.AutoScrollMinSize.Width || VirtualSize.Height != PanMain.AutoScrollMinSize.Height)
                    {
                        PanMain.AutoScroll = true;
                        PanMain.AutoScrollMinSize = VirtualSize;
                    }
                }
                else
                {
                    PanMain.AutoScroll = false;
                }
            }
            else
            {
                PanMain.AutoScroll = false;
            }
            if (DoInvalidate) InvalidateCore();
        }

        public void ChangedColumn()
        {
            //일단 여기를 거치도록 한다.
        }
        #endregion

        #region method
        #region 초기화 Initailizes
        /// <summary>
        /// Manual mode draws onto a fixed logical canvas of m_ForcedSize. The SizeF is copied into
        /// a WPF Size, and the real size and scroll area are set up immediately.
        /// </summary>
        public void Initalize_Manual(SizeF m_ForcedSize, MathMainMax _MathMinMaxData = null)
        {
            _Mode = GDIEditorMode.Manual;
            _ForcedSize = new System.Windows.Size(m_ForcedSize.Width, m_ForcedSize.Height);
            MathMinMaxData = _MathMinMaxData;

            CalculateRealSize();
            CalculateBaack();
        }

        /// <summary>
        /// Same as the SizeF overload; it also takes the optional min/max data that CorePaint
        /// passes to MathMainData.
        /// </summary>
        public void Initalize_Manual(System.Windows.Size m_ForcedSize, MathMainMax _MathMinMaxData = null)
        {
            _Mode = GDIEditorMode.Manual;
            _ForcedSize = m_ForcedSize;
            MathMinMaxData = _MathMinMaxData;
            CalculateRealSize();
            CalculateBaack();
        }

        /// <summary>
        /// _bmp의 원본 이미지의 크기와 무관하게 설정된 크기에 이미지를 표시한다. 화면 비율은 유지된다.
        /// </summary>
        /// <param name="m_ForcedSize">설정할 크기</param>
        /// <param name="_bmp">설정될 이미지</param>
        public void Initalize_Manual(System.Windows.Size m_ForcedSize, Bitmap _bmp)
        {
            // The bitmap is attached after the size calculation. In Manual mode the real size
            // comes from the forced size, so the image is drawn scaled to it. A null _bmp keeps
            // the current bitmap.
            _Mode = GDIEditorMode.Manual;
            _ForcedSize = m_ForcedSize;
            CalculateRealSize();
            CalculateBaack();

            if (_bmp != null)
            {
                if (bmp != null)
                {
                    bmp.Dispose();
                    bmp = null;
                }
                bmp = _bmp;
            }
        }

        /// <summary>
        /// _BitmapFileName의 원본 이미지의 크기와 무관하게 설정된 크기에 이미지를 표시한다. 화면 비율은 유지된다.
        /// </summary>
        /// <param name="m_ForcedSize">설정할 크기</param>
        /// <param name="_BitmapFileName">이미지가 저장된 경로</param>
        public void Initalize_Manual(System.Windows.Size m_ForcedSize, string _BitmapFileName)
        {
            _Mode = GDIEditorMode.Manual;
            _ForcedSize = m_ForcedSize;

            CalculateRealSize();
            CalculateBaack();

            // An empty file name keeps any current bitmap; otherwise the old bitmap is disposed
            // before the new one is loaded from disk.
            this.BitmapFileName = _BitmapFileName;
            if (_BitmapFileName != "")
            {
                if (bmp != null)
                {
                    bmp.Dispose();
                    bmp = null;
                }
                bmp = new Bitmap(BitmapFileName);
            }
        }

        /// <summary>
        /// The editor takes the passed bitmap and disposes the previous one. Nothing is
        /// recalculated here: the real size follows the bitmap only on the next CalculateRealSize
        /// call, for example through CalculateBaack or CalculateZDZoom.
        /// </summary>
        public void Initalize_ImageViewer(Bitmap _bmp)
        {
            _Mode = GDIEditorMode.ImageViewer;

            if (bmp != null)
            {
                bmp.Dispose();
                bmp = null;
            }
            bmp = _bmp;
        }

        /// <summary>
        /// Loads the image from disk into a new Bitmap; the previous bitmap is disposed first.
        /// </summary>
        public void Initalize_ImageViewer(string _BitmapFileName)
        {
            _Mode = GDIEditorMode.ImageViewer;
            BitmapFileName = _BitmapFileName;
            if (bmp != null)
            {
                bmp.Dispose();
                bmp = null;
            }
            bmp = new Bitmap(BitmapFileName);
        }
        #endregion

        #region ZD Method

        /// <summary>
        /// Stores the reference size that "realsize" zoom maps to and recomputes both fit ratios.
        /// </summary>
        public void ApplyZDZoom(System.Windows.Size onerealsize)
        {
            ZDRealSized = onerealsize;
            CalculateZDZoom();
        }

        /// <summary>
        /// Computes _zd, the largest uniform factor at which the content fits in the padded client
        /// area, and _zdr, the factor that maps the real size onto ZDRealSized.
        /// </summary>
        private void CalculateZDZoom()
        {
            CalculateRealSize();

            Rectangle screenRectangle = Screen.FromControl(this).Bounds;
            Size vs = new Size()
            {
                Width = PanMain.ClientRectangle.Width - AreaPadding.Left - AreaPadding.Right,
                Height = PanMain.ClientRectangle.Height - AreaPadding.Top - AreaPadding.Bottom
            };

            // Example: a padded area of 800 x 600 over 1600 x 900 content gives 0.5 and about
            // 0.667; the smaller, 0.5, is used so both axes fit.
            double ZD = (vs.Width) / _RealSize.Width;
            double ZD2 = (vs.Height) / _RealSize.Height;
            _zd = Math.Min(ZD, ZD2);

            // Same min-of-axes rule as _zd, but against ZDRealSized instead of the panel area.
            System.Windows.Size vs2 = ZDRealSized;
            double ZDR = (vs2.Width) / _RealSize.Width;
            double ZDR2 = (vs2.Height) / _RealSize.Height;
            _zdr = Math.Min(ZDR, ZDR2);
        }
        #endregion

        #region 크기조정 함수들
        /// <summary>
        /// Fits the whole content into the panel with one uniform factor. This uses the panel's
        /// outer Width/Height, not its client rectangle.
        /// </summary>
        public void ChangeZoomByRatio()
        {
            CalculateRealSize();
            Size nsss = new Size()
            {
                Width = PanMain.Width - AreaPadding.Left - AreaPadding.Right,
                Height = PanMain.Height - AreaPadding.Top - AreaPadding.Bottom
            };

            double ZD = (nsss.Width) / _RealSize.Width;
            double ZD2 = (nsss.Height) / _RealSize.Height;
            _ZoomX = _ZoomY = _Zoom = Math.Min(ZD, ZD2);
            // The result is stored as a plain Zoom factor, not as a fit mode.
            _ZoomMode = GDIZoomType.Zoom;
            CalculateBaack();
            OnZoomChanged(new ZoomChangedArgs(Zoom, _ZoomX, _ZoomY, CanScroll, _ZoomMode, _zd));
            InvalidateCore();
        }

        /// <summary>
        /// Fits the content to the padded client width once and stores the result as a Zoom factor,
        /// then raises ZoomChanged and repaints.
        /// </summary>
        public void ChangeZoomByWidthMatch()
        {
            CalculateRealSize();
            double newWidth = PanMain.ClientRectangle.Width - AreaPadding.Left - AreaPadding.Right;
            double OriginWidth = _RealSize.Width;
            double OriginHeight = _RealSize.Height;
            double NewHeight = newWidth * OriginHeight / OriginWidth;
            System.Windows.Size nsss = new System.Windows.Size() { Width = newWidth, Height = NewHeight };

            // The scrollbar width is subtracted as in CalculateZoomSize's WidthMatch branch. The
            // computed height is not used.
            _ZoomX = _ZoomY = (nsss.Width - SystemParameters.VerticalScrollBarWidth) / _RealSize.Width;
            _ZoomMode = GDIZoomType.Zoom;
            CalculateBaack();
            OnZoomChanged(new ZoomChangedArgs(Zoom, _ZoomX, _ZoomY, CanScroll, _ZoomMode, _zd));
            InvalidateCore();
        }

        /// <summary>
        /// Height-fit counterpart of ChangeZoomByWidthMatch. Invalidate can suppress the repaint,
        /// and ScroolToRight moves the view to the right edge after the scroll area is resized.
        /// </summary>
        public void ChangeZoomByHeightMatch(bool Invalidate = true, bool ScroolToRight=false)
        {
            CalculateRealSize();
            double newHeight = PanMain.ClientRectangle.Height - AreaPadding.Top - AreaPadding.Bottom;
            double OriginWidth = _RealSize.Width;
            double OriginHeight = _RealSize.Height;
            double NewWidth = newHeight * OriginWidth / OriginHeight;
            System.Windows.Size nsss = new System.Windows.Size() { Width = NewWidth, Height = newHeight };

            _ZoomX = _ZoomY = (nsss.Height - SystemParameters.HorizontalScrollBarHeight) / _RealSize.Height;
            _ZoomMode = GDIZoomType.Zoom;
            CalculateBaack();
            OnZoomChanged(new ZoomChangedArgs(Zoom, _ZoomX, _ZoomY, CanScroll, _ZoomMode, _zd));

            // This runs after CalculateBaack so that AutoScrollMinSize already holds the new
            // virtual width when it is used as the X scroll position.
            if (ScroolToRight)
            {
                var fullWidth = PanMain.AutoScrollMinSize.Width;
                if (PanMain.AutoScrollPosition.X != fullWidth) PanMain.AutoScrollPosition = new Point(fullWidth, PanMain.AutoScrollPosition.Y);
            }
               
            

            if(Invalidate) InvalidateCore();
        }

        /// <summary>
        /// Sets an absolute uniform zoom. Values outside _ZoomMin.._ZoomMax are ignored without any
        /// event, and then the mode, factors and scroll area stay unchanged.
        /// </summary>
        public void ChangeZoom(float newZoom, bool FireEvents = true)
        {
            float nzoom = (float)newZoom;
            if (nzoom <= _ZoomMax && nzoom >= _ZoomMin)
            {
                _ZoomMode = GDIZoomType.Zoom;
                _Zoom = newZoom;
                _ZoomX = _ZoomY = _Zoom;
                CalculateBaack();
                if (FireEvents) OnZoomChanged(new ZoomChangedArgs(Zoom, _ZoomX, _ZoomY, CanScroll, _ZoomMode, _zd));
            }
        }

        /// <summary>
        /// Multiplies the zoom by _ZoomStep while keeping the center of the visible region fixed.
        /// The visible rectangle is converted to source units at the old zoom, shrunk by the step
        /// around its center, and its new top-left times the new zoom becomes the scroll position.
        /// </summary>
        public void ZoomIn()
        {
            // The limit is checked before anything changes; at the maximum only a repaint happens.
            double newzoom = _ZoomX * _ZoomStep;
            if (newzoom <= _ZoomMax)
            {
                // 기존 창에서 보여지고 있는 포인트
                double dLeft = -PanMain.AutoScrollPosition.X / ZoomX;
                double dTop = -PanMain.AutoScrollPosition.Y / ZoomY;
                double dWidth = PanMain.Width / ZoomX;
                double dHeight = PanMain.Height / ZoomY;
                Rect rt = new Rect(dLeft, dTop, dWidth, dHeight);

                // 기존 창에서 보여지고 있는 센터 포인트
                System.Windows.Point sp = new System.Windows.Point(rt.X + (rt.Width / 2), rt.Y + (rt.Height / 2));

                // 줌 레벨에 따라 보여지는 영역의 크기
                System.Windows.Size dSize = new System.Windows.Size(rt.Width / _ZoomStep, rt.Height / _ZoomStep);
                System.Windows.Size dHalfSize = new System.Windows.Size(dSize.Width / 2, dSize.Height / 2);

                Rect drt2 = new Rect(sp.X - dHalfSize.Width, sp.Y - dHalfSize.Height, dSize.Width, dSize.Height);
                _ZoomMode = GDIZoomType.Zoom;
                _Zoom = newzoom;
                _ZoomX = _ZoomY = _Zoom;
                CalculateBaack(false);
                OnZoomChanged(new ZoomChangedArgs(Zoom, _ZoomX, _ZoomY, CanScroll, _ZoomMode, _zd));
                // Example: zoom 1, step 2, scroll (0,0), panel 400 x 300. The visible rect is
                // (0,0,400,300) with center (200,150); the new size is 200 x 150 at (100,75); at
                // zoom 2 the scroll position becomes (200,150).
                System.Windows.Point pt = new System.Windows.Point(drt2.X * newzoom, drt2.Y * newzoom);
                PanMain.AutoScrollPosition = pt.ToPoint();
            }

            InvalidateCore();
        }

        /// <summary>
        /// Inverse of ZoomIn: divides by _ZoomStep, checks _ZoomMin, and grows the visible source
        /// rectangle around the same center.
        /// </summary>
        public void ZoomOut()
        {
            double newzoom = _ZoomX / _ZoomStep;
            if (newzoom >= _ZoomMin)
            {


                // 기존 창에서 보여지고 있는 포인트
                double dLeft = -PanMain.AutoScrollPosition.X / ZoomX;
                double dTop = -PanMain.AutoScrollPosition.Y / ZoomY;
                double dWidth = PanMain.Width / ZoomX;
                double dHeight = PanMain.Height / ZoomY;
                Rect rt = new Rect(dLeft, dTop, dWidth, dHeight);

                // 기존 창에서 보여지고 있는 센터 포인트
                System.Windows.Point sp = new System.Windows.Point(rt.X + (rt.Width / 2), rt.Y + (rt.Height / 2));

                // 줌 레벨에 따라 보여지는 영역의 크기
                System.Windows.Size dSize = new System.Windows.Size(rt.Width * _ZoomStep, rt.Height * _ZoomStep);
                System.Windows.Size dHalfSize = new System.Windows.Size(dSize.Width / 2, dSize.Height / 2);

                // The enlarged rectangle keeps the old center. Example: center (200,150), new size
                // 800 x 600, new top-left (-200,-150).
                Rect drt2 = new Rect(sp.X - dHalfSize.Width, sp.Y - dHalfSize.Height, dSize.Width, dSize.Height);
                _ZoomMode = GDIZoomType.Zoom;
                _Zoom = newzoom;
                _ZoomX = _ZoomY = _Zoom;
                CalculateBaack(false);
                OnZoomChanged(new ZoomChangedArgs(Zoom, _ZoomX, _ZoomY, CanScroll, _ZoomMode, _zd));
                System.Windows.Point pt = new System.Windows.Point(drt2.X * newzoom, drt2.Y * newzoom);
                PanMain.AutoScrollPosition = pt.ToPoint();
            }
            InvalidateCore();
        }
        #endregion

        #region 함수
        /// <summary>
        /// Passes the source bitmap, alpha and brightness shift to iasm.Picture.Grayscale; the
        /// defaults are 150 and -30.
        /// </summary>
        public Bitmap MakeDisableBitmap(Bitmap source, int DisbleAlpha = 150, int DisbleBrightMove = -30)
        {
            return iasm.Picture.Grayscale(source, DisbleAlpha, DisbleBrightMove);
        }

        #endregion
        #endregion



        /// <summary>
        /// Runs each paint pass. It resets the visible-item collections, calls OnItemPaint for the
        /// BeforeFullArea and then the AfterFullArea pass over the full real-size area, and in
        /// main-paint mode draws the measurement overlays last, so they sit above the items.
        /// </summary>
        private void CorePaint(GraphicData gData, Graphics g)
        {
            is_CorePaing = true;
            #region ShowList
            // New collections on every paint: both item passes share these through OnItemPaint, so
            // they hold only what this paint records.
            VisibleKeys = new List<string>();
            VisibleKeysSTR = new StringWriter();
            List_Location_Info = new List<ItemLocationInfo>();
            ALL_Location_Info = new SortedList<string, ItemLocationInfo>();

            AnyNewData = 0;
            #endregion

            #region IEGE Present Function: Paint


            Rect defaultdrawarea = new Rect()
            {
                X = 0,
                Y = 0,
                Width = _RealSize.Width,
                Height = _RealSize.Height
            };

            // One MathMainData, built from the min/max data and the reverse flags, is shared by
            // both passes so that they map coordinates the same way.
            MathMainData mathData = new MathMainData(MathMinMaxData, _ReverseX,_ReverseY);
            ItemPaintArgs ip = new ItemPaintArgs(gData, g, DrawingItemType.BeforeFullArea, defaultdrawarea, mathData);
            OnItemPaint(ip);

            ItemPaintArgs ip2 = new ItemPaintArgs(gData, g, DrawingItemType.AfterFullArea, defaultdrawarea, mathData);
            OnItemPaint(ip2);


            // The measurement overlays are drawn only for the main surface, not for other targets
            // such as the preview.
            if (gData.Mode == PaintGraphicMode.MainPaint)
            {
                #region 길이 재기
                if (auto_meas)
                {
                    // The text height of a sample string is measured once and cached; a width of 0
                    // means not measured yet.
                    if (Meas_Line_measfnt.Width == 0) Meas_Line_measfnt = ip2.g.MeasureString("가나다", Meas_Line_fnt);
                    System.Windows.Point p = auto_Measstart;
                    System.Windows.Point p2 = auto_Measend;
                    Color c = Meas_Line_Last_Color;
                    // A zero coordinate on either point counts as unset, so no line is drawn until
                    // all four values are non-zero.
                    if (p.X != 0 && p.Y != 0 && p2.X != 0 && p2.Y != 0)
                    {
                        using (Pen pe = new Pen(c))
                        {
                            ip2.DrawLine(pe, p, p2);
                            NormalLine(ip2, p, p2, pe, true);
                            NormalLine(ip2, p, p2, pe, false);
                            double YY = p.Y - ip2.Trans_PixelToSourceY(Meas_Line_measfnt.Height - FontSpace);
                            if (p.Y >= p2.Y) YY = p.Y + ip2.Trans_PixelToSourceY(FontSpace);

                            // The label is the Euclidean length. Example: (1,1) to (4,5) gives
                            // sqrt(9 + 16) = 5. It is placed below the end point, with FontSpace
                            // converted from pixels to source units.
                            ip2.DrawString(Math.Abs(Math.Sqrt(Math.Pow(p2.X - p.X, 2) + Math.Pow(p2.Y - p.Y, 2))).ToString(MeasFormat) + RealSizeUnit,
                                Meas_Line_fnt,
                                new SolidBrush(c),
                                new System.Windows.Point(p2.X, p2.Y + ip2.Trans_PixelToSourceY(FontSpace))
                                );
                        }
                    }
                }
                #endregion

                #region 면적 재기
                if (auto_area)
                {
                    Rect r = auto_measrect;
                    Color c = Meas_Area_Last_Color;
                    System.Diagnostics.Debug.WriteLine(UtilMouseDowned + " W:" + r.Width + " H:" + r.Height);
                    // Only a rectangle with positive width and height is drawn.
                    if (r.Width > 0 && r.Height > 0)
                    {
                        #region 면적

                        ip2.DrawRectangle(new Pen(c),
                           r
                            );

                        // The area is multiplied from the formatted width and height, so it
                        // matches the rounded numbers shown. Example with "0.0": 2.34 x 3 shows
                        // 2.3 x 3.0 and 6.9.
                        ip2.DrawString("[" + r.Width.ToString(MeasFormat) + RealSizeUnit + " x " + r.Height.ToString(MeasFormat) + RealSizeUnit + "]\r\n" + (r.Width.ToString(MeasFormat).ToDouble() * r.Height.ToString(MeasFormat).ToDouble()).ToString(MeasFormat) + RealSizeUnit + "²",
                            Meas_Area_fnt,
                            new SolidBrush(c),
                            new System.Windows.Point(r.Right, r.Bottom + ip2.Trans_PixelToSourceY(FontSpace))
                            );
                        #endregion
                    }
                }
                #endregion
            }

            is_CorePaing = false;
            #endregion
        }

        /// <summary>
        /// 코어 Paint 이벤트 (ZoomX, ZoomY, RealSize 둥의 기본 정보는 가공된 정보임)
        /// </summary>
        /// <param name="e"></param>
        public void OnItemPaint(ItemPaintArgs e)
        {
            
            // Attaches this paint's shared collections to the args before any handler runs, so
            // that every ItemPaint subscriber records into the same lists.
            e.VisibleKeys = VisibleKeys;
            e.VisibleKeysSTR = VisibleKeysSTR;
            e.List_Location_Info = List_Location_Info;
            e.ALL_Location_Info = ALL_Location_Info;

            bool in_it = true;
            if (e.ItemType == DrawingItemType.BeforeFullArea)
            {

                // In the BeforeFullArea pass the bitmap is drawn scaled to the real-size
                // rectangle, then ItemPaint handlers run, then the grid, so that grid lines stay
                // on top of the items.
                if (bmp != null)
                {
                    e.DrawImage(bmp,
                        new Rect() { Width = _RealSize.Width, Height = _RealSize.Height }, false
                        );
                }
                if (in_it && ItemPaint != null) ItemPaint(this, e);

                var isGrid = ShowGrid;
                // On the preview target the grid is hidden unless PreviewShowGrid is set, even
                // when ShowGrid is on.
                if (ShowGrid && e.DrawingTargetMode == PaintGraphicMode.isPreview && !PreviewShowGrid) isGrid = false;
                if (isGrid)
                {
                    // Lines start at 0 and advance by SnapWidth; the break comes after drawing.
                    // Example: width 100, snap 30 draws lines at 0, 30, 60 and 90, then x2 = 120
                    // ends the loop.
                    double x2 = 0;
                    int x2c = 0;
                    while (true)
                    {
                        e.DrawLine(GridLinePen, x2, 0, x2, RealSize.Height, false);
                        
                        x2 += SnapWidth;
                        x2c++;
                        if(x2 > RealSize.Width) break;
                    }

                    double y2 = 0;
                    int y2c = 0;
                    while (true)
                    {
                        e.DrawLine(GridLinePen, 0, y2, RealSize.Width, y2, false);
                        y2 += SnapHeight;
                        y2c++;
                        if (y2 > RealSize.Height) break;
                    }
                }
            }
            else if (e.ItemType == DrawingItemType.AfterFullArea)
            {
                if (in_it && ItemPaint != null) ItemPaint(this, e);
                // 페인팅

                #region 유틸 기능
                DrawUtil(e);
                #endregion
            }
            else
            {
                if (in_it && ItemPaint != null) ItemPaint(this, e);
            }

            // The new-data counts reported by each pass are summed into AnyNewData, which
            // CorePaint reset to 0.
            AnyNewData += e.AnyNewData;
        }




        /// <summary>
        /// Takes a screen snapshot around pt for the magnifier panel. The actual panel update runs
        /// in a background task. Every exception is swallowed so the caller is not disturbed.
        /// </summary>
        private void CheckZoomedImage(Point pt)
        {
            
            try
            {
                

                // Returns before doing any work when updates are off, there is no panel, or the
                // real size is zero.
                if (!ZoomedPanelUpdate) return;
                if (ZoomedPanel == null) return;
                if (_RealSize.Width == 0 || _RealSize.Height == 0) return;
                
                // _isZoomWorking blocks overlapping captures. It is cleared here only when the
                // capture throws.
                if (_isZoomWorking) return;
                _isZoomWorking = true;
                


                try
                {
                    // The capture covers the panel size divided by _ZoomedZoom. Example: a 200 x
                    // 200 panel at 4 captures 50 x 50, centered on pt, so it starts 25 pixels left
                    // of and above it.
                    Bitmap bmp = new Bitmap(ZoomedPanel.Width / _ZoomedZoom, ZoomedPanel.Height / _ZoomedZoom);
                    // Create graphics  
                    Graphics ggg = Graphics.FromImage(bmp);
                    //for hight performance
                    ggg.CompositingQuality = CompositingQuality.HighSpeed;
                    ggg.InterpolationMode = InterpolationMode.HighQualityBicubic;

                    //rectangle coordinates and width and height      
                    ggg.CopyFromScreen(PanMain.PointToScreen(
                        new Point((int)(pt.X - bmp.Width / 2f), (int)(pt.Y - bmp.Height / 2f))),
                        new Point(0, 0), new Size(bmp.Width, bmp.Height));


                    // The Graphics, the point and the captured bitmap are handed to
                    // UpdateZoomedImage off the UI thread. AggregateExceptionHandle.MessageBox is
                    // passed as the task's exception handling.
                    iasm.TaskEx(() =>
                    {
                        
                        UpdateZoomedImage(ggg, pt, bmp);
                        
                    }, AggregateExceptionHandle.MessageBox);
                }
                catch (Exception ex)
                {
                    _isZoomWorking = false;
                }

            }
            catch
            {
            }
        }
    }
}
