/*
 * Builds a new editor shape from an existing one on a drawing panel. The exact runtime type of the
 * source picks one switch case. That case gets a record from iasm.Convert.CopyHwCommStruct for the
 * source's DrawData, stamps the caller's object key and group key on it, and may move its points
 * according to CopyPointType. It then wraps the record in a fresh wrapper of the same type, bound
 * to the panel. Two separate flags decide whether the record is appended to the screen's
 * AllObjects and whether the new shape goes to the panel's InsertItemAdd. Every case runs the same
 * steps in the same order: key, points, group key, new wrapper, DrawType, InitPointItem, Frmmain,
 * LoadData, AllObjects.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media.Media3D;
using System.Windows.Shapes;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using sydetro.Type;
using System.Xaml;
using System.Windows.Threading;
using System.Runtime.CompilerServices;
using System.Windows.Media.Effects;
using System.Linq.Expressions;
using ProtoBuf;
using System.Drawing;
using Microsoft.Win32;
using System.Windows.Documents.Serialization;
using static sydetro.Wpf.Tool.BDEditor.DrawEditor;

namespace sydetro.Wpf.Tool.BDEditor
{
    /// <summary>
    /// 自定义窗体
    /// </summary>
    public partial class DrawEditor : System.Windows.Forms.UserControl
    {


        #region 绘制子功能函数
        /// <summary>
        /// 复制绘制项
        /// </summary>
        /// <param name="DrawPannel"></param>
        /// <param name="AddItem"></param>
        /// <param name="Groupid"></param>
        /// <param name="isAdd"></param>
        /// <returns></returns>
        public ShapeEx DrawItemCopy(MainDraw DrawPannel, BD_ScreenData screen, ShapeEx AddItem, string DrawKey, bool isAdd = true, string Groupid = "", bool isNotAdd = false, CopyPointType PointChangeType = CopyPointType.CopyPoint, HwCommList<System.Windows.Point> pts = null)
        {
            // Returns a new shape copied from AddItem and bound to DrawPannel. DrawKey becomes the
            // copy's ObjectKey and Groupid its GroupKey. isAdd does two jobs: under CopyPoint it
            // lets the points be shifted, and after the switch it sends the new shape to
            // InsertItemAdd. isNotAdd works the other way round: when true it keeps the record out
            // of screen.AllObjects. pts is read only under CustomPoint. drawitem stays null until
            // a case matches, so null is also the result for a source type no case lists.
            ShapeEx drawitem = null;
            // A null source returns null before the switch. Neither AllObjects nor InsertItemAdd
            // is touched, and DrawPannel and screen are never dereferenced.
            if (AddItem == null)
                return drawitem;


            // Each case compares the exact runtime type with typeof, so a subclass of a listed
            // wrapper matches nothing, and there is no default branch. Locals declared inside a
            // section share the whole switch block's scope, so every case needs its own variable
            // names; keep them unique when adding a case. Only the pattern variable s is scoped
            // per section, which is why it can repeat.
            switch (AddItem.GetType())//查找编辑图形时选择的是哪一种控件
            {
                #region ***************** 基本绘图控件 *******************
                #region BD_DrawLine
                // Plain line: the copy is rebuilt as BD_DrawLineEx with DrawType Line. Like every
                // case in the basic-shape region, it never assigns DrawLargeType.
                case var s when s == typeof(BD_DrawLineEx):
                    // drawLine first holds the source so its DrawData can be read. It is
                    // reassigned to the new wrapper further down, and after that the source is
                    // reachable only through AddItem.
                    BD_DrawLineEx drawLine = (BD_DrawLineEx)AddItem;

                    BD_DrawLine tempDrawLine = new BD_DrawLine();
                    // All later edits in this case go to the record returned here for the source's
                    // DrawData. The method never writes to the source wrapper AddItem.
                    tempDrawLine = iasm.Convert.CopyHwCommStruct<BD_DrawLine>(drawLine.DrawData);
                    // ObjectKey is set from DrawKey before any other field, so the copy carries
                    // the caller's key. Nothing in this method checks whether DrawKey is already
                    // in use on the screen.
                    tempDrawLine.GraphicLayer.ObjectKey = DrawKey;
                    // The points are decided by isAdd and PointChangeType together. With isAdd
                    // true all three modes take effect; with isAdd false only CustomPoint changes
                    // anything.
                    if (isAdd)
                    {
                        // Trace with isAdd true. CopyPoint passes the stored points through
                        // PointTrans, then CopyObjectPointPlus, and stores the result. LocalPoint
                        // keeps the points CopyHwCommStruct returned. CustomPoint replaces them
                        // with PointTrans(pts).
                        switch (PointChangeType)
                        {
                            case CopyPointType.CopyPoint:
                                // PointTrans converts the stored points into the form
                                // CopyObjectPointPlus takes. CopyObjectPointPlus's return value is
                                // stored directly, so it must be of the same type as
                                // GraphicLayer.Point.
                                tempDrawLine.GraphicLayer.Point = DrawPannel.CopyObjectPointPlus(DrawPannel.PointTrans(tempDrawLine.GraphicLayer.Point));
                                break;
                            // LocalPoint leaves the points exactly as they came back from
                            // CopyHwCommStruct.
                            case CopyPointType.LocalPoint:
                                break;
                            case CopyPointType.CustomPoint:
                                // A null pts makes CustomPoint fall back to the returned points
                                // without raising anything. The signature spells pts as
                                // System.Windows.Point because System.Windows and System.Drawing
                                // are both imported and each declares Point.
                                if (pts != null) tempDrawLine.GraphicLayer.Point = DrawPannel.PointTrans(pts);
                                break;
                        }
                    }
                    else
                    {
                        // With isAdd false, CopyPoint, which is the default, acts like LocalPoint.
                        // Example: isAdd false with CopyPoint keeps the returned points, while
                        // isAdd false with CustomPoint and a non-null pts stores PointTrans(pts).
                        if (PointChangeType == CopyPointType.CustomPoint)
                        {
                            if (pts != null) tempDrawLine.GraphicLayer.Point = DrawPannel.PointTrans(pts);
                        }
                    }
                    // GroupKey is overwritten on every call, even when Groupid keeps its default,
                    // so no group key from the returned record survives into the copy.
                    tempDrawLine.GraphicLayer.GroupKey = Groupid;//设置分组属性，同一组用Groupid相同来标识

                    // The new wrapper is created only after the record's keys and points are
                    // final, because InitPointItem and LoadData below both read that record.
                    drawLine = new BD_DrawLineEx();
                    drawLine.DrawType = InsertTypes.Line;
                    // InitPointItem gets the record's current points through PointTrans, so any
                    // shift or custom placement from above is already included. Every case in this
                    // method passes GroupTypes.item here.
                    drawLine.InitPointItem(DrawPannel.PointTrans(tempDrawLine.GraphicLayer.Point), GroupTypes.item);
                    // In every case the panel is assigned to Frmmain after InitPointItem and
                    // before LoadData. A new case should keep that order so all wrappers come out
                    // of this method set up the same way.
                    drawLine.Frmmain = DrawPannel;

                    // LoadData receives the same record instance that is appended to AllObjects on
                    // the next line, not a second copy.
                    drawLine.LoadData(tempDrawLine);
                    // screen is dereferenced only here, so a null screen throws only when isNotAdd
                    // is false. isNotAdd true with isAdd true still inserts the shape into the
                    // panel but leaves the record out of the screen's list.
                    if (!isNotAdd) screen.AllObjects.Add(tempDrawLine);

                    // drawitem holds the new wrapper, not the source. It is the object passed to
                    // InsertItemAdd and the value returned.
                    drawitem = drawLine;
                    break;
                #endregion
                #region BD_DrawMultiLine
                // Multi-segment line: the copy is rebuilt as BD_DrawMultiLineEx with DrawType
                // MultiLine, and DrawLargeType is not assigned.
                case var s when s == typeof(BD_DrawMultiLineEx):
                    BD_DrawMultiLineEx MultiLine = (BD_DrawMultiLineEx)AddItem;
                    BD_DrawMultiLine tempMultiLine = new BD_DrawMultiLine();
                    // The BD_DrawMultiLine record returned here is what the rest of the case edits
                    // and later hands to both LoadData and AllObjects.
                    tempMultiLine = iasm.Convert.CopyHwCommStruct<BD_DrawMultiLine>(MultiLine.DrawData);
                    tempMultiLine.GraphicLayer.ObjectKey = DrawKey;
                    // Trace for isAdd true with CopyPoint: the stored points go through PointTrans
                    // and CopyObjectPointPlus and back into GraphicLayer.Point, all before the new
                    // wrapper exists.
                    if (isAdd)
                    {
                        switch (PointChangeType)
                        {
                            case CopyPointType.CopyPoint:
                                tempMultiLine.GraphicLayer.Point = DrawPannel.CopyObjectPointPlus(DrawPannel.PointTrans(tempMultiLine.GraphicLayer.Point));
                                break;
                            case CopyPointType.LocalPoint:
                                break;
                            case CopyPointType.CustomPoint:
                                // CustomPoint with isAdd true replaces the whole point list only
                                // when pts is non-null. A null pts keeps the returned points and
                                // raises nothing.
                                if (pts != null) tempMultiLine.GraphicLayer.Point = DrawPannel.PointTrans(pts);
                                break;
                        }
                    }
                    else
                    {
                        // With isAdd false, the CopyPoint shift never runs. Passing isAdd false
                        // with LocalPoint or CopyPoint changes only the two keys.
                        if (PointChangeType == CopyPointType.CustomPoint)
                        {
                            if (pts != null) tempMultiLine.GraphicLayer.Point = DrawPannel.PointTrans(pts);
                        }
                    }
                    tempMultiLine.GraphicLayer.GroupKey = Groupid;//设置分组属性，同一组用Groupid相同来标识

                    MultiLine = new BD_DrawMultiLineEx();
                    MultiLine.DrawType = InsertTypes.MultiLine;
                    // The multi-line wrapper is seeded with the final points, so any offset
                    // applied by CopyObjectPointPlus is already part of them.
                    MultiLine.InitPointItem(DrawPannel.PointTrans(tempMultiLine.GraphicLayer.Point), GroupTypes.item);
                    MultiLine.Frmmain = DrawPannel;

                    MultiLine.LoadData(tempMultiLine);
                    // Example: with isAdd true and isNotAdd false, the record lands in
                    // screen.AllObjects here and the wrapper reaches InsertItemAdd after the
                    // switch, so both the screen's list and the panel get the copy.
                    if (!isNotAdd) screen.AllObjects.Add(tempMultiLine);

                    drawitem = MultiLine;
                    break;
                #endregion
                #region BD_DrawRect
                // Rectangle: the copy is rebuilt as BD_DrawRectEx with DrawType Rectangle. The
                // text, image and all dynamic-control cases also use this DrawType value.
                case var s when s == typeof(BD_DrawRectEx):
                    BD_DrawRectEx rect = (BD_DrawRectEx)AddItem;
                    BD_DrawRect temprect = new BD_DrawRect();
                    // Edits below go to this BD_DrawRect record. The source rect wrapper is only
                    // read, never written.
                    temprect = iasm.Convert.CopyHwCommStruct<BD_DrawRect>(rect.DrawData);
                    temprect.GraphicLayer.ObjectKey = DrawKey;
                    if (isAdd)
                    {
                        // Only the CopyPoint branch calls CopyObjectPointPlus; LocalPoint and
                        // CustomPoint never call it.
                        switch (PointChangeType)
                        {
                            case CopyPointType.CopyPoint:
                                temprect.GraphicLayer.Point = DrawPannel.CopyObjectPointPlus(DrawPannel.PointTrans(temprect.GraphicLayer.Point));
                                break;
                            case CopyPointType.LocalPoint:
                                break;
                            case CopyPointType.CustomPoint:
                                if (pts != null) temprect.GraphicLayer.Point = DrawPannel.PointTrans(pts);
                                break;
                        }
                    }
                    else
                    {
                        // Example: isAdd false with CustomPoint and a non-null pts gives the
                        // rectangle PointTrans(pts) as its points, the same result as with isAdd
                        // true.
                        if (PointChangeType == CopyPointType.CustomPoint)
                        {
                            if (pts != null) temprect.GraphicLayer.Point = DrawPannel.PointTrans(pts);
                        }
                    }
                    temprect.GraphicLayer.GroupKey = Groupid;//设置分组属性，同一组用Groupid相同来标识

                    // Reusing rect for the new wrapper drops the local reference to the source, so
                    // nothing after this line can read the source's DrawData through rect.
                    rect = new BD_DrawRectEx();
                    rect.DrawType = InsertTypes.Rectangle;
                    rect.InitPointItem(DrawPannel.PointTrans(temprect.GraphicLayer.Point), GroupTypes.item);
                    rect.Frmmain = DrawPannel;

                    // LoadData gets the edited record after InitPointItem has already taken its
                    // points from that same record.
                    rect.LoadData(temprect);

                    // With isNotAdd true this line is skipped and screen is never touched in this
                    // case.
                    if (!isNotAdd) screen.AllObjects.Add(temprect);
                    drawitem = rect;
                    break;
                #endregion
                #region BD_DrawRoundRectangle
                // Rounded rectangle: the copy is rebuilt as BD_DrawRoundRectangleEx with DrawType
                // RoundRect.
                case var s when s == typeof(BD_DrawRoundRectangleEx):
                    BD_DrawRoundRectangleEx roundrect = (BD_DrawRoundRectangleEx)AddItem;
                    BD_DrawRoundRectangle temproundrect = new BD_DrawRoundRectangle();
                    // CopyHwCommStruct takes the concrete record type as its generic argument,
                    // here BD_DrawRoundRectangle. Each case must name the record class that
                    // matches its wrapper's DrawData.
                    temproundrect = iasm.Convert.CopyHwCommStruct<BD_DrawRoundRectangle>(roundrect.DrawData);
                    temproundrect.GraphicLayer.ObjectKey = DrawKey;
                    // isAdd is read twice in the method: here to allow the CopyPoint shift, and
                    // after the switch to call InsertItemAdd.
                    if (isAdd)
                    {
                        switch (PointChangeType)
                        {
                            case CopyPointType.CopyPoint:
                                temproundrect.GraphicLayer.Point = DrawPannel.CopyObjectPointPlus(DrawPannel.PointTrans(temproundrect.GraphicLayer.Point));
                                break;
                            case CopyPointType.LocalPoint:
                                break;
                            case CopyPointType.CustomPoint:
                                if (pts != null) temproundrect.GraphicLayer.Point = DrawPannel.PointTrans(pts);
                                break;
                        }
                    }
                    else
                    {
                        // The else branch repeats only the CustomPoint assignment. With isAdd
                        // false, LocalPoint and a non-null pts, pts is ignored.
                        if (PointChangeType == CopyPointType.CustomPoint)
                        {
                            if (pts != null) temproundrect.GraphicLayer.Point = DrawPannel.PointTrans(pts);
                        }
                    }
                    temproundrect.GraphicLayer.GroupKey = Groupid;//设置分组属性，同一组用Groupid相同来标识

                    // A fresh BD_DrawRoundRectangleEx is created instead of modifying AddItem,
                    // which this method never writes to.
                    roundrect = new BD_DrawRoundRectangleEx();
                    roundrect.DrawType = InsertTypes.RoundRect;
                    // InitPointItem always gets GroupTypes.item, even when Groupid is non-empty.
                    // In this method, group membership is carried only by GroupKey on the record.
                    roundrect.InitPointItem(DrawPannel.PointTrans(temproundrect.GraphicLayer.Point), GroupTypes.item);
                    roundrect.Frmmain = DrawPannel;

                    roundrect.LoadData(temproundrect);

                    // Example: with isAdd true and isNotAdd true, the round rectangle is inserted
                    // through InsertItemAdd but is not appended to screen.AllObjects.
                    if (!isNotAdd) screen.AllObjects.Add(temproundrect);
                    drawitem = roundrect;
                    break;

                #endregion
                #region BD_DrawPolygon
                // Polygon: the copy is rebuilt as BD_DrawPolygonEx with DrawType Polygon. The
                // whole vertex list, however long, goes through the same conversions as any other
                // shape's points.
                case var s when s == typeof(BD_DrawPolygonEx):
                    BD_DrawPolygonEx polygon = (BD_DrawPolygonEx)AddItem;
                    BD_DrawPolygon temppolygon = new BD_DrawPolygon();
                    temppolygon = iasm.Convert.CopyHwCommStruct<BD_DrawPolygon>(polygon.DrawData);
                    temppolygon.GraphicLayer.ObjectKey = DrawKey;
                    if (isAdd)
                    {
                        switch (PointChangeType)
                        {
                            case CopyPointType.CopyPoint:
                                // All polygon vertices go through PointTrans and
                                // CopyObjectPointPlus as one list, and the result replaces the
                                // stored list as a whole.
                                temppolygon.GraphicLayer.Point = DrawPannel.CopyObjectPointPlus(DrawPannel.PointTrans(temppolygon.GraphicLayer.Point));
                                break;
                            case CopyPointType.LocalPoint:
                                break;
                            case CopyPointType.CustomPoint:
                                // A non-null pts replaces the polygon's vertex list. Nothing here
                                // compares pts with the existing points, so a pts of any length is
                                // accepted.
                                if (pts != null) temppolygon.GraphicLayer.Point = DrawPannel.PointTrans(pts);
                                break;
                        }
                    }
                    else
                    {
                        if (PointChangeType == CopyPointType.CustomPoint)
                        {
                            if (pts != null) temppolygon.GraphicLayer.Point = DrawPannel.PointTrans(pts);
                        }
                    }
                    temppolygon.GraphicLayer.GroupKey = Groupid;//设置分组属性，同一组用Groupid相同来标识

                    // polygon is rebound to the new wrapper, so from here the source polygon is
                    // reachable only through AddItem.
                    polygon = new BD_DrawPolygonEx();
                    polygon.DrawType = InsertTypes.Polygon;
                    polygon.InitPointItem(DrawPannel.PointTrans(temppolygon.GraphicLayer.Point), GroupTypes.item);
                    polygon.Frmmain = DrawPannel;

                    polygon.LoadData(temppolygon);

                    // Example: isAdd false, isNotAdd false and CopyPoint put the unshifted polygon
                    // record into AllObjects, but InsertItemAdd is skipped, so this method does
                    // not place the shape on the panel.
                    if (!isNotAdd) screen.AllObjects.Add(temppolygon);
                    drawitem = polygon;
                    break;
                #endregion
                #region BD_DrawCircle
                // Circle: the copy is rebuilt as BD_DrawCircleEx with DrawType Circle.
                case var s when s == typeof(BD_DrawCircleEx):
                    BD_DrawCircleEx circle = (BD_DrawCircleEx)AddItem;
                    BD_DrawCircle tempcircle = new BD_DrawCircle();
                    // The returned BD_DrawCircle record carries the circle's points under
                    // GraphicLayer, which is where every case reads and writes the points.
                    tempcircle = iasm.Convert.CopyHwCommStruct<BD_DrawCircle>(circle.DrawData);
                    tempcircle.GraphicLayer.ObjectKey = DrawKey;
                    if (isAdd)
                    {
                        switch (PointChangeType)
                        {
                            case CopyPointType.CopyPoint:
                                // CopyObjectPointPlus receives only points and no shape type, so a
                                // circle is shifted through the same call as a line or polygon.
                                tempcircle.GraphicLayer.Point = DrawPannel.CopyObjectPointPlus(DrawPannel.PointTrans(tempcircle.GraphicLayer.Point));
                                break;
                            case CopyPointType.LocalPoint:
                                break;
                            case CopyPointType.CustomPoint:
                                if (pts != null) tempcircle.GraphicLayer.Point = DrawPannel.PointTrans(pts);
                                break;
                        }
                    }
                    else
                    {
                        // With isAdd false and CustomPoint but pts null, neither assignment runs
                        // and the circle keeps the returned points.
                        if (PointChangeType == CopyPointType.CustomPoint)
                        {
                            if (pts != null) tempcircle.GraphicLayer.Point = DrawPannel.PointTrans(pts);
                        }
                    }
                    tempcircle.GraphicLayer.GroupKey = Groupid;//设置分组属性，同一组用Groupid相同来标识

                    // circle now refers to the new wrapper, and the rest of the case configures
                    // that wrapper only.
                    circle = new BD_DrawCircleEx();
                    circle.DrawType = InsertTypes.Circle;
                    circle.InitPointItem(DrawPannel.PointTrans(tempcircle.GraphicLayer.Point), GroupTypes.item);
                    circle.Frmmain = DrawPannel;

                    // The wrapper is loaded with the circle record after its keys, points and
                    // group key are all set, so LoadData sees the final values.
                    circle.LoadData(tempcircle);

                    // The record is appended only after LoadData, so when the screen's list gets
                    // it, the record already has a wrapper loaded with it.
                    if (!isNotAdd) screen.AllObjects.Add(tempcircle);
                    drawitem = circle;
                    break;

                #endregion
                #region BD_DrawText
                // Static text: the copy is rebuilt as BD_DrawTextEx, but its DrawType is set to
                // Rectangle, not a text-specific value.
                case var s when s == typeof(BD_DrawTextEx):
                    BD_DrawTextEx text = (BD_DrawTextEx)AddItem;
                    BD_DrawText temptext = new BD_DrawText();
                    // The BD_DrawText record returned here is edited below; the source text
                    // wrapper's own DrawData is not assigned to anywhere in this method.
                    temptext = iasm.Convert.CopyHwCommStruct<BD_DrawText>(text.DrawData);
                    temptext.GraphicLayer.ObjectKey = DrawKey;
                    if (isAdd)
                    {
                        switch (PointChangeType)
                        {
                            case CopyPointType.CopyPoint:
                                // Trace with isAdd true and CopyPoint: the text's points pass
                                // through PointTrans and CopyObjectPointPlus, so the pasted text
                                // is placed wherever CopyObjectPointPlus puts it.
                                temptext.GraphicLayer.Point = DrawPannel.CopyObjectPointPlus(DrawPannel.PointTrans(temptext.GraphicLayer.Point));
                                break;
                            case CopyPointType.LocalPoint:
                                break;
                            case CopyPointType.CustomPoint:
                                if (pts != null) temptext.GraphicLayer.Point = DrawPannel.PointTrans(pts);
                                break;
                        }
                    }
                    else
                    {
                        // With isAdd false, the text moves only under CustomPoint with a non-null
                        // pts; every other combination keeps the returned points.
                        if (PointChangeType == CopyPointType.CustomPoint)
                        {
                            if (pts != null) temptext.GraphicLayer.Point = DrawPannel.PointTrans(pts);
                        }
                    }
                    temptext.GraphicLayer.GroupKey = Groupid;//设置分组属性，同一组用Groupid相同来标识

                    // text in lower case is a different local from Text in the text-display case.
                    // Both live in the switch block's single scope, so only the casing keeps them
                    // apart.
                    text = new BD_DrawTextEx();
                    // Rectangle is assigned here, so a caller that checks DrawType cannot tell a
                    // copied text from a copied rectangle by that value alone.
                    text.DrawType = InsertTypes.Rectangle;
                    text.InitPointItem(DrawPannel.PointTrans(temptext.GraphicLayer.Point), GroupTypes.item);
                    text.Frmmain = DrawPannel;

                    text.LoadData(temptext);

                    // With isNotAdd false the text record joins screen.AllObjects alongside
                    // whatever records that list already holds; nothing here checks for an
                    // existing record with the same key.
                    if (!isNotAdd) screen.AllObjects.Add(temptext);
                    drawitem = text;
                    break;

                #endregion
                #region BD_DrawChord
                // Chord: the copy is rebuilt as BD_DrawChordEx with DrawType Chord.
                case var s when s == typeof(BD_DrawChordEx):
                    BD_DrawChordEx chord = (BD_DrawChordEx)AddItem;
                    BD_DrawChord tempchord = new BD_DrawChord();
                    // The generic argument BD_DrawChord fixes the record type that later lines
                    // edit.
                    tempchord = iasm.Convert.CopyHwCommStruct<BD_DrawChord>(chord.DrawData);
                    tempchord.GraphicLayer.ObjectKey = DrawKey;
                    if (isAdd)
                    {
                        switch (PointChangeType)
                        {
                            case CopyPointType.CopyPoint:
                                // The shifted chord points replace the stored ones only under
                                // isAdd true with CopyPoint.
                                tempchord.GraphicLayer.Point = DrawPannel.CopyObjectPointPlus(DrawPannel.PointTrans(tempchord.GraphicLayer.Point));
                                break;
                            case CopyPointType.LocalPoint:
                                break;
                            case CopyPointType.CustomPoint:
                                // CustomPoint stores PointTrans(pts) for the chord just as for any
                                // other shape; no extra geometry is recomputed from the new points
                                // in this method.
                                if (pts != null) tempchord.GraphicLayer.Point = DrawPannel.PointTrans(pts);
                                break;
                        }
                    }
                    else
                    {
                        // Example: isAdd false, CustomPoint and a non-null pts place the chord at
                        // PointTrans(pts) without calling CopyObjectPointPlus.
                        if (PointChangeType == CopyPointType.CustomPoint)
                        {
                            if (pts != null) tempchord.GraphicLayer.Point = DrawPannel.PointTrans(pts);
                        }
                    }
                    tempchord.GraphicLayer.GroupKey = Groupid;//设置分组属性，同一组用Groupid相同来标识

                    // The new chord wrapper is created here and is the one that later gets the
                    // panel and the record.
                    chord = new BD_DrawChordEx();
                    chord.DrawType = InsertTypes.Chord;
                    chord.InitPointItem(DrawPannel.PointTrans(tempchord.GraphicLayer.Point), GroupTypes.item);
                    chord.Frmmain = DrawPannel;

                    // LoadData gets the finished chord record; any change to it after this line
                    // would not have been seen by this call.
                    chord.LoadData(tempchord);

                    // Skipped when isNotAdd is true, in which case screen is not dereferenced.
                    if (!isNotAdd) screen.AllObjects.Add(tempchord);
                    drawitem = chord;
                    break;
                #endregion
                #region BD_DrawArc
                // Arc: the copy is rebuilt as BD_DrawArcEx with DrawType Arc.
                case var s when s == typeof(BD_DrawArcEx):
                    BD_DrawArcEx arc = (BD_DrawArcEx)AddItem;
                    BD_DrawArc temparc = new BD_DrawArc();
                    // All later arc edits use the record returned here.
                    temparc = iasm.Convert.CopyHwCommStruct<BD_DrawArc>(arc.DrawData);
                    temparc.GraphicLayer.ObjectKey = DrawKey;
                    if (isAdd)
                    {
                        switch (PointChangeType)
                        {
                            case CopyPointType.CopyPoint:
                                // Under CopyPoint with isAdd true, the arc's points are converted,
                                // passed through CopyObjectPointPlus, and stored back.
                                temparc.GraphicLayer.Point = DrawPannel.CopyObjectPointPlus(DrawPannel.PointTrans(temparc.GraphicLayer.Point));
                                break;
                            case CopyPointType.LocalPoint:
                                break;
                            case CopyPointType.CustomPoint:
                                // pts null leaves the arc's points unchanged; a non-null pts
                                // overrides them through PointTrans.
                                if (pts != null) temparc.GraphicLayer.Point = DrawPannel.PointTrans(pts);
                                break;
                        }
                    }
                    else
                    {
                        // With isAdd false the CopyPoint and LocalPoint branches do not exist, so
                        // both leave the arc's points as returned.
                        if (PointChangeType == CopyPointType.CustomPoint)
                        {
                            if (pts != null) temparc.GraphicLayer.Point = DrawPannel.PointTrans(pts);
                        }
                    }
                    temparc.GraphicLayer.GroupKey = Groupid;//设置分组属性，同一组用Groupid相同来标识

                    // arc is rebound to a new BD_DrawArcEx, so AddItem is the only remaining
                    // reference to the source.
                    arc = new BD_DrawArcEx();
                    arc.DrawType = InsertTypes.Arc;
                    arc.InitPointItem(DrawPannel.PointTrans(temparc.GraphicLayer.Point), GroupTypes.item);
                    arc.Frmmain = DrawPannel;

                    // The arc record is loaded into the wrapper only after Frmmain is set,
                    // following the same order as every other case.
                    arc.LoadData(temparc);

                    // Example: isNotAdd true keeps this arc out of screen.AllObjects even when
                    // isAdd true inserts the shape into the panel.
                    if (!isNotAdd) screen.AllObjects.Add(temparc);
                    drawitem = arc;
                    break;

                #endregion
                #region BD_DrawCustom
                // Custom drawing: the copy is rebuilt as BD_DrawCustomEx with DrawType Custom.
                case var s when s == typeof(BD_DrawCustomEx):
                    BD_DrawCustomEx custom = (BD_DrawCustomEx)AddItem;
                    BD_DrawCustom tempcustom = new BD_DrawCustom();
                    // The BD_DrawCustom record returned here is the only object edited in this
                    // case.
                    tempcustom = iasm.Convert.CopyHwCommStruct<BD_DrawCustom>(custom.DrawData);
                    tempcustom.GraphicLayer.ObjectKey = DrawKey;
                    if (isAdd)
                    {
                        switch (PointChangeType)
                        {
                            case CopyPointType.CopyPoint:
                                // CopyPoint with isAdd true sends the custom shape's stored points
                                // through both panel calls and stores the result.
                                tempcustom.GraphicLayer.Point = DrawPannel.CopyObjectPointPlus(DrawPannel.PointTrans(tempcustom.GraphicLayer.Point));
                                break;
                            case CopyPointType.LocalPoint:
                                break;
                            case CopyPointType.CustomPoint:
                                // CustomPoint and the custom shape type are unrelated: CustomPoint
                                // is about where points come from, not which case runs.
                                if (pts != null) tempcustom.GraphicLayer.Point = DrawPannel.PointTrans(pts);
                                break;
                        }
                    }
                    else
                    {
                        // Under isAdd false only the CustomPoint test runs, and it still needs a
                        // non-null pts to do anything.
                        if (PointChangeType == CopyPointType.CustomPoint)
                        {
                            if (pts != null) tempcustom.GraphicLayer.Point = DrawPannel.PointTrans(pts);
                        }
                    }
                    tempcustom.GraphicLayer.GroupKey = Groupid;//设置分组属性，同一组用Groupid相同来标识

                    // The new BD_DrawCustomEx replaces the source in the custom local from here
                    // on.
                    custom = new BD_DrawCustomEx();
                    custom.DrawType = InsertTypes.Custom;
                    custom.InitPointItem(DrawPannel.PointTrans(tempcustom.GraphicLayer.Point), GroupTypes.item);
                    custom.Frmmain = DrawPannel;

                    // LoadData gets the record after GroupKey was overwritten, so the wrapper sees
                    // Groupid and not the source's group.
                    custom.LoadData(tempcustom);

                    // screen.AllObjects receives the same record object that the wrapper was
                    // loaded with.
                    if (!isNotAdd) screen.AllObjects.Add(tempcustom);
                    drawitem = custom;
                    break;

                #endregion
                #region BD_DrawFan
                // Fan: the copy is rebuilt as BD_DrawFanEx with DrawType Fan.
                case var s when s == typeof(BD_DrawFanEx):
                    BD_DrawFanEx fan = (BD_DrawFanEx)AddItem;
                    BD_DrawFan tempfan = new BD_DrawFan();
                    // All later edits in the fan case go to this returned BD_DrawFan record.
                    tempfan = iasm.Convert.CopyHwCommStruct<BD_DrawFan>(fan.DrawData);
                    tempfan.GraphicLayer.ObjectKey = DrawKey;
                    if (isAdd)
                    {
                        switch (PointChangeType)
                        {
                            case CopyPointType.CopyPoint:
                                // The fan's points are shifted only on this path, which needs both
                                // isAdd true and CopyPoint.
                                tempfan.GraphicLayer.Point = DrawPannel.CopyObjectPointPlus(DrawPannel.PointTrans(tempfan.GraphicLayer.Point));
                                break;
                            case CopyPointType.LocalPoint:
                                break;
                            case CopyPointType.CustomPoint:
                                // A non-null pts gives the fan its points through PointTrans,
                                // replacing whatever the record held.
                                if (pts != null) tempfan.GraphicLayer.Point = DrawPannel.PointTrans(pts);
                                break;
                        }
                    }
                    else
                    {
                        // Example: isAdd false, LocalPoint and isNotAdd true change only ObjectKey
                        // and GroupKey on the fan record; the shape is returned but neither
                        // registered nor inserted.
                        if (PointChangeType == CopyPointType.CustomPoint)
                        {
                            if (pts != null) tempfan.GraphicLayer.Point = DrawPannel.PointTrans(pts);
                        }
                    }
                    tempfan.GraphicLayer.GroupKey = Groupid;//设置分组属性，同一组用Groupid相同来标识

                    // The new fan wrapper is created only after the record is complete.
                    fan = new BD_DrawFanEx();
                    fan.DrawType = InsertTypes.Fan;
                    fan.InitPointItem(DrawPannel.PointTrans(tempfan.GraphicLayer.Point), GroupTypes.item);
                    fan.Frmmain = DrawPannel;

                    // The fan record is loaded last, after the wrapper has its points and panel.
                    fan.LoadData(tempfan);

                    // Append of the fan record, skipped when isNotAdd is true.
                    if (!isNotAdd) screen.AllObjects.Add(tempfan);
                    drawitem = fan;
                    break;

                #endregion
                #region BD_DrawImage
                // Image: the copy is rebuilt as BD_DrawImageEx, and like text it gets DrawType
                // Rectangle.
                case var s when s == typeof(BD_DrawImageEx):
                    BD_DrawImageEx image = (BD_DrawImageEx)AddItem;
                    BD_DrawImage tempimage = new BD_DrawImage();
                    // The BD_DrawImage record returned here is edited below; the source image
                    // wrapper is not written to.
                    tempimage = iasm.Convert.CopyHwCommStruct<BD_DrawImage>(image.DrawData);
                    tempimage.GraphicLayer.ObjectKey = DrawKey;
                    if (isAdd)
                    {
                        switch (PointChangeType)
                        {
                            case CopyPointType.CopyPoint:
                                // With isAdd true and CopyPoint, the image's points pass through
                                // PointTrans and CopyObjectPointPlus.
                                tempimage.GraphicLayer.Point = DrawPannel.CopyObjectPointPlus(DrawPannel.PointTrans(tempimage.GraphicLayer.Point));
                                break;
                            case CopyPointType.LocalPoint:
                                break;
                            case CopyPointType.CustomPoint:
                                // pts applies to the image only when it is non-null.
                                if (pts != null) tempimage.GraphicLayer.Point = DrawPannel.PointTrans(pts);
                                break;
                        }
                    }
                    else
                    {
                        // With isAdd false the image moves only under CustomPoint.
                        if (PointChangeType == CopyPointType.CustomPoint)
                        {
                            if (pts != null) tempimage.GraphicLayer.Point = DrawPannel.PointTrans(pts);
                        }
                    }
                    tempimage.GraphicLayer.GroupKey = Groupid;//设置分组属性，同一组用Groupid相同来标识

                    // From this line image refers to the new BD_DrawImageEx.
                    image = new BD_DrawImageEx();
                    image.DrawType = InsertTypes.Rectangle;


                    // The image wrapper's points come from the finished record through PointTrans,
                    // with GroupTypes.item.
                    image.InitPointItem(DrawPannel.PointTrans(tempimage.GraphicLayer.Point), GroupTypes.item);
                    image.Frmmain = DrawPannel;

                    // The image record is loaded after Frmmain is set, as in every case.
                    image.LoadData(tempimage);

                    // Example: isAdd false and isNotAdd false give an image record in AllObjects
                    // without a call to InsertItemAdd.
                    if (!isNotAdd) screen.AllObjects.Add(tempimage);
                    drawitem = image;
                    break;
                #endregion
                #endregion
                #region ***********************  动态绘图控件 ************************
                #region BD_NumberDisplay
                // From here on, all cases are display and graph controls. Each sets DrawType
                // Rectangle and then marks the wrapper DynamicInsert through DrawLargeType. Number
                // display is the first, rebuilt as BD_NumberDisplayEx.
                case var s when s == typeof(BD_NumberDisplayEx):
                    BD_NumberDisplayEx Number = (BD_NumberDisplayEx)AddItem;
                    BD_NumberDisplay tempNumber = new BD_NumberDisplay();
                    // The BD_NumberDisplay record returned here is what gets the new keys and
                    // points.
                    tempNumber = iasm.Convert.CopyHwCommStruct<BD_NumberDisplay>(Number.DrawData);
                    tempNumber.GraphicLayer.ObjectKey = DrawKey;
                    if (isAdd)
                    {
                        switch (PointChangeType)
                        {
                            case CopyPointType.CopyPoint:
                                // The number display's points are shifted exactly like a basic
                                // shape's; the dynamic nature plays no part in point handling.
                                tempNumber.GraphicLayer.Point = DrawPannel.CopyObjectPointPlus(DrawPannel.PointTrans(tempNumber.GraphicLayer.Point));
                                break;
                            case CopyPointType.LocalPoint:
                                break;
                            case CopyPointType.CustomPoint:
                                // CustomPoint with a non-null pts gives the number display
                                // PointTrans(pts).
                                if (pts != null) tempNumber.GraphicLayer.Point = DrawPannel.PointTrans(pts);
                                break;
                        }
                    }
                    else
                    {
                        // With isAdd false, only a CustomPoint call with a non-null pts moves the
                        // number display.
                        if (PointChangeType == CopyPointType.CustomPoint)
                        {
                            if (pts != null) tempNumber.GraphicLayer.Point = DrawPannel.PointTrans(pts);
                        }
                    }
                    tempNumber.GraphicLayer.GroupKey = Groupid;//设置分组属性，同一组用Groupid相同来标识

                    // Number now refers to the new BD_NumberDisplayEx wrapper.
                    Number = new BD_NumberDisplayEx();
                    Number.DrawType = InsertTypes.Rectangle;
                    // DrawLargeType is set after DrawType and before InitPointItem in every
                    // dynamic case; the basic-shape cases above never set it.
                    Number.DrawLargeType = BD_InsertLargeTypes.DynamicInsert;
                    Number.InitPointItem(DrawPannel.PointTrans(tempNumber.GraphicLayer.Point), GroupTypes.item);
                    Number.Frmmain = DrawPannel;
                    // LoadData gets the number display record after the wrapper has both of its
                    // type fields set.
                    Number.LoadData(tempNumber);

                    // The number display record joins AllObjects unless isNotAdd is true.
                    if (!isNotAdd) screen.AllObjects.Add(tempNumber);
                    drawitem = Number;
                    break;
                #endregion
                #region BD_TextDisplay
                // Text display: rebuilt as BD_TextDisplayEx, a different wrapper from the static
                // BD_DrawTextEx case above.
                case var s when s == typeof(BD_TextDisplayEx):
                    BD_TextDisplayEx Text = (BD_TextDisplayEx)AddItem;
                    BD_TextDisplay tempText = new BD_TextDisplay();
                    // The BD_TextDisplay record returned here is what is edited.
                    tempText = iasm.Convert.CopyHwCommStruct<BD_TextDisplay>(Text.DrawData);
                    tempText.GraphicLayer.ObjectKey = DrawKey;
                    if (isAdd)
                    {
                        switch (PointChangeType)
                        {
                            case CopyPointType.CopyPoint:
                                // Trace with isAdd true and CopyPoint: the text display's points
                                // pass through PointTrans, CopyObjectPointPlus, and back into the
                                // record.
                                tempText.GraphicLayer.Point = DrawPannel.CopyObjectPointPlus(DrawPannel.PointTrans(tempText.GraphicLayer.Point));
                                break;
                            case CopyPointType.LocalPoint:
                                break;
                            case CopyPointType.CustomPoint:
                                if (pts != null) tempText.GraphicLayer.Point = DrawPannel.PointTrans(pts);
                                break;
                        }
                    }
                    else
                    {
                        // With isAdd false and CopyPoint, the text display keeps the returned
                        // points.
                        if (PointChangeType == CopyPointType.CustomPoint)
                        {
                            if (pts != null) tempText.GraphicLayer.Point = DrawPannel.PointTrans(pts);
                        }
                    }
                    tempText.GraphicLayer.GroupKey = Groupid;//设置分组属性，同一组用Groupid相同来标识

                    // Text in upper case is this case's local and must not collide with the
                    // lower-case text used in the static text case.
                    Text = new BD_TextDisplayEx();
                    Text.DrawType = InsertTypes.Rectangle;
                    // DynamicInsert sets the text display apart from the static text wrapper,
                    // which never gets a DrawLargeType here.
                    Text.DrawLargeType = BD_InsertLargeTypes.DynamicInsert;
                    Text.InitPointItem(DrawPannel.PointTrans(tempText.GraphicLayer.Point), GroupTypes.item);
                    Text.Frmmain = DrawPannel;
                    Text.LoadData(tempText);

                    // Example: isNotAdd true leaves the text display out of the screen's list.
                    if (!isNotAdd) screen.AllObjects.Add(tempText);
                    drawitem = Text;
                    break;
                #endregion
                #region BD_ImageDisplay
                // Image display: rebuilt as BD_ImageDisplayEx, separate from the static
                // BD_DrawImageEx case.
                case var s when s == typeof(BD_ImageDisplayEx):
                    BD_ImageDisplayEx Images = (BD_ImageDisplayEx)AddItem;
                    BD_ImageDisplay tempImages = new BD_ImageDisplay();
                    // The BD_ImageDisplay record returned here receives the edits.
                    tempImages = iasm.Convert.CopyHwCommStruct<BD_ImageDisplay>(Images.DrawData);
                    tempImages.GraphicLayer.ObjectKey = DrawKey;
                    if (isAdd)
                    {
                        switch (PointChangeType)
                        {
                            case CopyPointType.CopyPoint:
                                // Shift path for the image display, taken only with isAdd true and
                                // CopyPoint.
                                tempImages.GraphicLayer.Point = DrawPannel.CopyObjectPointPlus(DrawPannel.PointTrans(tempImages.GraphicLayer.Point));
                                break;
                            case CopyPointType.LocalPoint:
                                break;
                            case CopyPointType.CustomPoint:
                                if (pts != null) tempImages.GraphicLayer.Point = DrawPannel.PointTrans(pts);
                                break;
                        }
                    }
                    else
                    {
                        // The isAdd false branch gives the image display new points only from a
                        // non-null pts.
                        if (PointChangeType == CopyPointType.CustomPoint)
                        {
                            if (pts != null) tempImages.GraphicLayer.Point = DrawPannel.PointTrans(pts);
                        }
                    }
                    tempImages.GraphicLayer.GroupKey = Groupid;//设置分组属性，同一组用Groupid相同来标识

                    // Images is the local for this case; the static image case uses image, so the
                    // names stay distinct in the shared scope.
                    Images = new BD_ImageDisplayEx();
                    Images.DrawType = InsertTypes.Rectangle;
                    Images.DrawLargeType = BD_InsertLargeTypes.DynamicInsert;
                    // The image display's final points seed the wrapper through PointTrans.
                    Images.InitPointItem(DrawPannel.PointTrans(tempImages.GraphicLayer.Point), GroupTypes.item);
                    Images.Frmmain = DrawPannel;
                    Images.LoadData(tempImages);

                    // Skipped when isNotAdd is true.
                    if (!isNotAdd) screen.AllObjects.Add(tempImages);
                    drawitem = Images;
                    break;
                #endregion
                #region BD_ScreenSwitch
                // Screen switch: rebuilt as BD_ScreenSwitchEx with Rectangle and DynamicInsert.
                case var s when s == typeof(BD_ScreenSwitchEx):
                    BD_ScreenSwitchEx ScreenSwitch = (BD_ScreenSwitchEx)AddItem;
                    BD_ScreenSwitch tempScreenSwitch = new BD_ScreenSwitch();
                    // The returned BD_ScreenSwitch record is edited; nothing else about the switch
                    // is changed here besides keys and points.
                    tempScreenSwitch = iasm.Convert.CopyHwCommStruct<BD_ScreenSwitch>(ScreenSwitch.DrawData);
                    tempScreenSwitch.GraphicLayer.ObjectKey = DrawKey;
                    if (isAdd)
                    {
                        switch (PointChangeType)
                        {
                            case CopyPointType.CopyPoint:
                                // The screen switch's points are offset through
                                // CopyObjectPointPlus only on the isAdd true, CopyPoint path.
                                tempScreenSwitch.GraphicLayer.Point = DrawPannel.CopyObjectPointPlus(DrawPannel.PointTrans(tempScreenSwitch.GraphicLayer.Point));
                                break;
                            case CopyPointType.LocalPoint:
                                break;
                            case CopyPointType.CustomPoint:
                                if (pts != null) tempScreenSwitch.GraphicLayer.Point = DrawPannel.PointTrans(pts);
                                break;
                        }
                    }
                    else
                    {
                        if (PointChangeType == CopyPointType.CustomPoint)
                        {
                            // Example: isAdd false, CustomPoint and a non-null pts place the
                            // screen switch at PointTrans(pts).
                            if (pts != null) tempScreenSwitch.GraphicLayer.Point = DrawPannel.PointTrans(pts);
                        }
                    }
                    tempScreenSwitch.GraphicLayer.GroupKey = Groupid;//设置分组属性，同一组用Groupid相同来标识

                    // ScreenSwitch now holds the new wrapper.
                    ScreenSwitch = new BD_ScreenSwitchEx();
                    ScreenSwitch.DrawType = InsertTypes.Rectangle;
                    ScreenSwitch.DrawLargeType = BD_InsertLargeTypes.DynamicInsert;
                    ScreenSwitch.InitPointItem(DrawPannel.PointTrans(tempScreenSwitch.GraphicLayer.Point), GroupTypes.item);
                    ScreenSwitch.Frmmain = DrawPannel;
                    // LoadData gets the completed screen switch record.
                    ScreenSwitch.LoadData(tempScreenSwitch);

                    // The screen switch record is appended to AllObjects unless isNotAdd is true.
                    if (!isNotAdd) screen.AllObjects.Add(tempScreenSwitch);
                    drawitem = ScreenSwitch;
                    break;
                #endregion
                #region BD_Animation
                // Animation: rebuilt as BD_AnimationEx, marked DynamicInsert.
                case var s when s == typeof(BD_AnimationEx):
                    BD_AnimationEx Animation = (BD_AnimationEx)AddItem;
                    BD_Animation tempAnimation = new BD_Animation();
                    // The BD_Animation record returned here is the object this case edits.
                    tempAnimation = iasm.Convert.CopyHwCommStruct<BD_Animation>(Animation.DrawData);
                    tempAnimation.GraphicLayer.ObjectKey = DrawKey;
                    if (isAdd)
                    {
                        switch (PointChangeType)
                        {
                            case CopyPointType.CopyPoint:
                                // With isAdd true and CopyPoint, the animation's points go through
                                // both panel conversions.
                                tempAnimation.GraphicLayer.Point = DrawPannel.CopyObjectPointPlus(DrawPannel.PointTrans(tempAnimation.GraphicLayer.Point));
                                break;
                            case CopyPointType.LocalPoint:
                                break;
                            case CopyPointType.CustomPoint:
                                // CustomPoint stores PointTrans(pts) for the animation when pts is
                                // non-null.
                                if (pts != null) tempAnimation.GraphicLayer.Point = DrawPannel.PointTrans(pts);
                                break;
                        }
                    }
                    else
                    {
                        // With isAdd false, only CustomPoint with a non-null pts moves the
                        // animation.
                        if (PointChangeType == CopyPointType.CustomPoint)
                        {
                            if (pts != null) tempAnimation.GraphicLayer.Point = DrawPannel.PointTrans(pts);
                        }
                    }
                    tempAnimation.GraphicLayer.GroupKey = Groupid;//设置分组属性，同一组用Groupid相同来标识

                    // Animation is rebound to the new wrapper here.
                    Animation = new BD_AnimationEx();
                    Animation.DrawType = InsertTypes.Rectangle;
                    Animation.DrawLargeType = BD_InsertLargeTypes.DynamicInsert;
                    Animation.InitPointItem(DrawPannel.PointTrans(tempAnimation.GraphicLayer.Point), GroupTypes.item);
                    Animation.Frmmain = DrawPannel;
                    // The animation wrapper is loaded with the finished record.
                    Animation.LoadData(tempAnimation);

                    // Append of the animation record, controlled by isNotAdd.
                    if (!isNotAdd) screen.AllObjects.Add(tempAnimation);
                    drawitem = Animation;
                    break;
                #endregion
                #region BD_RotateAnimation
                // Rotating animation: rebuilt as BD_RotateAnimationEx; the local is named Rotate
                // to stay distinct from Animation above.
                case var s when s == typeof(BD_RotateAnimationEx):
                    BD_RotateAnimationEx Rotate = (BD_RotateAnimationEx)AddItem;
                    BD_RotateAnimation tempRotate = new BD_RotateAnimation();
                    // The BD_RotateAnimation record returned here gets the new keys and points.
                    tempRotate = iasm.Convert.CopyHwCommStruct<BD_RotateAnimation>(Rotate.DrawData);
                    tempRotate.GraphicLayer.ObjectKey = DrawKey;
                    if (isAdd)
                    {
                        switch (PointChangeType)
                        {
                            case CopyPointType.CopyPoint:
                                // Only the points are shifted here; no other field of the rotating
                                // animation is changed by CopyPointType.
                                tempRotate.GraphicLayer.Point = DrawPannel.CopyObjectPointPlus(DrawPannel.PointTrans(tempRotate.GraphicLayer.Point));
                                break;
                            case CopyPointType.LocalPoint:
                                break;
                            case CopyPointType.CustomPoint:
                                if (pts != null) tempRotate.GraphicLayer.Point = DrawPannel.PointTrans(pts);
                                break;
                        }
                    }
                    else
                    {
                        if (PointChangeType == CopyPointType.CustomPoint)
                        {
                            // The isAdd false path for the rotating animation honours CustomPoint
                            // alone.
                            if (pts != null) tempRotate.GraphicLayer.Point = DrawPannel.PointTrans(pts);
                        }
                    }
                    tempRotate.GraphicLayer.GroupKey = Groupid;//设置分组属性，同一组用Groupid相同来标识

                    // Rotate now refers to the new wrapper.
                    Rotate = new BD_RotateAnimationEx();
                    Rotate.DrawType = InsertTypes.Rectangle;
                    Rotate.DrawLargeType = BD_InsertLargeTypes.DynamicInsert;
                    Rotate.InitPointItem(DrawPannel.PointTrans(tempRotate.GraphicLayer.Point), GroupTypes.item);
                    Rotate.Frmmain = DrawPannel;
                    // LoadData gets the rotating animation record after its points are final.
                    Rotate.LoadData(tempRotate);

                    // Skipped when isNotAdd is true.
                    if (!isNotAdd) screen.AllObjects.Add(tempRotate);
                    drawitem = Rotate;
                    break;
                #endregion
                #region BD_Pannel
                // Panel control: rebuilt as BD_PannelEx. The local Pannel is unrelated to the
                // DrawPannel parameter, which stays the target panel.
                case var s when s == typeof(BD_PannelEx):
                    BD_PannelEx Pannel = (BD_PannelEx)AddItem;
                    BD_Pannel tempPannel = new BD_Pannel();
                    // The returned BD_Pannel record is edited in this case.
                    tempPannel = iasm.Convert.CopyHwCommStruct<BD_Pannel>(Pannel.DrawData);
                    tempPannel.GraphicLayer.ObjectKey = DrawKey;
                    if (isAdd)
                    {
                        switch (PointChangeType)
                        {
                            case CopyPointType.CopyPoint:
                                // DrawPannel, the parameter, performs the conversion and shift
                                // here, not the local Pannel wrapper.
                                tempPannel.GraphicLayer.Point = DrawPannel.CopyObjectPointPlus(DrawPannel.PointTrans(tempPannel.GraphicLayer.Point));
                                break;
                            case CopyPointType.LocalPoint:
                                break;
                            case CopyPointType.CustomPoint:
                                if (pts != null) tempPannel.GraphicLayer.Point = DrawPannel.PointTrans(pts);
                                break;
                        }
                    }
                    else
                    {
                        // With isAdd false the panel control moves only under CustomPoint with pts
                        // set.
                        if (PointChangeType == CopyPointType.CustomPoint)
                        {
                            if (pts != null) tempPannel.GraphicLayer.Point = DrawPannel.PointTrans(pts);
                        }
                    }
                    tempPannel.GraphicLayer.GroupKey = Groupid;//设置分组属性，同一组用Groupid相同来标识

                    // The local Pannel is rebound to the new BD_PannelEx.
                    Pannel = new BD_PannelEx();
                    Pannel.DrawType = InsertTypes.Rectangle;
                    Pannel.DrawLargeType = BD_InsertLargeTypes.DynamicInsert;
                    Pannel.InitPointItem(DrawPannel.PointTrans(tempPannel.GraphicLayer.Point), GroupTypes.item);
                    // Frmmain gets DrawPannel, the target panel, not the local Pannel wrapper.
                    Pannel.Frmmain = DrawPannel;
                    Pannel.LoadData(tempPannel);

                    // Example: isAdd true and isNotAdd false register the panel control record and
                    // later insert the wrapper.
                    if (!isNotAdd) screen.AllObjects.Add(tempPannel);
                    drawitem = Pannel;
                    break;
                #endregion
                #region BD_Datagrid
                // Data grid: rebuilt as BD_DatagridEx with Rectangle and DynamicInsert.
                case var s when s == typeof(BD_DatagridEx):
                    BD_DatagridEx Datagrid = (BD_DatagridEx)AddItem;
                    BD_Datagrid tempDatagrid = new BD_Datagrid();
                    // The BD_Datagrid record returned here receives the edits.
                    tempDatagrid = iasm.Convert.CopyHwCommStruct<BD_Datagrid>(Datagrid.DrawData);
                    tempDatagrid.GraphicLayer.ObjectKey = DrawKey;
                    if (isAdd)
                    {
                        switch (PointChangeType)
                        {
                            case CopyPointType.CopyPoint:
                                // The data grid's points go through PointTrans and
                                // CopyObjectPointPlus on the isAdd true, CopyPoint path.
                                tempDatagrid.GraphicLayer.Point = DrawPannel.CopyObjectPointPlus(DrawPannel.PointTrans(tempDatagrid.GraphicLayer.Point));
                                break;
                            case CopyPointType.LocalPoint:
                                break;
                            case CopyPointType.CustomPoint:
                                if (pts != null) tempDatagrid.GraphicLayer.Point = DrawPannel.PointTrans(pts);
                                break;
                        }
                    }
                    else
                    {
                        // With isAdd false only CustomPoint applies to the data grid.
                        if (PointChangeType == CopyPointType.CustomPoint)
                        {
                            if (pts != null) tempDatagrid.GraphicLayer.Point = DrawPannel.PointTrans(pts);
                        }
                    }
                    tempDatagrid.GraphicLayer.GroupKey = Groupid;//设置分组属性，同一组用Groupid相同来标识

                    // Datagrid now holds the new wrapper.
                    Datagrid = new BD_DatagridEx();
                    Datagrid.DrawType = InsertTypes.Rectangle;
                    Datagrid.DrawLargeType = BD_InsertLargeTypes.DynamicInsert;
                    Datagrid.InitPointItem(DrawPannel.PointTrans(tempDatagrid.GraphicLayer.Point), GroupTypes.item);
                    Datagrid.Frmmain = DrawPannel;
                    // The data grid record is loaded after the wrapper is attached to the panel.
                    Datagrid.LoadData(tempDatagrid);

                    // Appended unless isNotAdd is true.
                    if (!isNotAdd) screen.AllObjects.Add(tempDatagrid);
                    drawitem = Datagrid;
                    break;
                #endregion
                #region BD_DateTime
                // Date-time control: rebuilt as BD_DateTimeEx. The local is named DateTime, so
                // inside this switch block the simple name DateTime refers to the local;
                // System.DateTime would need its full name here.
                case var s when s == typeof(BD_DateTimeEx):
                    BD_DateTimeEx DateTime = (BD_DateTimeEx)AddItem;
                    BD_DateTime tempDateTime = new BD_DateTime();
                    // The BD_DateTime record returned here is edited below.
                    tempDateTime = iasm.Convert.CopyHwCommStruct<BD_DateTime>(DateTime.DrawData);
                    tempDateTime.GraphicLayer.ObjectKey = DrawKey;
                    if (isAdd)
                    {
                        switch (PointChangeType)
                        {
                            case CopyPointType.CopyPoint:
                                // The date-time control's points are shifted only with isAdd true
                                // and CopyPoint.
                                tempDateTime.GraphicLayer.Point = DrawPannel.CopyObjectPointPlus(DrawPannel.PointTrans(tempDateTime.GraphicLayer.Point));
                                break;
                            case CopyPointType.LocalPoint:
                                break;
                            case CopyPointType.CustomPoint:
                                if (pts != null) tempDateTime.GraphicLayer.Point = DrawPannel.PointTrans(pts);
                                break;
                        }
                    }
                    else
                    {
                        // With isAdd false, the date-time control moves only under CustomPoint
                        // with a non-null pts.
                        if (PointChangeType == CopyPointType.CustomPoint)
                        {
                            if (pts != null) tempDateTime.GraphicLayer.Point = DrawPannel.PointTrans(pts);
                        }
                    }
                    tempDateTime.GraphicLayer.GroupKey = Groupid;//设置分组属性，同一组用Groupid相同来标识

                    // The DateTime local now holds the new BD_DateTimeEx.
                    DateTime = new BD_DateTimeEx();
                    DateTime.DrawType = InsertTypes.Rectangle;
                    DateTime.DrawLargeType = BD_InsertLargeTypes.DynamicInsert;
                    DateTime.InitPointItem(DrawPannel.PointTrans(tempDateTime.GraphicLayer.Point), GroupTypes.item);
                    DateTime.Frmmain = DrawPannel;
                    // LoadData gets the completed date-time record.
                    DateTime.LoadData(tempDateTime);

                    // Skipped when isNotAdd is true.
                    if (!isNotAdd) screen.AllObjects.Add(tempDateTime);
                    drawitem = DateTime;
                    break;
                #endregion
                #region BD_Table
                // Table: rebuilt as BD_TableEx, marked DynamicInsert.
                case var s when s == typeof(BD_TableEx):
                    BD_TableEx Table = (BD_TableEx)AddItem;
                    BD_Table tempTable = new BD_Table();
                    // The returned BD_Table record is the one edited.
                    tempTable = iasm.Convert.CopyHwCommStruct<BD_Table>(Table.DrawData);
                    tempTable.GraphicLayer.ObjectKey = DrawKey;
                    if (isAdd)
                    {
                        switch (PointChangeType)
                        {
                            case CopyPointType.CopyPoint:
                                // Trace with isAdd true and CopyPoint: the table's points are
                                // converted, shifted, and stored back before the wrapper is built.
                                tempTable.GraphicLayer.Point = DrawPannel.CopyObjectPointPlus(DrawPannel.PointTrans(tempTable.GraphicLayer.Point));
                                break;
                            case CopyPointType.LocalPoint:
                                break;
                            case CopyPointType.CustomPoint:
                                if (pts != null) tempTable.GraphicLayer.Point = DrawPannel.PointTrans(pts);
                                break;
                        }
                    }
                    else
                    {
                        // With isAdd false the table keeps its points unless CustomPoint brings a
                        // non-null pts.
                        if (PointChangeType == CopyPointType.CustomPoint)
                        {
                            if (pts != null) tempTable.GraphicLayer.Point = DrawPannel.PointTrans(pts);
                        }
                    }
                    tempTable.GraphicLayer.GroupKey = Groupid;//设置分组属性，同一组用Groupid相同来标识

                    // Table now refers to the new wrapper.
                    Table = new BD_TableEx();
                    Table.DrawType = InsertTypes.Rectangle;
                    Table.DrawLargeType = BD_InsertLargeTypes.DynamicInsert;
                    Table.InitPointItem(DrawPannel.PointTrans(tempTable.GraphicLayer.Point), GroupTypes.item);
                    Table.Frmmain = DrawPannel;
                    // The table record is loaded into the wrapper last.
                    Table.LoadData(tempTable);

                    // Example: isNotAdd true returns a table shape whose record is not in
                    // screen.AllObjects.
                    if (!isNotAdd) screen.AllObjects.Add(tempTable);
                    drawitem = Table;
                    break;

                #endregion
                #region BD_RectBarGraph
                // Rectangular bar graph: rebuilt as BD_RectBarGraphEx with Rectangle and
                // DynamicInsert.
                case var s when s == typeof(BD_RectBarGraphEx):
                    BD_RectBarGraphEx RectBarGraph = (BD_RectBarGraphEx)AddItem;
                    BD_RectBarGraph tempRectBarGraph = new BD_RectBarGraph();
                    // The BD_RectBarGraph record returned here receives the keys and points.
                    tempRectBarGraph = iasm.Convert.CopyHwCommStruct<BD_RectBarGraph>(RectBarGraph.DrawData);
                    tempRectBarGraph.GraphicLayer.ObjectKey = DrawKey;
                    if (isAdd)
                    {
                        switch (PointChangeType)
                        {
                            case CopyPointType.CopyPoint:
                                // With isAdd true and CopyPoint, the bar graph's points pass
                                // through both panel calls.
                                tempRectBarGraph.GraphicLayer.Point = DrawPannel.CopyObjectPointPlus(DrawPannel.PointTrans(tempRectBarGraph.GraphicLayer.Point));
                                break;
                            case CopyPointType.LocalPoint:
                                break;
                            case CopyPointType.CustomPoint:
                                if (pts != null) tempRectBarGraph.GraphicLayer.Point = DrawPannel.PointTrans(pts);
                                break;
                        }
                    }
                    else
                    {
                        // With isAdd false, CustomPoint is the only mode that moves the bar graph.
                        if (PointChangeType == CopyPointType.CustomPoint)
                        {
                            if (pts != null) tempRectBarGraph.GraphicLayer.Point = DrawPannel.PointTrans(pts);
                        }
                    }
                    tempRectBarGraph.GraphicLayer.GroupKey = Groupid;//设置分组属性，同一组用Groupid相同来标识

                    // RectBarGraph now holds the new wrapper.
                    RectBarGraph = new BD_RectBarGraphEx();
                    RectBarGraph.DrawType = InsertTypes.Rectangle;
                    RectBarGraph.DrawLargeType = BD_InsertLargeTypes.DynamicInsert;
                    RectBarGraph.InitPointItem(DrawPannel.PointTrans(tempRectBarGraph.GraphicLayer.Point), GroupTypes.item);
                    RectBarGraph.Frmmain = DrawPannel;
                    // LoadData gets the final bar graph record.
                    RectBarGraph.LoadData(tempRectBarGraph);

                    // Appended unless isNotAdd is true.
                    if (!isNotAdd) screen.AllObjects.Add(tempRectBarGraph);
                    drawitem = RectBarGraph;
                    break;
                #endregion
                #region BD_LineGraph
                // Line graph: rebuilt as BD_LineGraphEx. It is a dynamic control, unrelated to the
                // plain BD_DrawLineEx case.
                case var s when s == typeof(BD_LineGraphEx):
                    BD_LineGraphEx LineGraph = (BD_LineGraphEx)AddItem;
                    BD_LineGraph tempLineGraph = new BD_LineGraph();
                    // The returned BD_LineGraph record is edited here.
                    tempLineGraph = iasm.Convert.CopyHwCommStruct<BD_LineGraph>(LineGraph.DrawData);
                    tempLineGraph.GraphicLayer.ObjectKey = DrawKey;
                    if (isAdd)
                    {
                        switch (PointChangeType)
                        {
                            case CopyPointType.CopyPoint:
                                // Shift path for the line graph, taken with isAdd true and
                                // CopyPoint.
                                tempLineGraph.GraphicLayer.Point = DrawPannel.CopyObjectPointPlus(DrawPannel.PointTrans(tempLineGraph.GraphicLayer.Point));
                                break;
                            case CopyPointType.LocalPoint:
                                break;
                            case CopyPointType.CustomPoint:
                                if (pts != null) tempLineGraph.GraphicLayer.Point = DrawPannel.PointTrans(pts);
                                break;
                        }
                    }
                    else
                    {
                        // With isAdd false the line graph moves only under CustomPoint.
                        if (PointChangeType == CopyPointType.CustomPoint)
                        {
                            if (pts != null) tempLineGraph.GraphicLayer.Point = DrawPannel.PointTrans(pts);
                        }
                    }
                    tempLineGraph.GraphicLayer.GroupKey = Groupid;//设置分组属性，同一组用Groupid相同来标识

                    // LineGraph now holds the new wrapper.
                    LineGraph = new BD_LineGraphEx();
                    LineGraph.DrawType = InsertTypes.Rectangle;
                    LineGraph.DrawLargeType = BD_InsertLargeTypes.DynamicInsert;
                    LineGraph.InitPointItem(DrawPannel.PointTrans(tempLineGraph.GraphicLayer.Point), GroupTypes.item);
                    LineGraph.Frmmain = DrawPannel;
                    // The line graph record is loaded after Frmmain is set.
                    LineGraph.LoadData(tempLineGraph);

                    // Skipped when isNotAdd is true.
                    if (!isNotAdd) screen.AllObjects.Add(tempLineGraph);
                    drawitem = LineGraph;
                    break;
                #endregion
                #region BD_TrendGraph
                // Trend graph: rebuilt as BD_TrendGraphEx, marked DynamicInsert.
                case var s when s == typeof(BD_TrendGraphEx):
                    BD_TrendGraphEx TrendGraph = (BD_TrendGraphEx)AddItem;
                    BD_TrendGraph tempTrendGraph = new BD_TrendGraph();
                    // The BD_TrendGraph record returned here receives the edits.
                    tempTrendGraph = iasm.Convert.CopyHwCommStruct<BD_TrendGraph>(TrendGraph.DrawData);
                    tempTrendGraph.GraphicLayer.ObjectKey = DrawKey;
                    if (isAdd)
                    {
                        switch (PointChangeType)
                        {
                            case CopyPointType.CopyPoint:
                                // With isAdd true and CopyPoint, the trend graph's points are
                                // shifted through CopyObjectPointPlus.
                                tempTrendGraph.GraphicLayer.Point = DrawPannel.CopyObjectPointPlus(DrawPannel.PointTrans(tempTrendGraph.GraphicLayer.Point));
                                break;
                            case CopyPointType.LocalPoint:
                                break;
                            case CopyPointType.CustomPoint:
                                if (pts != null) tempTrendGraph.GraphicLayer.Point = DrawPannel.PointTrans(pts);
                                break;
                        }
                    }
                    else
                    {
                        // With isAdd false, only a non-null pts under CustomPoint moves the trend
                        // graph.
                        if (PointChangeType == CopyPointType.CustomPoint)
                        {
                            if (pts != null) tempTrendGraph.GraphicLayer.Point = DrawPannel.PointTrans(pts);
                        }
                    }
                    tempTrendGraph.GraphicLayer.GroupKey = Groupid;//设置分组属性，同一组用Groupid相同来标识

                    // TrendGraph now refers to the new wrapper.
                    TrendGraph = new BD_TrendGraphEx();
                    TrendGraph.DrawType = InsertTypes.Rectangle;
                    TrendGraph.DrawLargeType = BD_InsertLargeTypes.DynamicInsert;
                    TrendGraph.InitPointItem(DrawPannel.PointTrans(tempTrendGraph.GraphicLayer.Point), GroupTypes.item);
                    TrendGraph.Frmmain = DrawPannel;
                    // LoadData gets the completed trend graph record.
                    TrendGraph.LoadData(tempTrendGraph);

                    // Appended unless isNotAdd is true.
                    if (!isNotAdd) screen.AllObjects.Add(tempTrendGraph);
                    drawitem = TrendGraph;
                    break;
                #endregion
                #region BD_OrbitGraph
                // Orbit graph: rebuilt as BD_OrbitGraphEx with Rectangle and DynamicInsert.
                case var s when s == typeof(BD_OrbitGraphEx):
                    BD_OrbitGraphEx OrbitGraph = (BD_OrbitGraphEx)AddItem;
                    BD_OrbitGraph tempOrbitGraph = new BD_OrbitGraph();
                    // The returned BD_OrbitGraph record is edited.
                    tempOrbitGraph = iasm.Convert.CopyHwCommStruct<BD_OrbitGraph>(OrbitGraph.DrawData);
                    tempOrbitGraph.GraphicLayer.ObjectKey = DrawKey;
                    if (isAdd)
                    {
                        switch (PointChangeType)
                        {
                            case CopyPointType.CopyPoint:
                                // Shift path for the orbit graph on isAdd true with CopyPoint.
                                tempOrbitGraph.GraphicLayer.Point = DrawPannel.CopyObjectPointPlus(DrawPannel.PointTrans(tempOrbitGraph.GraphicLayer.Point));
                                break;
                            case CopyPointType.LocalPoint:
                                break;
                            case CopyPointType.CustomPoint:
                                if (pts != null) tempOrbitGraph.GraphicLayer.Point = DrawPannel.PointTrans(pts);
                                break;
                        }
                    }
                    else
                    {
                        // With isAdd false the orbit graph changes position only through
                        // CustomPoint.
                        if (PointChangeType == CopyPointType.CustomPoint)
                        {
                            if (pts != null) tempOrbitGraph.GraphicLayer.Point = DrawPannel.PointTrans(pts);
                        }
                    }
                    tempOrbitGraph.GraphicLayer.GroupKey = Groupid;//设置分组属性，同一组用Groupid相同来标识

                    // OrbitGraph now holds the new wrapper.
                    OrbitGraph = new BD_OrbitGraphEx();
                    OrbitGraph.DrawType = InsertTypes.Rectangle;
                    OrbitGraph.DrawLargeType = BD_InsertLargeTypes.DynamicInsert;
                    OrbitGraph.InitPointItem(DrawPannel.PointTrans(tempOrbitGraph.GraphicLayer.Point), GroupTypes.item);
                    OrbitGraph.Frmmain = DrawPannel;
                    // The orbit graph record is loaded last.
                    OrbitGraph.LoadData(tempOrbitGraph);

                    // Skipped when isNotAdd is true.
                    if (!isNotAdd) screen.AllObjects.Add(tempOrbitGraph);
                    drawitem = OrbitGraph;
                    break;
                #endregion
                #region BD_TimebaseXYGraph
                // Time-base XY graph: rebuilt as BD_TimebaseXYGraphEx. It is a different type from
                // BD_TimeBaseGraphEx further down, whose name differs in letter case and lacks XY.
                case var s when s == typeof(BD_TimebaseXYGraphEx):
                    BD_TimebaseXYGraphEx TimebaseXYGraph = (BD_TimebaseXYGraphEx)AddItem;
                    BD_TimebaseXYGraph tempTimebaseXYGraph = new BD_TimebaseXYGraph();
                    // The BD_TimebaseXYGraph record returned here is edited.
                    tempTimebaseXYGraph = iasm.Convert.CopyHwCommStruct<BD_TimebaseXYGraph>(TimebaseXYGraph.DrawData);
                    tempTimebaseXYGraph.GraphicLayer.ObjectKey = DrawKey;
                    if (isAdd)
                    {
                        switch (PointChangeType)
                        {
                            case CopyPointType.CopyPoint:
                                // With isAdd true and CopyPoint, this graph's points go through
                                // PointTrans and CopyObjectPointPlus.
                                tempTimebaseXYGraph.GraphicLayer.Point = DrawPannel.CopyObjectPointPlus(DrawPannel.PointTrans(tempTimebaseXYGraph.GraphicLayer.Point));
                                break;
                            case CopyPointType.LocalPoint:
                                break;
                            case CopyPointType.CustomPoint:
                                if (pts != null) tempTimebaseXYGraph.GraphicLayer.Point = DrawPannel.PointTrans(pts);
                                break;
                        }
                    }
                    else
                    {
                        // With isAdd false, only CustomPoint with pts set moves this graph.
                        if (PointChangeType == CopyPointType.CustomPoint)
                        {
                            if (pts != null) tempTimebaseXYGraph.GraphicLayer.Point = DrawPannel.PointTrans(pts);
                        }
                    }
                    tempTimebaseXYGraph.GraphicLayer.GroupKey = Groupid;//设置分组属性，同一组用Groupid相同来标识

                    // TimebaseXYGraph now holds the new wrapper.
                    TimebaseXYGraph = new BD_TimebaseXYGraphEx();
                    TimebaseXYGraph.DrawType = InsertTypes.Rectangle;
                    TimebaseXYGraph.DrawLargeType = BD_InsertLargeTypes.DynamicInsert;
                    TimebaseXYGraph.InitPointItem(DrawPannel.PointTrans(tempTimebaseXYGraph.GraphicLayer.Point), GroupTypes.item);
                    TimebaseXYGraph.Frmmain = DrawPannel;
                    // LoadData gets the completed record.
                    TimebaseXYGraph.LoadData(tempTimebaseXYGraph);

                    // Appended unless isNotAdd is true.
                    if (!isNotAdd) screen.AllObjects.Add(tempTimebaseXYGraph);
                    drawitem = TimebaseXYGraph;
                    break;
                #endregion
                #region BD_XYGraph
                // XY graph: rebuilt as BD_XYGraphEx, marked DynamicInsert.
                case var s when s == typeof(BD_XYGraphEx):
                    BD_XYGraphEx XYGraph = (BD_XYGraphEx)AddItem;
                    BD_XYGraph tempXYGraph = new BD_XYGraph();
                    // The returned BD_XYGraph record receives the keys and points.
                    tempXYGraph = iasm.Convert.CopyHwCommStruct<BD_XYGraph>(XYGraph.DrawData);
                    tempXYGraph.GraphicLayer.ObjectKey = DrawKey;
                    if (isAdd)
                    {
                        switch (PointChangeType)
                        {
                            case CopyPointType.CopyPoint:
                                // Shift path for the XY graph.
                                tempXYGraph.GraphicLayer.Point = DrawPannel.CopyObjectPointPlus(DrawPannel.PointTrans(tempXYGraph.GraphicLayer.Point));
                                break;
                            case CopyPointType.LocalPoint:
                                break;
                            case CopyPointType.CustomPoint:
                                if (pts != null) tempXYGraph.GraphicLayer.Point = DrawPannel.PointTrans(pts);
                                break;
                        }
                    }
                    else
                    {
                        // With isAdd false the XY graph moves only under CustomPoint.
                        if (PointChangeType == CopyPointType.CustomPoint)
                        {
                            if (pts != null) tempXYGraph.GraphicLayer.Point = DrawPannel.PointTrans(pts);
                        }
                    }
                    tempXYGraph.GraphicLayer.GroupKey = Groupid;//设置分组属性，同一组用Groupid相同来标识

                    // XYGraph now refers to the new wrapper.
                    XYGraph = new BD_XYGraphEx();
                    XYGraph.DrawType = InsertTypes.Rectangle;
                    XYGraph.DrawLargeType = BD_InsertLargeTypes.DynamicInsert;
                    XYGraph.InitPointItem(DrawPannel.PointTrans(tempXYGraph.GraphicLayer.Point), GroupTypes.item);
                    XYGraph.Frmmain = DrawPannel;
                    // The XY graph record is loaded after Frmmain is set.
                    XYGraph.LoadData(tempXYGraph);

                    // Skipped when isNotAdd is true.
                    if (!isNotAdd) screen.AllObjects.Add(tempXYGraph);
                    drawitem = XYGraph;
                    break;
                #endregion
                #region BD_ShaftCenterLine
                // Shaft center line: rebuilt as BD_ShaftCenterLineEx. Despite the name it is
                // handled as a dynamic control with Rectangle, not as a line.
                case var s when s == typeof(BD_ShaftCenterLineEx):
                    BD_ShaftCenterLineEx ShaftCenterLine = (BD_ShaftCenterLineEx)AddItem;
                    BD_ShaftCenterLine tempShaftCenterLine = new BD_ShaftCenterLine();
                    // The BD_ShaftCenterLine record returned here is edited.
                    tempShaftCenterLine = iasm.Convert.CopyHwCommStruct<BD_ShaftCenterLine>(ShaftCenterLine.DrawData);
                    tempShaftCenterLine.GraphicLayer.ObjectKey = DrawKey;
                    if (isAdd)
                    {
                        switch (PointChangeType)
                        {
                            case CopyPointType.CopyPoint:
                                // With isAdd true and CopyPoint, its points go through both panel
                                // calls.
                                tempShaftCenterLine.GraphicLayer.Point = DrawPannel.CopyObjectPointPlus(DrawPannel.PointTrans(tempShaftCenterLine.GraphicLayer.Point));
                                break;
                            case CopyPointType.LocalPoint:
                                break;
                            case CopyPointType.CustomPoint:
                                if (pts != null) tempShaftCenterLine.GraphicLayer.Point = DrawPannel.PointTrans(pts);
                                break;
                        }
                    }
                    else
                    {
                        // With isAdd false it moves only under CustomPoint with a non-null pts.
                        if (PointChangeType == CopyPointType.CustomPoint)
                        {
                            if (pts != null) tempShaftCenterLine.GraphicLayer.Point = DrawPannel.PointTrans(pts);
                        }
                    }
                    tempShaftCenterLine.GraphicLayer.GroupKey = Groupid;//设置分组属性，同一组用Groupid相同来标识

                    // ShaftCenterLine now holds the new wrapper.
                    ShaftCenterLine = new BD_ShaftCenterLineEx();
                    ShaftCenterLine.DrawType = InsertTypes.Rectangle;
                    ShaftCenterLine.DrawLargeType = BD_InsertLargeTypes.DynamicInsert;
                    ShaftCenterLine.InitPointItem(DrawPannel.PointTrans(tempShaftCenterLine.GraphicLayer.Point), GroupTypes.item);
                    ShaftCenterLine.Frmmain = DrawPannel;
                    // LoadData gets the completed record.
                    ShaftCenterLine.LoadData(tempShaftCenterLine);

                    // Appended unless isNotAdd is true.
                    if (!isNotAdd) screen.AllObjects.Add(tempShaftCenterLine);
                    drawitem = ShaftCenterLine;
                    break;
                #endregion
                #region BD_PointBar
                // Point bar: rebuilt as BD_PointBarEx with Rectangle and DynamicInsert.
                case var s when s == typeof(BD_PointBarEx):
                    BD_PointBarEx PointBar = (BD_PointBarEx)AddItem;
                    BD_PointBar tempPointBar = new BD_PointBar();
                    // The returned BD_PointBar record is edited.
                    tempPointBar = iasm.Convert.CopyHwCommStruct<BD_PointBar>(PointBar.DrawData);
                    tempPointBar.GraphicLayer.ObjectKey = DrawKey;
                    if (isAdd)
                    {
                        switch (PointChangeType)
                        {
                            case CopyPointType.CopyPoint:
                                // Shift path for the point bar on isAdd true with CopyPoint.
                                tempPointBar.GraphicLayer.Point = DrawPannel.CopyObjectPointPlus(DrawPannel.PointTrans(tempPointBar.GraphicLayer.Point));
                                break;
                            case CopyPointType.LocalPoint:
                                break;
                            case CopyPointType.CustomPoint:
                                if (pts != null) tempPointBar.GraphicLayer.Point = DrawPannel.PointTrans(pts);
                                break;
                        }
                    }
                    else
                    {
                        // With isAdd false the point bar moves only through CustomPoint.
                        if (PointChangeType == CopyPointType.CustomPoint)
                        {
                            if (pts != null) tempPointBar.GraphicLayer.Point = DrawPannel.PointTrans(pts);
                        }
                    }
                    tempPointBar.GraphicLayer.GroupKey = Groupid;//设置分组属性，同一组用Groupid相同来标识

                    // PointBar now refers to the new wrapper.
                    PointBar = new BD_PointBarEx();
                    PointBar.DrawType = InsertTypes.Rectangle;
                    PointBar.DrawLargeType = BD_InsertLargeTypes.DynamicInsert;
                    PointBar.InitPointItem(DrawPannel.PointTrans(tempPointBar.GraphicLayer.Point), GroupTypes.item);
                    PointBar.Frmmain = DrawPannel;
                    // The point bar record is loaded last.
                    PointBar.LoadData(tempPointBar);

                    // Skipped when isNotAdd is true.
                    if (!isNotAdd) screen.AllObjects.Add(tempPointBar);
                    drawitem = PointBar;
                    break;
                #endregion
                #region BD_RangeBar
                // Range bar: rebuilt as BD_RangeBarEx, marked DynamicInsert.
                case var s when s == typeof(BD_RangeBarEx):
                    BD_RangeBarEx RangeBar = (BD_RangeBarEx)AddItem;
                    BD_RangeBar tempRangeBar = new BD_RangeBar();
                    // The BD_RangeBar record returned here receives the edits.
                    tempRangeBar = iasm.Convert.CopyHwCommStruct<BD_RangeBar>(RangeBar.DrawData);
                    tempRangeBar.GraphicLayer.ObjectKey = DrawKey;
                    if (isAdd)
                    {
                        switch (PointChangeType)
                        {
                            case CopyPointType.CopyPoint:
                                // With isAdd true and CopyPoint, the range bar's points are
                                // shifted.
                                tempRangeBar.GraphicLayer.Point = DrawPannel.CopyObjectPointPlus(DrawPannel.PointTrans(tempRangeBar.GraphicLayer.Point));
                                break;
                            case CopyPointType.LocalPoint:
                                break;
                            case CopyPointType.CustomPoint:
                                if (pts != null) tempRangeBar.GraphicLayer.Point = DrawPannel.PointTrans(pts);
                                break;
                        }
                    }
                    else
                    {
                        // With isAdd false, only a non-null pts under CustomPoint moves the range
                        // bar.
                        if (PointChangeType == CopyPointType.CustomPoint)
                        {
                            if (pts != null) tempRangeBar.GraphicLayer.Point = DrawPannel.PointTrans(pts);
                        }
                    }
                    tempRangeBar.GraphicLayer.GroupKey = Groupid;//设置分组属性，同一组用Groupid相同来标识

                    // RangeBar now holds the new wrapper.
                    RangeBar = new BD_RangeBarEx();
                    RangeBar.DrawType = InsertTypes.Rectangle;
                    RangeBar.DrawLargeType = BD_InsertLargeTypes.DynamicInsert;
                    RangeBar.InitPointItem(DrawPannel.PointTrans(tempRangeBar.GraphicLayer.Point), GroupTypes.item);
                    RangeBar.Frmmain = DrawPannel;
                    // LoadData gets the final range bar record.
                    RangeBar.LoadData(tempRangeBar);

                    // Appended unless isNotAdd is true.
                    if (!isNotAdd) screen.AllObjects.Add(tempRangeBar);
                    drawitem = RangeBar;
                    break;
                #endregion
                #region BD_3DGraph
                // 3D graph: rebuilt as BD_3DGraphEx. The local is named Graph because a C#
                // identifier cannot start with a digit.
                case var s when s == typeof(BD_3DGraphEx):
                    BD_3DGraphEx Graph = (BD_3DGraphEx)AddItem;
                    BD_3DGraph tempGraph = new BD_3DGraph();
                    // The returned BD_3DGraph record is edited.
                    tempGraph = iasm.Convert.CopyHwCommStruct<BD_3DGraph>(Graph.DrawData);
                    tempGraph.GraphicLayer.ObjectKey = DrawKey;
                    if (isAdd)
                    {
                        switch (PointChangeType)
                        {
                            case CopyPointType.CopyPoint:
                                // Shift path for the 3D graph; only its stored 2D panel points are
                                // touched here.
                                tempGraph.GraphicLayer.Point = DrawPannel.CopyObjectPointPlus(DrawPannel.PointTrans(tempGraph.GraphicLayer.Point));
                                break;
                            case CopyPointType.LocalPoint:
                                break;
                            case CopyPointType.CustomPoint:
                                if (pts != null) tempGraph.GraphicLayer.Point = DrawPannel.PointTrans(pts);
                                break;
                        }
                    }
                    else
                    {
                        // With isAdd false the 3D graph moves only under CustomPoint.
                        if (PointChangeType == CopyPointType.CustomPoint)
                        {
                            if (pts != null) tempGraph.GraphicLayer.Point = DrawPannel.PointTrans(pts);
                        }
                    }
                    tempGraph.GraphicLayer.GroupKey = Groupid;//设置分组属性，同一组用Groupid相同来标识

                    // Graph now refers to the new BD_3DGraphEx.
                    Graph = new BD_3DGraphEx();
                    Graph.DrawType = InsertTypes.Rectangle;
                    Graph.DrawLargeType = BD_InsertLargeTypes.DynamicInsert;
                    Graph.InitPointItem(DrawPannel.PointTrans(tempGraph.GraphicLayer.Point), GroupTypes.item);
                    Graph.Frmmain = DrawPannel;
                    // The 3D graph record is loaded after Frmmain is set.
                    Graph.LoadData(tempGraph);

                    // Skipped when isNotAdd is true.
                    if (!isNotAdd) screen.AllObjects.Add(tempGraph);
                    drawitem = Graph;
                    break;
                #endregion
                #region BD_BodeGraph
                // Bode graph: rebuilt as BD_BodeGraphEx with Rectangle and DynamicInsert.
                case var s when s == typeof(BD_BodeGraphEx):
                    BD_BodeGraphEx BodeGraph = (BD_BodeGraphEx)AddItem;
                    BD_BodeGraph tempBodeGraph = new BD_BodeGraph();
                    // The BD_BodeGraph record returned here is edited.
                    tempBodeGraph = iasm.Convert.CopyHwCommStruct<BD_BodeGraph>(BodeGraph.DrawData);
                    tempBodeGraph.GraphicLayer.ObjectKey = DrawKey;
                    if (isAdd)
                    {
                        switch (PointChangeType)
                        {
                            case CopyPointType.CopyPoint:
                                // With isAdd true and CopyPoint, the Bode graph's points pass
                                // through both panel calls.
                                tempBodeGraph.GraphicLayer.Point = DrawPannel.CopyObjectPointPlus(DrawPannel.PointTrans(tempBodeGraph.GraphicLayer.Point));
                                break;
                            case CopyPointType.LocalPoint:
                                break;
                            case CopyPointType.CustomPoint:
                                if (pts != null) tempBodeGraph.GraphicLayer.Point = DrawPannel.PointTrans(pts);
                                break;
                        }
                    }
                    else
                    {
                        // With isAdd false the Bode graph moves only under CustomPoint.
                        if (PointChangeType == CopyPointType.CustomPoint)
                        {
                            if (pts != null) tempBodeGraph.GraphicLayer.Point = DrawPannel.PointTrans(pts);
                        }
                    }
                    tempBodeGraph.GraphicLayer.GroupKey = Groupid;//设置分组属性，同一组用Groupid相同来标识

                    // BodeGraph now holds the new wrapper.
                    BodeGraph = new BD_BodeGraphEx();
                    BodeGraph.DrawType = InsertTypes.Rectangle;
                    BodeGraph.DrawLargeType = BD_InsertLargeTypes.DynamicInsert;
                    BodeGraph.InitPointItem(DrawPannel.PointTrans(tempBodeGraph.GraphicLayer.Point), GroupTypes.item);
                    BodeGraph.Frmmain = DrawPannel;
                    // LoadData gets the completed record.
                    BodeGraph.LoadData(tempBodeGraph);

                    // Appended unless isNotAdd is true.
                    if (!isNotAdd) screen.AllObjects.Add(tempBodeGraph);
                    drawitem = BodeGraph;
                    break;
                #endregion
                #region BD_PolarGraph
                // Polar graph: rebuilt as BD_PolarGraphEx, marked DynamicInsert.
                case var s when s == typeof(BD_PolarGraphEx):
                    BD_PolarGraphEx PolarGraph = (BD_PolarGraphEx)AddItem;
                    BD_PolarGraph tempPolarGraph = new BD_PolarGraph();
                    // The returned BD_PolarGraph record is edited.
                    tempPolarGraph = iasm.Convert.CopyHwCommStruct<BD_PolarGraph>(PolarGraph.DrawData);
                    tempPolarGraph.GraphicLayer.ObjectKey = DrawKey;
                    if (isAdd)
                    {
                        switch (PointChangeType)
                        {
                            case CopyPointType.CopyPoint:
                                // Shift path for the polar graph on isAdd true with CopyPoint.
                                tempPolarGraph.GraphicLayer.Point = DrawPannel.CopyObjectPointPlus(DrawPannel.PointTrans(tempPolarGraph.GraphicLayer.Point));
                                break;
                            case CopyPointType.LocalPoint:
                                break;
                            case CopyPointType.CustomPoint:
                                if (pts != null) tempPolarGraph.GraphicLayer.Point = DrawPannel.PointTrans(pts);
                                break;
                        }
                    }
                    else
                    {
                        // With isAdd false only CustomPoint with pts set moves the polar graph.
                        if (PointChangeType == CopyPointType.CustomPoint)
                        {
                            if (pts != null) tempPolarGraph.GraphicLayer.Point = DrawPannel.PointTrans(pts);
                        }
                    }
                    tempPolarGraph.GraphicLayer.GroupKey = Groupid;//设置分组属性，同一组用Groupid相同来标识

                    // PolarGraph now refers to the new wrapper.
                    PolarGraph = new BD_PolarGraphEx();
                    PolarGraph.DrawType = InsertTypes.Rectangle;
                    PolarGraph.DrawLargeType = BD_InsertLargeTypes.DynamicInsert;
                    PolarGraph.InitPointItem(DrawPannel.PointTrans(tempPolarGraph.GraphicLayer.Point), GroupTypes.item);
                    PolarGraph.Frmmain = DrawPannel;
                    // The polar graph record is loaded last.
                    PolarGraph.LoadData(tempPolarGraph);

                    // Skipped when isNotAdd is true.
                    if (!isNotAdd) screen.AllObjects.Add(tempPolarGraph);
                    drawitem = PolarGraph;
                    break;
                #endregion
                #region BD_StatisticsGraph
                // Statistics graph: rebuilt as BD_StatisticsGraphEx with Rectangle and
                // DynamicInsert.
                case var s when s == typeof(BD_StatisticsGraphEx):
                    BD_StatisticsGraphEx StatisticsGraph = (BD_StatisticsGraphEx)AddItem;
                    BD_StatisticsGraph tempStatisticsGraph = new BD_StatisticsGraph();
                    // The BD_StatisticsGraph record returned here receives the edits.
                    tempStatisticsGraph = iasm.Convert.CopyHwCommStruct<BD_StatisticsGraph>(StatisticsGraph.DrawData);
                    tempStatisticsGraph.GraphicLayer.ObjectKey = DrawKey;
                    if (isAdd)
                    {
                        switch (PointChangeType)
                        {
                            case CopyPointType.CopyPoint:
                                // With isAdd true and CopyPoint, the statistics graph's points are
                                // shifted.
                                tempStatisticsGraph.GraphicLayer.Point = DrawPannel.CopyObjectPointPlus(DrawPannel.PointTrans(tempStatisticsGraph.GraphicLayer.Point));
                                break;
                            case CopyPointType.LocalPoint:
                                break;
                            case CopyPointType.CustomPoint:
                                if (pts != null) tempStatisticsGraph.GraphicLayer.Point = DrawPannel.PointTrans(pts);
                                break;
                        }
                    }
                    else
                    {
                        // With isAdd false the statistics graph moves only under CustomPoint.
                        if (PointChangeType == CopyPointType.CustomPoint)
                        {
                            if (pts != null) tempStatisticsGraph.GraphicLayer.Point = DrawPannel.PointTrans(pts);
                        }
                    }
                    tempStatisticsGraph.GraphicLayer.GroupKey = Groupid;//设置分组属性，同一组用Groupid相同来标识

                    // StatisticsGraph now holds the new wrapper.
                    StatisticsGraph = new BD_StatisticsGraphEx();
                    StatisticsGraph.DrawType = InsertTypes.Rectangle;
                    StatisticsGraph.DrawLargeType = BD_InsertLargeTypes.DynamicInsert;
                    StatisticsGraph.InitPointItem(DrawPannel.PointTrans(tempStatisticsGraph.GraphicLayer.Point), GroupTypes.item);
                    StatisticsGraph.Frmmain = DrawPannel;
                    // LoadData gets the completed record.
                    StatisticsGraph.LoadData(tempStatisticsGraph);

                    // Appended unless isNotAdd is true.
                    if (!isNotAdd) screen.AllObjects.Add(tempStatisticsGraph);
                    drawitem = StatisticsGraph;
                    break;

                #endregion
                #region BD_PannelGraph
                // Panel graph: rebuilt as BD_PannelGraphEx, a separate type from the BD_PannelEx
                // panel control above.
                case var s when s == typeof(BD_PannelGraphEx):
                    BD_PannelGraphEx PannelGraph = (BD_PannelGraphEx)AddItem;
                    BD_PannelGraph tempPannelGraph = new BD_PannelGraph();
                    // The returned BD_PannelGraph record is edited.
                    tempPannelGraph = iasm.Convert.CopyHwCommStruct<BD_PannelGraph>(PannelGraph.DrawData);
                    tempPannelGraph.GraphicLayer.ObjectKey = DrawKey;
                    if (isAdd)
                    {
                        switch (PointChangeType)
                        {
                            case CopyPointType.CopyPoint:
                                // Shift path for the panel graph, using the DrawPannel parameter.
                                tempPannelGraph.GraphicLayer.Point = DrawPannel.CopyObjectPointPlus(DrawPannel.PointTrans(tempPannelGraph.GraphicLayer.Point));
                                break;
                            case CopyPointType.LocalPoint:
                                break;
                            case CopyPointType.CustomPoint:
                                if (pts != null) tempPannelGraph.GraphicLayer.Point = DrawPannel.PointTrans(pts);
                                break;
                        }
                    }
                    else
                    {
                        // With isAdd false the panel graph moves only through CustomPoint.
                        if (PointChangeType == CopyPointType.CustomPoint)
                        {
                            if (pts != null) tempPannelGraph.GraphicLayer.Point = DrawPannel.PointTrans(pts);
                        }
                    }
                    tempPannelGraph.GraphicLayer.GroupKey = Groupid;//设置分组属性，同一组用Groupid相同来标识

                    // PannelGraph now refers to the new wrapper.
                    PannelGraph = new BD_PannelGraphEx();
                    PannelGraph.DrawType = InsertTypes.Rectangle;
                    PannelGraph.DrawLargeType = BD_InsertLargeTypes.DynamicInsert;
                    PannelGraph.InitPointItem(DrawPannel.PointTrans(tempPannelGraph.GraphicLayer.Point), GroupTypes.item);
                    PannelGraph.Frmmain = DrawPannel;
                    // The panel graph record is loaded after Frmmain is set.
                    PannelGraph.LoadData(tempPannelGraph);

                    // Skipped when isNotAdd is true.
                    if (!isNotAdd) screen.AllObjects.Add(tempPannelGraph);
                    drawitem = PannelGraph;
                    break;
                #endregion
                #region BD_PieGraph
                // Pie graph: rebuilt as BD_PieGraphEx, marked DynamicInsert.
                case var s when s == typeof(BD_PieGraphEx):
                    BD_PieGraphEx PieGraph = (BD_PieGraphEx)AddItem;
                    BD_PieGraph tempPieGraph = new BD_PieGraph();
                    // The BD_PieGraph record returned here is edited.
                    tempPieGraph = iasm.Convert.CopyHwCommStruct<BD_PieGraph>(PieGraph.DrawData);
                    tempPieGraph.GraphicLayer.ObjectKey = DrawKey;
                    if (isAdd)
                    {
                        switch (PointChangeType)
                        {
                            case CopyPointType.CopyPoint:
                                // With isAdd true and CopyPoint, the pie graph's points go through
                                // both panel calls.
                                tempPieGraph.GraphicLayer.Point = DrawPannel.CopyObjectPointPlus(DrawPannel.PointTrans(tempPieGraph.GraphicLayer.Point));
                                break;
                            case CopyPointType.LocalPoint:
                                break;
                            case CopyPointType.CustomPoint:
                                if (pts != null) tempPieGraph.GraphicLayer.Point = DrawPannel.PointTrans(pts);
                                break;
                        }
                    }
                    else
                    {
                        // With isAdd false, only a non-null pts under CustomPoint moves the pie
                        // graph.
                        if (PointChangeType == CopyPointType.CustomPoint)
                        {
                            if (pts != null) tempPieGraph.GraphicLayer.Point = DrawPannel.PointTrans(pts);
                        }
                    }
                    tempPieGraph.GraphicLayer.GroupKey = Groupid;//设置分组属性，同一组用Groupid相同来标识

                    // PieGraph now holds the new wrapper.
                    PieGraph = new BD_PieGraphEx();
                    PieGraph.DrawType = InsertTypes.Rectangle;
                    PieGraph.DrawLargeType = BD_InsertLargeTypes.DynamicInsert;
                    PieGraph.InitPointItem(DrawPannel.PointTrans(tempPieGraph.GraphicLayer.Point), GroupTypes.item);
                    PieGraph.Frmmain = DrawPannel;
                    // LoadData gets the completed pie graph record.
                    PieGraph.LoadData(tempPieGraph);

                    // Appended unless isNotAdd is true.
                    if (!isNotAdd) screen.AllObjects.Add(tempPieGraph);
                    drawitem = PieGraph;
                    break;
                #endregion
                #region BD_SingleWireDrawing
                // Single-wire drawing: rebuilt as BD_SingleWireDrawingEx with Rectangle and
                // DynamicInsert.
                case var s when s == typeof(BD_SingleWireDrawingEx):
                    BD_SingleWireDrawingEx SingleWireDrawing = (BD_SingleWireDrawingEx)AddItem;
                    BD_SingleWireDrawing tempSingleWireDrawing = new BD_SingleWireDrawing();
                    // The returned BD_SingleWireDrawing record is edited.
                    tempSingleWireDrawing = iasm.Convert.CopyHwCommStruct<BD_SingleWireDrawing>(SingleWireDrawing.DrawData);
                    tempSingleWireDrawing.GraphicLayer.ObjectKey = DrawKey;
                    if (isAdd)
                    {
                        switch (PointChangeType)
                        {
                            case CopyPointType.CopyPoint:
                                // Shift path for the single-wire drawing; its whole point list
                                // moves as one.
                                tempSingleWireDrawing.GraphicLayer.Point = DrawPannel.CopyObjectPointPlus(DrawPannel.PointTrans(tempSingleWireDrawing.GraphicLayer.Point));
                                break;
                            case CopyPointType.LocalPoint:
                                break;
                            case CopyPointType.CustomPoint:
                                if (pts != null) tempSingleWireDrawing.GraphicLayer.Point = DrawPannel.PointTrans(pts);
                                break;
                        }
                    }
                    else
                    {
                        // With isAdd false it moves only under CustomPoint.
                        if (PointChangeType == CopyPointType.CustomPoint)
                        {
                            if (pts != null) tempSingleWireDrawing.GraphicLayer.Point = DrawPannel.PointTrans(pts);
                        }
                    }
                    tempSingleWireDrawing.GraphicLayer.GroupKey = Groupid;//设置分组属性，同一组用Groupid相同来标识

                    // SingleWireDrawing now refers to the new wrapper.
                    SingleWireDrawing = new BD_SingleWireDrawingEx();
                    SingleWireDrawing.DrawType = InsertTypes.Rectangle;
                    SingleWireDrawing.DrawLargeType = BD_InsertLargeTypes.DynamicInsert;
                    SingleWireDrawing.InitPointItem(DrawPannel.PointTrans(tempSingleWireDrawing.GraphicLayer.Point), GroupTypes.item);
                    SingleWireDrawing.Frmmain = DrawPannel;
                    // The record is loaded last.
                    SingleWireDrawing.LoadData(tempSingleWireDrawing);

                    // Skipped when isNotAdd is true.
                    if (!isNotAdd) screen.AllObjects.Add(tempSingleWireDrawing);
                    drawitem = SingleWireDrawing;
                    break;
                #endregion
                #region BD_TimeBaseGraph
                // Time-base graph: rebuilt as BD_TimeBaseGraphEx, a different type from the
                // BD_TimebaseXYGraphEx case above.
                case var s when s == typeof(BD_TimeBaseGraphEx):
                    BD_TimeBaseGraphEx TimeBaseGraph = (BD_TimeBaseGraphEx)AddItem;
                    BD_TimeBaseGraph tempTimeBaseGraph = new BD_TimeBaseGraph();
                    // The BD_TimeBaseGraph record returned here is edited.
                    tempTimeBaseGraph = iasm.Convert.CopyHwCommStruct<BD_TimeBaseGraph>(TimeBaseGraph.DrawData);
                    tempTimeBaseGraph.GraphicLayer.ObjectKey = DrawKey;
                    if (isAdd)
                    {
                        switch (PointChangeType)
                        {
                            case CopyPointType.CopyPoint:
                                // With isAdd true and CopyPoint, its points are shifted through
                                // CopyObjectPointPlus.
                                tempTimeBaseGraph.GraphicLayer.Point = DrawPannel.CopyObjectPointPlus(DrawPannel.PointTrans(tempTimeBaseGraph.GraphicLayer.Point));
                                break;
                            case CopyPointType.LocalPoint:
                                break;
                            case CopyPointType.CustomPoint:
                                if (pts != null) tempTimeBaseGraph.GraphicLayer.Point = DrawPannel.PointTrans(pts);
                                break;
                        }
                    }
                    else
                    {
                        // With isAdd false it moves only through CustomPoint with pts set.
                        if (PointChangeType == CopyPointType.CustomPoint)
                        {
                            if (pts != null) tempTimeBaseGraph.GraphicLayer.Point = DrawPannel.PointTrans(pts);
                        }
                    }
                    tempTimeBaseGraph.GraphicLayer.GroupKey = Groupid;//设置分组属性，同一组用Groupid相同来标识

                    // TimeBaseGraph now holds the new wrapper; its casing keeps it distinct from
                    // TimebaseXYGraph in the shared scope.
                    TimeBaseGraph = new BD_TimeBaseGraphEx();
                    TimeBaseGraph.DrawType = InsertTypes.Rectangle;
                    TimeBaseGraph.DrawLargeType = BD_InsertLargeTypes.DynamicInsert;
                    TimeBaseGraph.InitPointItem(DrawPannel.PointTrans(tempTimeBaseGraph.GraphicLayer.Point), GroupTypes.item);
                    TimeBaseGraph.Frmmain = DrawPannel;
                    // LoadData gets the completed record.
                    TimeBaseGraph.LoadData(tempTimeBaseGraph);

                    // Appended unless isNotAdd is true.
                    if (!isNotAdd) screen.AllObjects.Add(tempTimeBaseGraph);
                    drawitem = TimeBaseGraph;
                    break;
                #endregion
                #region BD_SpectrumGraph
                // Spectrum graph: rebuilt as BD_SpectrumGraphEx, marked DynamicInsert.
                case var s when s == typeof(BD_SpectrumGraphEx):
                    BD_SpectrumGraphEx SpectrumGraph = (BD_SpectrumGraphEx)AddItem;
                    BD_SpectrumGraph tempSpectrumGraph = new BD_SpectrumGraph();
                    // The returned BD_SpectrumGraph record is edited.
                    tempSpectrumGraph = iasm.Convert.CopyHwCommStruct<BD_SpectrumGraph>(SpectrumGraph.DrawData);
                    tempSpectrumGraph.GraphicLayer.ObjectKey = DrawKey;
                    if (isAdd)
                    {
                        switch (PointChangeType)
                        {
                            case CopyPointType.CopyPoint:
                                // Shift path for the spectrum graph on isAdd true with CopyPoint.
                                tempSpectrumGraph.GraphicLayer.Point = DrawPannel.CopyObjectPointPlus(DrawPannel.PointTrans(tempSpectrumGraph.GraphicLayer.Point));
                                break;
                            case CopyPointType.LocalPoint:
                                break;
                            case CopyPointType.CustomPoint:
                                if (pts != null) tempSpectrumGraph.GraphicLayer.Point = DrawPannel.PointTrans(pts);
                                break;
                        }
                    }
                    else
                    {
                        // With isAdd false the spectrum graph moves only under CustomPoint.
                        if (PointChangeType == CopyPointType.CustomPoint)
                        {
                            if (pts != null) tempSpectrumGraph.GraphicLayer.Point = DrawPannel.PointTrans(pts);
                        }
                    }
                    tempSpectrumGraph.GraphicLayer.GroupKey = Groupid;//设置分组属性，同一组用Groupid相同来标识

                    // SpectrumGraph now refers to the new wrapper.
                    SpectrumGraph = new BD_SpectrumGraphEx();
                    SpectrumGraph.DrawType = InsertTypes.Rectangle;
                    SpectrumGraph.DrawLargeType = BD_InsertLargeTypes.DynamicInsert;
                    SpectrumGraph.InitPointItem(DrawPannel.PointTrans(tempSpectrumGraph.GraphicLayer.Point), GroupTypes.item);
                    SpectrumGraph.Frmmain = DrawPannel;
                    // The spectrum graph record is loaded after Frmmain is set.
                    SpectrumGraph.LoadData(tempSpectrumGraph);

                    // Skipped when isNotAdd is true.
                    if (!isNotAdd) screen.AllObjects.Add(tempSpectrumGraph);
                    drawitem = SpectrumGraph;
                    break;
                #endregion
                #region BD_RadarGraph
                // Radar graph, the last listed type: rebuilt as BD_RadarGraphEx with Rectangle and
                // DynamicInsert. Any type not listed above reaches the end of the switch with
                // drawitem still null.
                case var s when s == typeof(BD_RadarGraphEx):
                    BD_RadarGraphEx RadarGraph = (BD_RadarGraphEx)AddItem;
                    BD_RadarGraph tempRadarGraph = new BD_RadarGraph();
                    // The BD_RadarGraph record returned here is edited.
                    tempRadarGraph = iasm.Convert.CopyHwCommStruct<BD_RadarGraph>(RadarGraph.DrawData);
                    tempRadarGraph.GraphicLayer.ObjectKey = DrawKey;
                    if (isAdd)
                    {
                        switch (PointChangeType)
                        {
                            case CopyPointType.CopyPoint:
                                // With isAdd true and CopyPoint, the radar graph's points pass
                                // through both panel calls.
                                tempRadarGraph.GraphicLayer.Point = DrawPannel.CopyObjectPointPlus(DrawPannel.PointTrans(tempRadarGraph.GraphicLayer.Point));
                                break;
                            case CopyPointType.LocalPoint:
                                break;
                            case CopyPointType.CustomPoint:
                                if (pts != null) tempRadarGraph.GraphicLayer.Point = DrawPannel.PointTrans(pts);
                                break;
                        }
                    }
                    else
                    {
                        // With isAdd false the radar graph moves only under CustomPoint with a
                        // non-null pts.
                        if (PointChangeType == CopyPointType.CustomPoint)
                        {
                            if (pts != null) tempRadarGraph.GraphicLayer.Point = DrawPannel.PointTrans(pts);
                        }
                    }
                    tempRadarGraph.GraphicLayer.GroupKey = Groupid;//设置分组属性，同一组用Groupid相同来标识

                    // RadarGraph now holds the new wrapper.
                    RadarGraph = new BD_RadarGraphEx();
                    RadarGraph.DrawType = InsertTypes.Rectangle;
                    RadarGraph.DrawLargeType = BD_InsertLargeTypes.DynamicInsert;
                    RadarGraph.InitPointItem(DrawPannel.PointTrans(tempRadarGraph.GraphicLayer.Point), GroupTypes.item);
                    RadarGraph.Frmmain = DrawPannel;
                    // LoadData gets the completed radar graph record.
                    RadarGraph.LoadData(tempRadarGraph);

                    // Appended unless isNotAdd is true.
                    if (!isNotAdd) screen.AllObjects.Add(tempRadarGraph);
                    drawitem = RadarGraph;
                    break;
                    #endregion
                    #endregion
            }
            // InsertItemAdd gets a one-element list. It runs after the case's AllObjects append,
            // so when both flags allow it the record is already in the screen's list by the time
            // the panel receives the shape. With isAdd false the shape is built but never inserted
            // here.
            if (isAdd)
                DrawPannel.InsertItemAdd(new List<ShapeEx> { drawitem });
            // The new shape is returned whether or not it was registered or inserted; null comes
            // back only for a null source or an unlisted type.
            return drawitem;
        }



        #endregion

    }
}
