/*
 * Creates or edits one drawing object on a DrawEditor panel and keeps three things in step: the
 * shape on the panel, its data record, and the screen's AllObjects list. DrawItemUpdateOrNewADD
 * switches on the shape's runtime class name and casts to the matching shape class. When FucnType
 * is ItemNewAdd, it builds the data record, opens FrmSet on it, and on confirm loads the data into
 * the shape, appends the record to screen.AllObjects and inserts the shape into the panel. For any
 * other FucnType it records a before value, opens FrmSet, and on confirm passes the data through
 * UpdateDrawItem. It then leaves before and after values in the panel tags "BeforeData" and
 * "UpdateData".
 */
#region

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using sydetro.Type;
using sydetro.Win;

#endregion

namespace sydetro.Wpf.Tool.BDEditor{
    /// <summary>
    /// 繪圖編輯
    /// </summary>
    public partial class DrawEditor : System.Windows.Forms.UserControl{
        #region 繪圖物件變動

        /// <summary>
        /// 處理物件更新或新增
        /// </summary>
        /// <param name="DrawPannel">繪圖的控件</param>
        /// <param name="screen">全域畫面資料</param>
        /// <param name="AddItem">繪圖物件</param>
        /// <param name="DrawKey">物件的 Key 值</param>
        /// <param name="FucnType">功能類型</param>
        /// <returns>更新(True),新增(false)</returns>
        public bool DrawItemUpdateOrNewADD(MainDraw DrawPannel, BD_ScreenData screen, ShapeEx AddItem, string DrawKey, DrawItemFuncType FucnType){
            // Only one path sets this to true: a confirmed edit whose data reports changes. A new
            // item, a cancelled dialog, an edit confirmed with nothing changed, and a type no case
            // matches all return false, so a false result alone does not tell the caller which of
            // these happened.
            bool IsUpdate = false;
            // Key is assigned before the switch. An item whose class name matches no case still
            // leaves with its Key set to DrawKey, even though nothing else is done to it.
            AddItem.Key = DrawKey;
            // Every add path checks this flag before it opens FrmSet. While it is true, the dialog
            // runs on each add and its result decides whether the item is added at all.
            bool IsSettting = true; //正常都是要彈出設定視窗,但[某些後門動作]是不需要的
            // GetType returns the runtime class, not the declared ShapeEx, so the switch below
            // sees the concrete shape class the caller built.
            System.Type type = AddItem.GetType();
            // The as cast yields null when the panel's "project" tag is missing or holds something
            // other than a BD_Project. Every add path passes this value unchanged into
            // init_ObjectData, so that method receives the null in that case.
            var project = (DrawPannel.GetTag("project") as BD_Project);
            // The switch compares Type.Name, the bare class name without namespace. A subclass of
            // any listed shape has its own name and matches no case, so it falls past every case
            // and returns false with only its Key changed.
            switch (type.Name){
                #region 直線

                // Every case in this switch repeats one pattern with its own shape and data
                // classes. Fill a null DrawData, then either add (new layer, init_ObjectData,
                // position, key, dialog, load, register, insert) or edit (before value, dialog,
                // UpdateDrawItem, after value, tags). Changing this flow means changing every case
                // alike.
                case "BD_DrawLineEx":
                {
                    // The hard cast depends on the name match above. Once here, DrawData is typed
                    // as BD_DrawLine, which is why each case needs its own block rather than one
                    // shared path.
                    var ItemTemp = (BD_DrawLineEx)AddItem;
                    //判斷是否為新增
                    if (ItemTemp.DrawData == null){ ItemTemp.DrawData = new BD_DrawLine(); }
                    // The test is for ItemNewAdd only. Every other value of DrawItemFuncType goes
                    // to the edit branch, whatever it is named.
                    if (FucnType == DrawItemFuncType.ItemNewAdd){ //開啟編輯視窗並新增進去
                        // A fresh BD_GraphicsLayer is created on every add, even when the caller
                        // passed a shape whose DrawData already existed. Any layer it carried is
                        // replaced here.
                        ItemTemp.DrawData.GraphicLayer = new BD_GraphicsLayer(); //圖層要先要指定給它
                        // This runs after the layer exists and before the position and key are
                        // written. Position and key therefore come from this method, not from
                        // whatever init_ObjectData may have set for them.
                        init_ObjectData(project, ItemTemp.DrawData);
                        // The layer's Point is taken from the panel's PointTrans result for the
                        // shape's own Points. The stored position therefore follows wherever the
                        // shape was drawn before this call.
                        ItemTemp.DrawData.GraphicLayer.Point = DrawPannel.PointTrans(ItemTemp.Points);
                        // Chained assignment runs right to left. ItemTemp.Key gets DrawKey first,
                        // then ObjectKey gets that same value. With DrawKey "L1", both the shape
                        // and its layer read "L1", which is what links the panel shape to its
                        // record.
                        ItemTemp.DrawData.GraphicLayer.ObjectKey = ItemTemp.Key = DrawKey;
                        if (IsSettting){
                            // FrmSet receives this editor and the same DrawData object that is
                            // later loaded and registered. Values the dialog leaves on that object
                            // are the ones the new item is created with.
                            var setForm = new FrmSet(this, ItemTemp.DrawData);
                            // The change flags are cleared before the dialog, as in the edit
                            // branch. On this add path AnyChanged is not read afterwards.
                            ItemTemp.DrawData.ClearChanged();
                            // ShowDialog blocks until FrmSet closes, so nothing below runs while
                            // the user is still editing.
                            bool? dialogResult = setForm.ShowDialog();
                            // Only an explicit false cancels. A null result compares unequal to
                            // false, so it goes on to add the item. Returning here happens before
                            // AllObjects or the panel are touched, so a cancelled add leaves
                            // nothing behind to remove.
                            if (dialogResult == false){ return false; }
                        }
                        // LoadData runs after the dialog, so the shape is rebuilt from the values
                        // the user confirmed rather than from the defaults set above.
                        ItemTemp.LoadData(ItemTemp.DrawData);
                        // The data record joins the screen's object list in the same step as the
                        // shape joins the panel. The two are added together or, on cancel, not at
                        // all.
                        screen.AllObjects.Add(ItemTemp.DrawData);
                        // The panel takes a list, so a single new shape is wrapped in a one-item
                        // list. IsUpdate stays false, so a successful add returns false.
                        DrawPannel.InsertItemAdd(new List<ShapeEx>{ItemTemp});
                    } else{ //設定參數
                        // The edit branch keeps the existing DrawData and its layer. Unlike the
                        // add path, it never replaces GraphicLayer, position or key.
                        var DataBefore = new BD_DrawLine();
                        var DataUpdate = new BD_DrawLine();
                        // The before value comes from CopyHwCommStruct on DrawData. It is taken
                        // before FrmSet receives the object, so it reflects the state from before
                        // this edit session.
                        DataBefore = iasm.Convert.CopyHwCommStruct(ItemTemp.DrawData); //修改前的參數
                        // FrmSet works on the live DrawData of the shape. Whatever it leaves on
                        // the object is what AnyChanged, UpdateDrawItem and the after value all
                        // see.
                        var setForm = new FrmSet(this, ItemTemp.DrawData);
                        // Clearing here means AnyChanged afterwards reports only changes made
                        // while this dialog was open, not edits from earlier sessions.
                        ItemTemp.DrawData.ClearChanged();
                        bool? dialogResult = setForm.ShowDialog(); //開啟編輯視窗
                        // Only true commits. False or null leaves the shape, the screen and both
                        // panel tags as they were, and the method returns false. The tags keep the
                        // pair from the last confirmed edit, if any.
                        if (dialogResult == true){
                            // Confirming without changing anything gives false. The reload and
                            // both tag writes below still run in that case.
                            IsUpdate = ItemTemp.DrawData.AnyChanged;
                            // UpdateDrawItem gets the screen and the edited DrawData. Its result
                            // is cast with as, so if it returns an object of another type,
                            // LoadData receives null.
                            ItemTemp.LoadData((UpdateDrawItem(screen, ItemTemp.DrawData) as BD_DrawLine)); //複製內容
                            // The after value is taken once LoadData has run, so it reflects the
                            // data the shape now displays.
                            DataUpdate = iasm.Convert.CopyHwCommStruct(ItemTemp.DrawData); //修改後的參數
                            // Before and after are written to the panel as a pair under fixed tag
                            // names. Each confirmed edit overwrites both, so only the latest pair
                            // is kept.
                            DrawPannel.SetTag("BeforeData", DataBefore);
                            // This tag is set on every confirmed edit, including ones where
                            // IsUpdate came out false.
                            DrawPannel.SetTag("UpdateData", DataUpdate);
                        }
                    }
                    // Without this break the case would not compile, since C# forbids falling from
                    // one non-empty case into the next.
                    break;
                }

                #endregion

                #region 多線段

                // Multi-segment lines use the same flow as the single line, with BD_DrawMultiLine
                // as the data class and no extra defaults on add.
                case "BD_DrawMultiLineEx":
                {
                    // The cast gives typed access to DrawData as BD_DrawMultiLine. A null DrawData
                    // is filled on the next line before either branch uses it.
                    var ItemTemp = (BD_DrawMultiLineEx)AddItem;
                    //判斷是否為新增
                    if (ItemTemp.DrawData == null){ ItemTemp.DrawData = new BD_DrawMultiLine(); }
                    if (FucnType == DrawItemFuncType.ItemNewAdd){ //開啟編輯視窗並新增進去
                        // The new layer must exist before init_ObjectData and before Point and
                        // ObjectKey are written through it. Writing those through a null layer
                        // would throw NullReferenceException.
                        ItemTemp.DrawData.GraphicLayer = new BD_GraphicsLayer(); //圖層要先要指定給它
                        init_ObjectData(project, ItemTemp.DrawData);
                        // PointTrans receives the shape's whole Points collection, so however many
                        // vertices the polyline has are passed in one call.
                        ItemTemp.DrawData.GraphicLayer.Point = DrawPannel.PointTrans(ItemTemp.Points);
                        // The key is written to both the shape and the layer in one statement, so
                        // the two cannot end up with different keys on add.
                        ItemTemp.DrawData.GraphicLayer.ObjectKey = ItemTemp.Key = DrawKey;
                        if (IsSettting){
                            var setForm = new FrmSet(this, ItemTemp.DrawData);
                            ItemTemp.DrawData.ClearChanged();
                            bool? dialogResult = setForm.ShowDialog();
                            // A cancelled multi-line returns here before registration, so
                            // screen.AllObjects and the panel never see it.
                            if (dialogResult == false){ return false; }
                        }
                        ItemTemp.LoadData(ItemTemp.DrawData);
                        // The record is appended to screen.AllObjects. Nothing here checks for an
                        // existing entry with the same key, so the caller controls whether DrawKey
                        // is unique.
                        screen.AllObjects.Add(ItemTemp.DrawData);
                        DrawPannel.InsertItemAdd(new List<ShapeEx> { ItemTemp });
                    } else{ //設定參數
                        var DataBefore = new BD_DrawMultiLine();
                        var DataUpdate = new BD_DrawMultiLine();
                        // The before value for a polyline edit is taken before the dialog opens,
                        // the same as for every other case.
                        DataBefore = iasm.Convert.CopyHwCommStruct(ItemTemp.DrawData); //修改前的參數
                        var setForm = new FrmSet(this, ItemTemp.DrawData);
                        ItemTemp.DrawData.ClearChanged();
                        bool? dialogResult = setForm.ShowDialog(); //開啟編輯視窗
                        if (dialogResult == true){
                            // Here IsUpdate can become true, which is the only way this method
                            // returns true.
                            IsUpdate = ItemTemp.DrawData.AnyChanged;
                            // The as cast targets BD_DrawMultiLine. An UpdateDrawItem result of
                            // another type reaches LoadData as null.
                            ItemTemp.LoadData((UpdateDrawItem(screen, ItemTemp.DrawData) as BD_DrawMultiLine)); //複製內容
                            DataUpdate = iasm.Convert.CopyHwCommStruct(ItemTemp.DrawData); //修改後的參數
                            // Tag values are typed only as object here. Readers of "BeforeData"
                            // must expect BD_DrawMultiLine for this shape.
                            DrawPannel.SetTag("BeforeData", DataBefore);
                            DrawPannel.SetTag("UpdateData", DataUpdate);
                        }
                    }
                    break;
                }

                #endregion

                #region 矩形

                // Rectangles take the common flow with BD_DrawRect data and no type-specific
                // default.
                case "BD_DrawRectEx":
                {
                    // The cast matches the "BD_DrawRectEx" name tested above. It is this typed
                    // view that allows DrawData to be used as BD_DrawRect.
                    var ItemTemp = (BD_DrawRectEx)AddItem;
                    //判斷是否為新增
                    if (ItemTemp.DrawData == null){ ItemTemp.DrawData = new BD_DrawRect(); }
                    if (FucnType == DrawItemFuncType.ItemNewAdd){ //開啟編輯視窗並新增進去
                        // The fresh layer is attached to DrawData before init_ObjectData runs, and
                        // init_ObjectData receives that DrawData.
                        ItemTemp.DrawData.GraphicLayer = new BD_GraphicsLayer(); //圖層要先要指定給它
                        init_ObjectData(project, ItemTemp.DrawData);
                        // The rectangle's position on the layer comes from PointTrans of its
                        // Points as drawn.
                        ItemTemp.DrawData.GraphicLayer.Point = DrawPannel.PointTrans(ItemTemp.Points);
                        ItemTemp.DrawData.GraphicLayer.ObjectKey = ItemTemp.Key = DrawKey;
                        if (IsSettting){
                            var setForm = new FrmSet(this, ItemTemp.DrawData);
                            // Clearing the change flags keeps the add path the same as the edit
                            // path before FrmSet opens.
                            ItemTemp.DrawData.ClearChanged();
                            bool? dialogResult = setForm.ShowDialog();
                            // Returning false here is the same result the caller gets for a
                            // successful add, because IsUpdate is still false on both paths.
                            if (dialogResult == false){ return false; }
                        }
                        ItemTemp.LoadData(ItemTemp.DrawData);
                        // AllObjects receives the same object the shape just loaded, not a
                        // separate one.
                        screen.AllObjects.Add(ItemTemp.DrawData);
                        // Insertion into the panel comes last, after the record is in the screen
                        // list.
                        DrawPannel.InsertItemAdd(new List<ShapeEx> { ItemTemp });
                    } else{ //設定參數
                        var DataBefore = new BD_DrawRect();
                        var DataUpdate = new BD_DrawRect();
                        // Taking the before value first matters: once FrmSet has edited DrawData,
                        // the earlier state is no longer on the object.
                        DataBefore = iasm.Convert.CopyHwCommStruct(ItemTemp.DrawData); //修改前的參數
                        var setForm = new FrmSet(this, ItemTemp.DrawData);
                        ItemTemp.DrawData.ClearChanged();
                        bool? dialogResult = setForm.ShowDialog(); //開啟編輯視窗
                        if (dialogResult == true){
                            // AnyChanged is read before UpdateDrawItem and LoadData run, so it
                            // reflects the dialog's edits only.
                            IsUpdate = ItemTemp.DrawData.AnyChanged;
                            // The result of UpdateDrawItem, not the dialog's object directly, is
                            // what the rectangle reloads from.
                            ItemTemp.LoadData((UpdateDrawItem(screen, ItemTemp.DrawData) as BD_DrawRect)); //複製內容
                            DataUpdate = iasm.Convert.CopyHwCommStruct(ItemTemp.DrawData); //修改後的參數
                            // The before/after pair is stored on the panel here. Nothing in this
                            // method reads it back.
                            DrawPannel.SetTag("BeforeData", DataBefore);
                            DrawPannel.SetTag("UpdateData", DataUpdate);
                        }
                    }
                    break;
                }

                #endregion

                #region 圓角矩形

                // Rounded rectangles differ from plain rectangles only by the EdgeRound default
                // set on add.
                case "BD_DrawRoundRectangleEx":
                {
                    // The hard cast gives access to EdgeRound, a member used only in this case.
                    var ItemTemp = (BD_DrawRoundRectangleEx)AddItem;
                    //判斷是否為新增
                    if (ItemTemp.DrawData == null){ ItemTemp.DrawData = new BD_DrawRoundRectangle(); }
                    if (FucnType == DrawItemFuncType.ItemNewAdd){ //開啟編輯視窗並新增進去
                        // As in every add path, any layer already on the incoming DrawData is
                        // discarded for a new one.
                        ItemTemp.DrawData.GraphicLayer = new BD_GraphicsLayer(); //圖層要先要指定給它
                        // init_ObjectData runs before the EdgeRound assignment. Whatever it may
                        // set for the corner, the next line leaves 50.
                        init_ObjectData(project, ItemTemp.DrawData);
                        // 50 is the starting corner value FrmSet shows for a new rounded
                        // rectangle; the user may change it before confirming. The edit branch
                        // never resets it, so later edits start from the stored value.
                        ItemTemp.DrawData.EdgeRound = 50;
                        // Position is written after EdgeRound. The order of these two assignments
                        // does not depend on each other.
                        ItemTemp.DrawData.GraphicLayer.Point = DrawPannel.PointTrans(ItemTemp.Points);
                        // The shape and layer keys match, which is how the record and the panel
                        // shape are tied.
                        ItemTemp.DrawData.GraphicLayer.ObjectKey = ItemTemp.Key = DrawKey;
                        if (IsSettting){
                            var setForm = new FrmSet(this, ItemTemp.DrawData);
                            ItemTemp.DrawData.ClearChanged();
                            bool? dialogResult = setForm.ShowDialog();
                            // On cancel the EdgeRound default stays on the discarded DrawData, but
                            // that object is not registered anywhere by this method.
                            if (dialogResult == false){ return false; }
                        }
                        // LoadData receives the record including EdgeRound, so the drawn corners
                        // follow the confirmed value.
                        ItemTemp.LoadData(ItemTemp.DrawData);
                        screen.AllObjects.Add(ItemTemp.DrawData);
                        // Insertion into the panel happens only after the record is in
                        // screen.AllObjects.
                        DrawPannel.InsertItemAdd(new List<ShapeEx> { ItemTemp });
                    } else{ //設定參數
                        var DataBefore = new BD_DrawRoundRectangle();
                        var DataUpdate = new BD_DrawRoundRectangle();
                        // The before value includes the current EdgeRound, so a corner change
                        // appears in the pair stored below.
                        DataBefore = iasm.Convert.CopyHwCommStruct(ItemTemp.DrawData); //修改前的參數
                        var setForm = new FrmSet(this, ItemTemp.DrawData);
                        ItemTemp.DrawData.ClearChanged();
                        bool? dialogResult = setForm.ShowDialog(); //開啟編輯視窗
                        if (dialogResult == true){
                            // A corner-only edit counts as a change if DrawData reports it through
                            // AnyChanged.
                            IsUpdate = ItemTemp.DrawData.AnyChanged;
                            // The UpdateDrawItem result is cast to BD_DrawRoundRectangle for
                            // LoadData.
                            ItemTemp.LoadData((UpdateDrawItem(screen, ItemTemp.DrawData) as BD_DrawRoundRectangle)); //複製內容
                            DataUpdate = iasm.Convert.CopyHwCommStruct(ItemTemp.DrawData); //修改後的參數
                            // The before value is stored under "BeforeData".
                            DrawPannel.SetTag("BeforeData", DataBefore);
                            // The after value is stored under "UpdateData".
                            DrawPannel.SetTag("UpdateData", DataUpdate);
                        }
                    }
                    break;
                }

                #endregion

                #region 多邊形

                // Polygons use the common flow with BD_DrawPolygon data and no default values
                // beyond init_ObjectData.
                case "BD_DrawPolygonEx":
                {
                    // Typed access to BD_DrawPolygon starts here.
                    var ItemTemp = (BD_DrawPolygonEx)AddItem;
                    //判斷是否為新增
                    if (ItemTemp.DrawData == null){ ItemTemp.DrawData = new BD_DrawPolygon(); }
                    if (FucnType == DrawItemFuncType.ItemNewAdd){ //開啟編輯視窗並新增進去
                        // The layer is new for every polygon added, regardless of incoming data.
                        ItemTemp.DrawData.GraphicLayer = new BD_GraphicsLayer(); //圖層要先要指定給它
                        init_ObjectData(project, ItemTemp.DrawData);
                        // All vertices in Points are passed through PointTrans in one call. The
                        // layer keeps that result as the polygon's position.
                        ItemTemp.DrawData.GraphicLayer.Point = DrawPannel.PointTrans(ItemTemp.Points);
                        // Assigning the key in one chained statement keeps shape and layer
                        // consistent.
                        ItemTemp.DrawData.GraphicLayer.ObjectKey = ItemTemp.Key = DrawKey;
                        if (IsSettting){
                            var setForm = new FrmSet(this, ItemTemp.DrawData);
                            ItemTemp.DrawData.ClearChanged();
                            bool? dialogResult = setForm.ShowDialog();
                            // A polygon whose dialog returns false is dropped before it reaches
                            // the screen or the panel.
                            if (dialogResult == false){ return false; }
                        }
                        // LoadData follows the dialog, so the confirmed polygon settings are what
                        // the shape shows.
                        ItemTemp.LoadData(ItemTemp.DrawData);
                        // The record and the shape are added in the same call, in a fixed order:
                        // screen list first, panel second.
                        screen.AllObjects.Add(ItemTemp.DrawData);
                        DrawPannel.InsertItemAdd(new List<ShapeEx> { ItemTemp });
                    } else{ //設定參數
                        var DataBefore = new BD_DrawPolygon();
                        var DataUpdate = new BD_DrawPolygon();
                        // The before value is read while DrawData still holds its pre-edit values.
                        DataBefore = iasm.Convert.CopyHwCommStruct(ItemTemp.DrawData); //修改前的參數
                        var setForm = new FrmSet(this, ItemTemp.DrawData);
                        ItemTemp.DrawData.ClearChanged();
                        bool? dialogResult = setForm.ShowDialog(); //開啟編輯視窗
                        if (dialogResult == true){
                            // IsUpdate reports whether the confirmed dialog changed anything.
                            IsUpdate = ItemTemp.DrawData.AnyChanged;
                            // If UpdateDrawItem returns a non-BD_DrawPolygon object, LoadData gets
                            // null.
                            ItemTemp.LoadData((UpdateDrawItem(screen, ItemTemp.DrawData) as BD_DrawPolygon)); //複製內容
                            DataUpdate = iasm.Convert.CopyHwCommStruct(ItemTemp.DrawData); //修改後的參數
                            // The before and after values for polygon edits share the same tag
                            // names as every other type.
                            DrawPannel.SetTag("BeforeData", DataBefore);
                            DrawPannel.SetTag("UpdateData", DataUpdate);
                        }
                    }
                    break;
                }

                #endregion

                #region 線段圓形

                // Circles take the common flow with BD_DrawCircle data and no extra defaults on
                // add.
                case "BD_DrawCircleEx":
                {
                    // The cast to BD_DrawCircleEx follows the class-name match.
                    var ItemTemp = (BD_DrawCircleEx)AddItem;
                    //判斷是否為新增
                    if (ItemTemp.DrawData == null){ ItemTemp.DrawData = new BD_DrawCircle(); }
                    if (FucnType == DrawItemFuncType.ItemNewAdd){ //開啟編輯視窗並新增進去
                        // The new layer is needed before Point and ObjectKey can be written
                        // through GraphicLayer.
                        ItemTemp.DrawData.GraphicLayer = new BD_GraphicsLayer(); //圖層要先要指定給它
                        init_ObjectData(project, ItemTemp.DrawData);
                        // The circle's layer position comes from PointTrans of its drawn points.
                        ItemTemp.DrawData.GraphicLayer.Point = DrawPannel.PointTrans(ItemTemp.Points);
                        // The circle record and shape get the same key here.
                        ItemTemp.DrawData.GraphicLayer.ObjectKey = ItemTemp.Key = DrawKey;
                        if (IsSettting){
                            var setForm = new FrmSet(this, ItemTemp.DrawData);
                            ItemTemp.DrawData.ClearChanged();
                            bool? dialogResult = setForm.ShowDialog();
                            // Cancel leaves the circle out of both the screen list and the panel.
                            if (dialogResult == false){ return false; }
                        }
                        // The circle shape is loaded from its confirmed data before it is
                        // registered.
                        ItemTemp.LoadData(ItemTemp.DrawData);
                        screen.AllObjects.Add(ItemTemp.DrawData);
                        // The circle becomes part of the panel only at this step.
                        DrawPannel.InsertItemAdd(new List<ShapeEx> { ItemTemp });
                    } else{ //設定參數
                        var DataBefore = new BD_DrawCircle();
                        var DataUpdate = new BD_DrawCircle();
                        // The circle's before value is taken prior to the dialog.
                        DataBefore = iasm.Convert.CopyHwCommStruct(ItemTemp.DrawData); //修改前的參數
                        var setForm = new FrmSet(this, ItemTemp.DrawData);
                        ItemTemp.DrawData.ClearChanged();
                        bool? dialogResult = setForm.ShowDialog(); //開啟編輯視窗
                        if (dialogResult == true){
                            // If nothing changed, a confirmed circle edit still returns false.
                            IsUpdate = ItemTemp.DrawData.AnyChanged;
                            // The result of UpdateDrawItem is loaded back into the circle.
                            ItemTemp.LoadData((UpdateDrawItem(screen, ItemTemp.DrawData) as BD_DrawCircle)); //複製內容
                            DataUpdate = iasm.Convert.CopyHwCommStruct(ItemTemp.DrawData); //修改後的參數
                            // The before value is stored for the circle edit.
                            DrawPannel.SetTag("BeforeData", DataBefore);
                            // The after value is stored alongside it.
                            DrawPannel.SetTag("UpdateData", DataUpdate);
                        }
                    }
                    break;
                }

                #endregion

                #region 文字

                // Text objects share the common flow with BD_DrawText data and no text-specific
                // defaults set here.
                case "BD_DrawTextEx":
                {
                    // Typed access to BD_DrawTextEx is required for DrawData as BD_DrawText.
                    var ItemTemp = (BD_DrawTextEx)AddItem;
                    //判斷是否為新增
                    if (ItemTemp.DrawData == null){ ItemTemp.DrawData = new BD_DrawText(); }
                    if (FucnType == DrawItemFuncType.ItemNewAdd){ //開啟編輯視窗並新增進去
                        // The layer is created before init_ObjectData, the same as for the shapes
                        // above.
                        ItemTemp.DrawData.GraphicLayer = new BD_GraphicsLayer(); //圖層要先要指定給它
                        init_ObjectData(project, ItemTemp.DrawData);
                        // The text's layer position comes from PointTrans of the shape's Points,
                        // not from any text setting.
                        ItemTemp.DrawData.GraphicLayer.Point = DrawPannel.PointTrans(ItemTemp.Points);
                        // DrawKey ends up on both the text shape and its layer.
                        ItemTemp.DrawData.GraphicLayer.ObjectKey = ItemTemp.Key = DrawKey;
                        if (IsSettting){
                            var setForm = new FrmSet(this, ItemTemp.DrawData);
                            ItemTemp.DrawData.ClearChanged();
                            bool? dialogResult = setForm.ShowDialog();
                            // Text added with a false dialog result is never registered.
                            if (dialogResult == false){ return false; }
                        }
                        // The shape is loaded from the confirmed text data.
                        ItemTemp.LoadData(ItemTemp.DrawData);
                        screen.AllObjects.Add(ItemTemp.DrawData);
                        // The text is inserted into the panel after its record is listed.
                        DrawPannel.InsertItemAdd(new List<ShapeEx> { ItemTemp });
                    } else{ //設定參數
                        var DataBefore = new BD_DrawText();
                        var DataUpdate = new BD_DrawText();
                        // The before value of the text data is captured before FrmSet edits it.
                        DataBefore = iasm.Convert.CopyHwCommStruct(ItemTemp.DrawData); //修改前的參數
                        var setForm = new FrmSet(this, ItemTemp.DrawData);
                        ItemTemp.DrawData.ClearChanged();
                        bool? dialogResult = setForm.ShowDialog(); //開啟編輯視窗
                        if (dialogResult == true){
                            // AnyChanged after ClearChanged tells whether the text edit altered
                            // anything.
                            IsUpdate = ItemTemp.DrawData.AnyChanged;
                            // The text shape reloads from the UpdateDrawItem result, which is null
                            // if that result is not BD_DrawText.
                            ItemTemp.LoadData((UpdateDrawItem(screen, ItemTemp.DrawData) as BD_DrawText)); //複製內容
                            DataUpdate = iasm.Convert.CopyHwCommStruct(ItemTemp.DrawData); //修改後的參數
                            // The text edit's before value goes into the panel tag.
                            DrawPannel.SetTag("BeforeData", DataBefore);
                            // The text edit's after value goes into the matching tag.
                            DrawPannel.SetTag("UpdateData", DataUpdate);
                        }
                    }
                    break;
                }

                #endregion

                #region 圓弧

                // Chords start with default angles on add, unlike the plain shapes above.
                case "BD_DrawChordEx":
                {
                    // The cast gives access to StartAngle and EndAngle on BD_DrawChord.
                    var ItemTemp = (BD_DrawChordEx)AddItem;
                    //判斷是否為新增
                    if (ItemTemp.DrawData == null){ ItemTemp.DrawData = new BD_DrawChord(); }
                    if (FucnType == DrawItemFuncType.ItemNewAdd){ //開啟編輯視窗並新增進去
                        // The layer is created first, as every add path requires.
                        ItemTemp.DrawData.GraphicLayer = new BD_GraphicsLayer(); //圖層要先要指定給它
                        // init_ObjectData runs before the angles, so the two assignments below
                        // decide the starting angles.
                        init_ObjectData(project, ItemTemp.DrawData);
                        // A new chord starts with StartAngle 90. FrmSet shows this value, and the
                        // user may change it before confirming.
                        ItemTemp.DrawData.StartAngle = 90;
                        // EndAngle starts at 340, so a new chord opens with angles 250 apart (340
                        // − 90). Edits never reset these values.
                        ItemTemp.DrawData.EndAngle = 340;
                        // The position is written after the angles. Neither assignment depends on
                        // the other.
                        ItemTemp.DrawData.GraphicLayer.Point = DrawPannel.PointTrans(ItemTemp.Points);
                        ItemTemp.DrawData.GraphicLayer.ObjectKey = ItemTemp.Key = DrawKey;
                        if (IsSettting){
                            var setForm = new FrmSet(this, ItemTemp.DrawData);
                            ItemTemp.DrawData.ClearChanged();
                            bool? dialogResult = setForm.ShowDialog();
                            // On cancel, the default angles are set but the chord is not
                            // registered.
                            if (dialogResult == false){ return false; }
                        }
                        // LoadData takes the angles as confirmed in FrmSet, not necessarily 90 and
                        // 340.
                        ItemTemp.LoadData(ItemTemp.DrawData);
                        screen.AllObjects.Add(ItemTemp.DrawData);
                        // The chord is inserted into the panel after its record is in AllObjects.
                        DrawPannel.InsertItemAdd(new List<ShapeEx> { ItemTemp });
                    } else{ //設定參數
                        var DataBefore = new BD_DrawChord();
                        var DataUpdate = new BD_DrawChord();
                        // The before value holds the chord's current angles, so angle edits show
                        // up in the stored pair.
                        DataBefore = iasm.Convert.CopyHwCommStruct(ItemTemp.DrawData); //修改前的參數
                        var setForm = new FrmSet(this, ItemTemp.DrawData);
                        ItemTemp.DrawData.ClearChanged();
                        bool? dialogResult = setForm.ShowDialog(); //開啟編輯視窗
                        if (dialogResult == true){
                            // An angle change counts as a change only through what AnyChanged
                            // reports.
                            IsUpdate = ItemTemp.DrawData.AnyChanged;
                            // The chord reloads from the UpdateDrawItem result cast to
                            // BD_DrawChord.
                            ItemTemp.LoadData((UpdateDrawItem(screen, ItemTemp.DrawData) as BD_DrawChord)); //複製內容
                            DataUpdate = iasm.Convert.CopyHwCommStruct(ItemTemp.DrawData); //修改後的參數
                            // The before value of the chord edit is stored.
                            DrawPannel.SetTag("BeforeData", DataBefore);
                            // The after value of the chord edit is stored.
                            DrawPannel.SetTag("UpdateData", DataUpdate);
                        }
                    }
                    break;
                }

                #endregion

                #region 弧線

                // Arcs use the same starting angles as chords: 90 and 340.
                case "BD_DrawArcEx":
                {
                    // The cast exposes BD_DrawArc's angle members.
                    var ItemTemp = (BD_DrawArcEx)AddItem;
                    //判斷是否為新增
                    if (ItemTemp.DrawData == null){ ItemTemp.DrawData = new BD_DrawArc(); }
                    if (FucnType == DrawItemFuncType.ItemNewAdd){ //開啟編輯視窗並新增進去
                        // A fresh layer is created for each new arc.
                        ItemTemp.DrawData.GraphicLayer = new BD_GraphicsLayer(); //圖層要先要指定給它
                        // Angle defaults follow init_ObjectData, so they win over anything it set.
                        init_ObjectData(project, ItemTemp.DrawData);
                        // A new arc starts at 90.
                        ItemTemp.DrawData.StartAngle = 90;
                        // A new arc's end starts at 340, which is 250 after the start.
                        ItemTemp.DrawData.EndAngle = 340;
                        // The arc's layer position is taken from PointTrans of its points.
                        ItemTemp.DrawData.GraphicLayer.Point = DrawPannel.PointTrans(ItemTemp.Points);
                        ItemTemp.DrawData.GraphicLayer.ObjectKey = ItemTemp.Key = DrawKey;
                        if (IsSettting){
                            var setForm = new FrmSet(this, ItemTemp.DrawData);
                            ItemTemp.DrawData.ClearChanged();
                            bool? dialogResult = setForm.ShowDialog();
                            // An arc cancelled on add keeps its defaults only on an object this
                            // method does not register.
                            if (dialogResult == false){ return false; }
                        }
                        // The arc shape reflects the confirmed angles once loaded.
                        ItemTemp.LoadData(ItemTemp.DrawData);
                        screen.AllObjects.Add(ItemTemp.DrawData);
                        // The arc is inserted into the panel last.
                        DrawPannel.InsertItemAdd(new List<ShapeEx> { ItemTemp });
                    } else{ //設定參數
                        var DataBefore = new BD_DrawArc();
                        var DataUpdate = new BD_DrawArc();
                        // The before value is read prior to the arc dialog.
                        DataBefore = iasm.Convert.CopyHwCommStruct(ItemTemp.DrawData); //修改前的參數
                        var setForm = new FrmSet(this, ItemTemp.DrawData);
                        ItemTemp.DrawData.ClearChanged();
                        bool? dialogResult = setForm.ShowDialog(); //開啟編輯視窗
                        if (dialogResult == true){
                            // IsUpdate for an arc follows AnyChanged after the dialog.
                            IsUpdate = ItemTemp.DrawData.AnyChanged;
                            // A non-BD_DrawArc result from UpdateDrawItem reaches LoadData as
                            // null.
                            ItemTemp.LoadData((UpdateDrawItem(screen, ItemTemp.DrawData) as BD_DrawArc)); //複製內容
                            DataUpdate = iasm.Convert.CopyHwCommStruct(ItemTemp.DrawData); //修改後的參數
                            // The arc's before value is stored in the panel tag.
                            DrawPannel.SetTag("BeforeData", DataBefore);
                            // The arc's after value is stored in the panel tag.
                            DrawPannel.SetTag("UpdateData", DataUpdate);
                        }
                    }
                    break;
                }

                #endregion

                #region 自定義

                // Custom drawings take the common flow with BD_DrawCustom data and no defaults
                // added here.
                case "BD_DrawCustomEx":
                {
                    // The cast to BD_DrawCustomEx gives typed DrawData.
                    var ItemTemp = (BD_DrawCustomEx)AddItem;
                    //判斷是否為新增
                    if (ItemTemp.DrawData == null){ ItemTemp.DrawData = new BD_DrawCustom(); }
                    if (FucnType == DrawItemFuncType.ItemNewAdd){ //開啟編輯視窗並新增進去
                        // The layer must exist before init_ObjectData and the position write.
                        ItemTemp.DrawData.GraphicLayer = new BD_GraphicsLayer(); //圖層要先要指定給它
                        init_ObjectData(project, ItemTemp.DrawData);
                        // The layer position is derived from the custom shape's Points through
                        // PointTrans.
                        ItemTemp.DrawData.GraphicLayer.Point = DrawPannel.PointTrans(ItemTemp.Points);
                        // Shape and layer receive the same DrawKey.
                        ItemTemp.DrawData.GraphicLayer.ObjectKey = ItemTemp.Key = DrawKey;
                        if (IsSettting){
                            var setForm = new FrmSet(this, ItemTemp.DrawData);
                            ItemTemp.DrawData.ClearChanged();
                            bool? dialogResult = setForm.ShowDialog();
                            // A false result drops the custom item before registration.
                            if (dialogResult == false){ return false; }
                        }
                        // The custom shape is loaded with the confirmed data.
                        ItemTemp.LoadData(ItemTemp.DrawData);
                        screen.AllObjects.Add(ItemTemp.DrawData);
                        // The custom shape joins the panel after its record joins the screen list.
                        DrawPannel.InsertItemAdd(new List<ShapeEx> { ItemTemp });
                    } else{ //設定參數
                        var DataBefore = new BD_DrawCustom();
                        var DataUpdate = new BD_DrawCustom();
                        // The before value of the custom data is taken before editing.
                        DataBefore = iasm.Convert.CopyHwCommStruct(ItemTemp.DrawData); //修改前的參數
                        var setForm = new FrmSet(this, ItemTemp.DrawData);
                        ItemTemp.DrawData.ClearChanged();
                        bool? dialogResult = setForm.ShowDialog(); //開啟編輯視窗
                        if (dialogResult == true){
                            // A confirmed custom edit returns true only if AnyChanged reports an
                            // edit.
                            IsUpdate = ItemTemp.DrawData.AnyChanged;
                            // The custom shape reloads from UpdateDrawItem's result, cast to
                            // BD_DrawCustom.
                            ItemTemp.LoadData((UpdateDrawItem(screen, ItemTemp.DrawData) as BD_DrawCustom)); //複製內容
                            DataUpdate = iasm.Convert.CopyHwCommStruct(ItemTemp.DrawData); //修改後的參數
                            // The before value is stored for the custom edit.
                            DrawPannel.SetTag("BeforeData", DataBefore);
                            // The after value is stored for the custom edit.
                            DrawPannel.SetTag("UpdateData", DataUpdate);
                        }
                    }
                    break;
                }

                #endregion

                #region 扇形

                // Fans, like chords and arcs, start at angles 90 and 340 on add.
                case "BD_DrawFanEx":
                {
                    // The cast exposes the fan's StartAngle and EndAngle.
                    var ItemTemp = (BD_DrawFanEx)AddItem;
                    //判斷是否為新增
                    if (ItemTemp.DrawData == null){ ItemTemp.DrawData = new BD_DrawFan(); }
                    if (FucnType == DrawItemFuncType.ItemNewAdd){ //開啟編輯視窗並新增進去
                        // A new layer is attached to the fan data first.
                        ItemTemp.DrawData.GraphicLayer = new BD_GraphicsLayer(); //圖層要先要指定給它
                        // Running init_ObjectData before the angles lets the next two lines set
                        // the fan's starting angles.
                        init_ObjectData(project, ItemTemp.DrawData);
                        // A new fan starts at 90.
                        ItemTemp.DrawData.StartAngle = 90;
                        // A new fan ends at 340, giving a 250 difference unless the user changes
                        // either value.
                        ItemTemp.DrawData.EndAngle = 340;
                        // Position comes after the angle defaults.
                        ItemTemp.DrawData.GraphicLayer.Point = DrawPannel.PointTrans(ItemTemp.Points);
                        ItemTemp.DrawData.GraphicLayer.ObjectKey = ItemTemp.Key = DrawKey;
                        if (IsSettting){
                            var setForm = new FrmSet(this, ItemTemp.DrawData);
                            ItemTemp.DrawData.ClearChanged();
                            bool? dialogResult = setForm.ShowDialog();
                            // A cancelled fan is not added to AllObjects or the panel.
                            if (dialogResult == false){ return false; }
                        }
                        // The fan shape is loaded from the confirmed angles and settings.
                        ItemTemp.LoadData(ItemTemp.DrawData);
                        screen.AllObjects.Add(ItemTemp.DrawData);
                        // The fan is inserted into the panel as a one-item list.
                        DrawPannel.InsertItemAdd(new List<ShapeEx> { ItemTemp });
                    } else{ //設定參數
                        var DataBefore = new BD_DrawFan();
                        var DataUpdate = new BD_DrawFan();
                        // The fan's before value, including its angles, is taken before FrmSet.
                        DataBefore = iasm.Convert.CopyHwCommStruct(ItemTemp.DrawData); //修改前的參數
                        var setForm = new FrmSet(this, ItemTemp.DrawData);
                        ItemTemp.DrawData.ClearChanged();
                        bool? dialogResult = setForm.ShowDialog(); //開啟編輯視窗
                        if (dialogResult == true){
                            // IsUpdate for a fan follows AnyChanged.
                            IsUpdate = ItemTemp.DrawData.AnyChanged;
                            // The fan reloads from the UpdateDrawItem result cast to BD_DrawFan.
                            ItemTemp.LoadData((UpdateDrawItem(screen, ItemTemp.DrawData) as BD_DrawFan)); //複製內容
                            DataUpdate = iasm.Convert.CopyHwCommStruct(ItemTemp.DrawData); //修改後的參數
                            // The fan's before value is stored.
                            DrawPannel.SetTag("BeforeData", DataBefore);
                            // The fan's after value is stored.
                            DrawPannel.SetTag("UpdateData", DataUpdate);
                        }
                    }
                    break;
                }

                #endregion

                #region BD_DrawImageEx圖像

                // Images are the last case handled without DrawLargeType. Every case after this
                // one sets it on add.
                case "BD_DrawImageEx":
                {
                    // The cast gives access to BD_DrawImage data.
                    var ItemTemp = (BD_DrawImageEx)AddItem;
                    //判斷是否為新增
                    if (ItemTemp.DrawData == null){ ItemTemp.DrawData = new BD_DrawImage(); }
                    if (FucnType == DrawItemFuncType.ItemNewAdd){ //開啟編輯視窗並新增進去
                        // A new layer is attached before the image data is initialised.
                        ItemTemp.DrawData.GraphicLayer = new BD_GraphicsLayer(); //圖層要先要指定給它
                        init_ObjectData(project, ItemTemp.DrawData);
                        // The image's layer position comes from PointTrans of its Points.
                        ItemTemp.DrawData.GraphicLayer.Point = DrawPannel.PointTrans(ItemTemp.Points);
                        // Image shape and layer share DrawKey.
                        ItemTemp.DrawData.GraphicLayer.ObjectKey = ItemTemp.Key = DrawKey;
                        if (IsSettting){
                            var setForm = new FrmSet(this, ItemTemp.DrawData);
                            ItemTemp.DrawData.ClearChanged();
                            bool? dialogResult = setForm.ShowDialog();
                            // A false result drops the image before it is registered.
                            if (dialogResult == false){ return false; }
                        }
                        // LoadData applies the confirmed image settings to the shape.
                        ItemTemp.LoadData(ItemTemp.DrawData);
                        screen.AllObjects.Add(ItemTemp.DrawData);
                        // The image is inserted into the panel after the screen list.
                        DrawPannel.InsertItemAdd(new List<ShapeEx> { ItemTemp });
                    } else{ //設定參數
                        var DataBefore = new BD_DrawImage();
                        var DataUpdate = new BD_DrawImage();
                        // The image data's before value is taken before editing.
                        DataBefore = iasm.Convert.CopyHwCommStruct(ItemTemp.DrawData); //修改前的參數
                        var setForm = new FrmSet(this, ItemTemp.DrawData);
                        ItemTemp.DrawData.ClearChanged();
                        bool? dialogResult = setForm.ShowDialog(); //開啟編輯視窗
                        if (dialogResult == true){
                            // A confirmed image edit is reported as an update only if AnyChanged
                            // is true.
                            IsUpdate = ItemTemp.DrawData.AnyChanged;
                            // The image reloads from the UpdateDrawItem result, null if that
                            // result is not BD_DrawImage.
                            ItemTemp.LoadData((UpdateDrawItem(screen, ItemTemp.DrawData) as BD_DrawImage)); //複製內容
                            DataUpdate = iasm.Convert.CopyHwCommStruct(ItemTemp.DrawData); //修改後的參數
                            // The image edit's before value is stored.
                            DrawPannel.SetTag("BeforeData", DataBefore);
                            // The image edit's after value is stored.
                            DrawPannel.SetTag("UpdateData", DataUpdate);
                        }
                    }
                    break;
                }

                #endregion

                #region 數字顯示

                // From here on, each add path also marks the shape's DrawLargeType as
                // BD_InsertLargeTypes.file before building its data.
                case "BD_NumberDisplayEx":
                {
                    // The cast exposes DrawLargeType on the shape and BD_NumberDisplay as its
                    // data.
                    var ItemTemp = (BD_NumberDisplayEx)AddItem;
                    //判斷是否為新增
                    if (ItemTemp.DrawData == null){ ItemTemp.DrawData = new BD_NumberDisplay(); }
                    if (FucnType == DrawItemFuncType.ItemNewAdd){ //開啟編輯視窗並新增進去
                        // DrawLargeType is set on the shape, not on DrawData. It is set before the
                        // dialog, so it stays set on the shape object even when the add is
                        // cancelled. It is set only on add; the edit branch leaves it as it was.
                        ItemTemp.DrawLargeType = BD_InsertLargeTypes.file;
                        // The layer is created after DrawLargeType. The two assignments touch
                        // different objects, so their order does not matter.
                        ItemTemp.DrawData.GraphicLayer = new BD_GraphicsLayer(); //圖層要先要指定給它
                        // The number display data is set up after its layer is attached.
                        init_ObjectData(project, ItemTemp.DrawData);
                        // Position for the number display comes from PointTrans of its points.
                        ItemTemp.DrawData.GraphicLayer.Point = DrawPannel.PointTrans(ItemTemp.Points);
                        // Key and layer key are both set to DrawKey.
                        ItemTemp.DrawData.GraphicLayer.ObjectKey = ItemTemp.Key = DrawKey;
                        if (IsSettting){
                            var setForm = new FrmSet(this, ItemTemp.DrawData);
                            ItemTemp.DrawData.ClearChanged();
                            bool? dialogResult = setForm.ShowDialog();
                            // A false result leaves the number display unregistered.
                            if (dialogResult == false){ return false; }
                        }
                        // The number display shape loads its confirmed data.
                        ItemTemp.LoadData(ItemTemp.DrawData);
                        screen.AllObjects.Add(ItemTemp.DrawData);
                        // Insertion into the panel follows the screen list.
                        DrawPannel.InsertItemAdd(new List<ShapeEx> { ItemTemp });
                    } else{ //設定參數
                        var DataBefore = new BD_NumberDisplay();
                        var DataUpdate = new BD_NumberDisplay();
                        // The before value of the number display is taken before FrmSet.
                        DataBefore = iasm.Convert.CopyHwCommStruct(ItemTemp.DrawData); //修改前的參數
                        var setForm = new FrmSet(this, ItemTemp.DrawData);
                        ItemTemp.DrawData.ClearChanged();
                        bool? dialogResult = setForm.ShowDialog(); //開啟編輯視窗
                        if (dialogResult == true){
                            // IsUpdate follows AnyChanged for the number display.
                            IsUpdate = ItemTemp.DrawData.AnyChanged;
                            // The result of UpdateDrawItem is cast to BD_NumberDisplay for
                            // LoadData.
                            ItemTemp.LoadData((UpdateDrawItem(screen, ItemTemp.DrawData) as BD_NumberDisplay)); //複製內容
                            DataUpdate = iasm.Convert.CopyHwCommStruct(ItemTemp.DrawData); //修改後的參數
                            // The number display's before value is stored.
                            DrawPannel.SetTag("BeforeData", DataBefore);
                            // The number display's after value is stored.
                            DrawPannel.SetTag("UpdateData", DataUpdate);
                        }
                    }
                    break;
                }

                #endregion

                #region 文字顯示

                // Text displays follow the number display flow, with BD_TextDisplay data.
                case "BD_TextDisplayEx":
                {
                    // The cast gives typed access to the text display.
                    var ItemTemp = (BD_TextDisplayEx)AddItem;
                    //判斷是否為新增
                    if (ItemTemp.DrawData == null){ ItemTemp.DrawData = new BD_TextDisplay(); }
                    if (FucnType == DrawItemFuncType.ItemNewAdd){ //開啟編輯視窗並新增進去
                        // The text display is marked with BD_InsertLargeTypes.file on add only.
                        ItemTemp.DrawLargeType = BD_InsertLargeTypes.file;
                        // A fresh layer is attached before initialisation.
                        ItemTemp.DrawData.GraphicLayer = new BD_GraphicsLayer(); //圖層要先要指定給它
                        init_ObjectData(project, ItemTemp.DrawData);
                        // The text display's position comes from PointTrans.
                        ItemTemp.DrawData.GraphicLayer.Point = DrawPannel.PointTrans(ItemTemp.Points);
                        ItemTemp.DrawData.GraphicLayer.ObjectKey = ItemTemp.Key = DrawKey;
                        if (IsSettting){
                            var setForm = new FrmSet(this, ItemTemp.DrawData);
                            ItemTemp.DrawData.ClearChanged();
                            bool? dialogResult = setForm.ShowDialog();
                            // A cancelled text display is not registered.
                            if (dialogResult == false){ return false; }
                        }
                        // The text display is loaded with the confirmed data.
                        ItemTemp.LoadData(ItemTemp.DrawData);
                        screen.AllObjects.Add(ItemTemp.DrawData);
                        // The text display joins the panel.
                        DrawPannel.InsertItemAdd(new List<ShapeEx> { ItemTemp });
                    } else{ //設定參數
                        var DataBefore = new BD_TextDisplay();
                        var DataUpdate = new BD_TextDisplay();
                        // The before value is taken prior to the text display dialog.
                        DataBefore = iasm.Convert.CopyHwCommStruct(ItemTemp.DrawData); //修改前的參數
                        var setForm = new FrmSet(this, ItemTemp.DrawData);
                        ItemTemp.DrawData.ClearChanged();
                        bool? dialogResult = setForm.ShowDialog(); //開啟編輯視窗
                        if (dialogResult == true){
                            // AnyChanged decides IsUpdate for the text display.
                            IsUpdate = ItemTemp.DrawData.AnyChanged;
                            // The result is cast to BD_TextDisplay; a mismatch passes null to
                            // LoadData.
                            ItemTemp.LoadData((UpdateDrawItem(screen, ItemTemp.DrawData) as BD_TextDisplay)); //複製內容
                            DataUpdate = iasm.Convert.CopyHwCommStruct(ItemTemp.DrawData); //修改後的參數
                            // The before value is stored.
                            DrawPannel.SetTag("BeforeData", DataBefore);
                            // The after value is stored.
                            DrawPannel.SetTag("UpdateData", DataUpdate);
                        }
                    }
                    break;
                }

                #endregion

                #region BD_DrawImageDisplayEx圖像顯示

                // Image displays take the same flow with BD_ImageDisplay data.
                case "BD_ImageDisplayEx":
                {
                    // The cast matches the "BD_ImageDisplayEx" name in this case label.
                    var ItemTemp = (BD_ImageDisplayEx)AddItem;
                    //判斷是否為新增
                    if (ItemTemp.DrawData == null){ ItemTemp.DrawData = new BD_ImageDisplay(); }
                    if (FucnType == DrawItemFuncType.ItemNewAdd){ //開啟編輯視窗並新增進去
                        // DrawLargeType is set on the image display shape before its data is
                        // built.
                        ItemTemp.DrawLargeType = BD_InsertLargeTypes.file;
                        // The layer is new on each add.
                        ItemTemp.DrawData.GraphicLayer = new BD_GraphicsLayer(); //圖層要先要指定給它
                        init_ObjectData(project, ItemTemp.DrawData);
                        // The image display's position comes from PointTrans of its Points.
                        ItemTemp.DrawData.GraphicLayer.Point = DrawPannel.PointTrans(ItemTemp.Points);
                        ItemTemp.DrawData.GraphicLayer.ObjectKey = ItemTemp.Key = DrawKey;
                        if (IsSettting){
                            var setForm = new FrmSet(this, ItemTemp.DrawData);
                            ItemTemp.DrawData.ClearChanged();
                            bool? dialogResult = setForm.ShowDialog();
                            // The image display is dropped on a false result.
                            if (dialogResult == false){ return false; }
                        }
                        // The image display loads its confirmed data.
                        ItemTemp.LoadData(ItemTemp.DrawData);
                        screen.AllObjects.Add(ItemTemp.DrawData);
                        // The image display is inserted into the panel.
                        DrawPannel.InsertItemAdd(new List<ShapeEx> { ItemTemp });
                    } else{ //設定參數
                        var DataBefore = new BD_ImageDisplay();
                        var DataUpdate = new BD_ImageDisplay();
                        // The before value of the image display is captured.
                        DataBefore = iasm.Convert.CopyHwCommStruct(ItemTemp.DrawData); //修改前的參數
                        var setForm = new FrmSet(this, ItemTemp.DrawData);
                        ItemTemp.DrawData.ClearChanged();
                        bool? dialogResult = setForm.ShowDialog(); //開啟編輯視窗
                        if (dialogResult == true){
                            // IsUpdate follows AnyChanged.
                            IsUpdate = ItemTemp.DrawData.AnyChanged;
                            // The result is cast to BD_ImageDisplay.
                            ItemTemp.LoadData((UpdateDrawItem(screen, ItemTemp.DrawData) as BD_ImageDisplay)); //複製內容
                            DataUpdate = iasm.Convert.CopyHwCommStruct(ItemTemp.DrawData); //修改後的參數
                            // The image display's before value is stored.
                            DrawPannel.SetTag("BeforeData", DataBefore);
                            // The image display's after value is stored.
                            DrawPannel.SetTag("UpdateData", DataUpdate);
                        }
                    }
                    break;
                }

                #endregion

                #region BD_ScreenSwitchEx畫面切換

                // Screen switch items take the common flow with BD_ScreenSwitch data.
                case "BD_ScreenSwitchEx":
                {
                    // The cast gives typed access to the screen switch.
                    var ItemTemp = (BD_ScreenSwitchEx)AddItem;
                    //判斷是否為新增
                    if (ItemTemp.DrawData == null){ ItemTemp.DrawData = new BD_ScreenSwitch(); }
                    if (FucnType == DrawItemFuncType.ItemNewAdd){ //開啟編輯視窗並新增進去
                        // The screen switch is marked with BD_InsertLargeTypes.file on add.
                        ItemTemp.DrawLargeType = BD_InsertLargeTypes.file;
                        // The layer is attached first.
                        ItemTemp.DrawData.GraphicLayer = new BD_GraphicsLayer(); //圖層要先要指定給它
                        init_ObjectData(project, ItemTemp.DrawData);
                        // The switch's position comes from PointTrans.
                        ItemTemp.DrawData.GraphicLayer.Point = DrawPannel.PointTrans(ItemTemp.Points);
                        ItemTemp.DrawData.GraphicLayer.ObjectKey = ItemTemp.Key = DrawKey;
                        if (IsSettting){
                            var setForm = new FrmSet(this, ItemTemp.DrawData);
                            ItemTemp.DrawData.ClearChanged();
                            bool? dialogResult = setForm.ShowDialog();
                            // A cancelled switch is not registered.
                            if (dialogResult == false){ return false; }
                        }
                        // The switch shape loads its confirmed settings.
                        ItemTemp.LoadData(ItemTemp.DrawData);
                        screen.AllObjects.Add(ItemTemp.DrawData);
                        // The switch joins the panel.
                        DrawPannel.InsertItemAdd(new List<ShapeEx> { ItemTemp });
                    } else{ //設定參數
                        var DataBefore = new BD_ScreenSwitch();
                        var DataUpdate = new BD_ScreenSwitch();
                        // The before value of the switch is captured before FrmSet.
                        DataBefore = iasm.Convert.CopyHwCommStruct(ItemTemp.DrawData); //修改前的參數
                        var setForm = new FrmSet(this, ItemTemp.DrawData);
                        ItemTemp.DrawData.ClearChanged();
                        bool? dialogResult = setForm.ShowDialog(); //開啟編輯視窗
                        if (dialogResult == true){
                            // IsUpdate follows AnyChanged for the switch.
                            IsUpdate = ItemTemp.DrawData.AnyChanged;
                            // The result is cast to BD_ScreenSwitch.
                            ItemTemp.LoadData((UpdateDrawItem(screen, ItemTemp.DrawData) as BD_ScreenSwitch)); //複製內容
                            DataUpdate = iasm.Convert.CopyHwCommStruct(ItemTemp.DrawData); //修改後的參數
                            // The switch's before value is stored.
                            DrawPannel.SetTag("BeforeData", DataBefore);
                            // The switch's after value is stored.
                            DrawPannel.SetTag("UpdateData", DataUpdate);
                        }
                    }
                    break;
                }

                #endregion

                #region BD_AnimationEx動畫 

                // Animations take the common flow with BD_Animation data.
                case "BD_AnimationEx":
                {
                    // The cast gives typed access to the animation.
                    var ItemTemp = (BD_AnimationEx)AddItem;
                    //判斷是否為新增
                    if (ItemTemp.DrawData == null){ ItemTemp.DrawData = new BD_Animation(); }
                    if (FucnType == DrawItemFuncType.ItemNewAdd){ //開啟編輯視窗並新增進去
                        // The animation is marked with BD_InsertLargeTypes.file on add.
                        ItemTemp.DrawLargeType = BD_InsertLargeTypes.file;
                        // The layer is created before initialisation.
                        ItemTemp.DrawData.GraphicLayer = new BD_GraphicsLayer(); //圖層要先要指定給它
                        init_ObjectData(project, ItemTemp.DrawData);
                        // The animation's position comes from PointTrans.
                        ItemTemp.DrawData.GraphicLayer.Point = DrawPannel.PointTrans(ItemTemp.Points);
                        ItemTemp.DrawData.GraphicLayer.ObjectKey = ItemTemp.Key = DrawKey;
                        if (IsSettting){
                            var setForm = new FrmSet(this, ItemTemp.DrawData);
                            ItemTemp.DrawData.ClearChanged();
                            bool? dialogResult = setForm.ShowDialog();
                            // A false result drops the animation.
                            if (dialogResult == false){ return false; }
                        }
                        // The animation loads its confirmed data.
                        ItemTemp.LoadData(ItemTemp.DrawData);
                        screen.AllObjects.Add(ItemTemp.DrawData);
                        // The animation is inserted into the panel.
                        DrawPannel.InsertItemAdd(new List<ShapeEx> { ItemTemp });
                    } else{ //設定參數
                        var DataBefore = new BD_Animation();
                        var DataUpdate = new BD_Animation();
                        // The before value of the animation is captured.
                        DataBefore = iasm.Convert.CopyHwCommStruct(ItemTemp.DrawData); //修改前的參數
                        var setForm = new FrmSet(this, ItemTemp.DrawData);
                        ItemTemp.DrawData.ClearChanged();
                        bool? dialogResult = setForm.ShowDialog(); //開啟編輯視窗
                        if (dialogResult == true){
                            // IsUpdate follows AnyChanged for the animation.
                            IsUpdate = ItemTemp.DrawData.AnyChanged;
                            // The result is cast to BD_Animation.
                            ItemTemp.LoadData((UpdateDrawItem(screen, ItemTemp.DrawData) as BD_Animation)); //複製內容
                            DataUpdate = iasm.Convert.CopyHwCommStruct(ItemTemp.DrawData); //修改後的參數
                            // The animation's before value is stored.
                            DrawPannel.SetTag("BeforeData", DataBefore);
                            // The animation's after value is stored.
                            DrawPannel.SetTag("UpdateData", DataUpdate);
                        }
                    }
                    break;
                }

                #endregion

                #region BD_RotateAnimationEx旋轉動畫

                // Rotating animations use BD_RotateAnimation data in the same flow as plain
                // animations.
                case "BD_RotateAnimationEx":
                {
                    // The cast gives typed access to the rotating animation.
                    var ItemTemp = (BD_RotateAnimationEx)AddItem;
                    //判斷是否為新增
                    if (ItemTemp.DrawData == null){ ItemTemp.DrawData = new BD_RotateAnimation(); }
                    if (FucnType == DrawItemFuncType.ItemNewAdd){ //開啟編輯視窗並新增進去

                        // DrawLargeType is set on add only.
                        ItemTemp.DrawLargeType = BD_InsertLargeTypes.file;
                        // A fresh layer is attached.
                        ItemTemp.DrawData.GraphicLayer = new BD_GraphicsLayer(); //圖層要先要指定給它
                        init_ObjectData(project, ItemTemp.DrawData);
                        // The rotating animation's position comes from PointTrans.
                        ItemTemp.DrawData.GraphicLayer.Point = DrawPannel.PointTrans(ItemTemp.Points);
                        ItemTemp.DrawData.GraphicLayer.ObjectKey = ItemTemp.Key = DrawKey;
                        if (IsSettting){
                            var setForm = new FrmSet(this, ItemTemp.DrawData);
                            ItemTemp.DrawData.ClearChanged();
                            bool? dialogResult = setForm.ShowDialog();
                            // A cancelled rotating animation is not added.
                            if (dialogResult == false){ return false; }
                        }
                        // The rotating animation loads its confirmed data.
                        ItemTemp.LoadData(ItemTemp.DrawData);
                        screen.AllObjects.Add(ItemTemp.DrawData);
                        // The rotating animation is inserted into the panel.
                        DrawPannel.InsertItemAdd(new List<ShapeEx> { ItemTemp });
                    } else{ //設定參數
                        var DataBefore = new BD_RotateAnimation();
                        var DataUpdate = new BD_RotateAnimation();
                        // The before value of the rotating animation is captured.
                        DataBefore = iasm.Convert.CopyHwCommStruct(ItemTemp.DrawData); //修改前的參數
                        var setForm = new FrmSet(this, ItemTemp.DrawData);
                        ItemTemp.DrawData.ClearChanged();
                        bool? dialogResult = setForm.ShowDialog(); //開啟編輯視窗
                        if (dialogResult == true){
                            // IsUpdate follows AnyChanged.
                            IsUpdate = ItemTemp.DrawData.AnyChanged;
                            // The result is cast to BD_RotateAnimation.
                            ItemTemp.LoadData((UpdateDrawItem(screen, ItemTemp.DrawData) as BD_RotateAnimation)); //複製內容
                            DataUpdate = iasm.Convert.CopyHwCommStruct(ItemTemp.DrawData); //修改後的參數
                            // The before value is stored.
                            DrawPannel.SetTag("BeforeData", DataBefore);
                            // The after value is stored.
                            DrawPannel.SetTag("UpdateData", DataUpdate);
                        }
                    }
                    break;
                }

                #endregion

                #region 面板

                // Panels take the common flow with BD_Pannel data.
                case "BD_PannelEx":
                {
                    // The cast gives typed access to the panel item.
                    var ItemTemp = (BD_PannelEx)AddItem;
                    //判斷是否為新增
                    if (ItemTemp.DrawData == null){ ItemTemp.DrawData = new BD_Pannel(); }
                    if (FucnType == DrawItemFuncType.ItemNewAdd){ //開啟編輯視窗並新增進去
                        // The panel item is marked with BD_InsertLargeTypes.file on add.
                        ItemTemp.DrawLargeType = BD_InsertLargeTypes.file;
                        // A new layer is attached.
                        ItemTemp.DrawData.GraphicLayer = new BD_GraphicsLayer(); //圖層要先要指定給它
                        init_ObjectData(project, ItemTemp.DrawData);
                        // The panel item's position comes from PointTrans.
                        ItemTemp.DrawData.GraphicLayer.Point = DrawPannel.PointTrans(ItemTemp.Points);
                        ItemTemp.DrawData.GraphicLayer.ObjectKey = ItemTemp.Key = DrawKey;
                        if (IsSettting){
                            var setForm = new FrmSet(this, ItemTemp.DrawData);
                            ItemTemp.DrawData.ClearChanged();
                            bool? dialogResult = setForm.ShowDialog();
                            // A false result drops the panel item.
                            if (dialogResult == false){ return false; }
                        }
                        // The panel item loads its confirmed data.
                        ItemTemp.LoadData(ItemTemp.DrawData);
                        screen.AllObjects.Add(ItemTemp.DrawData);
                        // The panel item is inserted into the drawing panel.
                        DrawPannel.InsertItemAdd(new List<ShapeEx> { ItemTemp });
                    } else{ //設定參數
                        var DataBefore = new BD_Pannel();
                        var DataUpdate = new BD_Pannel();
                        // The before value of the panel item is captured.
                        DataBefore = iasm.Convert.CopyHwCommStruct(ItemTemp.DrawData); //修改前的參數
                        var setForm = new FrmSet(this, ItemTemp.DrawData);
                        ItemTemp.DrawData.ClearChanged();
                        bool? dialogResult = setForm.ShowDialog(); //開啟編輯視窗
                        if (dialogResult == true){
                            // IsUpdate follows AnyChanged.
                            IsUpdate = ItemTemp.DrawData.AnyChanged;
                            // The result is cast to BD_Pannel.
                            ItemTemp.LoadData((UpdateDrawItem(screen, ItemTemp.DrawData) as BD_Pannel)); //複製內容
                            DataUpdate = iasm.Convert.CopyHwCommStruct(ItemTemp.DrawData); //修改後的參數
                            // The before value is stored.
                            DrawPannel.SetTag("BeforeData", DataBefore);
                            // The after value is stored.
                            DrawPannel.SetTag("UpdateData", DataUpdate);
                        }
                    }
                    break;
                }

                #endregion

                #region BD_DatagridEx表格

                // Datagrids take the common flow with BD_Datagrid data.
                case "BD_DatagridEx":
                {
                    // The cast gives typed access to the datagrid.
                    var ItemTemp = (BD_DatagridEx)AddItem;
                    //判斷是否為新增
                    if (ItemTemp.DrawData == null){ ItemTemp.DrawData = new BD_Datagrid(); }
                    if (FucnType == DrawItemFuncType.ItemNewAdd){ //開啟編輯視窗並新增進去
                        // The datagrid is marked with BD_InsertLargeTypes.file on add.
                        ItemTemp.DrawLargeType = BD_InsertLargeTypes.file;
                        // A new layer is attached.
                        ItemTemp.DrawData.GraphicLayer = new BD_GraphicsLayer(); //圖層要先要指定給它
                        init_ObjectData(project, ItemTemp.DrawData);
                        // The datagrid's position comes from PointTrans.
                        ItemTemp.DrawData.GraphicLayer.Point = DrawPannel.PointTrans(ItemTemp.Points);
                        ItemTemp.DrawData.GraphicLayer.ObjectKey = ItemTemp.Key = DrawKey;
                        if (IsSettting){
                            var setForm = new FrmSet(this, ItemTemp.DrawData);
                            ItemTemp.DrawData.ClearChanged();
                            bool? dialogResult = setForm.ShowDialog();
                            // A cancelled datagrid is not registered.
                            if (dialogResult == false){ return false; }
                        }
                        // The datagrid loads its confirmed data.
                        ItemTemp.LoadData(ItemTemp.DrawData);
                        screen.AllObjects.Add(ItemTemp.DrawData);
                        // The datagrid is inserted into the panel.
                        DrawPannel.InsertItemAdd(new List<ShapeEx> { ItemTemp });
                    } else{ //設定參數
                        var DataBefore = new BD_Datagrid();
                        var DataUpdate = new BD_Datagrid();
                        // The before value of the datagrid is captured.
                        DataBefore = iasm.Convert.CopyHwCommStruct(ItemTemp.DrawData); //修改前的參數
                        var setForm = new FrmSet(this, ItemTemp.DrawData);
                        ItemTemp.DrawData.ClearChanged();
                        bool? dialogResult = setForm.ShowDialog(); //開啟編輯視窗
                        if (dialogResult == true){
                            // IsUpdate follows AnyChanged.
                            IsUpdate = ItemTemp.DrawData.AnyChanged;
                            // The result is cast to BD_Datagrid.
                            ItemTemp.LoadData((UpdateDrawItem(screen, ItemTemp.DrawData) as BD_Datagrid)); //複製內容
                            DataUpdate = iasm.Convert.CopyHwCommStruct(ItemTemp.DrawData); //修改後的參數
                            // The before value is stored.
                            DrawPannel.SetTag("BeforeData", DataBefore);
                            // The after value is stored.
                            DrawPannel.SetTag("UpdateData", DataUpdate);
                        }
                    }
                    break;
                }

                #endregion

                #region BD_DateTimeEx日期時間

                // Date and time items take the common flow with BD_DateTime data.
                case "BD_DateTimeEx":
                {
                    // The cast gives typed access to the date and time item.
                    var ItemTemp = (BD_DateTimeEx)AddItem;
                    //判斷是否為新增
                    if (ItemTemp.DrawData == null){ ItemTemp.DrawData = new BD_DateTime(); }
                    if (FucnType == DrawItemFuncType.ItemNewAdd){ //開啟編輯視窗並新增進去
                        // The item is marked with BD_InsertLargeTypes.file on add.
                        ItemTemp.DrawLargeType = BD_InsertLargeTypes.file;
                        // A new layer is attached.
                        ItemTemp.DrawData.GraphicLayer = new BD_GraphicsLayer(); //圖層要先要指定給它
                        init_ObjectData(project, ItemTemp.DrawData);
                        // Its position comes from PointTrans.
                        ItemTemp.DrawData.GraphicLayer.Point = DrawPannel.PointTrans(ItemTemp.Points);
                        ItemTemp.DrawData.GraphicLayer.ObjectKey = ItemTemp.Key = DrawKey;
                        if (IsSettting){
                            var setForm = new FrmSet(this, ItemTemp.DrawData);
                            ItemTemp.DrawData.ClearChanged();
                            bool? dialogResult = setForm.ShowDialog();
                            // A false result drops the date and time item.
                            if (dialogResult == false){ return false; }
                        }
                        // The item loads its confirmed data.
                        ItemTemp.LoadData(ItemTemp.DrawData);
                        screen.AllObjects.Add(ItemTemp.DrawData);
                        // The item is inserted into the panel.
                        DrawPannel.InsertItemAdd(new List<ShapeEx> { ItemTemp });
                    } else{ //設定參數
                        var DataBefore = new BD_DateTime();
                        var DataUpdate = new BD_DateTime();
                        // The before value is captured.
                        DataBefore = iasm.Convert.CopyHwCommStruct(ItemTemp.DrawData); //修改前的參數
                        var setForm = new FrmSet(this, ItemTemp.DrawData);
                        ItemTemp.DrawData.ClearChanged();
                        bool? dialogResult = setForm.ShowDialog(); //開啟編輯視窗
                        if (dialogResult == true){
                            // IsUpdate follows AnyChanged.
                            IsUpdate = ItemTemp.DrawData.AnyChanged;
                            // The result is cast to BD_DateTime.
                            ItemTemp.LoadData((UpdateDrawItem(screen, ItemTemp.DrawData) as BD_DateTime)); //複製內容
                            DataUpdate = iasm.Convert.CopyHwCommStruct(ItemTemp.DrawData); //修改後的參數
                            // The before value is stored.
                            DrawPannel.SetTag("BeforeData", DataBefore);
                            // The after value is stored.
                            DrawPannel.SetTag("UpdateData", DataUpdate);
                        }
                    }
                    break;
                }

                #endregion

                #region BD_TableEx表格

                // Tables take the common flow with BD_Table data.
                case "BD_TableEx":
                {
                    // The cast gives typed access to the table.
                    var ItemTemp = (BD_TableEx)AddItem;
                    //判斷是否為新增
                    if (ItemTemp.DrawData == null){ ItemTemp.DrawData = new BD_Table(); }
                    if (FucnType == DrawItemFuncType.ItemNewAdd){ //開啟編輯視窗並新增進去
                        // The table is marked with BD_InsertLargeTypes.file on add.
                        ItemTemp.DrawLargeType = BD_InsertLargeTypes.file;
                        // A new layer is attached.
                        ItemTemp.DrawData.GraphicLayer = new BD_GraphicsLayer(); //圖層要先要指定給它
                        init_ObjectData(project, ItemTemp.DrawData);
                        // The table's position comes from PointTrans.
                        ItemTemp.DrawData.GraphicLayer.Point = DrawPannel.PointTrans(ItemTemp.Points);
                        ItemTemp.DrawData.GraphicLayer.ObjectKey = ItemTemp.Key = DrawKey;
                        if (IsSettting){
                            var setForm = new FrmSet(this, ItemTemp.DrawData);
                            ItemTemp.DrawData.ClearChanged();
                            bool? dialogResult = setForm.ShowDialog();
                            // A cancelled table is not registered.
                            if (dialogResult == false){ return false; }
                        }
                        // The table loads its confirmed data.
                        ItemTemp.LoadData(ItemTemp.DrawData);
                        screen.AllObjects.Add(ItemTemp.DrawData);
                        // The table is inserted into the panel.
                        DrawPannel.InsertItemAdd(new List<ShapeEx> { ItemTemp });
                    } else{ //設定參數
                        var DataBefore = new BD_Table();
                        var DataUpdate = new BD_Table();
                        // The before value of the table is captured.
                        DataBefore = iasm.Convert.CopyHwCommStruct(ItemTemp.DrawData); //修改前的參數
                        var setForm = new FrmSet(this, ItemTemp.DrawData);
                        ItemTemp.DrawData.ClearChanged();
                        bool? dialogResult = setForm.ShowDialog(); //開啟編輯視窗
                        if (dialogResult == true){
                            // IsUpdate follows AnyChanged.
                            IsUpdate = ItemTemp.DrawData.AnyChanged;
                            // The result is cast to BD_Table.
                            ItemTemp.LoadData((UpdateDrawItem(screen, ItemTemp.DrawData) as BD_Table)); //複製內容
                            DataUpdate = iasm.Convert.CopyHwCommStruct(ItemTemp.DrawData); //修改後的參數
                            // The before value is stored.
                            DrawPannel.SetTag("BeforeData", DataBefore);
                            // The after value is stored.
                            DrawPannel.SetTag("UpdateData", DataUpdate);
                        }
                    }
                    break;
                }

                #endregion

                #region BD_RectBarGraphEx矩形光條圖

                // Rectangular bar graphs take the common flow with BD_RectBarGraph data.
                case "BD_RectBarGraphEx":
                {
                    // The cast gives typed access to the bar graph.
                    var ItemTemp = (BD_RectBarGraphEx)AddItem;
                    //判斷是否為新增
                    if (ItemTemp.DrawData == null){ ItemTemp.DrawData = new BD_RectBarGraph(); }
                    if (FucnType == DrawItemFuncType.ItemNewAdd){ //開啟編輯視窗並新增進去
                        // The bar graph is marked with BD_InsertLargeTypes.file on add.
                        ItemTemp.DrawLargeType = BD_InsertLargeTypes.file;
                        // A new layer is attached.
                        ItemTemp.DrawData.GraphicLayer = new BD_GraphicsLayer(); //圖層要先要指定給它
                        init_ObjectData(project, ItemTemp.DrawData);
                        // The bar graph's position comes from PointTrans.
                        ItemTemp.DrawData.GraphicLayer.Point = DrawPannel.PointTrans(ItemTemp.Points);
                        ItemTemp.DrawData.GraphicLayer.ObjectKey = ItemTemp.Key = DrawKey;
                        if (IsSettting){
                            var setForm = new FrmSet(this, ItemTemp.DrawData);
                            ItemTemp.DrawData.ClearChanged();
                            bool? dialogResult = setForm.ShowDialog();
                            // A false result drops the bar graph.
                            if (dialogResult == false){ return false; }
                        }
                        // The bar graph loads its confirmed data.
                        ItemTemp.LoadData(ItemTemp.DrawData);
                        screen.AllObjects.Add(ItemTemp.DrawData);
                        // The bar graph is inserted into the panel.
                        DrawPannel.InsertItemAdd(new List<ShapeEx> { ItemTemp });
                    } else{ //設定參數
                        var DataBefore = new BD_RectBarGraph();
                        var DataUpdate = new BD_RectBarGraph();
                        // The before value is captured.
                        DataBefore = iasm.Convert.CopyHwCommStruct(ItemTemp.DrawData); //修改前的參數
                        var setForm = new FrmSet(this, ItemTemp.DrawData);
                        ItemTemp.DrawData.ClearChanged();
                        bool? dialogResult = setForm.ShowDialog(); //開啟編輯視窗
                        if (dialogResult == true){
                            // IsUpdate follows AnyChanged.
                            IsUpdate = ItemTemp.DrawData.AnyChanged;
                            // The result is cast to BD_RectBarGraph.
                            ItemTemp.LoadData((UpdateDrawItem(screen, ItemTemp.DrawData) as BD_RectBarGraph)); //複製內容
                            DataUpdate = iasm.Convert.CopyHwCommStruct(ItemTemp.DrawData); //修改後的參數
                            // The before value is stored.
                            DrawPannel.SetTag("BeforeData", DataBefore);
                            // The after value is stored.
                            DrawPannel.SetTag("UpdateData", DataUpdate);
                        }
                    }
                    break;
                }

                #endregion

                #region 折線圖

                // Line graphs take the common flow with BD_LineGraph data.
                case "BD_LineGraphEx":
                {
                    // The cast gives typed access to the line graph.
                    var ItemTemp = (BD_LineGraphEx)AddItem;
                    //判斷是否為新增
                    if (ItemTemp.DrawData == null){ ItemTemp.DrawData = new BD_LineGraph(); }
                    if (FucnType == DrawItemFuncType.ItemNewAdd){ //開啟編輯視窗並新增進去
                        // The line graph is marked with BD_InsertLargeTypes.file on add.
                        ItemTemp.DrawLargeType = BD_InsertLargeTypes.file;
                        // A new layer is attached.
                        ItemTemp.DrawData.GraphicLayer = new BD_GraphicsLayer(); //圖層要先要指定給它
                        init_ObjectData(project, ItemTemp.DrawData);
                        // The line graph's position comes from PointTrans.
                        ItemTemp.DrawData.GraphicLayer.Point = DrawPannel.PointTrans(ItemTemp.Points);
                        ItemTemp.DrawData.GraphicLayer.ObjectKey = ItemTemp.Key = DrawKey;
                        if (IsSettting){
                            var setForm = new FrmSet(this, ItemTemp.DrawData);
                            ItemTemp.DrawData.ClearChanged();
                            bool? dialogResult = setForm.ShowDialog();
                            // A cancelled line graph is not registered.
                            if (dialogResult == false){ return false; }
                        }
                        // The line graph loads its confirmed data.
                        ItemTemp.LoadData(ItemTemp.DrawData);
                        screen.AllObjects.Add(ItemTemp.DrawData);
                        // The line graph is inserted into the panel.
                        DrawPannel.InsertItemAdd(new List<ShapeEx> { ItemTemp });
                    } else{ //設定參數
                        var DataBefore = new BD_LineGraph();
                        var DataUpdate = new BD_LineGraph();
                        // The before value is captured.
                        DataBefore = iasm.Convert.CopyHwCommStruct(ItemTemp.DrawData); //修改前的參數
                        var setForm = new FrmSet(this, ItemTemp.DrawData);
                        ItemTemp.DrawData.ClearChanged();
                        bool? dialogResult = setForm.ShowDialog(); //開啟編輯視窗
                        if (dialogResult == true){
                            // IsUpdate follows AnyChanged.
                            IsUpdate = ItemTemp.DrawData.AnyChanged;
                            // The result is cast to BD_LineGraph.
                            ItemTemp.LoadData((UpdateDrawItem(screen, ItemTemp.DrawData) as BD_LineGraph)); //複製內容
                            DataUpdate = iasm.Convert.CopyHwCommStruct(ItemTemp.DrawData); //修改後的參數
                            // The before value is stored.
                            DrawPannel.SetTag("BeforeData", DataBefore);
                            // The after value is stored.
                            DrawPannel.SetTag("UpdateData", DataUpdate);
                        }
                    }
                    break;
                }

                #endregion

                #region 趨勢圖

                // Trend graphs take the common flow with BD_TrendGraph data.
                case "BD_TrendGraphEx":
                {
                    // The cast gives typed access to the trend graph.
                    var ItemTemp = (BD_TrendGraphEx)AddItem;
                    //判斷是否為新增
                    if (ItemTemp.DrawData == null){ ItemTemp.DrawData = new BD_TrendGraph(); }
                    if (FucnType == DrawItemFuncType.ItemNewAdd){ //開啟編輯視窗並新增進去

                        // The trend graph is marked with BD_InsertLargeTypes.file on add.
                        ItemTemp.DrawLargeType = BD_InsertLargeTypes.file;
                        // A new layer is attached.
                        ItemTemp.DrawData.GraphicLayer = new BD_GraphicsLayer(); //圖層要先要指定給它
                        init_ObjectData(project, ItemTemp.DrawData);
                        // The trend graph's position comes from PointTrans.
                        ItemTemp.DrawData.GraphicLayer.Point = DrawPannel.PointTrans(ItemTemp.Points);
                        ItemTemp.DrawData.GraphicLayer.ObjectKey = ItemTemp.Key = DrawKey;
                        if (IsSettting){
                            var setForm = new FrmSet(this, ItemTemp.DrawData);
                            ItemTemp.DrawData.ClearChanged();
                            bool? dialogResult = setForm.ShowDialog();
                            // A false result drops the trend graph.
                            if (dialogResult == false){ return false; }
                        }
                        // The trend graph loads its confirmed data.
                        ItemTemp.LoadData(ItemTemp.DrawData);
                        screen.AllObjects.Add(ItemTemp.DrawData);
                        // The trend graph is inserted into the panel.
                        DrawPannel.InsertItemAdd(new List<ShapeEx> { ItemTemp });
                    } else{ //設定參數
                        var DataBefore = new BD_TrendGraph();
                        var DataUpdate = new BD_TrendGraph();
                        // The before value is captured.
                        DataBefore = iasm.Convert.CopyHwCommStruct(ItemTemp.DrawData); //修改前的參數
                        var setForm = new FrmSet(this, ItemTemp.DrawData);
                        ItemTemp.DrawData.ClearChanged();
                        bool? dialogResult = setForm.ShowDialog(); //開啟編輯視窗
                        if (dialogResult == true){
                            // IsUpdate follows AnyChanged.
                            IsUpdate = ItemTemp.DrawData.AnyChanged;
                            // The result is cast to BD_TrendGraph.
                            ItemTemp.LoadData((UpdateDrawItem(screen, ItemTemp.DrawData) as BD_TrendGraph)); //複製內容
                            DataUpdate = iasm.Convert.CopyHwCommStruct(ItemTemp.DrawData); //修改後的參數
                            // The before value is stored.
                            DrawPannel.SetTag("BeforeData", DataBefore);
                            // The after value is stored.
                            DrawPannel.SetTag("UpdateData", DataUpdate);
                        }
                    }
                    break;
                }

                #endregion

                #region 軌道圖

                // Orbit graphs take the common flow with BD_OrbitGraph data.
                case "BD_OrbitGraphEx":
                {
                    // The cast gives typed access to the orbit graph.
                    var ItemTemp = (BD_OrbitGraphEx)AddItem;
                    //判斷是否為新增
                    if (ItemTemp.DrawData == null){ ItemTemp.DrawData = new BD_OrbitGraph(); }
                    if (FucnType == DrawItemFuncType.ItemNewAdd){ //開啟編輯視窗並新增進去
                        // The orbit graph is marked with BD_InsertLargeTypes.file on add.
                        ItemTemp.DrawLargeType = BD_InsertLargeTypes.file;
                        // A new layer is attached.
                        ItemTemp.DrawData.GraphicLayer = new BD_GraphicsLayer(); //圖層要先要指定給它
                        init_ObjectData(project, ItemTemp.DrawData);
                        // The orbit graph's position comes from PointTrans.
                        ItemTemp.DrawData.GraphicLayer.Point = DrawPannel.PointTrans(ItemTemp.Points);
                        ItemTemp.DrawData.GraphicLayer.ObjectKey = ItemTemp.Key = DrawKey;
                        if (IsSettting){
                            var setForm = new FrmSet(this, ItemTemp.DrawData);
                            ItemTemp.DrawData.ClearChanged();
                            bool? dialogResult = setForm.ShowDialog();
                            // A cancelled orbit graph is not registered.
                            if (dialogResult == false){ return false; }
                        }
                        // The orbit graph loads its confirmed data.
                        ItemTemp.LoadData(ItemTemp.DrawData);
                        screen.AllObjects.Add(ItemTemp.DrawData);
                        // The orbit graph is inserted into the panel.
                        DrawPannel.InsertItemAdd(new List<ShapeEx> { ItemTemp });
                    } else{ //設定參數
                        var DataBefore = new BD_OrbitGraph();
                        var DataUpdate = new BD_OrbitGraph();
                        // The before value is captured.
                        DataBefore = iasm.Convert.CopyHwCommStruct(ItemTemp.DrawData); //修改前的參數
                        var setForm = new FrmSet(this, ItemTemp.DrawData);
                        ItemTemp.DrawData.ClearChanged();
                        bool? dialogResult = setForm.ShowDialog(); //開啟編輯視窗
                        if (dialogResult == true){
                            // IsUpdate follows AnyChanged.
                            IsUpdate = ItemTemp.DrawData.AnyChanged;
                            // The result is cast to BD_OrbitGraph.
                            ItemTemp.LoadData((UpdateDrawItem(screen, ItemTemp.DrawData) as BD_OrbitGraph)); //複製內容
                            DataUpdate = iasm.Convert.CopyHwCommStruct(ItemTemp.DrawData); //修改後的參數
                            // The before value is stored.
                            DrawPannel.SetTag("BeforeData", DataBefore);
                            // The after value is stored.
                            DrawPannel.SetTag("UpdateData", DataUpdate);
                        }
                    }
                    break;
                }

                #endregion

                #region XY 圖

                // XY graphs take the common flow with BD_XYGraph data.
                case "BD_XYGraphEx":
                {
                    // The cast gives typed access to the XY graph.
                    var ItemTemp = (BD_XYGraphEx)AddItem;
                    //判斷是否為新增
                    if (ItemTemp.DrawData == null){ ItemTemp.DrawData = new BD_XYGraph(); }
                    if (FucnType == DrawItemFuncType.ItemNewAdd){ //開啟編輯視窗並新增進去
                        // The XY graph is marked with BD_InsertLargeTypes.file on add.
                        ItemTemp.DrawLargeType = BD_InsertLargeTypes.file;
                        // A new layer is attached.
                        ItemTemp.DrawData.GraphicLayer = new BD_GraphicsLayer(); //圖層要先要指定給它
                        init_ObjectData(project, ItemTemp.DrawData);
                        // The XY graph's position comes from PointTrans.
                        ItemTemp.DrawData.GraphicLayer.Point = DrawPannel.PointTrans(ItemTemp.Points);
                        ItemTemp.DrawData.GraphicLayer.ObjectKey = ItemTemp.Key = DrawKey;
                        if (IsSettting){
                            var setForm = new FrmSet(this, ItemTemp.DrawData);
                            ItemTemp.DrawData.ClearChanged();
                            bool? dialogResult = setForm.ShowDialog();
                            // A false result drops the XY graph.
                            if (dialogResult == false){ return false; }
                        }
                        // The XY graph loads its confirmed data.
                        ItemTemp.LoadData(ItemTemp.DrawData);
                        screen.AllObjects.Add(ItemTemp.DrawData);
                        // The XY graph is inserted into the panel.
                        DrawPannel.InsertItemAdd(new List<ShapeEx> { ItemTemp });
                    } else{ //設定參數
                        var DataBefore = new BD_XYGraph();
                        var DataUpdate = new BD_XYGraph();
                        // The before value is captured.
                        DataBefore = iasm.Convert.CopyHwCommStruct(ItemTemp.DrawData); //修改前的參數
                        var setForm = new FrmSet(this, ItemTemp.DrawData);
                        ItemTemp.DrawData.ClearChanged();
                        bool? dialogResult = setForm.ShowDialog(); //開啟編輯視窗
                        if (dialogResult == true){
                            // IsUpdate follows AnyChanged.
                            IsUpdate = ItemTemp.DrawData.AnyChanged;
                            // The result is cast to BD_XYGraph.
                            ItemTemp.LoadData((UpdateDrawItem(screen, ItemTemp.DrawData) as BD_XYGraph)); //複製內容
                            DataUpdate = iasm.Convert.CopyHwCommStruct(ItemTemp.DrawData); //修改後的參數
                            // The before value is stored.
                            DrawPannel.SetTag("BeforeData", DataBefore);
                            // The after value is stored.
                            DrawPannel.SetTag("UpdateData", DataUpdate);
                        }
                    }
                    break;
                }

                #endregion

                #region 軸中心線

                // Shaft center lines take the common flow with BD_ShaftCenterLine data.
                case "BD_ShaftCenterLineEx":
                {
                    // The cast gives typed access to the shaft center line.
                    var ItemTemp = (BD_ShaftCenterLineEx)AddItem;
                    //判斷是否為新增
                    if (ItemTemp.DrawData == null){ ItemTemp.DrawData = new BD_ShaftCenterLine(); }
                    if (FucnType == DrawItemFuncType.ItemNewAdd){ //開啟編輯視窗並新增進去
                        // The item is marked with BD_InsertLargeTypes.file on add.
                        ItemTemp.DrawLargeType = BD_InsertLargeTypes.file;
                        // A new layer is attached.
                        ItemTemp.DrawData.GraphicLayer = new BD_GraphicsLayer(); //圖層要先要指定給它
                        init_ObjectData(project, ItemTemp.DrawData);
                        // Its position comes from PointTrans.
                        ItemTemp.DrawData.GraphicLayer.Point = DrawPannel.PointTrans(ItemTemp.Points);
                        ItemTemp.DrawData.GraphicLayer.ObjectKey = ItemTemp.Key = DrawKey;
                        if (IsSettting){
                            var setForm = new FrmSet(this, ItemTemp.DrawData);
                            ItemTemp.DrawData.ClearChanged();
                            bool? dialogResult = setForm.ShowDialog();
                            // A cancelled shaft center line is not registered.
                            if (dialogResult == false){ return false; }
                        }
                        // The item loads its confirmed data.
                        ItemTemp.LoadData(ItemTemp.DrawData);
                        screen.AllObjects.Add(ItemTemp.DrawData);
                        // The item is inserted into the panel.
                        DrawPannel.InsertItemAdd(new List<ShapeEx> { ItemTemp });
                    } else{ //設定參數
                        var DataBefore = new BD_ShaftCenterLine();
                        var DataUpdate = new BD_ShaftCenterLine();
                        // The before value is captured.
                        DataBefore = iasm.Convert.CopyHwCommStruct(ItemTemp.DrawData); //修改前的參數
                        var setForm = new FrmSet(this, ItemTemp.DrawData);
                        ItemTemp.DrawData.ClearChanged();
                        bool? dialogResult = setForm.ShowDialog(); //開啟編輯視窗
                        if (dialogResult == true){
                            // IsUpdate follows AnyChanged.
                            IsUpdate = ItemTemp.DrawData.AnyChanged;
                            // The result is cast to BD_ShaftCenterLine.
                            ItemTemp.LoadData((UpdateDrawItem(screen, ItemTemp.DrawData) as BD_ShaftCenterLine)); //複製內容
                            DataUpdate = iasm.Convert.CopyHwCommStruct(ItemTemp.DrawData); //修改後的參數
                            // The before value is stored.
                            DrawPannel.SetTag("BeforeData", DataBefore);
                            // The after value is stored.
                            DrawPannel.SetTag("UpdateData", DataUpdate);
                        }
                    }
                    break;
                }

                #endregion

                #region 時基XY 圖

                // Time-base XY graphs take the common flow with BD_TimebaseXYGraph data. Their
                // case name uses a lower-case b, unlike BD_TimeBaseGraphEx further down.
                case "BD_TimebaseXYGraphEx":
                {
                    // The cast must match the exact class name BD_TimebaseXYGraphEx, because the
                    // switch compares names case-sensitively.
                    var ItemTemp = (BD_TimebaseXYGraphEx)AddItem;
                    //判斷是否為新增
                    if (ItemTemp.DrawData == null){ ItemTemp.DrawData = new BD_TimebaseXYGraph(); }
                    if (FucnType == DrawItemFuncType.ItemNewAdd){ //開啟編輯視窗並新增進去
                        // The graph is marked with BD_InsertLargeTypes.file on add.
                        ItemTemp.DrawLargeType = BD_InsertLargeTypes.file;
                        // A new layer is attached.
                        ItemTemp.DrawData.GraphicLayer = new BD_GraphicsLayer(); //圖層要先要指定給它
                        init_ObjectData(project, ItemTemp.DrawData);
                        // Its position comes from PointTrans.
                        ItemTemp.DrawData.GraphicLayer.Point = DrawPannel.PointTrans(ItemTemp.Points);
                        ItemTemp.DrawData.GraphicLayer.ObjectKey = ItemTemp.Key = DrawKey;
                        if (IsSettting){
                            var setForm = new FrmSet(this, ItemTemp.DrawData);
                            ItemTemp.DrawData.ClearChanged();
                            bool? dialogResult = setForm.ShowDialog();
                            // A false result drops the graph.
                            if (dialogResult == false){ return false; }
                        }
                        // The graph loads its confirmed data.
                        ItemTemp.LoadData(ItemTemp.DrawData);
                        screen.AllObjects.Add(ItemTemp.DrawData);
                        // The graph is inserted into the panel.
                        DrawPannel.InsertItemAdd(new List<ShapeEx> { ItemTemp });
                    } else{ //設定參數
                        var DataBefore = new BD_TimebaseXYGraph();
                        var DataUpdate = new BD_TimebaseXYGraph();
                        // The before value is captured.
                        DataBefore = iasm.Convert.CopyHwCommStruct(ItemTemp.DrawData); //修改前的參數
                        var setForm = new FrmSet(this, ItemTemp.DrawData);
                        ItemTemp.DrawData.ClearChanged();
                        bool? dialogResult = setForm.ShowDialog(); //開啟編輯視窗
                        if (dialogResult == true){
                            // IsUpdate follows AnyChanged.
                            IsUpdate = ItemTemp.DrawData.AnyChanged;
                            // The result is cast to BD_TimebaseXYGraph.
                            ItemTemp.LoadData((UpdateDrawItem(screen, ItemTemp.DrawData) as BD_TimebaseXYGraph)); //複製內容
                            DataUpdate = iasm.Convert.CopyHwCommStruct(ItemTemp.DrawData); //修改後的參數
                            // The before value is stored.
                            DrawPannel.SetTag("BeforeData", DataBefore);
                            // The after value is stored.
                            DrawPannel.SetTag("UpdateData", DataUpdate);
                        }
                    }
                    break;
                }

                #endregion

                #region 指針儀表

                // Pointer gauges take the common flow with BD_PointBar data.
                case "BD_PointBarEx":
                {
                    // The cast gives typed access to the gauge.
                    var ItemTemp = (BD_PointBarEx)AddItem;
                    //判斷是否為新增
                    if (ItemTemp.DrawData == null){ ItemTemp.DrawData = new BD_PointBar(); }
                    if (FucnType == DrawItemFuncType.ItemNewAdd){ //開啟編輯視窗並新增進去
                        // The gauge is marked with BD_InsertLargeTypes.file on add.
                        ItemTemp.DrawLargeType = BD_InsertLargeTypes.file;
                        // A new layer is attached.
                        ItemTemp.DrawData.GraphicLayer = new BD_GraphicsLayer(); //圖層要先要指定給它
                        init_ObjectData(project, ItemTemp.DrawData);
                        // The gauge's position comes from PointTrans.
                        ItemTemp.DrawData.GraphicLayer.Point = DrawPannel.PointTrans(ItemTemp.Points);
                        ItemTemp.DrawData.GraphicLayer.ObjectKey = ItemTemp.Key = DrawKey;
                        if (IsSettting){
                            var setForm = new FrmSet(this, ItemTemp.DrawData);
                            ItemTemp.DrawData.ClearChanged();
                            bool? dialogResult = setForm.ShowDialog();
                            // A cancelled gauge is not registered.
                            if (dialogResult == false){ return false; }
                        }
                        // The gauge loads its confirmed data.
                        ItemTemp.LoadData(ItemTemp.DrawData);
                        screen.AllObjects.Add(ItemTemp.DrawData);
                        // The gauge is inserted into the panel.
                        DrawPannel.InsertItemAdd(new List<ShapeEx> { ItemTemp });
                    } else{ //設定參數
                        var DataBefore = new BD_PointBar();
                        var DataUpdate = new BD_PointBar();
                        // The before value is captured.
                        DataBefore = iasm.Convert.CopyHwCommStruct(ItemTemp.DrawData); //修改前的參數
                        var setForm = new FrmSet(this, ItemTemp.DrawData);
                        ItemTemp.DrawData.ClearChanged();
                        bool? dialogResult = setForm.ShowDialog(); //開啟編輯視窗
                        if (dialogResult == true){
                            // IsUpdate follows AnyChanged.
                            IsUpdate = ItemTemp.DrawData.AnyChanged;
                            // The result is cast to BD_PointBar.
                            ItemTemp.LoadData((UpdateDrawItem(screen, ItemTemp.DrawData) as BD_PointBar)); //複製內容
                            DataUpdate = iasm.Convert.CopyHwCommStruct(ItemTemp.DrawData); //修改後的參數
                            // The before value is stored.
                            DrawPannel.SetTag("BeforeData", DataBefore);
                            // The after value is stored.
                            DrawPannel.SetTag("UpdateData", DataUpdate);
                        }
                    }
                    break;
                }

                #endregion

                #region 範圍儀表

                // Range gauges take the common flow with BD_RangeBar data.
                case "BD_RangeBarEx":
                {
                    // The cast gives typed access to the range gauge.
                    var ItemTemp = (BD_RangeBarEx)AddItem;
                    //判斷是否為新增
                    if (ItemTemp.DrawData == null){ ItemTemp.DrawData = new BD_RangeBar(); }
                    if (FucnType == DrawItemFuncType.ItemNewAdd){ //開啟編輯視窗並新增進去
                        // The range gauge is marked with BD_InsertLargeTypes.file on add.
                        ItemTemp.DrawLargeType = BD_InsertLargeTypes.file;
                        // A new layer is attached.
                        ItemTemp.DrawData.GraphicLayer = new BD_GraphicsLayer(); //圖層要先要指定給它
                        init_ObjectData(project, ItemTemp.DrawData);
                        // Its position comes from PointTrans.
                        ItemTemp.DrawData.GraphicLayer.Point = DrawPannel.PointTrans(ItemTemp.Points);
                        ItemTemp.DrawData.GraphicLayer.ObjectKey = ItemTemp.Key = DrawKey;
                        if (IsSettting){
                            var setForm = new FrmSet(this, ItemTemp.DrawData);
                            ItemTemp.DrawData.ClearChanged();
                            bool? dialogResult = setForm.ShowDialog();
                            // A false result drops the range gauge.
                            if (dialogResult == false){ return false; }
                        }
                        // The range gauge loads its confirmed data.
                        ItemTemp.LoadData(ItemTemp.DrawData);
                        screen.AllObjects.Add(ItemTemp.DrawData);
                        // The range gauge is inserted into the panel.
                        DrawPannel.InsertItemAdd(new List<ShapeEx> { ItemTemp });
                    } else{ //設定參數
                        var DataBefore = new BD_RangeBar();
                        var DataUpdate = new BD_RangeBar();
                        // The before value is captured.
                        DataBefore = iasm.Convert.CopyHwCommStruct(ItemTemp.DrawData); //修改前的參數
                        var setForm = new FrmSet(this, ItemTemp.DrawData);
                        ItemTemp.DrawData.ClearChanged();
                        bool? dialogResult = setForm.ShowDialog(); //開啟編輯視窗
                        if (dialogResult == true){
                            // IsUpdate follows AnyChanged.
                            IsUpdate = ItemTemp.DrawData.AnyChanged;
                            // The result is cast to BD_RangeBar.
                            ItemTemp.LoadData((UpdateDrawItem(screen, ItemTemp.DrawData) as BD_RangeBar)); //複製內容
                            DataUpdate = iasm.Convert.CopyHwCommStruct(ItemTemp.DrawData); //修改後的參數
                            // The before value is stored.
                            DrawPannel.SetTag("BeforeData", DataBefore);
                            // The after value is stored.
                            DrawPannel.SetTag("UpdateData", DataUpdate);
                        }
                    }
                    break;
                }

                #endregion

                #region 3D圖

                // 3D graphs take the common flow with BD_3DGraph data.
                case "BD_3DGraphEx":
                {
                    // The cast gives typed access to the 3D graph.
                    var ItemTemp = (BD_3DGraphEx)AddItem;
                    //判斷是否為新增
                    if (ItemTemp.DrawData == null){ ItemTemp.DrawData = new BD_3DGraph(); }
                    if (FucnType == DrawItemFuncType.ItemNewAdd){ //開啟編輯視窗並新增進去
                        // The 3D graph is marked with BD_InsertLargeTypes.file on add.
                        ItemTemp.DrawLargeType = BD_InsertLargeTypes.file;
                        // A new layer is attached.
                        ItemTemp.DrawData.GraphicLayer = new BD_GraphicsLayer(); //圖層要先要指定給它
                        init_ObjectData(project, ItemTemp.DrawData);
                        // Its position comes from PointTrans.
                        ItemTemp.DrawData.GraphicLayer.Point = DrawPannel.PointTrans(ItemTemp.Points);
                        ItemTemp.DrawData.GraphicLayer.ObjectKey = ItemTemp.Key = DrawKey;
                        if (IsSettting){
                            var setForm = new FrmSet(this, ItemTemp.DrawData);
                            ItemTemp.DrawData.ClearChanged();
                            bool? dialogResult = setForm.ShowDialog();
                            // A cancelled 3D graph is not registered.
                            if (dialogResult == false){ return false; }
                        }
                        // The 3D graph loads its confirmed data.
                        ItemTemp.LoadData(ItemTemp.DrawData);
                        screen.AllObjects.Add(ItemTemp.DrawData);
                        // The 3D graph is inserted into the panel.
                        DrawPannel.InsertItemAdd(new List<ShapeEx> { ItemTemp });
                    } else{ //設定參數
                        var DataBefore = new BD_3DGraph();
                        var DataUpdate = new BD_3DGraph();
                        // The before value is captured.
                        DataBefore = iasm.Convert.CopyHwCommStruct(ItemTemp.DrawData); //修改前的參數
                        var setForm = new FrmSet(this, ItemTemp.DrawData);
                        ItemTemp.DrawData.ClearChanged();
                        bool? dialogResult = setForm.ShowDialog(); //開啟編輯視窗
                        if (dialogResult == true){
                            // IsUpdate follows AnyChanged.
                            IsUpdate = ItemTemp.DrawData.AnyChanged;
                            // The result is cast to BD_3DGraph.
                            ItemTemp.LoadData((UpdateDrawItem(screen, ItemTemp.DrawData) as BD_3DGraph)); //複製內容
                            DataUpdate = iasm.Convert.CopyHwCommStruct(ItemTemp.DrawData); //修改後的參數
                            // The before value is stored.
                            DrawPannel.SetTag("BeforeData", DataBefore);
                            // The after value is stored.
                            DrawPannel.SetTag("UpdateData", DataUpdate);
                        }
                    }
                    break;
                }

                #endregion

                #region BD_BodeGraphEx博得圖

                // Bode graphs take the common flow with BD_BodeGraph data.
                case "BD_BodeGraphEx":
                {
                    // The cast gives typed access to the Bode graph.
                    var ItemTemp = (BD_BodeGraphEx)AddItem;
                    //判斷是否為新增
                    if (ItemTemp.DrawData == null){ ItemTemp.DrawData = new BD_BodeGraph(); }
                    if (FucnType == DrawItemFuncType.ItemNewAdd){ //開啟編輯視窗並新增進去
                        // The graph is marked with BD_InsertLargeTypes.file on add.
                        ItemTemp.DrawLargeType = BD_InsertLargeTypes.file;
                        // A new layer is attached.
                        ItemTemp.DrawData.GraphicLayer = new BD_GraphicsLayer(); //圖層要先要指定給它
                        init_ObjectData(project, ItemTemp.DrawData);
                        // Its position comes from PointTrans.
                        ItemTemp.DrawData.GraphicLayer.Point = DrawPannel.PointTrans(ItemTemp.Points);
                        ItemTemp.DrawData.GraphicLayer.ObjectKey = ItemTemp.Key = DrawKey;
                        if (IsSettting){
                            var setForm = new FrmSet(this, ItemTemp.DrawData);
                            ItemTemp.DrawData.ClearChanged();
                            bool? dialogResult = setForm.ShowDialog();
                            // A false result drops the Bode graph.
                            if (dialogResult == false){ return false; }
                        }
                        // The graph loads its confirmed data.
                        ItemTemp.LoadData(ItemTemp.DrawData);
                        screen.AllObjects.Add(ItemTemp.DrawData);
                        // The graph is inserted into the panel.
                        DrawPannel.InsertItemAdd(new List<ShapeEx> { ItemTemp });
                    } else{ //設定參數
                        var DataBefore = new BD_BodeGraph();
                        var DataUpdate = new BD_BodeGraph();
                        // The before value is captured.
                        DataBefore = iasm.Convert.CopyHwCommStruct(ItemTemp.DrawData); //修改前的參數
                        var setForm = new FrmSet(this, ItemTemp.DrawData);
                        ItemTemp.DrawData.ClearChanged();
                        bool? dialogResult = setForm.ShowDialog(); //開啟編輯視窗
                        if (dialogResult == true){
                            // IsUpdate follows AnyChanged.
                            IsUpdate = ItemTemp.DrawData.AnyChanged;
                            // The result is cast to BD_BodeGraph.
                            ItemTemp.LoadData((UpdateDrawItem(screen, ItemTemp.DrawData) as BD_BodeGraph)); //複製內容
                            DataUpdate = iasm.Convert.CopyHwCommStruct(ItemTemp.DrawData); //修改後的參數
                            // The before value is stored.
                            DrawPannel.SetTag("BeforeData", DataBefore);
                            // The after value is stored.
                            DrawPannel.SetTag("UpdateData", DataUpdate);
                        }
                    }
                    break;
                }

                #endregion

                #region BD_PolarGraphEx極圖

                // Polar graphs take the common flow with BD_PolarGraph data.
                case "BD_PolarGraphEx":
                {
                    // The cast gives typed access to the polar graph.
                    var ItemTemp = (BD_PolarGraphEx)AddItem;
                    //判斷是否為新增
                    if (ItemTemp.DrawData == null){ ItemTemp.DrawData = new BD_PolarGraph(); }
                    if (FucnType == DrawItemFuncType.ItemNewAdd){ //開啟編輯視窗並新增進去
                        // The graph is marked with BD_InsertLargeTypes.file on add.
                        ItemTemp.DrawLargeType = BD_InsertLargeTypes.file;
                        // A new layer is attached.
                        ItemTemp.DrawData.GraphicLayer = new BD_GraphicsLayer(); //圖層要先要指定給它
                        init_ObjectData(project, ItemTemp.DrawData);
                        // Its position comes from PointTrans.
                        ItemTemp.DrawData.GraphicLayer.Point = DrawPannel.PointTrans(ItemTemp.Points);
                        ItemTemp.DrawData.GraphicLayer.ObjectKey = ItemTemp.Key = DrawKey;
                        if (IsSettting){
                            var setForm = new FrmSet(this, ItemTemp.DrawData);
                            ItemTemp.DrawData.ClearChanged();
                            bool? dialogResult = setForm.ShowDialog();
                            // A cancelled polar graph is not registered.
                            if (dialogResult == false){ return false; }
                        }
                        // The graph loads its confirmed data.
                        ItemTemp.LoadData(ItemTemp.DrawData);
                        screen.AllObjects.Add(ItemTemp.DrawData);
                        // The graph is inserted into the panel.
                        DrawPannel.InsertItemAdd(new List<ShapeEx> { ItemTemp });
                    } else{ //設定參數
                        var DataBefore = new BD_PolarGraph();
                        var DataUpdate = new BD_PolarGraph();
                        // The before value is captured.
                        DataBefore = iasm.Convert.CopyHwCommStruct(ItemTemp.DrawData); //修改前的參數
                        var setForm = new FrmSet(this, ItemTemp.DrawData);
                        ItemTemp.DrawData.ClearChanged();
                        bool? dialogResult = setForm.ShowDialog(); //開啟編輯視窗
                        if (dialogResult == true){
                            // IsUpdate follows AnyChanged.
                            IsUpdate = ItemTemp.DrawData.AnyChanged;
                            // The result is cast to BD_PolarGraph.
                            ItemTemp.LoadData((UpdateDrawItem(screen, ItemTemp.DrawData) as BD_PolarGraph)); //複製內容
                            DataUpdate = iasm.Convert.CopyHwCommStruct(ItemTemp.DrawData); //修改後的參數
                            // The before value is stored.
                            DrawPannel.SetTag("BeforeData", DataBefore);
                            // The after value is stored.
                            DrawPannel.SetTag("UpdateData", DataUpdate);
                        }
                    }
                    break;
                }

                #endregion

                #region BD_StatisticsGraphEx直方圖

                // Statistics graphs take the common flow with BD_StatisticsGraph data.
                case "BD_StatisticsGraphEx":
                {
                    // The cast gives typed access to the statistics graph.
                    var ItemTemp = (BD_StatisticsGraphEx)AddItem;
                    //判斷是否為新增
                    if (ItemTemp.DrawData == null){ ItemTemp.DrawData = new BD_StatisticsGraph(); }
                    if (FucnType == DrawItemFuncType.ItemNewAdd){ //開啟編輯視窗並新增進去

                        // The graph is marked with BD_InsertLargeTypes.file on add.
                        ItemTemp.DrawLargeType = BD_InsertLargeTypes.file;
                        // A new layer is attached.
                        ItemTemp.DrawData.GraphicLayer = new BD_GraphicsLayer(); //圖層要先要指定給它
                        init_ObjectData(project, ItemTemp.DrawData);
                        // Its position comes from PointTrans.
                        ItemTemp.DrawData.GraphicLayer.Point = DrawPannel.PointTrans(ItemTemp.Points);
                        ItemTemp.DrawData.GraphicLayer.ObjectKey = ItemTemp.Key = DrawKey;
                        if (IsSettting){
                            var setForm = new FrmSet(this, ItemTemp.DrawData);
                            ItemTemp.DrawData.ClearChanged();
                            bool? dialogResult = setForm.ShowDialog();
                            // A false result drops the statistics graph.
                            if (dialogResult == false){ return false; }
                        }
                        // The graph loads its confirmed data.
                        ItemTemp.LoadData(ItemTemp.DrawData);
                        screen.AllObjects.Add(ItemTemp.DrawData);
                        // The graph is inserted into the panel.
                        DrawPannel.InsertItemAdd(new List<ShapeEx> { ItemTemp });
                    } else{ //設定參數
                        var DataBefore = new BD_StatisticsGraph();
                        var DataUpdate = new BD_StatisticsGraph();
                        // The before value is captured.
                        DataBefore = iasm.Convert.CopyHwCommStruct(ItemTemp.DrawData); //修改前的參數
                        var setForm = new FrmSet(this, ItemTemp.DrawData);
                        ItemTemp.DrawData.ClearChanged();
                        bool? dialogResult = setForm.ShowDialog(); //開啟編輯視窗
                        if (dialogResult == true){
                            // IsUpdate follows AnyChanged.
                            IsUpdate = ItemTemp.DrawData.AnyChanged;
                            // The result is cast to BD_StatisticsGraph.
                            ItemTemp.LoadData((UpdateDrawItem(screen, ItemTemp.DrawData) as BD_StatisticsGraph)); //複製內容
                            DataUpdate = iasm.Convert.CopyHwCommStruct(ItemTemp.DrawData); //修改後的參數
                            // The before value is stored.
                            DrawPannel.SetTag("BeforeData", DataBefore);
                            // The after value is stored.
                            DrawPannel.SetTag("UpdateData", DataUpdate);
                        }
                    }
                    break;
                }

                #endregion

                #region BD_PannelGraphEx面板圖形輸入

                // Panel graph inputs take the common flow with BD_PannelGraph data. This is a
                // separate case from BD_PannelEx above.
                case "BD_PannelGraphEx":
                {
                    // The cast gives typed access to the panel graph.
                    var ItemTemp = (BD_PannelGraphEx)AddItem;
                    //判斷是否為新增
                    if (ItemTemp.DrawData == null){ ItemTemp.DrawData = new BD_PannelGraph(); }
                    if (FucnType == DrawItemFuncType.ItemNewAdd){ //開啟編輯視窗並新增進去
                        // The panel graph is marked with BD_InsertLargeTypes.file on add.
                        ItemTemp.DrawLargeType = BD_InsertLargeTypes.file;
                        // A new layer is attached.
                        ItemTemp.DrawData.GraphicLayer = new BD_GraphicsLayer(); //圖層要先要指定給它
                        init_ObjectData(project, ItemTemp.DrawData);
                        // Its position comes from PointTrans.
                        ItemTemp.DrawData.GraphicLayer.Point = DrawPannel.PointTrans(ItemTemp.Points);
                        ItemTemp.DrawData.GraphicLayer.ObjectKey = ItemTemp.Key = DrawKey;
                        if (IsSettting){
                            var setForm = new FrmSet(this, ItemTemp.DrawData);
                            ItemTemp.DrawData.ClearChanged();
                            bool? dialogResult = setForm.ShowDialog();
                            // A cancelled panel graph is not registered.
                            if (dialogResult == false){ return false; }
                        }
                        // The panel graph loads its confirmed data.
                        ItemTemp.LoadData(ItemTemp.DrawData);
                        screen.AllObjects.Add(ItemTemp.DrawData);
                        // The panel graph is inserted into the drawing panel.
                        DrawPannel.InsertItemAdd(new List<ShapeEx> { ItemTemp });
                    } else{ //設定參數
                        var DataBefore = new BD_PannelGraph();
                        var DataUpdate = new BD_PannelGraph();
                        // The before value is captured.
                        DataBefore = iasm.Convert.CopyHwCommStruct(ItemTemp.DrawData); //修改前的參數
                        var setForm = new FrmSet(this, ItemTemp.DrawData);
                        ItemTemp.DrawData.ClearChanged();
                        bool? dialogResult = setForm.ShowDialog(); //開啟編輯視窗
                        if (dialogResult == true){
                            // IsUpdate follows AnyChanged.
                            IsUpdate = ItemTemp.DrawData.AnyChanged;
                            // The result is cast to BD_PannelGraph.
                            ItemTemp.LoadData((UpdateDrawItem(screen, ItemTemp.DrawData) as BD_PannelGraph)); //複製內容
                            DataUpdate = iasm.Convert.CopyHwCommStruct(ItemTemp.DrawData); //修改後的參數
                            // The before value is stored.
                            DrawPannel.SetTag("BeforeData", DataBefore);
                            // The after value is stored.
                            DrawPannel.SetTag("UpdateData", DataUpdate);
                        }
                    }
                    break;
                }

                #endregion

                #region BD_PieGraphEx派圖

                // Pie graphs take the common flow with BD_PieGraph data.
                case "BD_PieGraphEx":
                {
                    // The cast gives typed access to the pie graph.
                    var ItemTemp = (BD_PieGraphEx)AddItem;
                    //判斷是否為新增
                    if (ItemTemp.DrawData == null){ ItemTemp.DrawData = new BD_PieGraph(); }
                    if (FucnType == DrawItemFuncType.ItemNewAdd){ //開啟編輯視窗並新增進去
                        // The pie graph is marked with BD_InsertLargeTypes.file on add.
                        ItemTemp.DrawLargeType = BD_InsertLargeTypes.file;
                        // A new layer is attached.
                        ItemTemp.DrawData.GraphicLayer = new BD_GraphicsLayer(); //圖層要先要指定給它
                        init_ObjectData(project, ItemTemp.DrawData);
                        // Its position comes from PointTrans.
                        ItemTemp.DrawData.GraphicLayer.Point = DrawPannel.PointTrans(ItemTemp.Points);
                        ItemTemp.DrawData.GraphicLayer.ObjectKey = ItemTemp.Key = DrawKey;
                        if (IsSettting){
                            var setForm = new FrmSet(this, ItemTemp.DrawData);
                            ItemTemp.DrawData.ClearChanged();
                            bool? dialogResult = setForm.ShowDialog();
                            // A false result drops the pie graph.
                            if (dialogResult == false){ return false; }
                        }
                        // The pie graph loads its confirmed data.
                        ItemTemp.LoadData(ItemTemp.DrawData);
                        screen.AllObjects.Add(ItemTemp.DrawData);
                        // The pie graph is inserted into the panel.
                        DrawPannel.InsertItemAdd(new List<ShapeEx> { ItemTemp });
                    } else{ //設定參數
                        var DataBefore = new BD_PieGraph();
                        var DataUpdate = new BD_PieGraph();
                        // The before value is captured.
                        DataBefore = iasm.Convert.CopyHwCommStruct(ItemTemp.DrawData); //修改前的參數
                        var setForm = new FrmSet(this, ItemTemp.DrawData);
                        ItemTemp.DrawData.ClearChanged();
                        bool? dialogResult = setForm.ShowDialog(); //開啟編輯視窗
                        if (dialogResult == true){
                            // IsUpdate follows AnyChanged.
                            IsUpdate = ItemTemp.DrawData.AnyChanged;
                            // The result is cast to BD_PieGraph.
                            ItemTemp.LoadData((UpdateDrawItem(screen, ItemTemp.DrawData) as BD_PieGraph)); //複製內容
                            DataUpdate = iasm.Convert.CopyHwCommStruct(ItemTemp.DrawData); //修改後的參數
                            // The before value is stored.
                            DrawPannel.SetTag("BeforeData", DataBefore);
                            // The after value is stored.
                            DrawPannel.SetTag("UpdateData", DataUpdate);
                        }
                    }
                    break;
                }

                #endregion

                #region BD_SingleWireDrawingEx單線圖

                // Single-wire drawings take the common flow with BD_SingleWireDrawing data.
                case "BD_SingleWireDrawingEx":
                {
                    // The cast gives typed access to the single-wire drawing.
                    var ItemTemp = (BD_SingleWireDrawingEx)AddItem;
                    //判斷是否為新增
                    if (ItemTemp.DrawData == null){ ItemTemp.DrawData = new BD_SingleWireDrawing(); }
                    if (FucnType == DrawItemFuncType.ItemNewAdd){ //開啟編輯視窗並新增進去

                        // The drawing is marked with BD_InsertLargeTypes.file on add.
                        ItemTemp.DrawLargeType = BD_InsertLargeTypes.file;
                        // A new layer is attached.
                        ItemTemp.DrawData.GraphicLayer = new BD_GraphicsLayer(); //圖層要先要指定給它
                        init_ObjectData(project, ItemTemp.DrawData);
                        // Its position comes from PointTrans.
                        ItemTemp.DrawData.GraphicLayer.Point = DrawPannel.PointTrans(ItemTemp.Points);
                        ItemTemp.DrawData.GraphicLayer.ObjectKey = ItemTemp.Key = DrawKey;
                        if (IsSettting){
                            var setForm = new FrmSet(this, ItemTemp.DrawData);
                            ItemTemp.DrawData.ClearChanged();
                            bool? dialogResult = setForm.ShowDialog();
                            // A cancelled single-wire drawing is not registered.
                            if (dialogResult == false){ return false; }
                        }
                        // The drawing loads its confirmed data.
                        ItemTemp.LoadData(ItemTemp.DrawData);
                        screen.AllObjects.Add(ItemTemp.DrawData);
                        // The drawing is inserted into the panel.
                        DrawPannel.InsertItemAdd(new List<ShapeEx> { ItemTemp });
                    } else{ //設定參數
                        var DataBefore = new BD_SingleWireDrawing();
                        var DataUpdate = new BD_SingleWireDrawing();
                        // The before value is captured.
                        DataBefore = iasm.Convert.CopyHwCommStruct(ItemTemp.DrawData); //修改前的參數
                        var setForm = new FrmSet(this, ItemTemp.DrawData);
                        ItemTemp.DrawData.ClearChanged();
                        bool? dialogResult = setForm.ShowDialog(); //開啟編輯視窗
                        if (dialogResult == true){
                            // IsUpdate follows AnyChanged.
                            IsUpdate = ItemTemp.DrawData.AnyChanged;
                            // The result is cast to BD_SingleWireDrawing.
                            ItemTemp.LoadData((UpdateDrawItem(screen, ItemTemp.DrawData) as BD_SingleWireDrawing)); //複製內容
                            DataUpdate = iasm.Convert.CopyHwCommStruct(ItemTemp.DrawData); //修改後的參數
                            // The before value is stored.
                            DrawPannel.SetTag("BeforeData", DataBefore);
                            // The after value is stored.
                            DrawPannel.SetTag("UpdateData", DataUpdate);
                        }
                    }
                    break;
                }

                #endregion

                #region BD_TimeBaseGraphEx時基圖

                // Time-base graphs take the common flow with BD_TimeBaseGraph data. Its name
                // differs from BD_TimebaseXYGraphEx in letter case, and the switch treats the two
                // as separate cases.
                case "BD_TimeBaseGraphEx":
                {
                    // The cast gives typed access to the time-base graph.
                    var ItemTemp = (BD_TimeBaseGraphEx)AddItem;
                    //判斷是否為新增
                    if (ItemTemp.DrawData == null){ ItemTemp.DrawData = new BD_TimeBaseGraph(); }
                    if (FucnType == DrawItemFuncType.ItemNewAdd){ //開啟編輯視窗並新增進去
                        // The graph is marked with BD_InsertLargeTypes.file on add.
                        ItemTemp.DrawLargeType = BD_InsertLargeTypes.file;
                        // A new layer is attached.
                        ItemTemp.DrawData.GraphicLayer = new BD_GraphicsLayer(); //圖層要先要指定給它
                        init_ObjectData(project, ItemTemp.DrawData);
                        // Its position comes from PointTrans.
                        ItemTemp.DrawData.GraphicLayer.Point = DrawPannel.PointTrans(ItemTemp.Points);
                        ItemTemp.DrawData.GraphicLayer.ObjectKey = ItemTemp.Key = DrawKey;
                        if (IsSettting){
                            var setForm = new FrmSet(this, ItemTemp.DrawData);
                            ItemTemp.DrawData.ClearChanged();
                            bool? dialogResult = setForm.ShowDialog();
                            // A false result drops the time-base graph.
                            if (dialogResult == false){ return false; }
                        }
                        // The graph loads its confirmed data.
                        ItemTemp.LoadData(ItemTemp.DrawData);
                        screen.AllObjects.Add(ItemTemp.DrawData);
                        // The graph is inserted into the panel.
                        DrawPannel.InsertItemAdd(new List<ShapeEx> { ItemTemp });
                    } else{ //設定參數
                        var DataBefore = new BD_TimeBaseGraph();
                        var DataUpdate = new BD_TimeBaseGraph();
                        // The before value is captured.
                        DataBefore = iasm.Convert.CopyHwCommStruct(ItemTemp.DrawData); //修改前的參數
                        var setForm = new FrmSet(this, ItemTemp.DrawData);
                        ItemTemp.DrawData.ClearChanged();
                        bool? dialogResult = setForm.ShowDialog(); //開啟編輯視窗
                        if (dialogResult == true){
                            // IsUpdate follows AnyChanged.
                            IsUpdate = ItemTemp.DrawData.AnyChanged;
                            // The result is cast to BD_TimeBaseGraph.
                            ItemTemp.LoadData((UpdateDrawItem(screen, ItemTemp.DrawData) as BD_TimeBaseGraph)); //複製內容
                            DataUpdate = iasm.Convert.CopyHwCommStruct(ItemTemp.DrawData); //修改後的參數
                            // The before value is stored.
                            DrawPannel.SetTag("BeforeData", DataBefore);
                            // The after value is stored.
                            DrawPannel.SetTag("UpdateData", DataUpdate);
                        }
                    }
                    break;
                }

                #endregion

                #region BD_SpectrumGraphEx頻譜圖

                // Spectrum graphs take the common flow with BD_SpectrumGraph data.
                case "BD_SpectrumGraphEx":
                {
                    // The cast gives typed access to the spectrum graph.
                    var ItemTemp = (BD_SpectrumGraphEx)AddItem;
                    //判斷是否為新增
                    if (ItemTemp.DrawData == null){ ItemTemp.DrawData = new BD_SpectrumGraph(); }
                    if (FucnType == DrawItemFuncType.ItemNewAdd){ //開啟編輯視窗並新增進去
                        // The graph is marked with BD_InsertLargeTypes.file on add.
                        ItemTemp.DrawLargeType = BD_InsertLargeTypes.file;
                        // A new layer is attached.
                        ItemTemp.DrawData.GraphicLayer = new BD_GraphicsLayer(); //圖層要先要指定給它
                        init_ObjectData(project, ItemTemp.DrawData);
                        // Its position comes from PointTrans.
                        ItemTemp.DrawData.GraphicLayer.Point = DrawPannel.PointTrans(ItemTemp.Points);
                        ItemTemp.DrawData.GraphicLayer.ObjectKey = ItemTemp.Key = DrawKey;
                        if (IsSettting){
                            var setForm = new FrmSet(this, ItemTemp.DrawData);
                            ItemTemp.DrawData.ClearChanged();
                            bool? dialogResult = setForm.ShowDialog();
                            // A cancelled spectrum graph is not registered.
                            if (dialogResult == false){ return false; }
                        }
                        // The graph loads its confirmed data.
                        ItemTemp.LoadData(ItemTemp.DrawData);
                        screen.AllObjects.Add(ItemTemp.DrawData);
                        // The graph is inserted into the panel.
                        DrawPannel.InsertItemAdd(new List<ShapeEx> { ItemTemp });
                    } else{ //設定參數
                        var DataBefore = new BD_SpectrumGraph();
                        var DataUpdate = new BD_SpectrumGraph();
                        // The before value is captured.
                        DataBefore = iasm.Convert.CopyHwCommStruct(ItemTemp.DrawData); //修改前的參數
                        var setForm = new FrmSet(this, ItemTemp.DrawData);
                        ItemTemp.DrawData.ClearChanged();
                        bool? dialogResult = setForm.ShowDialog(); //開啟編輯視窗
                        if (dialogResult == true){
                            // IsUpdate follows AnyChanged.
                            IsUpdate = ItemTemp.DrawData.AnyChanged;
                            // The result is cast to BD_SpectrumGraph.
                            ItemTemp.LoadData((UpdateDrawItem(screen, ItemTemp.DrawData) as BD_SpectrumGraph)); //複製內容
                            DataUpdate = iasm.Convert.CopyHwCommStruct(ItemTemp.DrawData); //修改後的參數
                            // The before value is stored.
                            DrawPannel.SetTag("BeforeData", DataBefore);
                            // The after value is stored.
                            DrawPannel.SetTag("UpdateData", DataUpdate);
                        }
                    }
                    break;
                }

                #endregion

                #region BD_RadarGraphEx雷達圖

                // Radar graphs are the last case in the switch. They take the common flow with
                // BD_RadarGraph data.
                case "BD_RadarGraphEx":
                {
                    // The cast gives typed access to the radar graph.
                    var ItemTemp = (BD_RadarGraphEx)AddItem;
                    //判斷是否為新增
                    if (ItemTemp.DrawData == null){ ItemTemp.DrawData = new BD_RadarGraph(); }
                    if (FucnType == DrawItemFuncType.ItemNewAdd){ //開啟編輯視窗並新增進去
                        // The graph is marked with BD_InsertLargeTypes.file on add.
                        ItemTemp.DrawLargeType = BD_InsertLargeTypes.file;
                        // A new layer is attached.
                        ItemTemp.DrawData.GraphicLayer = new BD_GraphicsLayer(); //圖層要先要指定給它
                        init_ObjectData(project, ItemTemp.DrawData);
                        // Its position comes from PointTrans.
                        ItemTemp.DrawData.GraphicLayer.Point = DrawPannel.PointTrans(ItemTemp.Points);
                        ItemTemp.DrawData.GraphicLayer.ObjectKey = ItemTemp.Key = DrawKey;
                        if (IsSettting){
                            var setForm = new FrmSet(this, ItemTemp.DrawData);
                            ItemTemp.DrawData.ClearChanged();
                            bool? dialogResult = setForm.ShowDialog();
                            // A false result drops the radar graph.
                            if (dialogResult == false){ return false; }
                        }
                        // The graph loads its confirmed data.
                        ItemTemp.LoadData(ItemTemp.DrawData);
                        screen.AllObjects.Add(ItemTemp.DrawData);
                        // The graph is inserted into the panel.
                        DrawPannel.InsertItemAdd(new List<ShapeEx> { ItemTemp });
                    } else{ //設定參數
                        var DataBefore = new BD_RadarGraph();
                        var DataUpdate = new BD_RadarGraph();
                        // The before value is captured.
                        DataBefore = iasm.Convert.CopyHwCommStruct(ItemTemp.DrawData); //修改前的參數
                        var setForm = new FrmSet(this, ItemTemp.DrawData);
                        ItemTemp.DrawData.ClearChanged();
                        bool? dialogResult = setForm.ShowDialog(); //開啟編輯視窗
                        if (dialogResult == true){
                            // IsUpdate follows AnyChanged.
                            IsUpdate = ItemTemp.DrawData.AnyChanged;
                            // The result is cast to BD_RadarGraph.
                            ItemTemp.LoadData((UpdateDrawItem(screen, ItemTemp.DrawData) as BD_RadarGraph)); //複製內容
                            DataUpdate = iasm.Convert.CopyHwCommStruct(ItemTemp.DrawData); //修改後的參數
                            // The before value is stored.
                            DrawPannel.SetTag("BeforeData", DataBefore);
                            // The after value is stored.
                            DrawPannel.SetTag("UpdateData", DataUpdate);
                        }
                    }
                    break;
                }

                #endregion
            }
            // Every path that does not return false early ends here. The result is true only for a
            // confirmed edit with changes. For example, renaming text and pressing OK gives true,
            // pressing OK with no edits gives false, and adding a new item gives false.
            return IsUpdate;
        }

        #endregion
    }
}
