/*
 * Turns a shape's fill settings into WPF drawing. SETShadowEffect maps a shadow setting to a
 * DropShadowEffect, and DrawBackGround resolves a FillSetting into a brush, image brush or drawing
 * by looking up colours or image files under the project folders. DrawFillFunc, DrawBackground and
 * DrawBackGroundRunFill then paint that object: they render it into an offscreen Pbgra32 bitmap at
 * 96 dpi and, if a mask is set, render a black-and-white hatch mask of the same size. They combine
 * the two pixel by pixel with CreateMaskModeAnd or CreateMaskModeXOR and draw the result into the
 * caller's DrawingContext, clipped to a geometry where one is given. DrawBackground skips the
 * bitmaps and draws straight onto the context when no mask applies. The object from DrawBackGround
 * must be painted with the same FillMode it was built for, because each painter casts it by that
 * mode.
 */
using sydetro;
using static sydetro.ixsaFen;
using System.IO;
using System.Runtime.Remoting.Messaging;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Effects;
using System.Windows.Media.Imaging;

namespace LibrarySolution
{
    public static partial class DrawClass
    {
        /// <summary>
        /// Returns null when Effect or its Shadow is null or UsedShadow is off, so the result can
        /// be assigned straight to an Effect property to clear it. BlurRadius is not part of the
        /// shadow setting and comes only from the caller; the default of 0 gives a hard-edged
        /// shadow.
        /// </summary>
        public static DropShadowEffect SETShadowEffect(this CommonEffect Effect, double BlurRadius = 0)
        {
            // Created before the checks; each disabled case below replaces it with null or returns
            // null instead.
            DropShadowEffect Res = new DropShadowEffect();


            if (Effect != null)
            {
                if (Effect.Shadow == null) return null;

                if (Effect.Shadow.UsedShadow)
                {

                    // ShadowDistance becomes the offset in device-independent units, and
                    // ToMediaColor turns the stored colour into a WPF Color.
                    Res.Color = Effect.Shadow.ShadowColor.ToMediaColor();
                    Res.ShadowDepth = Effect.Shadow.ShadowDistance;
                    Res.BlurRadius = BlurRadius;
                    // Performance bias trades some shadow quality for faster effect rendering.
                    Res.RenderingBias = RenderingBias.Performance;

                    // Direction is in degrees counter-clockwise from the positive x axis, so 0
                    // casts right, 90 up and 270 down, with each diagonal halfway between;
                    // RightBottom is 315. A ShadowDir outside these eight cases keeps the effect's
                    // default direction.
                    switch (Effect.Shadow.ShadowDir)
                    {
                        case ShadowDirectionTypes.RightBottom:
                            Res.Direction = 315;
                            break;
                        case ShadowDirectionTypes.Bottom:
                            Res.Direction = 270;
                            break;
                        case ShadowDirectionTypes.LeftBottom:
                            Res.Direction = 225;
                            break;
                        case ShadowDirectionTypes.Right:
                            Res.Direction = 0;
                            break;
                        case ShadowDirectionTypes.Left:
                            Res.Direction = 180;
                            break;
                        case ShadowDirectionTypes.TopRight:
                            Res.Direction = 45;
                            break;
                        case ShadowDirectionTypes.Top:
                            Res.Direction = 90;
                            break;
                        case ShadowDirectionTypes.TopLeft:
                            Res.Direction = 135;
                            break;
                    }
                }
                else
                {
                    Res = null;
                }
            }
            else
            {
                Res = null;
            }

            return Res;
        }

        /// <summary>
        /// Builds the paint object for one FillSetting and returns it as object. Colour modes give
        /// a SolidColorBrush, LinearGradientBrush or hatch brush, the file-based modes give an
        /// ImageBrush, and BaseShape gives whatever DrawBaseShape builds. PData supplies the bitmap
        /// list and PPData the folders. ShapeExRenderSize is used only by BaseShape.
        /// </summary>
        public static object DrawBackGround(ProjectData PData, ProjectPathData PPData, FillSetting fiil, Rect ShapeExRenderSize)
        {
            // Stays null for None, for a null setting and for any mode whose data or image is
            // missing; the painters treat null as nothing to draw.
            object BackIMG = null;

            if (fiil == null) return BackIMG;

