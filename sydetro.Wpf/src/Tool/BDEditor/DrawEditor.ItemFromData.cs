/*
 * Turns a stored drawing or component record into its matching editor shape object and, by
 * default, places that shape on the drawing panel. DrawItemTrans picks one branch by the record's
 * exact runtime type and creates the paired "Ex" shape. It tags the shape with a DrawType and, for
 * the display and graph components, with a DrawLargeType of Component. Each branch uses either the
 * caller's record or the result of iasm.Convert.CopyHwCommStruct, feeds the record's stored points
 * through the panel's PointTrans into InitPointItem, links the shape to the panel through Frmmain,
 * and then calls LoadData. The finished shape is passed to the panel's InsertItemAdd when
 * isPannelAdd is set, and is then returned; it is null when the record was null or matched no
 * branch.
 */
using sydetro.Type;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace sydetro.Wpf.Tool.BDEditor
{
    /// <summary>
    /// Component.Draw編輯器
    /// 基本圖形轉換相關程式碼
    /// </summary>
    public partial class DrawEditor : UserControl
    {
        /// <summary>
        /// 動態產生的動態繪圖，基本型別
        /// </summary>
        /// <param name="NewData">Component.Draw相關資料儲存結構</param>
        /// <param name="isPannelAdd">是否直接加入繪圖區</param>
        /// <param name="isCopy">是否產生一份拷貝</param>
        /// <returns>如果true = 動態產生的繪圖物件, false = NULL</returns>
        public ShapeEx DrawItemTrans(MainDraw DrawPannel,
                                     EditorCommStruct NewData,
                                     bool isPannelAdd = true,
                                     bool isCopy = false, bool isTransData = false)
        {
            // Stays null unless one of the type branches below assigns it, so a record of any type
            // not listed here reaches the end of the method as null.
            ShapeEx nShapeEx = null;
            // A null record returns at once, before the panel insert at the end, so nothing is
            // added to DrawPannel even when isPannelAdd is true.
            if (NewData == null) return nShapeEx;
            //踢除Type
            System.Type nType = NewData.GetType();
            #region 物件分類
            // Every branch compares the exact runtime type with ==, so only a record whose class
            // is exactly BD_DrawLine lands here, and an instance of a class derived from it
            // matches no branch. The tests are separate if statements rather than else-if, but
            // each one names a different type, so at most one of them can be true for a given
            // record.
            if (nType == typeof(BD_DrawLine))
            {
                //不是拷貝才進行強制轉換
                BD_DrawLineEx tmp = new BD_DrawLineEx();
                // Plain lines are the only branch that uses InsertTypes.Line as the shape's
                // DrawType.
                tmp.DrawType = InsertTypes.Line;
                BD_DrawLine tmpStruct;
                // Without isCopy, tmpStruct is the very object the caller passed in, so any later
                // change to its fields is a change to the caller's instance. Because the type test
                // above already matched, this cast cannot produce null.
                if (!isCopy) tmpStruct = NewData as BD_DrawLine;
                else
                {
                    tmpStruct = new BD_DrawLine();
                    // With isCopy, the record used from here on is whatever CopyHwCommStruct
                    // returns for the cast input, so the shape is built from that result and not
                    // from NewData itself.
                    tmpStruct = iasm.Convert.CopyHwCommStruct<BD_DrawLine>(NewData as BD_DrawLine);
                }

                // The stored points are converted by DrawPannel.PointTrans before InitPointItem
                // receives them. With an empty point list both calls are skipped and the shape
                // still goes on to LoadData with no point items set here. A null GraphicLayer or
                // Point list is not checked and would throw at this line.
                if (tmpStruct.GraphicLayer.Point.Count != 0) tmp.InitPointItem(DrawPannel.PointTrans(tmpStruct.GraphicLayer.Point));
                // Frmmain is only assigned here, not dereferenced, so a null DrawPannel gets past
                // this line. It would fail earlier at PointTrans when points exist, or later at
                // InsertItemAdd when isPannelAdd is true.
                tmp.Frmmain = DrawPannel;
                // In every branch LoadData is the last setup step, called after DrawType, any
                // point items and Frmmain are already on the shape.
                tmp.LoadData(tmpStruct);

                // The shape is held through its ShapeEx base type, so the single insert-and-return
                // path after the branches serves every record type.
                nShapeEx = tmp;
            }
            // Multi-segment lines follow the same steps as the single line branch, but pair with
            // BD_DrawMultiLineEx and InsertTypes.MultiLine.
            if (nType == typeof(BD_DrawMultiLine))
            {
                //不是拷貝才進行強制轉換
                BD_DrawMultiLineEx tmp = new BD_DrawMultiLineEx();
                // MultiLine is a separate DrawType from Line, so the two line records are not
                // treated as the same insert shape.
                tmp.DrawType = InsertTypes.MultiLine;
                BD_DrawMultiLine tmpStruct;
                if (!isCopy) tmpStruct = NewData as BD_DrawMultiLine;
                else
                {
                    tmpStruct = new BD_DrawMultiLine();
                    tmpStruct = iasm.Convert.CopyHwCommStruct<BD_DrawMultiLine>(NewData as BD_DrawMultiLine);
                }

                if (tmpStruct.GraphicLayer.Point.Count != 0) tmp.InitPointItem(DrawPannel.PointTrans(tmpStruct.GraphicLayer.Point));
                tmp.Frmmain = DrawPannel;
                tmp.LoadData(tmpStruct);

                nShapeEx = tmp;
            }
            // Rectangle records pair with BD_DrawRectEx. InsertTypes.Rectangle is set here, and it
            // is also the DrawType given to text, image and every component branch further down.
            if (nType == typeof(BD_DrawRect))
            {
                //不是拷貝才進行強制轉換
                BD_DrawRectEx tmp = new BD_DrawRectEx();
                tmp.DrawType = InsertTypes.Rectangle;
                BD_DrawRect tmpStruct;
                if (!isCopy) tmpStruct = NewData as BD_DrawRect;
                else
                {
                    tmpStruct = new BD_DrawRect();
                    tmpStruct = iasm.Convert.CopyHwCommStruct<BD_DrawRect>(NewData as BD_DrawRect);
                }

                if (tmpStruct.GraphicLayer.Point.Count != 0) tmp.InitPointItem(DrawPannel.PointTrans(tmpStruct.GraphicLayer.Point));
                tmp.Frmmain = DrawPannel;
                tmp.LoadData(tmpStruct);

                nShapeEx = tmp;
            }
            // Rounded rectangles get their own InsertTypes.RoundRect value rather than sharing
            // Rectangle with the plain rectangle branch.
            if (nType == typeof(BD_DrawRoundRectangle))
            {
                //不是拷貝才進行強制轉換
                BD_DrawRoundRectangleEx tmp = new BD_DrawRoundRectangleEx();
                tmp.DrawType = InsertTypes.RoundRect;
                BD_DrawRoundRectangle tmpStruct;
                if (!isCopy) tmpStruct = NewData as BD_DrawRoundRectangle;
                else
                {
                    tmpStruct = new BD_DrawRoundRectangle();
                    tmpStruct = iasm.Convert.CopyHwCommStruct<BD_DrawRoundRectangle>(NewData as BD_DrawRoundRectangle);
                }

                if (tmpStruct.GraphicLayer.Point.Count != 0) tmp.InitPointItem(DrawPannel.PointTrans(tmpStruct.GraphicLayer.Point));
                tmp.Frmmain = DrawPannel;
                tmp.LoadData(tmpStruct);

                nShapeEx = tmp;
            }
            if (nType == typeof(BD_DrawPolygon))
            {
                //不是拷貝才進行強制轉換
                BD_DrawPolygonEx tmp = new BD_DrawPolygonEx();
                tmp.DrawType = InsertTypes.Polygon;
                BD_DrawPolygon tmpStruct;
                if (!isCopy) tmpStruct = NewData as BD_DrawPolygon;
                else
                {
                    tmpStruct = new BD_DrawPolygon();
                    tmpStruct = iasm.Convert.CopyHwCommStruct<BD_DrawPolygon>(NewData as BD_DrawPolygon);
                }

                if (tmpStruct.GraphicLayer.Point.Count != 0) tmp.InitPointItem(DrawPannel.PointTrans(tmpStruct.GraphicLayer.Point));
                tmp.Frmmain = DrawPannel;
                tmp.LoadData(tmpStruct);

                nShapeEx = tmp;
            }
            // Circle records pair with BD_DrawCircleEx and InsertTypes.Circle. As in every branch,
            // a record with no points still yields a shape, only without InitPointItem.
            if (nType == typeof(BD_DrawCircle))
            {
                //不是拷貝才進行強制轉換
                BD_DrawCircleEx tmp = new BD_DrawCircleEx();
                tmp.DrawType = InsertTypes.Circle;
                BD_DrawCircle tmpStruct;
                if (!isCopy) tmpStruct = NewData as BD_DrawCircle;
                else
                {
                    tmpStruct = new BD_DrawCircle();
                    tmpStruct = iasm.Convert.CopyHwCommStruct<BD_DrawCircle>(NewData as BD_DrawCircle);
                }

                if (tmpStruct.GraphicLayer.Point.Count != 0) tmp.InitPointItem(DrawPannel.PointTrans(tmpStruct.GraphicLayer.Point));
                tmp.Frmmain = DrawPannel;
                tmp.LoadData(tmpStruct);

                nShapeEx = tmp;
            }
            // Text records use BD_DrawTextEx, but their DrawType is not text-specific.
            if (nType == typeof(BD_DrawText))
            {
                //不是拷貝才進行強制轉換
                BD_DrawTextEx tmp = new BD_DrawTextEx();
                // Text shares InsertTypes.Rectangle with plain rectangles, so BD_DrawTextEx, and
                // not DrawType, is what sets a text item apart from a rectangle at this stage.
                tmp.DrawType = InsertTypes.Rectangle;
                BD_DrawText tmpStruct;
                if (!isCopy) tmpStruct = NewData as BD_DrawText;
                else
                {
                    tmpStruct = new BD_DrawText();
                    tmpStruct = iasm.Convert.CopyHwCommStruct<BD_DrawText>(NewData as BD_DrawText);
                }

                if (tmpStruct.GraphicLayer.Point.Count != 0) tmp.InitPointItem(DrawPannel.PointTrans(tmpStruct.GraphicLayer.Point));
                tmp.Frmmain = DrawPannel;
                tmp.LoadData(tmpStruct);

                nShapeEx = tmp;
            }
            // Chord records pair with BD_DrawChordEx and their own InsertTypes.Chord value.
            if (nType == typeof(BD_DrawChord))
            {
                //不是拷貝才進行強制轉換
                BD_DrawChordEx tmp = new BD_DrawChordEx();
                tmp.DrawType = InsertTypes.Chord;
                BD_DrawChord tmpStruct;
                if (!isCopy) tmpStruct = NewData as BD_DrawChord;
                else
                {
                    tmpStruct = new BD_DrawChord();
                    tmpStruct = iasm.Convert.CopyHwCommStruct<BD_DrawChord>(NewData as BD_DrawChord);
                }

                if (tmpStruct.GraphicLayer.Point.Count != 0) tmp.InitPointItem(DrawPannel.PointTrans(tmpStruct.GraphicLayer.Point));
                tmp.Frmmain = DrawPannel;
                tmp.LoadData(tmpStruct);

                nShapeEx = tmp;
            }
            // Arc records pair with BD_DrawArcEx and InsertTypes.Arc. Apart from the types named,
            // the steps match the chord branch above.
            if (nType == typeof(BD_DrawArc))
            {
                //不是拷貝才進行強制轉換
                BD_DrawArcEx tmp = new BD_DrawArcEx();
                tmp.DrawType = InsertTypes.Arc;
                BD_DrawArc tmpStruct;
                if (!isCopy) tmpStruct = NewData as BD_DrawArc;
                else
                {
                    tmpStruct = new BD_DrawArc();
                    tmpStruct = iasm.Convert.CopyHwCommStruct<BD_DrawArc>(NewData as BD_DrawArc);
                }

                if (tmpStruct.GraphicLayer.Point.Count != 0) tmp.InitPointItem(DrawPannel.PointTrans(tmpStruct.GraphicLayer.Point));
                tmp.Frmmain = DrawPannel;
                tmp.LoadData(tmpStruct);

                nShapeEx = tmp;
            }
            // Custom records pair with BD_DrawCustomEx and InsertTypes.Custom. The copy, point and
            // load steps are the same as in every other branch.
            if (nType == typeof(BD_DrawCustom))
            {
                //不是拷貝才進行強制轉換
                BD_DrawCustomEx tmp = new BD_DrawCustomEx();
                tmp.DrawType = InsertTypes.Custom;
                BD_DrawCustom tmpStruct;
                if (!isCopy) tmpStruct = NewData as BD_DrawCustom;
                else
                {
                    tmpStruct = new BD_DrawCustom();
                    tmpStruct = iasm.Convert.CopyHwCommStruct<BD_DrawCustom>(NewData as BD_DrawCustom);
                }

                if (tmpStruct.GraphicLayer.Point.Count != 0) tmp.InitPointItem(DrawPannel.PointTrans(tmpStruct.GraphicLayer.Point));
                tmp.Frmmain = DrawPannel;
                tmp.LoadData(tmpStruct);

                nShapeEx = tmp;
            }
            // Fan records pair with BD_DrawFanEx and InsertTypes.Fan, the last basic shape with a
            // DrawType of its own.
            if (nType == typeof(BD_DrawFan))
            {
                //不是拷貝才進行強制轉換
                BD_DrawFanEx tmp = new BD_DrawFanEx();
                tmp.DrawType = InsertTypes.Fan;
                BD_DrawFan tmpStruct;
                if (!isCopy) tmpStruct = NewData as BD_DrawFan;
                else
                {
                    tmpStruct = new BD_DrawFan();
                    tmpStruct = iasm.Convert.CopyHwCommStruct<BD_DrawFan>(NewData as BD_DrawFan);
                }

                if (tmpStruct.GraphicLayer.Point.Count != 0) tmp.InitPointItem(DrawPannel.PointTrans(tmpStruct.GraphicLayer.Point));
                tmp.Frmmain = DrawPannel;
                tmp.LoadData(tmpStruct);

                nShapeEx = tmp;
            }
            // Image records pair with BD_DrawImageEx. Like text, they take the Rectangle DrawType
            // and leave DrawLargeType unset.
            if (nType == typeof(BD_DrawImage))
            {
                //不是拷貝才進行強制轉換
                BD_DrawImageEx tmp = new BD_DrawImageEx();
                tmp.DrawType = InsertTypes.Rectangle;
                BD_DrawImage tmpStruct;
                if (!isCopy) tmpStruct = NewData as BD_DrawImage;
                else
                {
                    tmpStruct = new BD_DrawImage();
                    tmpStruct = iasm.Convert.CopyHwCommStruct<BD_DrawImage>(NewData as BD_DrawImage);
                }

                if (tmpStruct.GraphicLayer.Point.Count != 0) tmp.InitPointItem(DrawPannel.PointTrans(tmpStruct.GraphicLayer.Point));
                tmp.Frmmain = DrawPannel;
                tmp.LoadData(tmpStruct);

                nShapeEx = tmp;
            }

            // Start of the component group. For example, a BD_NumberDisplay with an empty point
            // list and isCopy true gets a copied record, skips InitPointItem, is tagged Rectangle
            // and Component, loads the copy and, with the default isPannelAdd, is inserted into
            // DrawPannel as a one-element list.
            if (nType == typeof(BD_NumberDisplay))
            {
                //不是拷貝才進行強制轉換
                BD_NumberDisplayEx tmp = new BD_NumberDisplayEx();
                tmp.DrawType = InsertTypes.Rectangle;
                // From here to the last branch every shape gets DrawLargeType Component. This is
                // the only setup step these branches add over the text and image branches above.
                tmp.DrawLargeType = BD_InsertLargeTypes.Component;
                BD_NumberDisplay tmpStruct;
                // The shared copy-or-use rule holds here too: without isCopy, the NumberDisplay
                // shape is loaded from the caller's own record object.
                if (!isCopy) tmpStruct = NewData as BD_NumberDisplay;
                else
                {
                    tmpStruct = new BD_NumberDisplay();
                    tmpStruct = iasm.Convert.CopyHwCommStruct<BD_NumberDisplay>(NewData as BD_NumberDisplay);
                }

                // Components go through the same PointTrans conversion as basic shapes, so their
                // stored points are converted exactly as a rectangle's would be.
                if (tmpStruct.GraphicLayer.Point.Count != 0) tmp.InitPointItem(DrawPannel.PointTrans(tmpStruct.GraphicLayer.Point));
                tmp.Frmmain = DrawPannel;
                tmp.LoadData(tmpStruct);

                nShapeEx = tmp;
            }
            // BD_TextDisplay pairs with BD_TextDisplayEx. It takes the Rectangle DrawType and the
            // Component large type, unlike the BD_DrawText primitive, which takes no large type.
            if (nType == typeof(BD_TextDisplay))
            {
                //不是拷貝才進行強制轉換
                BD_TextDisplayEx tmp = new BD_TextDisplayEx();
                tmp.DrawType = InsertTypes.Rectangle;
                tmp.DrawLargeType = BD_InsertLargeTypes.Component;
                BD_TextDisplay tmpStruct;
                if (!isCopy) tmpStruct = NewData as BD_TextDisplay;
                else
                {
                    tmpStruct = new BD_TextDisplay();
                    tmpStruct = iasm.Convert.CopyHwCommStruct<BD_TextDisplay>(NewData as BD_TextDisplay);
                }

                if (tmpStruct.GraphicLayer.Point.Count != 0) tmp.InitPointItem(DrawPannel.PointTrans(tmpStruct.GraphicLayer.Point));
                tmp.Frmmain = DrawPannel;
                tmp.LoadData(tmpStruct);

                nShapeEx = tmp;
            }
            // BD_ImageDisplay pairs with BD_ImageDisplayEx. It is tagged as a component, unlike
            // the BD_DrawImage primitive handled earlier.
            if (nType == typeof(BD_ImageDisplay))
            {
                //不是拷貝才進行強制轉換
                BD_ImageDisplayEx tmp = new BD_ImageDisplayEx();
                tmp.DrawType = InsertTypes.Rectangle;
                tmp.DrawLargeType = BD_InsertLargeTypes.Component;
                BD_ImageDisplay tmpStruct;
                if (!isCopy) tmpStruct = NewData as BD_ImageDisplay;
                else
                {
                    tmpStruct = new BD_ImageDisplay();
                    tmpStruct = iasm.Convert.CopyHwCommStruct<BD_ImageDisplay>(NewData as BD_ImageDisplay);
                }

                if (tmpStruct.GraphicLayer.Point.Count != 0) tmp.InitPointItem(DrawPannel.PointTrans(tmpStruct.GraphicLayer.Point));
                tmp.Frmmain = DrawPannel;
                tmp.LoadData(tmpStruct);

                nShapeEx = tmp;
            }
            // BD_ScreenSwitch pairs with BD_ScreenSwitchEx. Its setup is the same component
            // sequence with no extra fields set here.
            if (nType == typeof(BD_ScreenSwitch))
            {
                //不是拷貝才進行強制轉換
                BD_ScreenSwitchEx tmp = new BD_ScreenSwitchEx();
                tmp.DrawType = InsertTypes.Rectangle;
                tmp.DrawLargeType = BD_InsertLargeTypes.Component;
                BD_ScreenSwitch tmpStruct;
                if (!isCopy) tmpStruct = NewData as BD_ScreenSwitch;
                else
                {
                    tmpStruct = new BD_ScreenSwitch();
                    tmpStruct = iasm.Convert.CopyHwCommStruct<BD_ScreenSwitch>(NewData as BD_ScreenSwitch);
                }

                if (tmpStruct.GraphicLayer.Point.Count != 0) tmp.InitPointItem(DrawPannel.PointTrans(tmpStruct.GraphicLayer.Point));
                tmp.Frmmain = DrawPannel;
                tmp.LoadData(tmpStruct);

                nShapeEx = tmp;
            }
            // BD_Animation pairs with BD_AnimationEx. Like every component, it is tagged Rectangle
            // plus Component before its record is loaded.
            if (nType == typeof(BD_Animation))
            {
                //不是拷貝才進行強制轉換
                BD_AnimationEx tmp = new BD_AnimationEx();
                tmp.DrawType = InsertTypes.Rectangle;
                tmp.DrawLargeType = BD_InsertLargeTypes.Component;
                BD_Animation tmpStruct;
                if (!isCopy) tmpStruct = NewData as BD_Animation;
                else
                {
                    tmpStruct = new BD_Animation();
                    tmpStruct = iasm.Convert.CopyHwCommStruct<BD_Animation>(NewData as BD_Animation);
                }

                if (tmpStruct.GraphicLayer.Point.Count != 0) tmp.InitPointItem(DrawPannel.PointTrans(tmpStruct.GraphicLayer.Point));
                tmp.Frmmain = DrawPannel;
                tmp.LoadData(tmpStruct);

                nShapeEx = tmp;
            }
            // BD_RotateAnimation has its own branch and Ex class, separate from BD_Animation,
            // because the exact type test does not let one branch cover both.
            if (nType == typeof(BD_RotateAnimation))
            {
                //不是拷貝才進行強制轉換
                BD_RotateAnimationEx tmp = new BD_RotateAnimationEx();
                tmp.DrawType = InsertTypes.Rectangle;
                tmp.DrawLargeType = BD_InsertLargeTypes.Component;
                BD_RotateAnimation tmpStruct;
                if (!isCopy) tmpStruct = NewData as BD_RotateAnimation;
                else
                {
                    tmpStruct = new BD_RotateAnimation();
                    tmpStruct = iasm.Convert.CopyHwCommStruct<BD_RotateAnimation>(NewData as BD_RotateAnimation);
                }

                if (tmpStruct.GraphicLayer.Point.Count != 0) tmp.InitPointItem(DrawPannel.PointTrans(tmpStruct.GraphicLayer.Point));
                tmp.Frmmain = DrawPannel;
                tmp.LoadData(tmpStruct);

                nShapeEx = tmp;
            }
            // BD_Pannel pairs with BD_PannelEx and follows the shared component sequence.
            if (nType == typeof(BD_Pannel))
            {
                //不是拷貝才進行強制轉換
                BD_PannelEx tmp = new BD_PannelEx();
                tmp.DrawType = InsertTypes.Rectangle;
                tmp.DrawLargeType = BD_InsertLargeTypes.Component;
                BD_Pannel tmpStruct;
                if (!isCopy) tmpStruct = NewData as BD_Pannel;
                else
                {
                    tmpStruct = new BD_Pannel();
                    tmpStruct = iasm.Convert.CopyHwCommStruct<BD_Pannel>(NewData as BD_Pannel);
                }

                if (tmpStruct.GraphicLayer.Point.Count != 0) tmp.InitPointItem(DrawPannel.PointTrans(tmpStruct.GraphicLayer.Point));
                tmp.Frmmain = DrawPannel;
                tmp.LoadData(tmpStruct);

                nShapeEx = tmp;
            }
            // BD_Datagrid pairs with BD_DatagridEx. When copying, it is built from the
            // CopyHwCommStruct result, as in every other branch.
            if (nType == typeof(BD_Datagrid))
            {
                //不是拷貝才進行強制轉換
                BD_DatagridEx tmp = new BD_DatagridEx();
                tmp.DrawType = InsertTypes.Rectangle;
                tmp.DrawLargeType = BD_InsertLargeTypes.Component;
                BD_Datagrid tmpStruct;
                if (!isCopy) tmpStruct = NewData as BD_Datagrid;
                else
                {
                    tmpStruct = new BD_Datagrid();
                    tmpStruct = iasm.Convert.CopyHwCommStruct<BD_Datagrid>(NewData as BD_Datagrid);
                }

                if (tmpStruct.GraphicLayer.Point.Count != 0) tmp.InitPointItem(DrawPannel.PointTrans(tmpStruct.GraphicLayer.Point));
                tmp.Frmmain = DrawPannel;
                tmp.LoadData(tmpStruct);

                nShapeEx = tmp;
            }
            // BD_DateTime pairs with BD_DateTimeEx and takes the Rectangle and Component tags.
            if (nType == typeof(BD_DateTime))
            {
                //不是拷貝才進行強制轉換
                BD_DateTimeEx tmp = new BD_DateTimeEx();
                tmp.DrawType = InsertTypes.Rectangle;
                tmp.DrawLargeType = BD_InsertLargeTypes.Component;
                BD_DateTime tmpStruct;
                if (!isCopy) tmpStruct = NewData as BD_DateTime;
                else
                {
                    tmpStruct = new BD_DateTime();
                    tmpStruct = iasm.Convert.CopyHwCommStruct<BD_DateTime>(NewData as BD_DateTime);
                }

                if (tmpStruct.GraphicLayer.Point.Count != 0) tmp.InitPointItem(DrawPannel.PointTrans(tmpStruct.GraphicLayer.Point));
                tmp.Frmmain = DrawPannel;
                tmp.LoadData(tmpStruct);

                nShapeEx = tmp;
            }
            // BD_Table pairs with BD_TableEx. An empty point list skips only InitPointItem;
            // Frmmain and LoadData still run.
            if (nType == typeof(BD_Table))
            {
                //不是拷貝才進行強制轉換
                BD_TableEx tmp = new BD_TableEx();
                tmp.DrawType = InsertTypes.Rectangle;
                tmp.DrawLargeType = BD_InsertLargeTypes.Component;
                BD_Table tmpStruct;
                if (!isCopy) tmpStruct = NewData as BD_Table;
                else
                {
                    tmpStruct = new BD_Table();
                    tmpStruct = iasm.Convert.CopyHwCommStruct<BD_Table>(NewData as BD_Table);
                }

                if (tmpStruct.GraphicLayer.Point.Count != 0) tmp.InitPointItem(DrawPannel.PointTrans(tmpStruct.GraphicLayer.Point));
                tmp.Frmmain = DrawPannel;
                tmp.LoadData(tmpStruct);

                nShapeEx = tmp;
            }
            // BD_RectBarGraph pairs with BD_RectBarGraphEx. It is the first of the graph-type
            // components, all of which use the same setup steps.
            if (nType == typeof(BD_RectBarGraph))
            {
                //不是拷貝才進行強制轉換
                BD_RectBarGraphEx tmp = new BD_RectBarGraphEx();
                tmp.DrawType = InsertTypes.Rectangle;
                tmp.DrawLargeType = BD_InsertLargeTypes.Component;
                BD_RectBarGraph tmpStruct;
                if (!isCopy) tmpStruct = NewData as BD_RectBarGraph;
                else
                {
                    tmpStruct = new BD_RectBarGraph();
                    tmpStruct = iasm.Convert.CopyHwCommStruct<BD_RectBarGraph>(NewData as BD_RectBarGraph);
                }

                if (tmpStruct.GraphicLayer.Point.Count != 0) tmp.InitPointItem(DrawPannel.PointTrans(tmpStruct.GraphicLayer.Point));
                tmp.Frmmain = DrawPannel;
                tmp.LoadData(tmpStruct);

                nShapeEx = tmp;
            }
            // BD_LineGraph pairs with BD_LineGraphEx. Despite its name it takes the Rectangle
            // DrawType, not Line or MultiLine.
            if (nType == typeof(BD_LineGraph))
            {
                //不是拷貝才進行強制轉換
                BD_LineGraphEx tmp = new BD_LineGraphEx();
                tmp.DrawType = InsertTypes.Rectangle;
                tmp.DrawLargeType = BD_InsertLargeTypes.Component;
                BD_LineGraph tmpStruct;
                if (!isCopy) tmpStruct = NewData as BD_LineGraph;
                else
                {
                    tmpStruct = new BD_LineGraph();
                    tmpStruct = iasm.Convert.CopyHwCommStruct<BD_LineGraph>(NewData as BD_LineGraph);
                }

                if (tmpStruct.GraphicLayer.Point.Count != 0) tmp.InitPointItem(DrawPannel.PointTrans(tmpStruct.GraphicLayer.Point));
                tmp.Frmmain = DrawPannel;
                tmp.LoadData(tmpStruct);

                nShapeEx = tmp;
            }
            // BD_TrendGraph pairs with BD_TrendGraphEx and follows the shared component sequence.
            if (nType == typeof(BD_TrendGraph))
            {
                //不是拷貝才進行強制轉換
                BD_TrendGraphEx tmp = new BD_TrendGraphEx();
                tmp.DrawType = InsertTypes.Rectangle;
                tmp.DrawLargeType = BD_InsertLargeTypes.Component;
                BD_TrendGraph tmpStruct;
                if (!isCopy) tmpStruct = NewData as BD_TrendGraph;
                else
                {
                    tmpStruct = new BD_TrendGraph();
                    tmpStruct = iasm.Convert.CopyHwCommStruct<BD_TrendGraph>(NewData as BD_TrendGraph);
                }

                if (tmpStruct.GraphicLayer.Point.Count != 0) tmp.InitPointItem(DrawPannel.PointTrans(tmpStruct.GraphicLayer.Point));
                tmp.Frmmain = DrawPannel;
                tmp.LoadData(tmpStruct);

                nShapeEx = tmp;
            }
            // BD_OrbitGraph pairs with BD_OrbitGraphEx and takes the Rectangle and Component tags.
            if (nType == typeof(BD_OrbitGraph))
            {
                //不是拷貝才進行強制轉換
                BD_OrbitGraphEx tmp = new BD_OrbitGraphEx();
                tmp.DrawType = InsertTypes.Rectangle;
                tmp.DrawLargeType = BD_InsertLargeTypes.Component;
                BD_OrbitGraph tmpStruct;
                if (!isCopy) tmpStruct = NewData as BD_OrbitGraph;
                else
                {
                    tmpStruct = new BD_OrbitGraph();
                    tmpStruct = iasm.Convert.CopyHwCommStruct<BD_OrbitGraph>(NewData as BD_OrbitGraph);
                }

                if (tmpStruct.GraphicLayer.Point.Count != 0) tmp.InitPointItem(DrawPannel.PointTrans(tmpStruct.GraphicLayer.Point));
                tmp.Frmmain = DrawPannel;
                tmp.LoadData(tmpStruct);

                nShapeEx = tmp;
            }
            // BD_TimebaseXYGraph has its own branch, separate from BD_XYGraph below, because only
            // an exact type match selects a branch.
            if (nType == typeof(BD_TimebaseXYGraph))
            {
                //不是拷貝才進行強制轉換
                BD_TimebaseXYGraphEx tmp = new BD_TimebaseXYGraphEx();
                tmp.DrawType = InsertTypes.Rectangle;
                tmp.DrawLargeType = BD_InsertLargeTypes.Component;
                BD_TimebaseXYGraph tmpStruct;
                if (!isCopy) tmpStruct = NewData as BD_TimebaseXYGraph;
                else
                {
                    tmpStruct = new BD_TimebaseXYGraph();
                    tmpStruct = iasm.Convert.CopyHwCommStruct<BD_TimebaseXYGraph>(NewData as BD_TimebaseXYGraph);
                }

                if (tmpStruct.GraphicLayer.Point.Count != 0) tmp.InitPointItem(DrawPannel.PointTrans(tmpStruct.GraphicLayer.Point));
                tmp.Frmmain = DrawPannel;
                tmp.LoadData(tmpStruct);

                nShapeEx = tmp;
            }
            // BD_XYGraph pairs with BD_XYGraphEx and uses the same copy, point and load steps.
            if (nType == typeof(BD_XYGraph))
            {
                //不是拷貝才進行強制轉換
                BD_XYGraphEx tmp = new BD_XYGraphEx();
                tmp.DrawType = InsertTypes.Rectangle;
                tmp.DrawLargeType = BD_InsertLargeTypes.Component;
                BD_XYGraph tmpStruct;
                if (!isCopy) tmpStruct = NewData as BD_XYGraph;
                else
                {
                    tmpStruct = new BD_XYGraph();
                    tmpStruct = iasm.Convert.CopyHwCommStruct<BD_XYGraph>(NewData as BD_XYGraph);
                }

                if (tmpStruct.GraphicLayer.Point.Count != 0) tmp.InitPointItem(DrawPannel.PointTrans(tmpStruct.GraphicLayer.Point));
                tmp.Frmmain = DrawPannel;
                tmp.LoadData(tmpStruct);

                nShapeEx = tmp;
            }
            // BD_ShaftCenterLine pairs with BD_ShaftCenterLineEx. It is a component tagged
            // Rectangle, not one of the line DrawTypes.
            if (nType == typeof(BD_ShaftCenterLine))
            {
                //不是拷貝才進行強制轉換
                BD_ShaftCenterLineEx tmp = new BD_ShaftCenterLineEx();
                tmp.DrawType = InsertTypes.Rectangle;
                tmp.DrawLargeType = BD_InsertLargeTypes.Component;
                BD_ShaftCenterLine tmpStruct;
                if (!isCopy) tmpStruct = NewData as BD_ShaftCenterLine;
                else
                {
                    tmpStruct = new BD_ShaftCenterLine();
                    tmpStruct = iasm.Convert.CopyHwCommStruct<BD_ShaftCenterLine>(NewData as BD_ShaftCenterLine);
                }

                if (tmpStruct.GraphicLayer.Point.Count != 0) tmp.InitPointItem(DrawPannel.PointTrans(tmpStruct.GraphicLayer.Point));
                tmp.Frmmain = DrawPannel;
                tmp.LoadData(tmpStruct);

                nShapeEx = tmp;
            }
            // BD_PointBar pairs with BD_PointBarEx and follows the shared component sequence.
            if (nType == typeof(BD_PointBar))
            {
                //不是拷貝才進行強制轉換
                BD_PointBarEx tmp = new BD_PointBarEx();
                tmp.DrawType = InsertTypes.Rectangle;
                tmp.DrawLargeType = BD_InsertLargeTypes.Component;
                BD_PointBar tmpStruct;
                if (!isCopy) tmpStruct = NewData as BD_PointBar;
                else
                {
                    tmpStruct = new BD_PointBar();
                    tmpStruct = iasm.Convert.CopyHwCommStruct<BD_PointBar>(NewData as BD_PointBar);
                }

                if (tmpStruct.GraphicLayer.Point.Count != 0) tmp.InitPointItem(DrawPannel.PointTrans(tmpStruct.GraphicLayer.Point));
                tmp.Frmmain = DrawPannel;
                tmp.LoadData(tmpStruct);

                nShapeEx = tmp;
            }
            // BD_RangeBar pairs with BD_RangeBarEx and follows the same sequence as BD_PointBar
            // above.
            if (nType == typeof(BD_RangeBar))
            {
                //不是拷貝才進行強制轉換
                BD_RangeBarEx tmp = new BD_RangeBarEx();
                tmp.DrawType = InsertTypes.Rectangle;
                tmp.DrawLargeType = BD_InsertLargeTypes.Component;
                BD_RangeBar tmpStruct;
                if (!isCopy) tmpStruct = NewData as BD_RangeBar;
                else
                {
                    tmpStruct = new BD_RangeBar();
                    tmpStruct = iasm.Convert.CopyHwCommStruct<BD_RangeBar>(NewData as BD_RangeBar);
                }

                if (tmpStruct.GraphicLayer.Point.Count != 0) tmp.InitPointItem(DrawPannel.PointTrans(tmpStruct.GraphicLayer.Point));
                tmp.Frmmain = DrawPannel;
                tmp.LoadData(tmpStruct);

                nShapeEx = tmp;
            }
            // BD_3DGraph pairs with BD_3DGraphEx and takes the Rectangle and Component tags.
            if (nType == typeof(BD_3DGraph))
            {
                //不是拷貝才進行強制轉換
                BD_3DGraphEx tmp = new BD_3DGraphEx();
                tmp.DrawType = InsertTypes.Rectangle;
                tmp.DrawLargeType = BD_InsertLargeTypes.Component;
                BD_3DGraph tmpStruct;
                if (!isCopy) tmpStruct = NewData as BD_3DGraph;
                else
                {
                    tmpStruct = new BD_3DGraph();
                    tmpStruct = iasm.Convert.CopyHwCommStruct<BD_3DGraph>(NewData as BD_3DGraph);
                }

                if (tmpStruct.GraphicLayer.Point.Count != 0) tmp.InitPointItem(DrawPannel.PointTrans(tmpStruct.GraphicLayer.Point));
                tmp.Frmmain = DrawPannel;
                tmp.LoadData(tmpStruct);

                nShapeEx = tmp;
            }
            // BD_BodeGraph pairs with BD_BodeGraphEx and uses the shared copy, point and load
            // steps.
            if (nType == typeof(BD_BodeGraph))
            {
                //不是拷貝才進行強制轉換
                BD_BodeGraphEx tmp = new BD_BodeGraphEx();
                tmp.DrawType = InsertTypes.Rectangle;
                tmp.DrawLargeType = BD_InsertLargeTypes.Component;
                BD_BodeGraph tmpStruct;
                if (!isCopy) tmpStruct = NewData as BD_BodeGraph;
                else
                {
                    tmpStruct = new BD_BodeGraph();
                    tmpStruct = iasm.Convert.CopyHwCommStruct<BD_BodeGraph>(NewData as BD_BodeGraph);
                }

                if (tmpStruct.GraphicLayer.Point.Count != 0) tmp.InitPointItem(DrawPannel.PointTrans(tmpStruct.GraphicLayer.Point));
                tmp.Frmmain = DrawPannel;
                tmp.LoadData(tmpStruct);

                nShapeEx = tmp;
            }
            // BD_PolarGraph pairs with BD_PolarGraphEx and follows the shared component sequence.
            if (nType == typeof(BD_PolarGraph))
            {
                //不是拷貝才進行強制轉換
                BD_PolarGraphEx tmp = new BD_PolarGraphEx();
                tmp.DrawType = InsertTypes.Rectangle;
                tmp.DrawLargeType = BD_InsertLargeTypes.Component;
                BD_PolarGraph tmpStruct;
                if (!isCopy) tmpStruct = NewData as BD_PolarGraph;
                else
                {
                    tmpStruct = new BD_PolarGraph();
                    tmpStruct = iasm.Convert.CopyHwCommStruct<BD_PolarGraph>(NewData as BD_PolarGraph);
                }

                if (tmpStruct.GraphicLayer.Point.Count != 0) tmp.InitPointItem(DrawPannel.PointTrans(tmpStruct.GraphicLayer.Point));
                tmp.Frmmain = DrawPannel;
                tmp.LoadData(tmpStruct);

                nShapeEx = tmp;
            }
            // BD_StatisticsGraph pairs with BD_StatisticsGraphEx and follows the shared component
            // sequence.
            if (nType == typeof(BD_StatisticsGraph))
            {
                //不是拷貝才進行強制轉換
                BD_StatisticsGraphEx tmp = new BD_StatisticsGraphEx();
                tmp.DrawType = InsertTypes.Rectangle;
                tmp.DrawLargeType = BD_InsertLargeTypes.Component;
                BD_StatisticsGraph tmpStruct;
                if (!isCopy) tmpStruct = NewData as BD_StatisticsGraph;
                else
                {
                    tmpStruct = new BD_StatisticsGraph();
                    tmpStruct = iasm.Convert.CopyHwCommStruct<BD_StatisticsGraph>(NewData as BD_StatisticsGraph);
                }

                if (tmpStruct.GraphicLayer.Point.Count != 0) tmp.InitPointItem(DrawPannel.PointTrans(tmpStruct.GraphicLayer.Point));
                tmp.Frmmain = DrawPannel;
                tmp.LoadData(tmpStruct);

                nShapeEx = tmp;
            }
            // BD_PannelGraph is matched separately from BD_Pannel, and each has its own Ex class.
            if (nType == typeof(BD_PannelGraph))
            {
                //不是拷貝才進行強制轉換
                BD_PannelGraphEx tmp = new BD_PannelGraphEx();
                tmp.DrawType = InsertTypes.Rectangle;
                tmp.DrawLargeType = BD_InsertLargeTypes.Component;
                BD_PannelGraph tmpStruct;
                if (!isCopy) tmpStruct = NewData as BD_PannelGraph;
                else
                {
                    tmpStruct = new BD_PannelGraph();
                    tmpStruct = iasm.Convert.CopyHwCommStruct<BD_PannelGraph>(NewData as BD_PannelGraph);
                }

                if (tmpStruct.GraphicLayer.Point.Count != 0) tmp.InitPointItem(DrawPannel.PointTrans(tmpStruct.GraphicLayer.Point));
                tmp.Frmmain = DrawPannel;
                tmp.LoadData(tmpStruct);

                nShapeEx = tmp;
            }
            // BD_PieGraph pairs with BD_PieGraphEx and takes the Rectangle and Component tags.
            if (nType == typeof(BD_PieGraph))
            {
                //不是拷貝才進行強制轉換
                BD_PieGraphEx tmp = new BD_PieGraphEx();
                tmp.DrawType = InsertTypes.Rectangle;
                tmp.DrawLargeType = BD_InsertLargeTypes.Component;
                BD_PieGraph tmpStruct;
                if (!isCopy) tmpStruct = NewData as BD_PieGraph;
                else
                {
                    tmpStruct = new BD_PieGraph();
                    tmpStruct = iasm.Convert.CopyHwCommStruct<BD_PieGraph>(NewData as BD_PieGraph);
                }

                if (tmpStruct.GraphicLayer.Point.Count != 0) tmp.InitPointItem(DrawPannel.PointTrans(tmpStruct.GraphicLayer.Point));
                tmp.Frmmain = DrawPannel;
                tmp.LoadData(tmpStruct);

                nShapeEx = tmp;
            }
            // BD_SingleWireDrawing pairs with BD_SingleWireDrawingEx and is treated as a
            // component, not as a basic drawing primitive.
            if (nType == typeof(BD_SingleWireDrawing))
            {
                //不是拷貝才進行強制轉換
                BD_SingleWireDrawingEx tmp = new BD_SingleWireDrawingEx();
                tmp.DrawType = InsertTypes.Rectangle;
                tmp.DrawLargeType = BD_InsertLargeTypes.Component;
                BD_SingleWireDrawing tmpStruct;
                if (!isCopy) tmpStruct = NewData as BD_SingleWireDrawing;
                else
                {
                    tmpStruct = new BD_SingleWireDrawing();
                    tmpStruct = iasm.Convert.CopyHwCommStruct<BD_SingleWireDrawing>(NewData as BD_SingleWireDrawing);
                }

                if (tmpStruct.GraphicLayer.Point.Count != 0) tmp.InitPointItem(DrawPannel.PointTrans(tmpStruct.GraphicLayer.Point));
                tmp.Frmmain = DrawPannel;
                tmp.LoadData(tmpStruct);

                nShapeEx = tmp;
            }
            // BD_TimeBaseGraph is a distinct type from BD_TimebaseXYGraph above and is matched by
            // its own branch.
            if (nType == typeof(BD_TimeBaseGraph))
            {
                //不是拷貝才進行強制轉換
                BD_TimeBaseGraphEx tmp = new BD_TimeBaseGraphEx();
                tmp.DrawType = InsertTypes.Rectangle;
                tmp.DrawLargeType = BD_InsertLargeTypes.Component;
                BD_TimeBaseGraph tmpStruct;
                if (!isCopy) tmpStruct = NewData as BD_TimeBaseGraph;
                else
                {
                    tmpStruct = new BD_TimeBaseGraph();
                    tmpStruct = iasm.Convert.CopyHwCommStruct<BD_TimeBaseGraph>(NewData as BD_TimeBaseGraph);
                }

                if (tmpStruct.GraphicLayer.Point.Count != 0) tmp.InitPointItem(DrawPannel.PointTrans(tmpStruct.GraphicLayer.Point));
                tmp.Frmmain = DrawPannel;
                tmp.LoadData(tmpStruct);

                nShapeEx = tmp;
            }
            // BD_SpectrumGraph pairs with BD_SpectrumGraphEx and follows the shared component
            // sequence.
            if (nType == typeof(BD_SpectrumGraph))
            {
                //不是拷貝才進行強制轉換
                BD_SpectrumGraphEx tmp = new BD_SpectrumGraphEx();
                tmp.DrawType = InsertTypes.Rectangle;
                tmp.DrawLargeType = BD_InsertLargeTypes.Component;
                BD_SpectrumGraph tmpStruct;
                if (!isCopy) tmpStruct = NewData as BD_SpectrumGraph;
                else
                {
                    tmpStruct = new BD_SpectrumGraph();
                    tmpStruct = iasm.Convert.CopyHwCommStruct<BD_SpectrumGraph>(NewData as BD_SpectrumGraph);
                }

                if (tmpStruct.GraphicLayer.Point.Count != 0) tmp.InitPointItem(DrawPannel.PointTrans(tmpStruct.GraphicLayer.Point));
                tmp.Frmmain = DrawPannel;
                tmp.LoadData(tmpStruct);

                nShapeEx = tmp;
            }
            // BD_RadarGraph is the last type handled. Any record type not listed by this point
            // leaves nShapeEx null.
            if (nType == typeof(BD_RadarGraph))
            {
                //不是拷貝才進行強制轉換
                BD_RadarGraphEx tmp = new BD_RadarGraphEx();
                tmp.DrawType = InsertTypes.Rectangle;
                tmp.DrawLargeType = BD_InsertLargeTypes.Component;
                BD_RadarGraph tmpStruct;
                if (!isCopy) tmpStruct = NewData as BD_RadarGraph;
                else
                {
                    tmpStruct = new BD_RadarGraph();
                    tmpStruct = iasm.Convert.CopyHwCommStruct<BD_RadarGraph>(NewData as BD_RadarGraph);
                }

                if (tmpStruct.GraphicLayer.Point.Count != 0) tmp.InitPointItem(DrawPannel.PointTrans(tmpStruct.GraphicLayer.Point));
                tmp.Frmmain = DrawPannel;
                tmp.LoadData(tmpStruct);

                nShapeEx = tmp;
            }
            #endregion
            // The panel receives the shape wrapped in a new one-element list, and if no branch
            // matched, that list holds null. When isPannelAdd is false the shape is not added here
            // and comes back to the caller unattached.
            if (isPannelAdd)
                DrawPannel.InsertItemAdd(new List<ShapeEx> { nShapeEx });
            // The shape is returned whether or not it was added to the panel. It is null only for
            // a null record or a record type that matched no branch.
            return nShapeEx;
        }
    }
}
