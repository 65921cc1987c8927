/*
 * Converts a graphics data object from the drawing library into the matching editable shape on a
 * drawing panel, and can insert that shape into the panel. DrawItemTrans picks a branch by the
 * data object's exact runtime type. Every branch creates the corresponding Ex shape and sets its
 * two type tags, then chooses whether to work on the caller's object or on a CopyHwCommStruct
 * copy. It may run TransObjectConvert against the panel's project, seeds point items from the
 * stored coordinates when there are any, attaches the panel and calls Load. The project is read
 * once from the panel's "project" tag and shared by every branch. A few branches add a step: the
 * two ellipse rulers reshape their bounds first, the number display rewires condition addresses on
 * copies, and four part types call CheckDataState after loading.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Linq;
using GraphicDrawingPannelLibrary;
using LibrarySolution;
using System.Timers;
using System.Resources;
using System.Xml.Serialization;
using sydetro;
using sydetro.Type;
using System.Xaml;
using System.Windows.Markup;
using DevExpress.Xpf.Docking;
using SharpLua;
using System.Windows.Media.Animation;
using System.Security.Cryptography;
using DevExpress.Xpf.Ribbon;
using DevExpress.Xpf.Docking.Base;
using DevExpress.Xpf.NavBar;
using ICSharpCode.AvalonEdit.CodeCompletion;
using System.Media;
using Csv;
using ICSharpCode.AvalonEdit.Document;
using System.Security.Policy;
using DevExpress.Xpf.Grid;
using Serilog;

namespace ClientSolution
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : DXRibbonWindow, INotifyPropertyChanged
    {
        /// <summary>
        /// Builds one editable shape from a graphics data object. isCopy selects whether the shape
        /// is loaded from NewData itself or from a CopyHwCommStruct copy. isTransData asks for
        /// TransObjectConvert against the panel's project before loading. isPannelAdd inserts the
        /// result into DrawPannel once the switch is done. The shape is returned whether or not it
        /// was inserted. With the default isCopy false, Load is handed the caller's own instance.
        /// With isCopy true it is handed the object the copy call returned.
        /// </summary>
        public ShapeEx DrawItemTrans(MainDraw DrawPannel, GraphicsCommStruct NewData, bool isPannelAdd = true, bool isCopy = false, bool isTransData = false)
        {
            // Stays null when no case below matches the runtime type, so an unrecognised data type
            // creates no shape and the method returns null.
            ShapeEx NewDraw = null;
            // The project comes from the panel's "project" tag. The as-cast yields null when the
            // tag's value is not a ProjectData, and that null is then passed unchanged to
            // TransObjectConvert and Load in every branch. It is read once here for all cases,
            // although the CheckDataState calls further down read the tag again.
            ProjectData Project = DrawPannel.GetTag("project") as ProjectData;
            // Each case guard compares the exact runtime type with typeof, so a subclass of a
            // listed type matches no case, and at most one case can match whatever the order. A
            // null NewData throws NullReferenceException here, before any shape is created.
            switch (NewData.GetType())
            {
                // Plain straight line. This branch shows the sequence every case repeats: create
                // the Ex shape and set its type tags, pick the source object by isCopy, optionally
                // convert it, build point items from its coordinates, attach the panel, then Load.
                // A new graphics type needs a case of this form; otherwise it falls through with a
                // null result.
                case var t when t == typeof(DrawLine):
                    {

                        // DrawLargeType and DrawType are set before Load, so they are already in
                        // place while Load runs. Line shapes use InsertTypes.Line inside the
                        // Basecis group that every plain drawing shape in this switch shares.
                        var tmpDrawLine = new DrawLineEx();
                        tmpDrawLine.DrawLargeType = InsertLargeTypes.Basecis;
                        tmpDrawLine.DrawType = InsertTypes.Line;

                        // Holds the object the shape will be loaded from. Every later step in the
                        // branch, including TransObjectConvert, InitPointItem and Load, reads this
                        // variable rather than NewData.
                        DrawLine tmpCopyDrawLine = null;
                        // With isCopy false the shape is loaded from the caller's own DrawLine
                        // instance, so anything the later steps do to tmpCopyDrawLine happens to
                        // NewData as well. With isCopy true those steps act on the object
                        // CopyHwCommStruct returned instead.
                        if (!isCopy)
                        {
                            tmpCopyDrawLine = NewData as DrawLine;
                        }
                        else
                        {
                            tmpCopyDrawLine = new DrawLine();
                            // The direct cast cannot throw, because the case guard has already
                            // proved that NewData's type is exactly DrawLine. From here on the
                            // branch uses the returned copy.
                            tmpCopyDrawLine = ((DrawLine)NewData).CopyHwCommStruct<DrawLine>();

                        }
                        // Conversion happens after the copy decision, so in copy mode it acts on
                        // the copy only. It also comes before InitPointItem, so the point items
                        // are built from converted coordinates. When isTransData is false the
                        // points are used as stored.
                        if (isTransData) tmpCopyDrawLine.TransObjectConvert(Project);

                        //如果坐标点列表里面项数为0不创建点列表框
                        if (tmpCopyDrawLine.GraphicLayer.Point.Count != 0) tmpDrawLine.InitPointItem(tmpCopyDrawLine.GraphicLayer.Point.PointTrans(), GroupTypes.Graphics, true);

                        // The panel is attached before Load in every branch, so Load already has
                        // its owner panel. The project passed to Load is the tag value read at the
                        // top of the method and may be null.
                        tmpDrawLine.Frmmain = DrawPannel;
                        tmpDrawLine.Load(tmpCopyDrawLine, Project);

                        // This assignment makes the line the method's return value and the item
                        // inserted after the switch. The break ends the branch with nothing else
                        // run for lines.
                        NewDraw = tmpDrawLine;
                        break;
                    }
                // Rectangle data maps to DrawRectangleEx with DrawType Rectangle. Apart from the
                // types, the steps and their order are those of the line branch.
                case var t when t == typeof(DrawRectangle):
                    {
                        var tmpDrawRect = new DrawRectangleEx();
                        tmpDrawRect.DrawLargeType = InsertLargeTypes.Basecis;
                        tmpDrawRect.DrawType = InsertTypes.Rectangle;

                        DrawRectangle tmpCopyDrawRect = null;

                        // As with lines, the non-copy path hands Load the caller's DrawRectangle
                        // itself, while the copy path works only on the CopyHwCommStruct result.
                        if (!isCopy)
                        {
                            tmpCopyDrawRect = NewData as DrawRectangle;
                        }
                        else
                        {
                            tmpCopyDrawRect = new DrawRectangle();
                            tmpCopyDrawRect = ((DrawRectangle)NewData).CopyHwCommStruct<DrawRectangle>();
                        }

                        // Conversion is skipped entirely unless isTransData is set, and it always
                        // runs before the point list is read for InitPointItem.
                        if (isTransData) tmpCopyDrawRect.TransObjectConvert(Project);

                        // An empty point list skips InitPointItem, but Frmmain and Load still run,
                        // so the shape is created without point items rather than rejected. Any
                        // non-empty list goes through PointTrans and is passed with
                        // GroupTypes.Graphics and true.
                        if (tmpCopyDrawRect.GraphicLayer.Point.Count != 0) tmpDrawRect.InitPointItem(tmpCopyDrawRect.GraphicLayer.Point.PointTrans(), GroupTypes.Graphics, true);
                        tmpDrawRect.Frmmain = DrawPannel;
                        tmpDrawRect.Load(tmpCopyDrawRect, Project);

                        NewDraw = tmpDrawRect;
                        break;
                    }
                // Circle data is tagged InsertTypes.Ellipse, not a circle type, so code that
                // switches on DrawType sees circles and ellipses alike. Only the Ex class tells
                // them apart.
                case var t when t == typeof(DrawCircle):
                    {
                        var tmpDrawCircle = new DrawCircleEx();
                        tmpDrawCircle.DrawLargeType = InsertLargeTypes.Basecis;
                        tmpDrawCircle.DrawType = InsertTypes.Ellipse;

                        DrawCircle tmpCopyDrawCircle = null;
                        if (!isCopy)
                        {
                            tmpCopyDrawCircle = NewData as DrawCircle;
                        }
                        else
                        {
                            tmpCopyDrawCircle = new DrawCircle();
                            tmpCopyDrawCircle = ((DrawCircle)NewData).CopyHwCommStruct<DrawCircle>();
                        }
                        // The circle's stored points are not adjusted here, unlike the ellipse
                        // rulers further down. Only the optional conversion changes them before
                        // InitPointItem.
                        if (isTransData) tmpCopyDrawCircle.TransObjectConvert(Project);
                        if (tmpCopyDrawCircle.GraphicLayer.Point.Count != 0) tmpDrawCircle.InitPointItem(tmpCopyDrawCircle.GraphicLayer.Point.PointTrans(), GroupTypes.Graphics, true);

                        tmpDrawCircle.Frmmain = DrawPannel;
                        tmpDrawCircle.Load(tmpCopyDrawCircle, Project);
                        NewDraw = tmpDrawCircle;
                        break;
                    }
                // Text shapes reuse InsertTypes.Rectangle as their DrawType. The type tag alone
                // cannot tell a text box from a rectangle; only the DrawTextEx class can.
                case var t when t == typeof(DrawText):

                    {
                        var tmpDrawText = new DrawTextEx();
                        tmpDrawText.DrawLargeType = InsertLargeTypes.Basecis;
                        tmpDrawText.DrawType = InsertTypes.Rectangle;

                        DrawText tmpCopyDrawText = null;
                        // In non-copy mode the text shape is loaded from the very DrawText object
                        // the caller passed, so the caller and the new shape refer to one
                        // instance.
                        if (!isCopy)
                        {
                            tmpCopyDrawText = NewData as DrawText;
                        }
                        else
                        {
                            tmpCopyDrawText = new DrawText();
                            tmpCopyDrawText = ((DrawText)NewData).CopyHwCommStruct<DrawText>();
                        }

                        if (isTransData) tmpCopyDrawText.TransObjectConvert(Project);
                        if (tmpCopyDrawText.GraphicLayer.Point.Count != 0) tmpDrawText.InitPointItem(tmpCopyDrawText.GraphicLayer.Point.PointTrans(), GroupTypes.Graphics, true);
                        tmpDrawText.Frmmain = DrawPannel;
                        tmpDrawText.Load(tmpCopyDrawText, Project);
                        NewDraw = tmpDrawText;
                        break;
                    }
                // Image shapes likewise carry InsertTypes.Rectangle. Rectangles, text and images
                // are the three Basecis types sharing that tag.
                case var t when t == typeof(DrawImage):

                    {

                        var tmpDrawImage = new DrawImageEx();
                        tmpDrawImage.DrawLargeType = InsertLargeTypes.Basecis;
                        tmpDrawImage.DrawType = InsertTypes.Rectangle;

                        DrawImage tmpCopyDrawImage = null;
                        if (!isCopy)
                        {
                            tmpCopyDrawImage = NewData as DrawImage;
                        }
                        else
                        {
                            tmpCopyDrawImage = new DrawImage();
                            tmpCopyDrawImage = ((DrawImage)NewData).CopyHwCommStruct<DrawImage>();
                        }
                        // For images, too, conversion comes first and point items second, so
                        // InitPointItem never sees unconverted coordinates when isTransData is
                        // true.
                        if (isTransData) tmpCopyDrawImage.TransObjectConvert(Project);
                        if (tmpCopyDrawImage.GraphicLayer.Point.Count != 0) tmpDrawImage.InitPointItem(tmpCopyDrawImage.GraphicLayer.Point.PointTrans(), GroupTypes.Graphics, true);
                        tmpDrawImage.Frmmain = DrawPannel;
                        tmpDrawImage.Load(tmpCopyDrawImage, Project);
                        NewDraw = tmpDrawImage;
                        break;
                    }
                // Arc data gets InsertTypes.Arc. Its stored points go to InitPointItem unchanged,
                // apart from the optional conversion, with no geometry correction in this method.
                case var t when t == typeof(DrawArc):
                    {

                        var tmpDrawArc = new DrawArcEx();
                        tmpDrawArc.DrawLargeType = InsertLargeTypes.Basecis;
                        tmpDrawArc.DrawType = InsertTypes.Arc;
                        DrawArc tmpCopyDrawArc = null;
                        if (!isCopy)
                        {
                            tmpCopyDrawArc = NewData as DrawArc;
                        }
                        else
                        {
                            tmpCopyDrawArc = new DrawArc();
                            tmpCopyDrawArc = ((DrawArc)NewData).CopyHwCommStruct<DrawArc>();
                        }

                        if (isTransData) tmpCopyDrawArc.TransObjectConvert(Project);

                        if (tmpCopyDrawArc.GraphicLayer.Point.Count != 0) tmpDrawArc.InitPointItem(tmpCopyDrawArc.GraphicLayer.Point.PointTrans(), GroupTypes.Graphics, true);
                        tmpDrawArc.Frmmain = DrawPannel;
                        tmpDrawArc.Load(tmpCopyDrawArc, Project);
                        NewDraw = tmpDrawArc;
                        break;
                    }
                // Chord data maps to DrawChordEx tagged InsertTypes.Chord. The branch follows the
                // common sequence, with the copy separate from NewData only when isCopy is true.
                case var t when t == typeof(DrawChord):
                    {
                        var tmpDrawChord = new DrawChordEx();
                        tmpDrawChord.DrawLargeType = InsertLargeTypes.Basecis;
                        tmpDrawChord.DrawType = InsertTypes.Chord;

                        DrawChord tmpCopyDrawChord = null;
                        if (!isCopy)
                        {
                            tmpCopyDrawChord = NewData as DrawChord;
                        }
                        else
                        {
                            tmpCopyDrawChord = new DrawChord();
                            tmpCopyDrawChord = ((DrawChord)NewData).CopyHwCommStruct<DrawChord>();
                        }
                        // Whether the chord's points are converted depends only on isTransData,
                        // not on isCopy. A non-copy call with isTransData true therefore runs
                        // TransObjectConvert on the caller's object.
                        if (isTransData) tmpCopyDrawChord.TransObjectConvert(Project);
                        if (tmpCopyDrawChord.GraphicLayer.Point.Count != 0) tmpDrawChord.InitPointItem(tmpCopyDrawChord.GraphicLayer.Point.PointTrans(), GroupTypes.Graphics, true);
                        tmpDrawChord.Frmmain = DrawPannel;
                        tmpDrawChord.Load(tmpCopyDrawChord, Project);
                        NewDraw = tmpDrawChord;
                        break;
                    }
                // Fan data maps to DrawFanEx tagged InsertTypes.Fan. It has no extra steps, so the
                // result is whatever Load builds from the chosen source object.
                case var t when t == typeof(DrawFan):
                    {

                        var tmpDrawFan = new DrawFanEx();
                        tmpDrawFan.DrawLargeType = InsertLargeTypes.Basecis;
                        tmpDrawFan.DrawType = InsertTypes.Fan;

                        DrawFan tmpCopyDrawFan = null;
                        if (!isCopy)
                        {
                            tmpCopyDrawFan = NewData as DrawFan;
                        }
                        else
                        {
                            tmpCopyDrawFan = new DrawFan();
                            tmpCopyDrawFan = ((DrawFan)NewData).CopyHwCommStruct<DrawFan>();
                        }
                        if (isTransData) tmpCopyDrawFan.TransObjectConvert(Project);
                        if (tmpCopyDrawFan.GraphicLayer.Point.Count != 0) tmpDrawFan.InitPointItem(tmpCopyDrawFan.GraphicLayer.Point.PointTrans(), GroupTypes.Graphics, true);
                        tmpDrawFan.Frmmain = DrawPannel;
                        tmpDrawFan.Load(tmpCopyDrawFan, Project);
                        NewDraw = tmpDrawFan;
                        break;
                    }
                // Polygon data maps to DrawPolygonEx tagged InsertTypes.Polygon. The point list
                // may have any length; the only test applied to it is the empty check before
                // InitPointItem.
                case var t when t == typeof(DrawPolygon):
                    {
                        var tmpDrawPolygon = new DrawPolygonEx();
                        tmpDrawPolygon.DrawLargeType = InsertLargeTypes.Basecis;
                        tmpDrawPolygon.DrawType = InsertTypes.Polygon;

                        DrawPolygon tmpCopyDrawPolygon = null;
                        if (!isCopy)
                        {
                            tmpCopyDrawPolygon = NewData as DrawPolygon;
                        }
                        else
                        {
                            tmpCopyDrawPolygon = new DrawPolygon();
                            tmpCopyDrawPolygon = ((DrawPolygon)NewData).CopyHwCommStruct<DrawPolygon>();
                        }
                        if (isTransData) tmpCopyDrawPolygon.TransObjectConvert(Project);
                        if (tmpCopyDrawPolygon.GraphicLayer.Point.Count != 0) tmpDrawPolygon.InitPointItem(tmpCopyDrawPolygon.GraphicLayer.Point.PointTrans(), GroupTypes.Graphics, true);

                        tmpDrawPolygon.Frmmain = DrawPannel;
                        tmpDrawPolygon.Load(tmpCopyDrawPolygon, Project);
                        NewDraw = tmpDrawPolygon;
                        break;
                    }
                // Multi-segment line data maps to DrawMultiLineEx tagged InsertTypes.MultiLine.
                // Like the polygon, its point list length is not checked here beyond being
                // non-empty for InitPointItem.
                case var t when t == typeof(DrawMultiLine):
                    {
                        var tmpDrawMultiLine = new DrawMultiLineEx();
                        tmpDrawMultiLine.DrawLargeType = InsertLargeTypes.Basecis;
                        tmpDrawMultiLine.DrawType = InsertTypes.MultiLine;

                        DrawMultiLine tmpCopyDrawMultiLine = null;
                        if (!isCopy)
                        {
                            tmpCopyDrawMultiLine = NewData as DrawMultiLine;
                        }
                        else
                        {
                            tmpCopyDrawMultiLine = new DrawMultiLine();
                            tmpCopyDrawMultiLine = ((DrawMultiLine)NewData).CopyHwCommStruct<DrawMultiLine>();
                        }
                        if (isTransData) tmpCopyDrawMultiLine.TransObjectConvert(Project);
                        if (tmpCopyDrawMultiLine.GraphicLayer.Point.Count != 0) tmpDrawMultiLine.InitPointItem(tmpCopyDrawMultiLine.GraphicLayer.Point.PointTrans(), GroupTypes.Graphics, true);

                        tmpDrawMultiLine.Frmmain = DrawPannel;
                        tmpDrawMultiLine.Load(tmpCopyDrawMultiLine, Project);
                        NewDraw = tmpDrawMultiLine;
                        break;
                    }
                // Rounded rectangle data maps to DrawRoundRectangleEx with its own
                // InsertTypes.RoundRectangle tag, not the plain Rectangle tag used by rectangles,
                // text and images.
                case var t when t == typeof(DrawRoundRectangle):
                    {
                        var tmpDrawRoundRectangle = new DrawRoundRectangleEx();
                        tmpDrawRoundRectangle.DrawLargeType = InsertLargeTypes.Basecis;
                        tmpDrawRoundRectangle.DrawType = InsertTypes.RoundRectangle;

                        DrawRoundRectangle tmpCopyDrawRoundRectangle = null;
                        if (!isCopy)
                        {
                            tmpCopyDrawRoundRectangle = NewData as DrawRoundRectangle;
                        }
                        else
                        {
                            tmpCopyDrawRoundRectangle = new DrawRoundRectangle();
                            tmpCopyDrawRoundRectangle = ((DrawRoundRectangle)NewData).CopyHwCommStruct<DrawRoundRectangle>();
                        }
                        if (isTransData) tmpCopyDrawRoundRectangle.TransObjectConvert(Project);
                        if (tmpCopyDrawRoundRectangle.GraphicLayer.Point.Count != 0) tmpDrawRoundRectangle.InitPointItem(tmpCopyDrawRoundRectangle.GraphicLayer.Point.PointTrans(), GroupTypes.Graphics, true);
                        tmpDrawRoundRectangle.Frmmain = DrawPannel;
                        tmpDrawRoundRectangle.Load(tmpCopyDrawRoundRectangle, Project);
                        NewDraw = tmpDrawRoundRectangle;
                        break;
                    }
                // The rectangular ruler is the first Basecis type tagged InsertTypes.Default.
                // Unlike the two ellipse rulers after it, its bounds are used exactly as stored.
                case var t when t == typeof(DrawRectRuler):
                    {

                        var tmpDrawRectRuler = new DrawRectRulerEx();
                        tmpDrawRectRuler.DrawLargeType = InsertLargeTypes.Basecis;
                        tmpDrawRectRuler.DrawType = InsertTypes.Default;

                        DrawRectRuler tmpCopyDrawRectRuler = null;
                        if (!isCopy)
                        {
                            tmpCopyDrawRectRuler = NewData as DrawRectRuler;
                        }
                        else
                        {
                            tmpCopyDrawRectRuler = new DrawRectRuler();
                            tmpCopyDrawRectRuler = ((DrawRectRuler)NewData).CopyHwCommStruct<DrawRectRuler>();
                        }
                        if (isTransData) tmpCopyDrawRectRuler.TransObjectConvert(Project);
                        if (tmpCopyDrawRectRuler.GraphicLayer.Point.Count != 0) tmpDrawRectRuler.InitPointItem(tmpCopyDrawRectRuler.GraphicLayer.Point.PointTrans(), GroupTypes.Graphics, true);
                        tmpDrawRectRuler.Frmmain = DrawPannel;
                        tmpDrawRectRuler.Load(tmpCopyDrawRectRuler, Project);
                        NewDraw = tmpDrawRectRuler;
                        break;
                    }
                // The ellipse ruler forces square bounds before anything else touches its points.
                // As a result, every ruler of this type created through this method starts out as
                // a circle.
                case var t when t == typeof(DrawEllipseRuler):
                    {

                        var tmpDrawEllipseRuler = new DrawEllipseRulerEx();
                        tmpDrawEllipseRuler.DrawLargeType = InsertLargeTypes.Basecis;
                        tmpDrawEllipseRuler.DrawType = InsertTypes.Default;

                        DrawEllipseRuler tmpCopyDrawEllipseRuler = null;
                        if (!isCopy)
                        {
                            tmpCopyDrawEllipseRuler = NewData as DrawEllipseRuler;
                        }
                        else
                        {
                            tmpCopyDrawEllipseRuler = new DrawEllipseRuler();
                            tmpCopyDrawEllipseRuler = ((DrawEllipseRuler)NewData).CopyHwCommStruct<DrawEllipseRuler>();
                        }


                        // Rect is a value type, so resizing tmpRect below changes only this local.
                        // The stored points change only when the list is rebuilt from it.
                        Rect tmpRect = tmpCopyDrawEllipseRuler.GraphicLayer.Point.PointTransRect();

                        //不保持长宽相等
                        if (tmpRect.Width != tmpRect.Height)
                        {
                            //让建立时正圆
                            double tmpMax = Math.Max(tmpRect.Width, tmpRect.Height);
                            // Both sides take the larger dimension and the top-left corner stays
                            // put. For a 40 by 25 rectangle at (10, 20), the result is 40 by 40,
                            // and the bottom-right corner moves from (50, 45) to (50, 60). A
                            // bounds rectangle that is already square skips this block and keeps
                            // its original point list.
                            tmpRect.Height = tmpRect.Width = tmpMax;

                            // The point list is replaced by a new two-point list of the corners.
                            // In non-copy mode this rewrites the caller's object, so NewData
                            // itself ends up with the square bounds.
                            tmpCopyDrawEllipseRuler.GraphicLayer.Point = new HwCommList<Point>() { tmpRect.TopLeft, tmpRect.BottomRight }.PointTrans();
                        }

                        // Squaring works on the coordinates as stored, before TransObjectConvert.
                        // The conversion therefore receives a shape that is already square.
                        if (isTransData) tmpCopyDrawEllipseRuler.TransObjectConvert(Project);

                        // When the bounds were reshaped, the points handed to InitPointItem here
                        // are the rebuilt corner pair, not the original list.
                        if (tmpCopyDrawEllipseRuler.GraphicLayer.Point.Count != 0) tmpDrawEllipseRuler.InitPointItem(tmpCopyDrawEllipseRuler.GraphicLayer.Point.PointTrans(), GroupTypes.Graphics, true);
                        tmpDrawEllipseRuler.Frmmain = DrawPannel;
                        tmpDrawEllipseRuler.Load(tmpCopyDrawEllipseRuler, Project);
                        NewDraw = tmpDrawEllipseRuler;
                        break;
                    }
                // The half-ellipse ruler keeps its bounds exactly twice as wide as they are tall,
                // and only the width is adjusted.
                case var t when t == typeof(DrawEllipseHalfRuler):
                    {

                        var tmpDrawEllipseHalfRuler = new DrawEllipseHalfRulerEx();
                        tmpDrawEllipseHalfRuler.DrawLargeType = InsertLargeTypes.Basecis;
                        tmpDrawEllipseHalfRuler.DrawType = InsertTypes.Default;

                        DrawEllipseHalfRuler tmpCopyDrawEllipseHalfRuler = null;
                        if (!isCopy)
                        {
                            tmpCopyDrawEllipseHalfRuler = NewData as DrawEllipseHalfRuler;
                        }
                        else
                        {
                            tmpCopyDrawEllipseHalfRuler = new DrawEllipseHalfRuler();
                            tmpCopyDrawEllipseHalfRuler = ((DrawEllipseHalfRuler)NewData).CopyHwCommStruct<DrawEllipseHalfRuler>();
                        }


                        // As in the full ruler, this is a local Rect copy, so the stored points
                        // are untouched until the list is rebuilt below.
                        Rect tmpRect = tmpCopyDrawEllipseHalfRuler.GraphicLayer.Point.PointTransRect();
                        //不保持长宽2倍
                        if (tmpRect.Width != tmpRect.Height * 2)
                        {
                            //让建立时正圆
                            tmpRect.Width = tmpRect.Height * 2;
                            // Height and left edge stay fixed while the width becomes twice the
                            // height, which can shrink the shape as well as grow it. A 30 by 25
                            // box at (10, 20) becomes 50 by 25 with bottom-right (60, 45). An 80
                            // by 25 box shrinks to 50 by 25. A box already 50 by 25 skips the
                            // rebuild.
                            tmpCopyDrawEllipseHalfRuler.GraphicLayer.Point = new HwCommList<Point>() { tmpRect.TopLeft, tmpRect.BottomRight }.PointTrans();
                        }

                        // The width correction precedes conversion, matching the full ellipse
                        // ruler. The two-to-one ratio is therefore enforced on stored coordinates,
                        // not on converted ones.
                        if (isTransData) tmpCopyDrawEllipseHalfRuler.TransObjectConvert(Project);

                        if (tmpCopyDrawEllipseHalfRuler.GraphicLayer.Point.Count != 0) tmpDrawEllipseHalfRuler.InitPointItem(tmpCopyDrawEllipseHalfRuler.GraphicLayer.Point.PointTrans(), GroupTypes.Graphics, true);
                        tmpDrawEllipseHalfRuler.Frmmain = DrawPannel;
                        tmpDrawEllipseHalfRuler.Load(tmpCopyDrawEllipseHalfRuler, Project);
                        NewDraw = tmpDrawEllipseHalfRuler;
                        break;
                    }
                // First of the part branches. From here on every case tags the shape
                // InsertLargeTypes.Parts and leaves DrawType at InsertTypes.Default, so parts are
                // told apart by their Ex class, never by DrawType.
                case var t when t == typeof(GraphicBitLamp):
                    {
                        var tmpDrawGraphicBitLamp = new GraphicBitLampEx();
                        tmpDrawGraphicBitLamp.DrawLargeType = InsertLargeTypes.Parts;
                        tmpDrawGraphicBitLamp.DrawType = InsertTypes.Default;

                        GraphicBitLamp tmpCopyGraphicBitLamp = null;
                        if (!isCopy)
                        {
                            tmpCopyGraphicBitLamp = NewData as GraphicBitLamp;
                        }
                        else
                        {
                            tmpCopyGraphicBitLamp = new GraphicBitLamp();
                            tmpCopyGraphicBitLamp = ((GraphicBitLamp)NewData).CopyHwCommStruct<GraphicBitLamp>();
                        }
                        if (isTransData) tmpCopyGraphicBitLamp.TransObjectConvert(Project);
                        // Parts seed their point items exactly like basic shapes: from the
                        // optionally converted point list, and only when it has entries.
                        if (tmpCopyGraphicBitLamp.GraphicLayer.Point.Count != 0) tmpDrawGraphicBitLamp.InitPointItem(tmpCopyGraphicBitLamp.GraphicLayer.Point.PointTrans(), GroupTypes.Graphics, true);
                        tmpDrawGraphicBitLamp.Frmmain = DrawPannel;
                        tmpDrawGraphicBitLamp.Load(tmpCopyGraphicBitLamp, Project);
                        NewDraw = tmpDrawGraphicBitLamp;
                        break;
                    }
                // Word lamps are one of four part types whose branch also calls CheckDataState.
                // The others are the N lamp, the word message and the point move part.
                case var t when t == typeof(GraphicWordLamp):
                    {
                        var tmpDrawGraphicWordLamp = new GraphicWordLampEx();
                        tmpDrawGraphicWordLamp.DrawLargeType = InsertLargeTypes.Parts;
                        tmpDrawGraphicWordLamp.DrawType = InsertTypes.Default;

                        GraphicWordLamp tmpCopyGraphicWordLamp = null;
                        if (!isCopy)
                        {
                            tmpCopyGraphicWordLamp = NewData as GraphicWordLamp;
                        }
                        else
                        {
                            tmpCopyGraphicWordLamp = new GraphicWordLamp();
                            tmpCopyGraphicWordLamp = ((GraphicWordLamp)NewData).CopyHwCommStruct<GraphicWordLamp>();
                        }
                        if (isTransData) tmpCopyGraphicWordLamp.TransObjectConvert(Project);

                        if (tmpCopyGraphicWordLamp.GraphicLayer.Point.Count != 0) tmpDrawGraphicWordLamp.InitPointItem(tmpCopyGraphicWordLamp.GraphicLayer.Point.PointTrans(), GroupTypes.Graphics, true);
                        tmpDrawGraphicWordLamp.Frmmain = DrawPannel;
                        tmpDrawGraphicWordLamp.Load(tmpCopyGraphicWordLamp, Project);

                        // Reads the panel's project tag again rather than reusing Project. Both
                        // come from the same call, so they differ only if the tag changed during
                        // this branch. The call runs after Load, with ObjectList.Graphics, even
                        // when isPannelAdd is false and the shape is never inserted.
                        CheckDataState(DrawPannel.GetTag("project") as ProjectData, ObjectList.Graphics);
                        NewDraw = tmpDrawGraphicWordLamp;

                        break;
                    }
                // N lamps follow the word lamp pattern, including the CheckDataState call after
                // Load. Bit lamps, by contrast, stop at Load.
                case var t when t == typeof(GraphicNLamp):
                    {
                        var tmpDrawGraphicNLamp = new GraphicNLampEx();
                        tmpDrawGraphicNLamp.DrawLargeType = InsertLargeTypes.Parts;
                        tmpDrawGraphicNLamp.DrawType = InsertTypes.Default;

                        GraphicNLamp tmpCopyGraphicNLamp = null;
                        if (!isCopy)
                        {
                            tmpCopyGraphicNLamp = NewData as GraphicNLamp;
                        }
                        else
                        {
                            tmpCopyGraphicNLamp = new GraphicNLamp();
                            tmpCopyGraphicNLamp = ((GraphicNLamp)NewData).CopyHwCommStruct<GraphicNLamp>();

                        }
                        if (isTransData) tmpCopyGraphicNLamp.TransObjectConvert(Project);
                        if (tmpCopyGraphicNLamp.GraphicLayer.Point.Count != 0) tmpDrawGraphicNLamp.InitPointItem(tmpCopyGraphicNLamp.GraphicLayer.Point.PointTrans(), GroupTypes.Graphics, true);

                        tmpDrawGraphicNLamp.Frmmain = DrawPannel;
                        tmpDrawGraphicNLamp.Load(tmpCopyGraphicNLamp, Project);

                        // The same post-Load call as for word lamps, with the same project tag
                        // lookup and ObjectList.Graphics argument.
                        CheckDataState(DrawPannel.GetTag("project") as ProjectData, ObjectList.Graphics);
                        NewDraw = tmpDrawGraphicNLamp;

                        break;
                    }
                // Bit switches need no CheckDataState call, unlike word lamps, so their branch
                // ends once Load has run and NewDraw is set.
                case var t when t == typeof(GraphicBitSwitch):
                    {

                        var tmpDrawGraphicBitSwitch = new GraphicBitSwitchEx();
                        tmpDrawGraphicBitSwitch.DrawLargeType = InsertLargeTypes.Parts;
                        tmpDrawGraphicBitSwitch.DrawType = InsertTypes.Default;

                        GraphicBitSwitch tmpCopyGraphicBitSwitch = null;
                        if (!isCopy)
                        {
                            tmpCopyGraphicBitSwitch = NewData as GraphicBitSwitch;
                        }
                        else
                        {
                            tmpCopyGraphicBitSwitch = new GraphicBitSwitch();
                            tmpCopyGraphicBitSwitch = ((GraphicBitSwitch)NewData).CopyHwCommStruct<GraphicBitSwitch>();
                        }
                        if (isTransData) tmpCopyGraphicBitSwitch.TransObjectConvert(Project);
                        if (tmpCopyGraphicBitSwitch.GraphicLayer.Point.Count != 0) tmpDrawGraphicBitSwitch.InitPointItem(tmpCopyGraphicBitSwitch.GraphicLayer.Point.PointTrans(), GroupTypes.Graphics, true);

                        tmpDrawGraphicBitSwitch.Frmmain = DrawPannel;
                        tmpDrawGraphicBitSwitch.Load(tmpCopyGraphicBitSwitch, Project);
                        NewDraw = tmpDrawGraphicBitSwitch;
                        break;
                    }
                // Word switches, unlike word lamps and word messages, do not trigger
                // CheckDataState after Load, even though they follow the same load sequence.
                case var t when t == typeof(GraphicWordSwitch):


                    {
                        var tmpDrawGraphicWordSwitch = new GraphicWordSwitchEx();
                        tmpDrawGraphicWordSwitch.DrawLargeType = InsertLargeTypes.Parts;
                        tmpDrawGraphicWordSwitch.DrawType = InsertTypes.Default;

                        GraphicWordSwitch tmpCopyGraphicWordSwitch = null;
                        if (!isCopy)
                        {
                            tmpCopyGraphicWordSwitch = NewData as GraphicWordSwitch;
                        }
                        else
                        {
                            tmpCopyGraphicWordSwitch = new GraphicWordSwitch();
                            tmpCopyGraphicWordSwitch = ((GraphicWordSwitch)NewData).CopyHwCommStruct<GraphicWordSwitch>();
                        }
                        if (isTransData) tmpCopyGraphicWordSwitch.TransObjectConvert(Project);

                        if (tmpCopyGraphicWordSwitch.GraphicLayer.Point.Count != 0) tmpDrawGraphicWordSwitch.InitPointItem(tmpCopyGraphicWordSwitch.GraphicLayer.Point.PointTrans(), GroupTypes.Graphics, true);

                        tmpDrawGraphicWordSwitch.Frmmain = DrawPannel;
                        tmpDrawGraphicWordSwitch.Load(tmpCopyGraphicWordSwitch, Project);

                        NewDraw = tmpDrawGraphicWordSwitch;
                        break;
                    }
                // Matches only the exact GraphicSpecial type and builds GraphicSpecialEx through
                // the common sequence, with no extra checks before or after Load.
                case var t when t == typeof(GraphicSpecial):


                    {
                        var tmpDrawGraphicSpecial = new GraphicSpecialEx();
                        tmpDrawGraphicSpecial.DrawLargeType = InsertLargeTypes.Parts;
                        tmpDrawGraphicSpecial.DrawType = InsertTypes.Default;

                        GraphicSpecial tmpCopyGraphicSpecial = null;
                        if (!isCopy)
                        {
                            tmpCopyGraphicSpecial = NewData as GraphicSpecial;
                        }
                        else
                        {
                            tmpCopyGraphicSpecial = new GraphicSpecial();
                            tmpCopyGraphicSpecial = ((GraphicSpecial)NewData).CopyHwCommStruct<GraphicSpecial>();
                        }
                        if (isTransData) tmpCopyGraphicSpecial.TransObjectConvert(Project);
                        if (tmpCopyGraphicSpecial.GraphicLayer.Point.Count != 0) tmpDrawGraphicSpecial.InitPointItem(tmpCopyGraphicSpecial.GraphicLayer.Point.PointTrans(), GroupTypes.Graphics, true);

                        tmpDrawGraphicSpecial.Frmmain = DrawPannel;
                        tmpDrawGraphicSpecial.Load(tmpCopyGraphicSpecial, Project);
                        NewDraw = tmpDrawGraphicSpecial;
                        break;
                    }
                // Screen change switches follow the common sequence. In copy mode the switch's
                // data comes from CopyHwCommStruct, so the later steps do not act on the caller's
                // object.
                case var t when t == typeof(GraphicScreenChangeSw):


                    {
                        var tmpDrawGraphicScreenChangeSw = new GraphicScreenChangeSwEx();
                        tmpDrawGraphicScreenChangeSw.DrawLargeType = InsertLargeTypes.Parts;
                        tmpDrawGraphicScreenChangeSw.DrawType = InsertTypes.Default;

                        GraphicScreenChangeSw tmpCopyGraphicScreenChangeSw = null;
                        if (!isCopy)
                        {
                            tmpCopyGraphicScreenChangeSw = NewData as GraphicScreenChangeSw;
                        }
                        else
                        {
                            tmpCopyGraphicScreenChangeSw = new GraphicScreenChangeSw();
                            tmpCopyGraphicScreenChangeSw = ((GraphicScreenChangeSw)NewData).CopyHwCommStruct<GraphicScreenChangeSw>();
                        }
                        if (isTransData) tmpCopyGraphicScreenChangeSw.TransObjectConvert(Project);
                        if (tmpCopyGraphicScreenChangeSw.GraphicLayer.Point.Count != 0) tmpDrawGraphicScreenChangeSw.InitPointItem(tmpCopyGraphicScreenChangeSw.GraphicLayer.Point.PointTrans(), GroupTypes.Graphics, true);

                        tmpDrawGraphicScreenChangeSw.Frmmain = DrawPannel;
                        tmpDrawGraphicScreenChangeSw.Load(tmpCopyGraphicScreenChangeSw, Project);
                        NewDraw = tmpDrawGraphicScreenChangeSw;
                        break;
                    }
                // Multi-state switches get no special treatment here. Any setup their states need
                // has to happen inside Load, since this branch adds nothing beyond the common
                // steps.
                case var t when t == typeof(GraphicMultiSwitch):


                    {
                        var tmpDrawGraphicMultiSwitch = new GraphicMultiSwitchEx();
                        tmpDrawGraphicMultiSwitch.DrawLargeType = InsertLargeTypes.Parts;
                        tmpDrawGraphicMultiSwitch.DrawType = InsertTypes.Default;

                        GraphicMultiSwitch tmpCopyGraphicMultiSwitch = null;
                        if (!isCopy)
                        {
                            tmpCopyGraphicMultiSwitch = NewData as GraphicMultiSwitch;
                        }
                        else
                        {
                            tmpCopyGraphicMultiSwitch = new GraphicMultiSwitch();
                            tmpCopyGraphicMultiSwitch = ((GraphicMultiSwitch)NewData).CopyHwCommStruct<GraphicMultiSwitch>();
                        }
                        if (isTransData) tmpCopyGraphicMultiSwitch.TransObjectConvert(Project);
                        if (tmpCopyGraphicMultiSwitch.GraphicLayer.Point.Count != 0) tmpDrawGraphicMultiSwitch.InitPointItem(tmpCopyGraphicMultiSwitch.GraphicLayer.Point.PointTrans(), GroupTypes.Graphics, true);

                        tmpDrawGraphicMultiSwitch.Frmmain = DrawPannel;
                        tmpDrawGraphicMultiSwitch.Load(tmpCopyGraphicMultiSwitch, Project);
                        NewDraw = tmpDrawGraphicMultiSwitch;
                        break;
                    }
                // Number inputs get no address rewiring on copy; only the number display branch
                // below does that, even though both are numeric parts.
                case var t when t == typeof(GraphicNumberInput):


                    {
                        var tmpDrawGraphicNumberInput = new GraphicNumberInputEx();
                        tmpDrawGraphicNumberInput.DrawLargeType = InsertLargeTypes.Parts;
                        tmpDrawGraphicNumberInput.DrawType = InsertTypes.Default;

                        GraphicNumberInput tmpCopyGraphicNumberInput = null;
                        if (!isCopy)
                        {
                            tmpCopyGraphicNumberInput = NewData as GraphicNumberInput;
                        }
                        else
                        {
                            tmpCopyGraphicNumberInput = new GraphicNumberInput();
                            tmpCopyGraphicNumberInput = ((GraphicNumberInput)NewData).CopyHwCommStruct<GraphicNumberInput>();
                        }
                        if (isTransData) tmpCopyGraphicNumberInput.TransObjectConvert(Project);
                        if (tmpCopyGraphicNumberInput.GraphicLayer.Point.Count != 0) tmpDrawGraphicNumberInput.InitPointItem(tmpCopyGraphicNumberInput.GraphicLayer.Point.PointTrans(), GroupTypes.Graphics, true);

                        tmpDrawGraphicNumberInput.Frmmain = DrawPannel;
                        tmpDrawGraphicNumberInput.Load(tmpCopyGraphicNumberInput, Project);
                        NewDraw = tmpDrawGraphicNumberInput;
                        break;
                    }
                // Number displays are the one part whose copy path adds a step, in which the
                // copied conditions are tied to the display's own address.
                case var t when t == typeof(GraphicNumberDisplay):


                    {
                        var tmpDrawGraphicNumberDisplay = new GraphicNumberDisplayEx();
                        tmpDrawGraphicNumberDisplay.DrawLargeType = InsertLargeTypes.Parts;
                        tmpDrawGraphicNumberDisplay.DrawType = InsertTypes.Default;

                        GraphicNumberDisplay tmpCopyGraphicNumberDisplay = null;
                        if (!isCopy)
                        {
                            tmpCopyGraphicNumberDisplay = NewData as GraphicNumberDisplay;
                        }
                        else
                        {
                            tmpCopyGraphicNumberDisplay = new GraphicNumberDisplay();
                            tmpCopyGraphicNumberDisplay = ((GraphicNumberDisplay)NewData).CopyHwCommStruct<GraphicNumberDisplay>();
                            // Only on the copy path, each condition's address is set to the copied
                            // display's Address, so a copy with three conditions ends with all
                            // three carrying that Address. An empty condition list makes the loop
                            // do nothing. The non-copy path leaves conditions as they are.
                            foreach (var item in tmpCopyGraphicNumberDisplay.Conditions)
                            {
                                item.Condition.AddressInfo.Address = tmpCopyGraphicNumberDisplay.Address;
                            }
                        }
                        // The rewiring comes before TransObjectConvert, so the conversion sees
                        // conditions that already carry the display's address.
                        if (isTransData) tmpCopyGraphicNumberDisplay.TransObjectConvert(Project);
                        if (tmpCopyGraphicNumberDisplay.GraphicLayer.Point.Count != 0) tmpDrawGraphicNumberDisplay.InitPointItem(tmpCopyGraphicNumberDisplay.GraphicLayer.Point.PointTrans(), GroupTypes.Graphics, true);

                        tmpDrawGraphicNumberDisplay.Frmmain = DrawPannel;
                        tmpDrawGraphicNumberDisplay.Load(tmpCopyGraphicNumberDisplay, Project);
                        NewDraw = tmpDrawGraphicNumberDisplay;
                        break;
                    }
                // ASCII inputs use the common sequence; their copy comes straight from
                // CopyHwCommStruct with no follow-up adjustment.
                case var t when t == typeof(GraphicASCIIInput):


                    {
                        var tmpDrawGraphicASCIIInput = new GraphicASCIIInputEx();
                        tmpDrawGraphicASCIIInput.DrawLargeType = InsertLargeTypes.Parts;
                        tmpDrawGraphicASCIIInput.DrawType = InsertTypes.Default;

                        GraphicASCIIInput tmpCopyGraphicASCIIInput = null;
                        if (!isCopy)
                        {
                            tmpCopyGraphicASCIIInput = NewData as GraphicASCIIInput;
                        }
                        else
                        {
                            tmpCopyGraphicASCIIInput = new GraphicASCIIInput();
                            tmpCopyGraphicASCIIInput = ((GraphicASCIIInput)NewData).CopyHwCommStruct<GraphicASCIIInput>(); ;
                        }
                        if (isTransData) tmpCopyGraphicASCIIInput.TransObjectConvert(Project);
                        if (tmpCopyGraphicASCIIInput.GraphicLayer.Point.Count != 0) tmpDrawGraphicASCIIInput.InitPointItem(tmpCopyGraphicASCIIInput.GraphicLayer.Point.PointTrans(), GroupTypes.Graphics, true);

                        tmpDrawGraphicASCIIInput.Frmmain = DrawPannel;
                        tmpDrawGraphicASCIIInput.Load(tmpCopyGraphicASCIIInput, Project);
                        NewDraw = tmpDrawGraphicASCIIInput;
                        break;
                    }
                // Unlike the number display, the ASCII display's copy path does no condition
                // rewiring; the copied object is used exactly as CopyHwCommStruct returned it.
                case var t when t == typeof(GraphicASCIIDisplay):

                    {
                        var tmpDrawGraphicASCIIDisplay = new GraphicASCIIDisplayEx();
                        tmpDrawGraphicASCIIDisplay.DrawLargeType = InsertLargeTypes.Parts;
                        tmpDrawGraphicASCIIDisplay.DrawType = InsertTypes.Default;

                        GraphicASCIIDisplay tmpCopyGraphicASCIIDisplay = null;
                        if (!isCopy)
                        {
                            tmpCopyGraphicASCIIDisplay = NewData as GraphicASCIIDisplay;
                        }
                        else
                        {
                            tmpCopyGraphicASCIIDisplay = new GraphicASCIIDisplay();
                            tmpCopyGraphicASCIIDisplay = ((GraphicASCIIDisplay)NewData).CopyHwCommStruct<GraphicASCIIDisplay>();
                        }
                        if (isTransData) tmpCopyGraphicASCIIDisplay.TransObjectConvert(Project);
                        if (tmpCopyGraphicASCIIDisplay.GraphicLayer.Point.Count != 0) tmpDrawGraphicASCIIDisplay.InitPointItem(tmpCopyGraphicASCIIDisplay.GraphicLayer.Point.PointTrans(), GroupTypes.Graphics, true);

                        tmpDrawGraphicASCIIDisplay.Frmmain = DrawPannel;
                        tmpDrawGraphicASCIIDisplay.Load(tmpCopyGraphicASCIIDisplay, Project);
                        NewDraw = tmpDrawGraphicASCIIDisplay;
                        break;
                    }
                // Bit windows map to GraphicBitWindowsEx. As with every part, the panel is
                // assigned before Load and the project passed may be null if the tag held no
                // ProjectData.
                case var t when t == typeof(GraphicBitWindows):


                    {
                        var tmpDrawGraphicBitWindows = new GraphicBitWindowsEx();
                        tmpDrawGraphicBitWindows.DrawLargeType = InsertLargeTypes.Parts;
                        tmpDrawGraphicBitWindows.DrawType = InsertTypes.Default;

                        GraphicBitWindows tmpCopyGraphicBitWindows = null;
                        if (!isCopy)
                        {
                            tmpCopyGraphicBitWindows = NewData as GraphicBitWindows;
                        }
                        else
                        {
                            tmpCopyGraphicBitWindows = new GraphicBitWindows();
                            tmpCopyGraphicBitWindows = ((GraphicBitWindows)NewData).CopyHwCommStruct<GraphicBitWindows>();
                        }
                        if (isTransData) tmpCopyGraphicBitWindows.TransObjectConvert(Project);
                        if (tmpCopyGraphicBitWindows.GraphicLayer.Point.Count != 0) tmpDrawGraphicBitWindows.InitPointItem(tmpCopyGraphicBitWindows.GraphicLayer.Point.PointTrans(), GroupTypes.Graphics, true);

                        tmpDrawGraphicBitWindows.Frmmain = DrawPannel;
                        tmpDrawGraphicBitWindows.Load(tmpCopyGraphicBitWindows, Project);
                        NewDraw = tmpDrawGraphicBitWindows;
                        break;
                    }
                // Word windows differ from bit windows only in the types used. Neither branch
                // calls CheckDataState, unlike the word lamp and word message branches.
                case var t when t == typeof(GraphicWordWindows):

                    {
                        var tmpDrawGraphicWordWindows = new GraphicWordWindowsEx();
                        tmpDrawGraphicWordWindows.DrawLargeType = InsertLargeTypes.Parts;
                        tmpDrawGraphicWordWindows.DrawType = InsertTypes.Default;

                        GraphicWordWindows tmpCopyGraphicWordWindows = null;
                        if (!isCopy)
                        {
                            tmpCopyGraphicWordWindows = NewData as GraphicWordWindows;
                        }
                        else
                        {
                            tmpCopyGraphicWordWindows = new GraphicWordWindows();
                            tmpCopyGraphicWordWindows = ((GraphicWordWindows)NewData).CopyHwCommStruct<GraphicWordWindows>();
                        }
                        if (isTransData) tmpCopyGraphicWordWindows.TransObjectConvert(Project);
                        if (tmpCopyGraphicWordWindows.GraphicLayer.Point.Count != 0) tmpDrawGraphicWordWindows.InitPointItem(tmpCopyGraphicWordWindows.GraphicLayer.Point.PointTrans(), GroupTypes.Graphics, true);

                        tmpDrawGraphicWordWindows.Frmmain = DrawPannel;
                        tmpDrawGraphicWordWindows.Load(tmpCopyGraphicWordWindows, Project);
                        NewDraw = tmpDrawGraphicWordWindows;
                        break;
                    }
                // Bit messages follow the common sequence and stop at Load; the word message
                // branch below adds a CheckDataState call that this one lacks.
                case var t when t == typeof(GraphicBitMeg):


                    {
                        var tmpDrawGraphicBitMeg = new GraphicBitMegEx();
                        tmpDrawGraphicBitMeg.DrawLargeType = InsertLargeTypes.Parts;
                        tmpDrawGraphicBitMeg.DrawType = InsertTypes.Default;

                        GraphicBitMeg tmpCopyGraphicBitMeg = null;
                        if (!isCopy)
                        {
                            tmpCopyGraphicBitMeg = NewData as GraphicBitMeg;
                        }
                        else
                        {
                            tmpCopyGraphicBitMeg = new GraphicBitMeg();
                            tmpCopyGraphicBitMeg = ((GraphicBitMeg)NewData).CopyHwCommStruct<GraphicBitMeg>();
                        }
                        if (isTransData) tmpCopyGraphicBitMeg.TransObjectConvert(Project);
                        if (tmpCopyGraphicBitMeg.GraphicLayer.Point.Count != 0) tmpDrawGraphicBitMeg.InitPointItem(tmpCopyGraphicBitMeg.GraphicLayer.Point.PointTrans(), GroupTypes.Graphics, true);

                        tmpDrawGraphicBitMeg.Frmmain = DrawPannel;
                        tmpDrawGraphicBitMeg.Load(tmpCopyGraphicBitMeg, Project);
                        NewDraw = tmpDrawGraphicBitMeg;
                        break;
                    }
                // Word messages add a CheckDataState call after Load, like word lamps and N lamps.
                // The point move branch is the fourth case that does so.
                case var t when t == typeof(GraphicWordMeg):


                    {
                        var tmpDrawGraphicWordMeg = new GraphicWordMegEx();
                        tmpDrawGraphicWordMeg.DrawLargeType = InsertLargeTypes.Parts;
                        tmpDrawGraphicWordMeg.DrawType = InsertTypes.Default;

                        GraphicWordMeg tmpCopyGraphicWordMeg = null;
                        if (!isCopy)
                        {
                            tmpCopyGraphicWordMeg = NewData as GraphicWordMeg;
                        }
                        else
                        {
                            tmpCopyGraphicWordMeg = new GraphicWordMeg();
                            tmpCopyGraphicWordMeg = ((GraphicWordMeg)NewData).CopyHwCommStruct<GraphicWordMeg>();
                        }
                        if (isTransData) tmpCopyGraphicWordMeg.TransObjectConvert(Project);
                        if (tmpCopyGraphicWordMeg.GraphicLayer.Point.Count != 0) tmpDrawGraphicWordMeg.InitPointItem(tmpCopyGraphicWordMeg.GraphicLayer.Point.PointTrans(), GroupTypes.Graphics, true);

                        tmpDrawGraphicWordMeg.Frmmain = DrawPannel;
                        tmpDrawGraphicWordMeg.Load(tmpCopyGraphicWordMeg, Project);

                        // Runs after the message has been loaded, again reading the project from
                        // the panel tag and passing ObjectList.Graphics. It runs whether or not
                        // the shape will be inserted.
                        CheckDataState(DrawPannel.GetTag("project") as ProjectData, ObjectList.Graphics);
                        NewDraw = tmpDrawGraphicWordMeg;
                        break;
                    }
                // Rectangular panels are parts, not basic shapes. They are tagged Parts with
                // DrawType Default, unlike the Basecis rectangle branch near the top.
                case var t when t == typeof(GraphicPanelRect):


                    {
                        var tmpDrawGraphicPanelRect = new GraphicPanelRectEx();
                        tmpDrawGraphicPanelRect.DrawLargeType = InsertLargeTypes.Parts;
                        tmpDrawGraphicPanelRect.DrawType = InsertTypes.Default;

                        GraphicPanelRect tmpCopyGraphicPanelRect = null;
                        if (!isCopy)
                        {
                            tmpCopyGraphicPanelRect = NewData as GraphicPanelRect;
                        }
                        else
                        {
                            tmpCopyGraphicPanelRect = new GraphicPanelRect();
                            tmpCopyGraphicPanelRect = ((GraphicPanelRect)NewData).CopyHwCommStruct<GraphicPanelRect>();
                        }
                        if (isTransData) tmpCopyGraphicPanelRect.TransObjectConvert(Project);
                        if (tmpCopyGraphicPanelRect.GraphicLayer.Point.Count != 0) tmpDrawGraphicPanelRect.InitPointItem(tmpCopyGraphicPanelRect.GraphicLayer.Point.PointTrans(), GroupTypes.Graphics, true);

                        tmpDrawGraphicPanelRect.Frmmain = DrawPannel;
                        tmpDrawGraphicPanelRect.Load(tmpCopyGraphicPanelRect, Project);
                        NewDraw = tmpDrawGraphicPanelRect;
                        break;
                    }
                // Statistics graphs follow the common sequence. The source object chosen by isCopy
                // is the one converted, given point items and loaded.
                case var t when t == typeof(GraphicStatisticsGraph):


                    {
                        var tmpDrawGraphicStatisticsGraph = new GraphicStatisticsGraphEx();
                        tmpDrawGraphicStatisticsGraph.DrawLargeType = InsertLargeTypes.Parts;
                        tmpDrawGraphicStatisticsGraph.DrawType = InsertTypes.Default;

                        GraphicStatisticsGraph tmpCopyGraphicStatisticsGraph = null;
                        if (!isCopy)
                        {
                            tmpCopyGraphicStatisticsGraph = NewData as GraphicStatisticsGraph;
                        }
                        else
                        {
                            tmpCopyGraphicStatisticsGraph = new GraphicStatisticsGraph();
                            tmpCopyGraphicStatisticsGraph = ((GraphicStatisticsGraph)NewData).CopyHwCommStruct<GraphicStatisticsGraph>(); ;
                        }
                        if (isTransData) tmpCopyGraphicStatisticsGraph.TransObjectConvert(Project);
                        if (tmpCopyGraphicStatisticsGraph.GraphicLayer.Point.Count != 0) tmpDrawGraphicStatisticsGraph.InitPointItem(tmpCopyGraphicStatisticsGraph.GraphicLayer.Point.PointTrans(), GroupTypes.Graphics, true);

                        tmpDrawGraphicStatisticsGraph.Frmmain = DrawPannel;
                        tmpDrawGraphicStatisticsGraph.Load(tmpCopyGraphicStatisticsGraph, Project);
                        NewDraw = tmpDrawGraphicStatisticsGraph;
                        break;
                    }
                // Pie parts map to GraphicPieEx. They have no relation to the Basecis fan or chord
                // branches, since dispatch uses exact types.
                case var t when t == typeof(GraphicPie):


                    {
                        var tmpDrawGraphicPie = new GraphicPieEx();
                        tmpDrawGraphicPie.DrawLargeType = InsertLargeTypes.Parts;
                        tmpDrawGraphicPie.DrawType = InsertTypes.Default;

                        GraphicPie tmpCopyGraphicPie = null;
                        if (!isCopy)
                        {
                            tmpCopyGraphicPie = NewData as GraphicPie;
                        }
                        else
                        {
                            tmpCopyGraphicPie = new GraphicPie();
                            tmpCopyGraphicPie = ((GraphicPie)NewData).CopyHwCommStruct<GraphicPie>();
                        }
                        if (isTransData) tmpCopyGraphicPie.TransObjectConvert(Project);
                        if (tmpCopyGraphicPie.GraphicLayer.Point.Count != 0) tmpDrawGraphicPie.InitPointItem(tmpCopyGraphicPie.GraphicLayer.Point.PointTrans(), GroupTypes.Graphics, true);

                        tmpDrawGraphicPie.Frmmain = DrawPannel;
                        tmpDrawGraphicPie.Load(tmpCopyGraphicPie, Project);
                        NewDraw = tmpDrawGraphicPie;
                        break;
                    }
                // Circular panels are parts tagged Default, separate from the Basecis circle
                // branch that uses InsertTypes.Ellipse.
                case var t when t == typeof(GraphicPanelCircle):


                    {
                        var tmpDrawGraphicPanelCircle = new GraphicPanelCircleEx();
                        tmpDrawGraphicPanelCircle.DrawLargeType = InsertLargeTypes.Parts;
                        tmpDrawGraphicPanelCircle.DrawType = InsertTypes.Default;
                        GraphicPanelCircle tmpCopyGraphicPanelCircle = null;
                        if (!isCopy)
                        {
                            tmpCopyGraphicPanelCircle = NewData as GraphicPanelCircle;
                        }
                        else
                        {
                            tmpCopyGraphicPanelCircle = new GraphicPanelCircle();
                            tmpCopyGraphicPanelCircle = ((GraphicPanelCircle)NewData).CopyHwCommStruct<GraphicPanelCircle>();
                        }
                        if (isTransData) tmpCopyGraphicPanelCircle.TransObjectConvert(Project);
                        if (tmpCopyGraphicPanelCircle.GraphicLayer.Point.Count != 0) tmpDrawGraphicPanelCircle.InitPointItem(tmpCopyGraphicPanelCircle.GraphicLayer.Point.PointTrans(), GroupTypes.Graphics, true);

                        tmpDrawGraphicPanelCircle.Frmmain = DrawPannel;
                        tmpDrawGraphicPanelCircle.Load(tmpCopyGraphicPanelCircle, Project);
                        NewDraw = tmpDrawGraphicPanelCircle;
                        break;
                    }
                // Real-time trend parts use the common sequence. The shape is only loaded here;
                // insertion into the panel happens after the switch and only when isPannelAdd is
                // true.
                case var t when t == typeof(GraphicRealTrend):


                    {
                        var tmpDrawGraphicRealTrend = new GraphicRealTrendEx();
                        tmpDrawGraphicRealTrend.DrawLargeType = InsertLargeTypes.Parts;
                        tmpDrawGraphicRealTrend.DrawType = InsertTypes.Default;

                        GraphicRealTrend tmpCopyGraphicRealTrend = null;
                        if (!isCopy)
                        {
                            tmpCopyGraphicRealTrend = NewData as GraphicRealTrend;
                        }
                        else
                        {
                            tmpCopyGraphicRealTrend = new GraphicRealTrend();
                            tmpCopyGraphicRealTrend = ((GraphicRealTrend)NewData).CopyHwCommStruct<GraphicRealTrend>();
                        }
                        if (isTransData) tmpCopyGraphicRealTrend.TransObjectConvert(Project);
                        if (tmpCopyGraphicRealTrend.GraphicLayer.Point.Count != 0) tmpDrawGraphicRealTrend.InitPointItem(tmpCopyGraphicRealTrend.GraphicLayer.Point.PointTrans(), GroupTypes.Graphics, true);

                        tmpDrawGraphicRealTrend.Frmmain = DrawPannel;
                        tmpDrawGraphicRealTrend.Load(tmpCopyGraphicRealTrend, Project);
                        NewDraw = tmpDrawGraphicRealTrend;
                        break;
                    }
                // Real-time distribution parts follow the same sequence as real-time trends, with
                // their own data and Ex types.
                case var t when t == typeof(GraphicRealDistribution):


                    {
                        var tmpDrawGraphicRealDistribution = new GraphicRealDistributionEx();
                        tmpDrawGraphicRealDistribution.DrawLargeType = InsertLargeTypes.Parts;
                        tmpDrawGraphicRealDistribution.DrawType = InsertTypes.Default;

                        GraphicRealDistribution tmpCopyGraphicRealDistribution = null;
                        if (!isCopy)
                        {
                            tmpCopyGraphicRealDistribution = NewData as GraphicRealDistribution;
                        }
                        else
                        {
                            tmpCopyGraphicRealDistribution = new GraphicRealDistribution();
                            tmpCopyGraphicRealDistribution = ((GraphicRealDistribution)NewData).CopyHwCommStruct<GraphicRealDistribution>();
                        }
                        if (isTransData) tmpCopyGraphicRealDistribution.TransObjectConvert(Project);
                        if (tmpCopyGraphicRealDistribution.GraphicLayer.Point.Count != 0) tmpDrawGraphicRealDistribution.InitPointItem(tmpCopyGraphicRealDistribution.GraphicLayer.Point.PointTrans(), GroupTypes.Graphics, true);

                        tmpDrawGraphicRealDistribution.Frmmain = DrawPannel;
                        tmpDrawGraphicRealDistribution.Load(tmpCopyGraphicRealDistribution, Project);
                        NewDraw = tmpDrawGraphicRealDistribution;
                        break;
                    }
                // Matches only the editor type. GraphicTableList has its own case below, because
                // the guards compare exact types rather than testing inheritance.
                case var t when t == typeof(GraphicTableListEditor):


                    {
                        var tmpDrawGraphicTableListEditor = new GraphicTableListEditorEx();
                        tmpDrawGraphicTableListEditor.DrawLargeType = InsertLargeTypes.Parts;
                        tmpDrawGraphicTableListEditor.DrawType = InsertTypes.Default;

                        GraphicTableListEditor tmpCopyGraphicTableListEditor = null;
                        if (!isCopy)
                        {
                            tmpCopyGraphicTableListEditor = NewData as GraphicTableListEditor;
                        }
                        else
                        {
                            tmpCopyGraphicTableListEditor = new GraphicTableListEditor();
                            tmpCopyGraphicTableListEditor = ((GraphicTableListEditor)NewData).CopyHwCommStruct<GraphicTableListEditor>();
                        }
                        if (isTransData) tmpCopyGraphicTableListEditor.TransObjectConvert(Project);
                        if (tmpCopyGraphicTableListEditor.GraphicLayer.Point.Count != 0) tmpDrawGraphicTableListEditor.InitPointItem(tmpCopyGraphicTableListEditor.GraphicLayer.Point.PointTrans(), GroupTypes.Graphics, true);

                        tmpDrawGraphicTableListEditor.Frmmain = DrawPannel;
                        tmpDrawGraphicTableListEditor.Load(tmpCopyGraphicTableListEditor, Project);
                        NewDraw = tmpDrawGraphicTableListEditor;
                        break;
                    }
                // Plain table lists are handled separately from the editor above and follow the
                // common sequence without extra steps.
                case var t when t == typeof(GraphicTableList):


                    {
                        var tmpDrawGraphicTableList = new GraphicTableListEx();
                        tmpDrawGraphicTableList.DrawLargeType = InsertLargeTypes.Parts;
                        tmpDrawGraphicTableList.DrawType = InsertTypes.Default;

                        GraphicTableList tmpCopyGraphicTableList = null;
                        if (!isCopy)
                        {
                            tmpCopyGraphicTableList = NewData as GraphicTableList;
                        }
                        else
                        {
                            tmpCopyGraphicTableList = new GraphicTableList();
                            tmpCopyGraphicTableList = ((GraphicTableList)NewData).CopyHwCommStruct<GraphicTableList>();
                        }
                        if (isTransData) tmpCopyGraphicTableList.TransObjectConvert(Project);
                        if (tmpCopyGraphicTableList.GraphicLayer.Point.Count != 0) tmpDrawGraphicTableList.InitPointItem(tmpCopyGraphicTableList.GraphicLayer.Point.PointTrans(), GroupTypes.Graphics, true);

                        tmpDrawGraphicTableList.Frmmain = DrawPannel;
                        tmpDrawGraphicTableList.Load(tmpCopyGraphicTableList, Project);
                        NewDraw = tmpDrawGraphicTableList;
                        break;
                    }
                // Logging trend parts use the common sequence. With isCopy false, Load receives
                // the caller's GraphicLoggingTrend instance itself.
                case var t when t == typeof(GraphicLoggingTrend):


                    {
                        var tmpDrawGraphicLoggingTrend = new GraphicLoggingTrendEx();
                        tmpDrawGraphicLoggingTrend.DrawLargeType = InsertLargeTypes.Parts;
                        tmpDrawGraphicLoggingTrend.DrawType = InsertTypes.Default;

                        GraphicLoggingTrend tmpCopyGraphicLoggingTrend = null;
                        if (!isCopy)
                        {
                            tmpCopyGraphicLoggingTrend = NewData as GraphicLoggingTrend;
                        }
                        else
                        {
                            tmpCopyGraphicLoggingTrend = new GraphicLoggingTrend();
                            tmpCopyGraphicLoggingTrend = ((GraphicLoggingTrend)NewData).CopyHwCommStruct<GraphicLoggingTrend>(); ;
                        }
                        if (isTransData) tmpCopyGraphicLoggingTrend.TransObjectConvert(Project);
                        if (tmpCopyGraphicLoggingTrend.GraphicLayer.Point.Count != 0) tmpDrawGraphicLoggingTrend.InitPointItem(tmpCopyGraphicLoggingTrend.GraphicLayer.Point.PointTrans(), GroupTypes.Graphics, true);

                        tmpDrawGraphicLoggingTrend.Frmmain = DrawPannel;
                        tmpDrawGraphicLoggingTrend.Load(tmpCopyGraphicLoggingTrend, Project);
                        NewDraw = tmpDrawGraphicLoggingTrend;
                        break;
                    }
                // Logging distribution parts mirror the logging trend branch apart from the types
                // involved.
                case var t when t == typeof(GraphicLoggingDistribution):


                    {
                        var tmpDrawGraphicLoggingDistribution = new GraphicLoggingDistributionEx();
                        tmpDrawGraphicLoggingDistribution.DrawLargeType = InsertLargeTypes.Parts;
                        tmpDrawGraphicLoggingDistribution.DrawType = InsertTypes.Default;

                        GraphicLoggingDistribution tmpCopyGraphicLoggingDistribution = null;
                        if (!isCopy)
                        {
                            tmpCopyGraphicLoggingDistribution = NewData as GraphicLoggingDistribution;
                        }
                        else
                        {
                            tmpCopyGraphicLoggingDistribution = new GraphicLoggingDistribution();
                            tmpCopyGraphicLoggingDistribution = ((GraphicLoggingDistribution)NewData).CopyHwCommStruct<GraphicLoggingDistribution>();
                        }
                        if (isTransData) tmpCopyGraphicLoggingDistribution.TransObjectConvert(Project);
                        if (tmpCopyGraphicLoggingDistribution.GraphicLayer.Point.Count != 0) tmpDrawGraphicLoggingDistribution.InitPointItem(tmpCopyGraphicLoggingDistribution.GraphicLayer.Point.PointTrans(), GroupTypes.Graphics, true);

                        tmpDrawGraphicLoggingDistribution.Frmmain = DrawPannel;
                        tmpDrawGraphicLoggingDistribution.Load(tmpCopyGraphicLoggingDistribution, Project);
                        NewDraw = tmpDrawGraphicLoggingDistribution;
                        break;
                    }
                // Alarm explorer parts follow the common sequence. The optional conversion again
                // depends only on isTransData.
                case var t when t == typeof(GraphicAlarmExplorer):


                    {
                        var tmpDrawGraphicAlarmExplorer = new GraphicAlarmExplorerEx();
                        tmpDrawGraphicAlarmExplorer.DrawLargeType = InsertLargeTypes.Parts;
                        tmpDrawGraphicAlarmExplorer.DrawType = InsertTypes.Default;

                        GraphicAlarmExplorer tmpCopyGraphicAlarmExplorer = null;
                        if (!isCopy)
                        {
                            tmpCopyGraphicAlarmExplorer = NewData as GraphicAlarmExplorer;
                        }
                        else
                        {
                            tmpCopyGraphicAlarmExplorer = new GraphicAlarmExplorer();
                            tmpCopyGraphicAlarmExplorer = ((GraphicAlarmExplorer)NewData).CopyHwCommStruct<GraphicAlarmExplorer>();
                        }
                        if (isTransData) tmpCopyGraphicAlarmExplorer.TransObjectConvert(Project);
                        if (tmpCopyGraphicAlarmExplorer.GraphicLayer.Point.Count != 0) tmpDrawGraphicAlarmExplorer.InitPointItem(tmpCopyGraphicAlarmExplorer.GraphicLayer.Point.PointTrans(), GroupTypes.Graphics, true);

                        tmpDrawGraphicAlarmExplorer.Frmmain = DrawPannel;
                        tmpDrawGraphicAlarmExplorer.Load(tmpCopyGraphicAlarmExplorer, Project);
                        NewDraw = tmpDrawGraphicAlarmExplorer;
                        break;
                    }
                // Logged alarm parts use the common sequence and end at Load, with no data state
                // check.
                case var t when t == typeof(GraphicLogAlarm):


                    {
                        var tmpDrawGraphicLogAlarm = new GraphicLogAlarmEx();
                        tmpDrawGraphicLogAlarm.DrawLargeType = InsertLargeTypes.Parts;
                        tmpDrawGraphicLogAlarm.DrawType = InsertTypes.Default;

                        GraphicLogAlarm tmpCopyGraphicLogAlarm = null;
                        if (!isCopy)
                        {
                            tmpCopyGraphicLogAlarm = NewData as GraphicLogAlarm;
                        }
                        else
                        {
                            tmpCopyGraphicLogAlarm = new GraphicLogAlarm();
                            tmpCopyGraphicLogAlarm = ((GraphicLogAlarm)NewData).CopyHwCommStruct<GraphicLogAlarm>();
                        }
                        if (isTransData) tmpCopyGraphicLogAlarm.TransObjectConvert(Project);
                        if (tmpCopyGraphicLogAlarm.GraphicLayer.Point.Count != 0) tmpDrawGraphicLogAlarm.InitPointItem(tmpCopyGraphicLogAlarm.GraphicLayer.Point.PointTrans(), GroupTypes.Graphics, true);

                        tmpDrawGraphicLogAlarm.Frmmain = DrawPannel;
                        tmpDrawGraphicLogAlarm.Load(tmpCopyGraphicLogAlarm, Project);
                        NewDraw = tmpDrawGraphicLogAlarm;
                        break;
                    }
                // Recipe list editors follow the common sequence. Copy mode loads from the
                // CopyHwCommStruct result, not from NewData.
                case var t when t == typeof(GraphicRecipeListEdit):


                    {
                        var tmpDrawGraphicRecipeListEdit = new GraphicRecipeListEditEx();
                        tmpDrawGraphicRecipeListEdit.DrawLargeType = InsertLargeTypes.Parts;
                        tmpDrawGraphicRecipeListEdit.DrawType = InsertTypes.Default;

                        GraphicRecipeListEdit tmpCopyGraphicRecipeListEdit = null;
                        if (!isCopy)
                        {
                            tmpCopyGraphicRecipeListEdit = NewData as GraphicRecipeListEdit;
                        }
                        else
                        {
                            tmpCopyGraphicRecipeListEdit = new GraphicRecipeListEdit();
                            tmpCopyGraphicRecipeListEdit = ((GraphicRecipeListEdit)NewData).CopyHwCommStruct<GraphicRecipeListEdit>();
                        }
                        if (isTransData) tmpCopyGraphicRecipeListEdit.TransObjectConvert(Project);
                        if (tmpCopyGraphicRecipeListEdit.GraphicLayer.Point.Count != 0) tmpDrawGraphicRecipeListEdit.InitPointItem(tmpCopyGraphicRecipeListEdit.GraphicLayer.Point.PointTrans(), GroupTypes.Graphics, true);

                        tmpDrawGraphicRecipeListEdit.Frmmain = DrawPannel;
                        tmpDrawGraphicRecipeListEdit.Load(tmpCopyGraphicRecipeListEdit, Project);
                        NewDraw = tmpDrawGraphicRecipeListEdit;
                        break;
                    }
                // Digital clock parts follow the common sequence. As with every part, an empty
                // point list only skips InitPointItem and does not stop Load.
                case var t when t == typeof(GraphicDigitalClock):


                    {
                        var tmpDrawGraphicDigitalClock = new GraphicDigitalClockEx();
                        tmpDrawGraphicDigitalClock.DrawLargeType = InsertLargeTypes.Parts;
                        tmpDrawGraphicDigitalClock.DrawType = InsertTypes.Default;

                        GraphicDigitalClock tmpCopyGraphicDigitalClock = null;
                        if (!isCopy)
                        {
                            tmpCopyGraphicDigitalClock = NewData as GraphicDigitalClock;
                        }
                        else
                        {
                            tmpCopyGraphicDigitalClock = new GraphicDigitalClock();
                            tmpCopyGraphicDigitalClock = ((GraphicDigitalClock)NewData).CopyHwCommStruct<GraphicDigitalClock>();
                        }
                        if (isTransData) tmpCopyGraphicDigitalClock.TransObjectConvert(Project);
                        if (tmpCopyGraphicDigitalClock.GraphicLayer.Point.Count != 0) tmpDrawGraphicDigitalClock.InitPointItem(tmpCopyGraphicDigitalClock.GraphicLayer.Point.PointTrans(), GroupTypes.Graphics, true);

                        tmpDrawGraphicDigitalClock.Frmmain = DrawPannel;
                        tmpDrawGraphicDigitalClock.Load(tmpCopyGraphicDigitalClock, Project);
                        NewDraw = tmpDrawGraphicDigitalClock;
                        break;
                    }
                // File manager parts use the common sequence; the break follows the NewDraw
                // assignment with nothing between.
                case var t when t == typeof(GraphicFileManager):


                    {
                        var tmpDrawGraphicFileManager = new GraphicFileManagerEx();
                        tmpDrawGraphicFileManager.DrawLargeType = InsertLargeTypes.Parts;
                        tmpDrawGraphicFileManager.DrawType = InsertTypes.Default;

                        GraphicFileManager tmpCopyGraphicFileManager = null;
                        if (!isCopy)
                        {
                            tmpCopyGraphicFileManager = NewData as GraphicFileManager;
                        }
                        else
                        {
                            tmpCopyGraphicFileManager = new GraphicFileManager();
                            tmpCopyGraphicFileManager = ((GraphicFileManager)NewData).CopyHwCommStruct<GraphicFileManager>();

                        }
                        if (isTransData) tmpCopyGraphicFileManager.TransObjectConvert(Project);
                        if (tmpCopyGraphicFileManager.GraphicLayer.Point.Count != 0) tmpDrawGraphicFileManager.InitPointItem(tmpCopyGraphicFileManager.GraphicLayer.Point.PointTrans(), GroupTypes.Graphics, true);

                        tmpDrawGraphicFileManager.Frmmain = DrawPannel;
                        tmpDrawGraphicFileManager.Load(tmpCopyGraphicFileManager, Project);

                        NewDraw = tmpDrawGraphicFileManager;
                        break;
                    }
                // File list parts follow the common sequence and are handled independently of the
                // file manager branch above.
                case var t when t == typeof(GraphicFileList):


                    {
                        var tmpDrawGraphicFileList = new GraphicFileListEx();
                        tmpDrawGraphicFileList.DrawLargeType = InsertLargeTypes.Parts;
                        tmpDrawGraphicFileList.DrawType = InsertTypes.Default;
                        GraphicFileList tmpCopyGraphicFileList = null;
                        if (!isCopy)
                        {
                            tmpCopyGraphicFileList = NewData as GraphicFileList;
                        }
                        else
                        {
                            tmpCopyGraphicFileList = new GraphicFileList();
                            tmpCopyGraphicFileList = ((GraphicFileList)NewData).CopyHwCommStruct<GraphicFileList>();
                        }
                        if (isTransData) tmpCopyGraphicFileList.TransObjectConvert(Project);
                        if (tmpCopyGraphicFileList.GraphicLayer.Point.Count != 0) tmpDrawGraphicFileList.InitPointItem(tmpCopyGraphicFileList.GraphicLayer.Point.PointTrans(), GroupTypes.Graphics, true);

                        tmpDrawGraphicFileList.Frmmain = DrawPannel;
                        tmpDrawGraphicFileList.Load(tmpCopyGraphicFileList, Project);
                        NewDraw = tmpDrawGraphicFileList;
                        break;
                    }
                // Option list parts use the common sequence, converting before building point
                // items when isTransData is set.
                case var t when t == typeof(GraphicOptionList):


                    {
                        var tmpDrawGraphicOptionList = new GraphicOptionListEx();
                        tmpDrawGraphicOptionList.DrawLargeType = InsertLargeTypes.Parts;
                        tmpDrawGraphicOptionList.DrawType = InsertTypes.Default;

                        GraphicOptionList tmpCopyGraphicOptionList = null;
                        if (!isCopy)
                        {
                            tmpCopyGraphicOptionList = NewData as GraphicOptionList;
                        }
                        else
                        {
                            tmpCopyGraphicOptionList = new GraphicOptionList();
                            tmpCopyGraphicOptionList = ((GraphicOptionList)NewData).CopyHwCommStruct<GraphicOptionList>();
                        }
                        if (isTransData) tmpCopyGraphicOptionList.TransObjectConvert(Project);

                        if (tmpCopyGraphicOptionList.GraphicLayer.Point.Count != 0) tmpDrawGraphicOptionList.InitPointItem(tmpCopyGraphicOptionList.GraphicLayer.Point.PointTrans(), GroupTypes.Graphics, true);

                        tmpDrawGraphicOptionList.Frmmain = DrawPannel;
                        tmpDrawGraphicOptionList.Load(tmpCopyGraphicOptionList, Project);
                        NewDraw = tmpDrawGraphicOptionList;
                        break;
                    }
                // Multimedia parts follow the common sequence, with the panel attached before Load
                // as in every branch.
                case var t when t == typeof(GraphicMultimedia):


                    {
                        var tmpDrawGraphicMultimedia = new GraphicMultimediaEx();
                        tmpDrawGraphicMultimedia.DrawLargeType = InsertLargeTypes.Parts;
                        tmpDrawGraphicMultimedia.DrawType = InsertTypes.Default;

                        GraphicMultimedia tmpCopyGraphicMultimedia = null;
                        if (!isCopy)
                        {
                            tmpCopyGraphicMultimedia = NewData as GraphicMultimedia;
                        }
                        else
                        {
                            tmpCopyGraphicMultimedia = new GraphicMultimedia();
                            tmpCopyGraphicMultimedia = ((GraphicMultimedia)NewData).CopyHwCommStruct<GraphicMultimedia>();
                        }
                        if (isTransData) tmpCopyGraphicMultimedia.TransObjectConvert(Project);
                        if (tmpCopyGraphicMultimedia.GraphicLayer.Point.Count != 0) tmpDrawGraphicMultimedia.InitPointItem(tmpCopyGraphicMultimedia.GraphicLayer.Point.PointTrans(), GroupTypes.Graphics, true);

                        tmpDrawGraphicMultimedia.Frmmain = DrawPannel;
                        tmpDrawGraphicMultimedia.Load(tmpCopyGraphicMultimedia, Project);
                        NewDraw = tmpDrawGraphicMultimedia;
                        break;
                    }
                // Log table parts use the common sequence. The system logging table below is a
                // separate exact type with its own case.
                case var t when t == typeof(GraphicLogTable):


                    {
                        var tmpDrawGraphicLogTable = new GraphicLogTableEx();
                        tmpDrawGraphicLogTable.DrawLargeType = InsertLargeTypes.Parts;
                        tmpDrawGraphicLogTable.DrawType = InsertTypes.Default;

                        GraphicLogTable tmpCopyGraphicLogTable = null;
                        if (!isCopy)
                        {
                            tmpCopyGraphicLogTable = NewData as GraphicLogTable;
                        }
                        else
                        {
                            tmpCopyGraphicLogTable = new GraphicLogTable();
                            tmpCopyGraphicLogTable = ((GraphicLogTable)NewData).CopyHwCommStruct<GraphicLogTable>();
                        }
                        if (isTransData) tmpCopyGraphicLogTable.TransObjectConvert(Project);
                        if (tmpCopyGraphicLogTable.GraphicLayer.Point.Count != 0) tmpDrawGraphicLogTable.InitPointItem(tmpCopyGraphicLogTable.GraphicLayer.Point.PointTrans(), GroupTypes.Graphics, true);
                        tmpDrawGraphicLogTable.Frmmain = DrawPannel;
                        tmpDrawGraphicLogTable.Load(tmpCopyGraphicLogTable, Project);
                        NewDraw = tmpDrawGraphicLogTable;
                        break;
                    }
                // System logging tables follow the common sequence independently of the log table
                // branch above.
                case var t when t == typeof(GraphicSystemLoggingTable):


                    {
                        var tmpDrawGraphicSystemLoggingTable = new GraphicSystemLoggingTableEx();
                        tmpDrawGraphicSystemLoggingTable.DrawLargeType = InsertLargeTypes.Parts;
                        tmpDrawGraphicSystemLoggingTable.DrawType = InsertTypes.Default;

                        GraphicSystemLoggingTable tmpCopyGraphicSystemLoggingTable = null;
                        if (!isCopy)
                        {
                            tmpCopyGraphicSystemLoggingTable = NewData as GraphicSystemLoggingTable;
                        }
                        else
                        {
                            tmpCopyGraphicSystemLoggingTable = new GraphicSystemLoggingTable();
                            tmpCopyGraphicSystemLoggingTable = ((GraphicSystemLoggingTable)NewData).CopyHwCommStruct<GraphicSystemLoggingTable>();
                        }
                        if (isTransData) tmpCopyGraphicSystemLoggingTable.TransObjectConvert(Project);
                        if (tmpCopyGraphicSystemLoggingTable.GraphicLayer.Point.Count != 0) tmpDrawGraphicSystemLoggingTable.InitPointItem(tmpCopyGraphicSystemLoggingTable.GraphicLayer.Point.PointTrans(), GroupTypes.Graphics, true);

                        tmpDrawGraphicSystemLoggingTable.Frmmain = DrawPannel;
                        tmpDrawGraphicSystemLoggingTable.Load(tmpCopyGraphicSystemLoggingTable, Project);
                        NewDraw = tmpDrawGraphicSystemLoggingTable;
                        break;
                    }
                // Point move parts are the last case and the fourth to call CheckDataState. Any
                // runtime type not matched by this point leaves NewDraw null.
                case var t when t == typeof(GraphicPointMove):


                    {
                        var tmpDrawGraphicPointMove = new GraphicPointMoveEx();
                        tmpDrawGraphicPointMove.DrawLargeType = InsertLargeTypes.Parts;
                        tmpDrawGraphicPointMove.DrawType = InsertTypes.Default;

                        GraphicPointMove tmpCopyGraphicPointMove = null;
                        if (!isCopy)
                        {
                            tmpCopyGraphicPointMove = NewData as GraphicPointMove;
                        }
                        else
                        {
                            tmpCopyGraphicPointMove = new GraphicPointMove();
                            tmpCopyGraphicPointMove = ((GraphicPointMove)NewData).CopyHwCommStruct<GraphicPointMove>(); ;
                        }
                        if (isTransData) tmpCopyGraphicPointMove.TransObjectConvert(Project);
                        if (tmpCopyGraphicPointMove.GraphicLayer.Point.Count != 0) tmpDrawGraphicPointMove.InitPointItem(tmpCopyGraphicPointMove.GraphicLayer.Point.PointTrans(), GroupTypes.Graphics, true);
                        tmpDrawGraphicPointMove.Frmmain = DrawPannel;
                        tmpDrawGraphicPointMove.Load(tmpCopyGraphicPointMove, Project);
                        NewDraw = tmpDrawGraphicPointMove;
                        // Unlike the other three CheckDataState branches, this call comes after
                        // NewDraw is assigned. That makes no difference to its arguments, which
                        // are the project tag and ObjectList.Graphics.
                        CheckDataState(DrawPannel.GetTag("project") as ProjectData, ObjectList.Graphics);
                        break;
                    }
            }

            // Insertion happens once, after the switch, for whichever shape was built. The single
            // shape is wrapped in a new list and passed with false as the second argument. With
            // isPannelAdd false the shape is fully loaded but not added to the panel.
            if (isPannelAdd) DrawPannel.InsertItemAdd(new List<ShapeEx>() { NewDraw }, false);

            // Returned whether or not it was inserted; it is null only when the data's runtime
            // type matched no case.
            return NewDraw;
        }
    }
}