            switch (fiil.FillMode)
            {
                case FillMode.None:
                    break;
                case FillMode.SolidFill:
                    BackIMG = fiil.SolidColor.ToSolidColorBrush();

                    break;
                case FillMode.Gradient:

                    // Without colours no brush is made and the result stays null. Each colour
                    // takes the GridentPoints entry at the same index as its offset, so
                    // GridentPoints must be at least as long as GridentColors. With colours at
                    // offsets 0 and 1, the brush blends from the first at the left edge to the
                    // second at the right.
                    if (fiil.GridentColors != null)
                    {
                        GradientStopCollection gradientStopCollection = new GradientStopCollection();

                        for (int i = 0; i < fiil.GridentColors.Length; i++)
                        {
                            GradientStop gradientStop = new GradientStop();
                            gradientStop.Color = fiil.GridentColors[i].ToMediaColor();
                            gradientStop.Offset = fiil.GridentPoints[i];
                            gradientStopCollection.Add(gradientStop);
                        }

                        LinearGradientBrush array_Brush = new LinearGradientBrush(gradientStopCollection);

                        // StartPoint and EndPoint are relative to the painted area's bounding box,
                        // so (0, 0.5) to (1, 0.5) gives a horizontal gradient across the full
                        // width at any size.
                        array_Brush.StartPoint = new Point(0, 0.5);
                        array_Brush.EndPoint = new Point(1, 0.5);
                        BackIMG = array_Brush;
                    }

                    break;
                case FillMode.Pattern:

                    // Pattern colours come from the setting. The hatch itself is built by
                    // GetHatchBrush, which the mask code also calls with black and white.
                    if (fiil.Pattern != null)
                        BackIMG = GetHatchBrush(fiil.Pattern.HatchType, fiil.Pattern.ForeColor.ToMediaColor(), fiil.Pattern.BackColor.ToMediaColor());

                    break;
                case FillMode.BaseShape:


                    // The Rect is rebuilt from the same X, Y, Width and Height, so the shape is
                    // laid out in the caller's render area rather than in the geometry's bounds.
                    BackIMG = DrawBaseShape(fiil.BaseShapeType, fiil.BaseShapeFrameColor.ToSolidColorBrush(), fiil.BaseShapeFlateColor.ToSolidColorBrush(), new Rect(new Point(ShapeExRenderSize.X, ShapeExRenderSize.Y), new Size(ShapeExRenderSize.Width, ShapeExRenderSize.Height)));

                    break;
                case FillMode.NormalImageFile:
                    // Looks up the bitmap record by ResourceKey in the project's bitmap list and
                    // appends its file name to the image folder. If no record is found, the
                    // null-conditional yields null and the path is just the folder.
                    var Idata = ProjectDataFuncEx.GetBitmapData(PData.AllBitmap, fiil.ResourceKey);

                    string NImgPath = PPData.Path_Image + Idata?.ImageFileName;

                    if (File.Exists(Idata?.RealImageFileName))
                    {
                        try
                        {

                        }
                        catch
                        {

                        }
                    }

                    // Passes IgnoreImageCache and OnLoad to the loader, asking for a fresh, fully
                    // loaded image on every call. A null brush leaves the result null.
                    var Nbtimg = Picture.ImageBrushToPath(NImgPath, BitmapCreateOptions.IgnoreImageCache, BitmapCacheOption.OnLoad);

                    if (Nbtimg != null)
                    {
                        // ImageLayout maps one-to-one onto the WPF Stretch value; any other value
                        // keeps the brush's existing Stretch.
                        switch (fiil.ImageLayout)
                        {
                            case ImageLayoutMode.None:
                                Nbtimg.Stretch = Stretch.None;
                                break;
                            case ImageLayoutMode.Fill:
                                Nbtimg.Stretch = Stretch.Fill;
                                break;
                            case ImageLayoutMode.Uniform:
                                Nbtimg.Stretch = Stretch.Uniform;
                                break;
                            case ImageLayoutMode.UniformToFill:
                                Nbtimg.Stretch = Stretch.UniformToFill;
                                break;
                            default:
                                break;
                        }

                        BackIMG = Nbtimg;
                    }

                    break;
                case FillMode.DefaultLibrary:
                    // Same lookup and loading as NormalImageFile, except that the layout comes
                    // from DefalutLibLayout.
                    var Dfidata = ProjectDataFuncEx.GetBitmapData(PData.AllBitmap, fiil.ResourceKey);

                    string DFimgpath = PPData.Path_Image + Dfidata?.ImageFileName;


                    if (File.Exists(Dfidata?.RealImageFileName))
                    {
                        try
                        {

                        }
                        catch
                        {

                        }
                    }

                    var DFbtimg = Picture.ImageBrushToPath(DFimgpath, BitmapCreateOptions.IgnoreImageCache, BitmapCacheOption.OnLoad);

                    if (DFbtimg != null)
                    {
                        switch (fiil.DefalutLibLayout)
                        {
                            case ImageLayoutMode.None:
                                DFbtimg.Stretch = Stretch.None;
                                break;
                            case ImageLayoutMode.Fill:
                                DFbtimg.Stretch = Stretch.Fill;
                                break;
                            case ImageLayoutMode.Uniform:
                                DFbtimg.Stretch = Stretch.Uniform;
                                break;
                            case ImageLayoutMode.UniformToFill:
                                DFbtimg.Stretch = Stretch.UniformToFill;
                                break;
                            default:
                                break;
                        }

                        BackIMG = DFbtimg;
                    }


                    break;

                case FillMode.VectorImageFile:

                    // The vector file name comes from ProjectIMGName by key and mode.
                    // EMFToBitmapSource turns the file into a BitmapSource before it is wrapped in
                    // a brush, so it is scaled as pixels from then on.
                    var VFidata = ProjectDataFuncEx.ProjectIMGName(PData.AllBitmap, fiil.ResourceKey, fiil.FillMode);
                    string VimgPath = PPData.Path_Image + VFidata;

                    ImageBrush VFBTimg = new ImageBrush(Picture.EMFToBitmapSource(VimgPath));

                    if (VFBTimg != null)
                    {
                        // Layout for vector fills comes from VectorLayout, with the same mapping
                        // as the other image modes.
                        switch (fiil.VectorLayout)
                        {
                            case ImageLayoutMode.None:
                                VFBTimg.Stretch = Stretch.None;
                                break;
                            case ImageLayoutMode.Fill:
                                VFBTimg.Stretch = Stretch.Fill;
                                break;
                            case ImageLayoutMode.Uniform:
                                VFBTimg.Stretch = Stretch.Uniform;
                                break;
                            case ImageLayoutMode.UniformToFill:
                                VFBTimg.Stretch = Stretch.UniformToFill;
                                break;
                            default:
                                break;
                        }

                        BackIMG = VFBTimg;
                    }

                    break;
                case FillMode.AnimationFile:

                    // Animation files are loaded only if sydetro.iasm.File.FileExist confirms the
                    // path. No Stretch is set, so the ImageBrush keeps its default of Fill.
                    var Ani_imgPath = ProjectDataFuncEx.ProjectIMGName(PData.AllBitmap, fiil.ResourceKey, fiil.FillMode);
                    string AnimationPath = PPData.Path_Image + Ani_imgPath;

                    if (sydetro.iasm.File.FileExist(AnimationPath, true))
                        BackIMG = Picture.ImageBrushToPath(AnimationPath, BitmapCreateOptions.IgnoreImageCache, BitmapCacheOption.OnLoad);
                    break;

                case FillMode.PartsLibrary:
                    // Parts library images are keyed by PartLibraryKey rather than ResourceKey and
                    // live under Path_PartsTemp instead of Path_Image. They are always stretched
                    // to fill.
                    var PartsLibraryIMG = ProjectDataFuncEx.ProjectIMGName(PData.AllBitmap, fiil.PartLibraryKey, fiil.FillMode);
                    string PartsLibraryPath = PPData.Path_PartsTemp + PartsLibraryIMG;

                    if (sydetro.iasm.File.FileExist(PartsLibraryPath, true))
                    {
                        var Btimg = Picture.ImageBrushToPath(PartsLibraryPath, BitmapCreateOptions.IgnoreImageCache, BitmapCacheOption.OnLoad);
                        Btimg.Stretch = Stretch.Fill;
                        BackIMG = Btimg;
                    }

                    break;

                default:
                    break;
            }

            return BackIMG;
        }

        /// <summary>
        /// Paints FillData inside geoGroup onto gr. The fill is rendered into a bitmap the size of
        /// the geometry's bounds, optionally masked, then drawn back at those bounds with the
        /// geometry as a clip, so everything outside the outline is cut away. Nothing is drawn when
        /// a bound dimension is zero or truncates below one pixel; a width of 0.6 gives w = 0.
        /// </summary>
        public static void DrawFillFunc(ProjectData PData, GeometryGroup geoGroup, FillSetting FillData, DrawingContext gr, Rect ShapeExRenderSize)
        {
            Rect GeGroupinternatSize = geoGroup.Bounds;

            if (GeGroupinternatSize.Width == 0) return;
            if (GeGroupinternatSize.Height == 0) return;


            object BackIMG = DrawBackGround(PData, ProjectDataFuncEx.GetProjectPath(PData) as ProjectPathData, FillData, ShapeExRenderSize);

            int w = (int)GeGroupinternatSize.Width;
            int h = (int)GeGroupinternatSize.Height;
            if (w <= 0) return;
            if (h <= 0) return;

            // At 96 dpi one device-independent unit is one pixel, so the w by h pixel size matches
            // the bounds. Both bitmaps share size and Pbgra32 format, which the mask combiners
            // rely on when they index both pixel arrays with one stride.
            RenderTargetBitmap Backbitmap = new RenderTargetBitmap(w, h, 96, 96, PixelFormats.Pbgra32);
            RenderTargetBitmap Maskbitmap = new RenderTargetBitmap(w, h, 96, 96, PixelFormats.Pbgra32);

            DrawingVisual Backdrawvisual = new DrawingVisual();

            using (DrawingContext dc = Backdrawvisual.RenderOpen())
            {
                // The fill is drawn at the bitmap's origin, not at the bounds' position; that
                // offset comes back when the bitmap is drawn at GeGroupinternatSize below.
                Rect rec = new Rect(GeGroupinternatSize.Size);

                switch (FillData.FillMode)
                {
                    case FillMode.None:
                        break;

                    // Each group casts BackIMG to the type DrawBackGround builds for that mode. A
                    // brush that can be frozen is made read-only before it is drawn.
                    case FillMode.SolidFill:
                    case FillMode.Gradient:
                    case FillMode.Pattern:
                        if (BackIMG != null)
                        {
                            Brush brush = (BackIMG as Brush);
                            if (brush.CanFreeze) brush.Freeze();
                            dc.DrawRectangle(brush, null, rec);
                        }
                        break;

                    case FillMode.NormalImageFile:
                    case FillMode.VectorImageFile:
                    case FillMode.AnimationFile:
                    case FillMode.DefaultLibrary:
                    case FillMode.PartsLibrary:
                        if (BackIMG != null)
                        {
                            ImageBrush brush = (BackIMG as ImageBrush);
                            if (brush.CanFreeze) brush.Freeze();
                            dc.DrawRectangle(brush, null, rec);
                        }
                        break;

                    // DrawDrawing has no target rect, so the drawing keeps its own coordinates and
                    // only the part inside 0..w by 0..h lands in the bitmap.
                    case FillMode.BaseShape:
                        if (BackIMG != null)
                        {
                            DrawingGroup brush = (BackIMG as DrawingGroup);
                            if (brush.CanFreeze) brush.Freeze();
                            dc.DrawDrawing(brush);
                        }
                        break;

                    default:
                        break;
                }
            }

            // Render captures the visual after the using block has closed its context, so all
            // drawing into Backdrawvisual must be finished first.
            Backbitmap.Render(Backdrawvisual);

            DrawingVisual Maskdrawvisual = new DrawingVisual();

            // The mask is rendered only when a mask type is chosen. The hatch is drawn in black
            // over a white background, and the combiners later compare pixels against exactly
            // those colours. Otherwise Maskbitmap stays fully transparent.
            if (FillData.Mask != null)
            {
                if (FillData.Mask.MaskType != MaskMode.None)
                {
                    using (DrawingContext dc = Maskdrawvisual.RenderOpen())
                    {
                        dc.DrawRectangle(GetHatchBrush(FillData.Mask.HatchType, Colors.Black, Colors.White), new Pen(), new Rect(GeGroupinternatSize.Size));
                    }
                    Maskbitmap.Render(Maskdrawvisual);
                }
            }

            if (FillData.FillMode != FillMode.None || !(FillData.FillMode == FillMode.Pattern))
            {
                // With a mask setting, MaskType decides the output. None draws the plain bitmap,
                // And keeps fill pixels where the mask is black, Xor keeps them where it is white,
                // and any other type draws nothing. Without a mask setting the plain bitmap is
                // drawn. PushClip and Pop bracket each draw so the clip affects only this fill.
                if (FillData.Mask != null)
                {
                    gr.PushClip(geoGroup);
                    switch (FillData.Mask.MaskType)
                    {
                        case MaskMode.None:
                            gr.DrawImage(Backbitmap, GeGroupinternatSize);
                            break;
                        case MaskMode.And:
                            gr.DrawImage(CreateMaskModeAnd(Backbitmap, Maskbitmap, Colors.Black), GeGroupinternatSize);
                            break;
                        case MaskMode.Xor:
                            gr.DrawImage(CreateMaskModeXOR(Backbitmap, Maskbitmap, Colors.White), GeGroupinternatSize);
                            break;
                        default:
                            break;
                    }

                    gr.Pop();
                }
                else
                {
                    gr.PushClip(geoGroup);
                    gr.DrawImage(Backbitmap, GeGroupinternatSize);
                    gr.Pop();
                }
            }
        }

        /// <summary>
        /// Paints an already built BackIMG into InternalRenderSize on gr, with no clip geometry.
        /// When a mask applies, it goes through offscreen bitmaps like DrawFillFunc; otherwise the
        /// brush or drawing goes straight onto gr. Angle, when given, rotates and scales image
        /// fills only.
        /// </summary>
        public static void DrawBackground(FillMode FillMode, DrawingContext gr, object BackIMG, Rect InternalRenderSize, MaskSetting MaskData, AngleInfo Angle = null)
        {
            if (BackIMG == null) return;

            // Sizes are truncated to whole pixels, so a width under 1, such as 0.9, counts as zero
            // and nothing is drawn.
            if (((int)InternalRenderSize.Width == 0) || ((int)InternalRenderSize.Height == 0)) return;

            bool UsedMask = false;

            // A mask applies only when the fill mode is not None, MaskData exists and its MaskType
            // is not None. MaskData may therefore be null whenever UsedMask is false.
            if (FillMode == FillMode.None || MaskData == null)
            {
                UsedMask = false;
            }
            else
            {
                if (MaskData.MaskType != MaskMode.None)
                {
                    UsedMask = true;
                }
                else
                {
                    UsedMask = false;
                }
            }

            if (UsedMask)
            {
                // The bitmaps use InternalRenderSize truncated to whole pixels. The combined image
                // is stretched back to the exact InternalRenderSize when it is drawn.
                RenderTargetBitmap Backbitmap = new RenderTargetBitmap((int)InternalRenderSize.Width, (int)InternalRenderSize.Height, 96, 96, PixelFormats.Pbgra32);
                RenderTargetBitmap Maskbitmap = new RenderTargetBitmap((int)InternalRenderSize.Width, (int)InternalRenderSize.Height, 96, 96, PixelFormats.Pbgra32);

                DrawingVisual Backdrawvisual = new DrawingVisual();

                using (DrawingContext dc = Backdrawvisual.RenderOpen())
                {

                    Rect rec = new Rect(InternalRenderSize.Size);

                    switch (FillMode)
                    {
                        case FillMode.None:
                            break;

                        case FillMode.SolidFill:
                        case FillMode.Gradient:
                        case FillMode.Pattern:
                            if (BackIMG != null)
                            {
                                Brush brush = (BackIMG as Brush);
                                if (brush.CanFreeze) brush.Freeze();
                                dc.DrawRectangle(brush, null, rec);
                            }
                            break;

                        case FillMode.NormalImageFile:
                        case FillMode.VectorImageFile:
                        case FillMode.AnimationFile:
                        case FillMode.DefaultLibrary:
                        case FillMode.PartsLibrary:

                            if (BackIMG != null)
                            {
                                ImageBrush brush = (BackIMG as ImageBrush);

                                // RelativeTransform works in the brush's 0-to-1 space, so (0.5,
                                // 0.5) is the image centre. ScaleAt is appended after RotateAt:
                                // with Angle 90 and ScaleX 2, the image is turned a quarter turn
                                // about its centre, then stretched to twice its width along x.
                                // This changes the brush the caller passed in and must come before
                                // Freeze, so that brush must not be frozen already.
                                if (Angle != null)
                                {
                                    var rotate = Matrix.Identity;
                                    rotate.RotateAt(Angle.Angle, 0.5, 0.5);
                                    rotate.ScaleAt(Angle.ScaleX, Angle.ScaleY, 0.5, 0.5);

                                    brush.RelativeTransform = new MatrixTransform(rotate);
                                }



                                if (brush.CanFreeze) brush.Freeze();
                                dc.DrawRectangle(brush, null, rec);
                            }
                            break;

                        case FillMode.BaseShape:
                            if (BackIMG != null)
                            {
                                DrawingGroup brush = (BackIMG as DrawingGroup);
                                if (brush.CanFreeze) brush.Freeze();
                                dc.DrawDrawing(brush);
                            }
                            break;

                        default:
                            break;
                    }
                }



                Backbitmap.Render(Backdrawvisual);

                DrawingVisual Maskdrawvisual = new DrawingVisual();

                if (MaskData != null)
                {
                    if (MaskData.MaskType != MaskMode.None)
                    {
                        using (DrawingContext dc = Maskdrawvisual.RenderOpen())
                        {
                            // Same black-on-white hatch as DrawFillFunc, sized to the bitmap so
                            // both pixel arrays line up.
                            dc.DrawRectangle(GetHatchBrush(MaskData.HatchType, Colors.Black, Colors.White), null, new Rect(InternalRenderSize.Size));
                        }
                        Maskbitmap.Render(Maskdrawvisual);
                    }
                }

                // Both bitmaps are frozen once fully rendered; from here on the combiners and
                // DrawImage only read them.
                if (Backbitmap.CanFreeze) Backbitmap.Freeze();
                if (Maskbitmap.CanFreeze) Maskbitmap.Freeze();

                // MaskData is non-null here because UsedMask requires it, and the mask type
                // chooses the combination as in DrawFillFunc.
                switch (MaskData.MaskType)
                {
                    case MaskMode.None:
                        gr.DrawImage(Backbitmap, InternalRenderSize);
                        break;
                    case MaskMode.And:
                        var andMasked = CreateMaskModeAnd(Backbitmap, Maskbitmap, Colors.Black);
                        gr.DrawImage(andMasked, InternalRenderSize);
                        andMasked = null;
                        break;
                    case MaskMode.Xor:

                        var xorMasked = CreateMaskModeXOR(Backbitmap, Maskbitmap, Colors.White);
                        gr.DrawImage(xorMasked, InternalRenderSize);
                        xorMasked = null;
                        break;
                    default:
                        break;
                }

                Backbitmap = null;

                Maskbitmap = null;
            }
            else
            {
                // Without a mask, each fill is drawn straight into InternalRenderSize at its real
                // position. The masked path, by contrast, draws at the origin of a bitmap and then
                // places that bitmap.
                switch (FillMode)
                {
                    case FillMode.None:
                        break;

                    case FillMode.SolidFill:
                    case FillMode.Gradient:
                    case FillMode.Pattern:
                        if (BackIMG != null)
                        {
                            Brush brush = (BackIMG as Brush);
                            if (brush.CanFreeze) brush.Freeze();
                            gr.DrawRectangle(brush, null, InternalRenderSize);
                        }
                        break;

                    case FillMode.NormalImageFile:
                    case FillMode.VectorImageFile:
                    case FillMode.AnimationFile:
                    case FillMode.DefaultLibrary:
                    case FillMode.PartsLibrary:
                        if (BackIMG != null)
                        {
                            ImageBrush brush = (BackIMG as ImageBrush);

                            // Same centre rotation and scale as in the masked path, set before the
                            // brush is frozen.
                            if (Angle != null)
                            {
                                var rotate = Matrix.Identity;
                                rotate.RotateAt(Angle.Angle, 0.5, 0.5);
                                rotate.ScaleAt(Angle.ScaleX, Angle.ScaleY, 0.5, 0.5);

                                brush.RelativeTransform = new MatrixTransform(rotate);
                            }

                            if (brush.CanFreeze) brush.Freeze();

                            gr.DrawRectangle(brush, null, InternalRenderSize);
                        }
                        break;
                    case FillMode.BaseShape:
                        if (BackIMG != null)
                        {
                            DrawingGroup brush = (BackIMG as DrawingGroup);
                            if (brush.CanFreeze) brush.Freeze();
                            gr.DrawDrawing(brush);
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Masked painter for any Geometry: the fill is rendered into a MainRect-sized bitmap,
        /// combined with the hatch mask and drawn at MainRect, clipped to GeoGroup. It draws only
        /// when BackIMG is non-null, FillMode is not None and MaskData is non-null; with MaskType
        /// None the unmasked bitmap is drawn.
        /// </summary>
        public static void DrawBackGroundRunFill(Geometry GeoGroup, DrawingContext drawingContext, FillMode FillMode, object BackIMG, MaskSetting MaskData, Rect MainRect)
        {
            if (BackIMG != null)
            {
                // Zero and sub-pixel sizes are skipped because a RenderTargetBitmap needs at least
                // one whole pixel in each direction.
                if (((int)MainRect.Width == 0) || ((int)MainRect.Height == 0)) return;

                RenderTargetBitmap Backbitmap = new RenderTargetBitmap((int)(MainRect.Width), (int)(MainRect.Height), 96, 96, PixelFormats.Pbgra32);
                // Both bitmaps share MainRect's truncated size, so the combiners can walk them
                // with one stride.
                RenderTargetBitmap Maskbitmap = new RenderTargetBitmap((int)(MainRect.Width), (int)(MainRect.Height), 96, 96, PixelFormats.Pbgra32);

                DrawingVisual Backdrawvisual = new DrawingVisual();

                using (DrawingContext dc = Backdrawvisual.RenderOpen())
                {
                    Rect rec = new Rect(MainRect.Size);


                    switch (FillMode)
                    {
                        case FillMode.None:
                            break;

                        case FillMode.SolidFill:
                        case FillMode.Gradient:
                        case FillMode.Pattern:
                            if (BackIMG != null)
                            {
                                Brush brush = (BackIMG as Brush);
                                if (brush.CanFreeze) brush.Freeze();
                                dc.DrawRectangle(brush, null, rec);
                            }
                            break;

                        case FillMode.NormalImageFile:
                        case FillMode.VectorImageFile:
                        case FillMode.AnimationFile:
                        case FillMode.DefaultLibrary:
                        case FillMode.PartsLibrary:
                            if (BackIMG != null)
                            {
                                ImageBrush brush = (BackIMG as ImageBrush);
                                if (brush.CanFreeze) brush.Freeze();
                                dc.DrawRectangle(brush, null, rec);
                            }
                            break;

                        case FillMode.BaseShape:
                            if (BackIMG != null)
                            {
                                DrawingGroup brush = (BackIMG as DrawingGroup);
                                if (brush.CanFreeze) brush.Freeze();
                                dc.DrawDrawing(brush);
                            }
                            break;

                        default:
                            break;
                    }
                }

                Backbitmap.Render(Backdrawvisual);

                DrawingVisual Maskdrawvisual = new DrawingVisual();

                if (MaskData != null)
                {
                    if (MaskData.MaskType != MaskMode.None)
                    {
                        using (DrawingContext dc = Maskdrawvisual.RenderOpen())
                        {
                            dc.DrawRectangle(GetHatchBrush(MaskData.HatchType, Colors.Black, Colors.White), new Pen(), new Rect(MainRect.Size));
                        }

                        Maskbitmap.Render(Maskdrawvisual);
                    }
                }

                // When FillMode is None or MaskData is null, nothing reaches drawingContext, even
                // though the bitmaps were rendered.
                if ((FillMode != FillMode.None) && (MaskData != null))
                {
                    drawingContext.PushClip(GeoGroup);

                    switch (MaskData.MaskType)
                    {
                        case MaskMode.None:
                            drawingContext.DrawImage(Backbitmap, MainRect);
                            break;
                        case MaskMode.And:
                            drawingContext.DrawImage(CreateMaskModeAnd(Backbitmap, Maskbitmap, Colors.Black), MainRect);
                            break;
                        case MaskMode.Xor:
                            drawingContext.DrawImage(CreateMaskModeXOR(Backbitmap, Maskbitmap, Colors.White), MainRect);
                            break;
                        default:
                            break;
                    }
                    drawingContext.Pop();
                }
            }
        }

        /// <summary>
        /// Wraps one rectangle in a GeometryGroup so it can be passed wherever a GeometryGroup is
        /// expected, such as the clip and bounds of DrawFillFunc.
        /// </summary>
        public static GeometryGroup DrawGetRectangleGeometry(Rect rect)
        {
            RectangleGeometry rectangleGeometry = new RectangleGeometry(rect);
            GeometryGroup geometry = new GeometryGroup();

            geometry.Children.Add(rectangleGeometry);

            return geometry;
        }

        /// <summary>
        /// 마스크를 만듭니다. BackVisualbitmap 에서 마스크지정한 컬러 부분만 마스크 레이어의 컬러에 해당하는 부분만 을 사용합니다.
        /// </summary>
        public static BitmapSource CreateMaskModeAnd(RenderTargetBitmap BackVisualbitmap, RenderTargetBitmap MaskVisualbitmap, Color CompareColor)
        {
            // Width and Height of a 96 dpi RenderTargetBitmap equal its pixel size. The stride is
            // bytes per row, rounded up to whole bytes: at 32 bits per pixel, a 10-pixel row gives
            // (10*32+7)/8 = 40 bytes.
            int width = (int)BackVisualbitmap.Width;
            int height = (int)BackVisualbitmap.Height;
            var sBack = ((width * BackVisualbitmap.Format.BitsPerPixel + 7) / 8);

            int Maskwidth = (int)MaskVisualbitmap.Width;
            int Maskheight = (int)MaskVisualbitmap.Height;
            var sMask = ((Maskwidth * MaskVisualbitmap.Format.BitsPerPixel + 7) / 8);

            // Both buffers are filled whole, but the loops index the mask with the background's
            // stride and height. The mask must therefore be at least the background's size, as it
            // is when the caller creates both at equal dimensions.
            byte[] Backpix = new byte[sBack * height];
            byte[] Maskpix = new byte[sMask * Maskheight];

            BackVisualbitmap.CopyPixels(Backpix, sBack, 0);
            MaskVisualbitmap.CopyPixels(Maskpix, sMask, 0);

            for (int y = 0; y < height; ++y)
            {
                int ypos = y * sBack;

                // x moves over bytes, four per pixel, stored in Pbgra32 order B, G, R, A. The
                // Color is built as A, R, G, B from offsets +3, +2, +1 and +0.
                for (int x = 0; x < sBack; x += 4)
                {
                    var MaskColor = Color.FromArgb(Maskpix[x + ypos + 3], Maskpix[x + ypos + 2], Maskpix[x + ypos + 1], Maskpix[x + ypos]);

                    // Color equality checks all four channels exactly. Mask bytes 0, 0, 0, 255
                    // equal opaque Colors.Black and keep the background pixel; any other value,
                    // even a dark grey, does not.
                    if (MaskColor == CompareColor)
                    {
                        // The kept pixel is read into a Color and written back to the same
                        // offsets, so its bytes end up unchanged.
                        var BackColor = Color.FromArgb(Backpix[x + ypos + 3], Backpix[x + ypos + 2], Backpix[x + ypos + 1], Backpix[x + ypos]);

                        Backpix[x + ypos] = BackColor.B;
                        Backpix[x + ypos + 1] = BackColor.G;
                        Backpix[x + ypos + 2] = BackColor.R;
                        Backpix[x + ypos + 3] = BackColor.A;
                    }
                    else
                    {
                        // Pixels outside the mask become all zero, which in premultiplied BGRA is
                        // fully transparent.
                        Backpix[x + ypos] = 0;
                        Backpix[x + ypos + 1] = 0;
                        Backpix[x + ypos + 2] = 0;
                        Backpix[x + ypos + 3] = 0;
                    }
                }
            }

            // The result is a new BitmapSource with the background's size, format and palette,
            // built from the edited copy; the input bitmaps are only read.
            return BitmapSource.Create(width, height, 96, 96, BackVisualbitmap.Format, BackVisualbitmap.Palette, Backpix, (int)sBack);
        }

        /// <summary>
        /// Same per-pixel pass as CreateMaskModeAnd, driven by CompareColor: pixels whose mask
        /// colour equals it are kept and the rest become transparent. Callers pass Colors.White, so
        /// the fill shows through the hatch background instead of its foreground, the reverse of
        /// the And mode.
        /// </summary>
        public static BitmapSource CreateMaskModeXOR(RenderTargetBitmap BackVisualbitmap, RenderTargetBitmap MaskVisualbitmap, Color CompareColor)
        {
            int width = (int)BackVisualbitmap.Width;
            int height = (int)BackVisualbitmap.Height;
            var sBack = ((width * BackVisualbitmap.Format.BitsPerPixel + 7) / 8);

            int Maskwidth = (int)MaskVisualbitmap.Width;
            int Maskheight = (int)MaskVisualbitmap.Height;
            var sMask = ((Maskwidth * MaskVisualbitmap.Format.BitsPerPixel + 7) / 8);

            byte[] Backpix = new byte[sBack * height];
            byte[] Maskpix = new byte[sMask * Maskheight];

            BackVisualbitmap.CopyPixels(Backpix, sBack, 0);
            MaskVisualbitmap.CopyPixels(Maskpix, sMask, 0);

            for (int y = 0; y < height; ++y)
            {
                int ypos = y * sBack;

                for (int x = 0; x < sBack; x += 4)
                {
                    var MaskColor = Color.FromArgb(Maskpix[x + ypos + 3], Maskpix[x + ypos + 2], Maskpix[x + ypos + 1], Maskpix[x + ypos]);

                    // With White as CompareColor, only mask bytes 255, 255, 255, 255 match; under
                    // the black hatch foreground the background pixel is cleared.
                    if (MaskColor == CompareColor)
                    {
                        var BackColor = Color.FromArgb(Backpix[x + ypos + 3], Backpix[x + ypos + 2], Backpix[x + ypos + 1], Backpix[x + ypos]);

                        Backpix[x + ypos] = BackColor.B;
                        Backpix[x + ypos + 1] = BackColor.G;
                        Backpix[x + ypos + 2] = BackColor.R;
                        Backpix[x + ypos + 3] = BackColor.A;
                    }
                    else
                    {
                        Backpix[x + ypos] = 0;
                        Backpix[x + ypos + 1] = 0;
                        Backpix[x + ypos + 2] = 0;
                        Backpix[x + ypos + 3] = 0;
                    }
                }
            }

            // Stride and format are the background's, so the result fits the same DrawImage
            // rectangle the unmasked bitmap would.
            return BitmapSource.Create(width, height, 96, 96, BackVisualbitmap.Format, BackVisualbitmap.Palette, Backpix, (int)sBack);
        }
    }
}
