/*
 * Generates three blocks of C# source text for each drawing data type in a fixed list and shows
 * them side by side in a modal WinForms dialog. CodeAuto fills three StringWriters inside one
 * loop, one writer per template. The first template is a type-to-shape load branch, the second a
 * copy branch, and the third a new-or-edit branch. After the loop, each writer's text goes into
 * its own read-only-by-use text box. Nothing is written back to the editor; the text exists only
 * to be viewed and copied.
 */
using sydetro.Type;
using System;
using System.CodeDom;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.Remoting.Contexts;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows.Threading;
using Button = System.Windows.Forms.Button;
using Label = System.Windows.Forms.Label;
using Line = System.Windows.Shapes.Line;
using Panel = System.Windows.Forms.Panel;
using TextBlock = System.Windows.Controls.TextBlock;
using TextBox = System.Windows.Forms.TextBox;
using UserControl = System.Windows.Forms.UserControl;

namespace sydetro.Wpf.Tool.BDEditor
{
    public partial class DrawEditor : UserControl
    {

        #region 그리기 예제 방법


        // 기본 자동 코드
        #region Data
        public void CodeAuto()
        {
            // The form is built and sized in code and shown modally at the end, so every control
            // must be added before ShowDialog.
            Form Forms = new Form();
            // Each text box fills its panel and scrolls vertically, because a generated block runs
            // to dozens of lines.
            TextBox textbox = new TextBox() { Multiline = true, Dock = DockStyle.Fill, ScrollBars = ScrollBars.Vertical };
            TextBox textbox1 = new TextBox() { Multiline = true, Dock = DockStyle.Fill, ScrollBars = ScrollBars.Vertical };
            TextBox textbox2 = new TextBox() { Multiline = true, Dock = DockStyle.Fill, ScrollBars = ScrollBars.Vertical };
            // Each entry's Name is pasted into the generated code as a type name, and its Value
            // becomes the region title. With this single entry, each writer receives exactly one
            // region. Adding entries appends one region per entry to all three writers, in list
            // order.
            List<NameValue> CreateList = new List<NameValue>() { new NameValue("BD_RotateAnimation", "회전 애니메이션" ) };
            // The writers fill independently: sw goes to the left column, sw1 to the middle and
            // sw2 to the right.
            StringWriter sw = new StringWriter();
            StringWriter sw1 = new StringWriter();
            StringWriter sw2 = new StringWriter();

            foreach (NameValue item in CreateList)
            {
                // For the entry ("BD_RotateAnimation", "회전 애니메이션") the block opens with "#region
                // 회전 애니메이션" and closes with the matching #endregion.
                sw.WriteLine("#region " + item.Value);
                // The block starts with "else if", so it only compiles when pasted after an
                // existing if branch. This template tests CurType against the data type itself,
                // while the other two templates test against the Name + "Ex" shape type.
                sw.WriteLine("   else if (CurType == typeof(" + item.Name + "))");
                sw.WriteLine("            {");
                // The shape class name is Name with "Ex" appended, for example
                // "BD_RotateAnimationEx item = new BD_RotateAnimationEx();".
                sw.WriteLine("                " + item.Name + "Ex item = new " + item.Name + "Ex();");
                sw.WriteLine("                item.DrawType = InsertTypes.;");
                sw.WriteLine("                item.DrawLargeType = ");
                sw.WriteLine("");
                sw.WriteLine("                // 실제 정보 넣기");
                sw.WriteLine("                " + item.Name + " ConvertData;");
                sw.WriteLine("");
                sw.WriteLine("                // 복사 여부 체크");
                // In the generated branch, without isCopy the data is NewData cast to the type.
                // With isCopy the data comes from CopyHwCommStruct applied to NewData.
                sw.WriteLine("                if (!isCopy)");
                sw.WriteLine("                {");
                sw.WriteLine("                    ConvertData = NewData as " + item.Name + ";");
                sw.WriteLine("                }");
                sw.WriteLine("                else");
                sw.WriteLine("                {");
                sw.WriteLine("                    // 메모리 복사");
                sw.WriteLine("                    ConvertData = new " + item.Name + "();");
                sw.WriteLine("                    ConvertData = iasm.Convert.CopyHwCommStruct<" + item.Name + ">((" + item.Name + ")NewData);");
                sw.WriteLine("                }");
                sw.WriteLine("");
                sw.WriteLine("                // 변환 여부 체크");
                sw.WriteLine("                if (isTransData)");
                sw.WriteLine("                {");
                sw.WriteLine("                    // ConvertData");
                sw.WriteLine("                    // 변환 하고자 할 경우 이 영역에서 작업 합니다.");
                sw.WriteLine("                }");
                sw.WriteLine("");
                sw.WriteLine("                // 좌표 정보 초기화");
                // The generated code calls InitPointItem only when the point list is non-empty, so
                // an item without points keeps its default point state.
                sw.WriteLine("                if (ConvertData.GraphicLayer.Point.Count != 0)");
                sw.WriteLine("                    item.InitPointItem(DrawPannel.PointTrans(ConvertData.GraphicLayer.Point));");
                sw.WriteLine("");
                sw.WriteLine("                // 반드시 이순서로 해줘야함..");
                sw.WriteLine("");
                sw.WriteLine("");
                // The template places the Frmmain assignment before LoadData, in line with its own
                // note that this order is required. Keep that order when editing the template.
                sw.WriteLine("                item.Frmmain = DrawPannel;  // 부모 패널 넣기");
                sw.WriteLine("                item.LoadData(ConvertData); // 실제 데이터 넣기 및 초기화");
                sw.WriteLine("");
                sw.WriteLine("                ret = item;");
                sw.WriteLine("            }");
                sw.WriteLine("#endregion");
                sw.WriteLine("");

                // 복사 만들기
                sw1.WriteLine("#region " + item.Value);
                // The copy template keys on the shape type and casts AddItem to it, so AddItem
                // must already be that shape.
                sw1.WriteLine(" else if (CurrentTypeCheck == typeof(" + item.Name + "Ex))");
                sw1.WriteLine("            {");
                sw1.WriteLine("                " + item.Name + "Ex Item = (" + item.Name + "Ex)AddItem;");
                sw1.WriteLine("");
                sw1.WriteLine("                " + item.Name + " CopyInfo = new " + item.Name + "();");
                // The copied data gets DrawKey as its ObjectKey, so the copy does not carry the
                // source object's key.
                sw1.WriteLine("                CopyInfo = iasm.Convert.CopyHwCommStruct<" + item.Name + ">((" + item.Name + ")Item.DrawData);");
                sw1.WriteLine("                CopyInfo.GraphicLayer.ObjectKey = DrawKey;");
                sw1.WriteLine("");
                // In the generated switch, when isAdd is true, CopyPoint shifts the points through
                // CopyObjectPointPlus and LocalPoint keeps them unchanged. CustomPoint replaces
                // them with pts when pts is not null. When isAdd is false, only CustomPoint
                // changes the points.
                sw1.WriteLine("                if (isAdd)");
                sw1.WriteLine("                {");
                sw1.WriteLine("                    switch (PointChangeType)");
                sw1.WriteLine("                    {");
                sw1.WriteLine("                        case CopyPointType.CopyPoint:");
                sw1.WriteLine("                            {");
                sw1.WriteLine("                                // 일정한 간격 만큼 이동");
                sw1.WriteLine("                                CopyInfo.GraphicLayer.Point = DrawPannel.CopyObjectPointPlus(DrawPannel.PointTrans(CopyInfo.GraphicLayer.Point));");
                sw1.WriteLine("                                break;");
                sw1.WriteLine("                            }");
                sw1.WriteLine("                        case CopyPointType.LocalPoint:");
                sw1.WriteLine("                            {");
                sw1.WriteLine("                                // 일반적인 포인트 이미 값이 들어있으므로 작업을 하지 않음.");
                sw1.WriteLine("                                break;");
                sw1.WriteLine("                            }");
                sw1.WriteLine("                        case CopyPointType.CustomPoint:");
                sw1.WriteLine("                            {");
                sw1.WriteLine("                                // 사용자가 정의한 포인트로 이동");
                sw1.WriteLine("                                if (pts != null)");
                sw1.WriteLine("                                    CopyInfo.GraphicLayer.Point = DrawPannel.PointTrans(pts);");
                sw1.WriteLine("");
                sw1.WriteLine("                                break;");
                sw1.WriteLine("                            }");
                sw1.WriteLine("                        default:");
                sw1.WriteLine("                            break;");
                sw1.WriteLine("                    }");
                sw1.WriteLine("                }");
                sw1.WriteLine("                else");
                sw1.WriteLine("                {");
                sw1.WriteLine("                    // 사용자가 정의한 포인트로 이동");
                sw1.WriteLine("                    if (PointChangeType == CopyPointType.CustomPoint)");
                sw1.WriteLine("                    {");
                sw1.WriteLine("                        if (pts != null)");
                sw1.WriteLine("                            CopyInfo.GraphicLayer.Point = DrawPannel.PointTrans(pts);");
                sw1.WriteLine("                    }");
                sw1.WriteLine("                }");
                sw1.WriteLine("");
                sw1.WriteLine("                // 그룹키 초기화");
                // The group key is set after the point handling and applies in every branch.
                sw1.WriteLine("                CopyInfo.GraphicLayer.GroupKey = Groupid;");
                sw1.WriteLine("");
                // Item is reassigned to a fresh shape here. From this point the generated code
                // builds and returns the new shape, not AddItem.
                sw1.WriteLine("                Item = new " + item.Name + "Ex();");
                sw1.WriteLine("                Item.DrawType = InsertTypes.;");
                sw1.WriteLine("                Item.DrawLargeType = BD_InsertLargeTypes.;");
                sw1.WriteLine("                Item.InitPointItem(DrawPannel.PointTrans(CopyInfo.GraphicLayer.Point));");
                sw1.WriteLine("                Item.Frmmain = DrawPannel;");
                sw1.WriteLine("                Item.LoadData(CopyInfo);");
                sw1.WriteLine("");
                // The copied data enters screen.AllObjects only when isNotAdd is false, but the
                // new shape is returned in either case.
                sw1.WriteLine("                if (!isNotAdd)");
                sw1.WriteLine("                    screen.AllObjects.Add(CopyInfo);");
                sw1.WriteLine("");
                sw1.WriteLine("                ret = Item;");
                sw1.WriteLine("            }");
                sw1.WriteLine("#endregion");
                sw1.WriteLine("");

                // 사용자 입력 루틴 만들기
                sw2.WriteLine("#region " + item.Value);
                // The third template splits on FucnType: ItemNewAdd creates and registers a new
                // object, and every other value edits the existing one.
                sw2.WriteLine(" else if (CheckType == typeof(" + item.Name + "Ex))");
                sw2.WriteLine("            {");
                sw2.WriteLine("                " + item.Name + "Ex Item = (" + item.Name + "Ex)AddItem;");
                sw2.WriteLine("");
                // DrawData is created if it is null, because both generated paths below read it.
                sw2.WriteLine("                if (Item.DrawData == null)");
                sw2.WriteLine("                    Item.DrawData = new " + item.Name + "();");
                sw2.WriteLine("");
                sw2.WriteLine("                if (FucnType == DrawItemFuncType.ItemNewAdd)");
                sw2.WriteLine("                {");
                sw2.WriteLine("                    // 새롭게 추가");
                sw2.WriteLine("");
                sw2.WriteLine("                    // 기본값 기능이 있는 경우에느 코드 작업");
                sw2.WriteLine("                    // *****");
                sw2.WriteLine("                    // 데이터 초기화");
                sw2.WriteLine("                    Item.DrawLargeType = BD_InsertLargeTypes.;");
                // The new-add path replaces GraphicLayer with a new layer before init_ObjectData,
                // so the points and key set below land on that fresh layer.
                sw2.WriteLine("                    Item.DrawData.GraphicLayer = new BD_GraphicsLayer(); init_ObjectData(PData, (EditorCommStruct)Item.DrawData);");
                sw2.WriteLine("                    // *****");
                sw2.WriteLine("");
                sw2.WriteLine("");
                sw2.WriteLine("");
                sw2.WriteLine("                    // 오브젝트 위치값 저장");
                sw2.WriteLine("                    Item.DrawData.GraphicLayer.Point = DrawPannel.PointTrans(Item.Points);");
                sw2.WriteLine("");
                sw2.WriteLine("                    // 오브젝트 고유키값 저장");
                // The chained assignment gives the data and the shape the same key.
                sw2.WriteLine("                    Item.DrawData.GraphicLayer.ObjectKey = Item.Key = DrawKey;");
                sw2.WriteLine("");
                sw2.WriteLine("                    if (isSettingView)");
                sw2.WriteLine("                    {");
                sw2.WriteLine("                        FrmSet FrmItem = new FrmSet(this, Item.DrawData);");
                sw2.WriteLine("                        // FrmItem.DrawLoad(mainDraw1, Item);         // 나중에 Winform 넣어줘야 함.");
                // ClearChanged runs after the form is constructed but before ShowDialog. That way
                // AnyChanged, read later, reflects only edits made in the dialog.
                sw2.WriteLine("                        Item.DrawData.ClearChanged();                  // 변수들 변경되지 않기 위해 초기화");
                sw2.WriteLine("");
                // If the settings dialog returns false, the generated method returns false before
                // anything is added to the screen or the panel.
                sw2.WriteLine("                          if (FrmItem.ShowDialog() == false)");
                sw2.WriteLine("                            return false;");
                sw2.WriteLine("                    }");
                sw2.WriteLine("                    else");
                sw2.WriteLine("                    {");
                sw2.WriteLine("");
                sw2.WriteLine("                    }");
                sw2.WriteLine("");
                sw2.WriteLine("                    // 값 초기화");
                // After the dialog, the generated code calls LoadData, then adds the data to
                // screen.AllObjects, and only then inserts the shape into DrawPannel. The stored
                // data is registered before the UI item.
                sw2.WriteLine("                    Item.LoadData(Item.DrawData);");
                sw2.WriteLine("");
                sw2.WriteLine("                    // 실제 저장 구조체 저장");
                sw2.WriteLine("                    screen.AllObjects.Add(Item.DrawData);");
                sw2.WriteLine("");
                sw2.WriteLine("                    // UI 저장");
                sw2.WriteLine("                    DrawPannel.InsertItemAdd(new List<ShapeEx>() { Item });");
                sw2.WriteLine("                }");
                sw2.WriteLine("                else");
                sw2.WriteLine("                {");
                sw2.WriteLine("                    // 이전값 저장");
                // The edit path snapshots BeforeData before the dialog opens, so the snapshot
                // holds the values from before the edit.
                sw2.WriteLine("                    " + item.Name + " BeforeData = new " + item.Name + "();");
                sw2.WriteLine("                    " + item.Name + " UpdateData = new " + item.Name + "();");
                sw2.WriteLine("                    BeforeData = iasm.Convert.CopyHwCommStruct<" + item.Name + ">((" + item.Name + ")Item.DrawData);");
                sw2.WriteLine("");
                sw2.WriteLine("                    // 클릭으로 인한 조회");
                sw2.WriteLine("                    FrmSet FrmItem = new FrmSet(this, Item.DrawData);");
                sw2.WriteLine("                    // FrmItem.DrawLoad(mainDraw1, Item);         // 나중에 Winform 넣어줘야 함.");
                sw2.WriteLine("                    Item.DrawData.ClearChanged(); // 변수들 변경되지 않기 위해 초기화");
                sw2.WriteLine("");
                // Only a true dialog result updates anything. isUpdate takes AnyChanged, the
                // result of UpdateDrawItem is reloaded into the shape, and a copy is taken as
                // UpdateData.
                sw2.WriteLine("                    if (FrmItem.ShowDialog() == true)");
                sw2.WriteLine("                    {");
                sw2.WriteLine("                        isUpdate = Item.DrawData.AnyChanged;");
                sw2.WriteLine("                        Item.LoadData(UpdateDrawItem(screen, Item.DrawData) as " + item.Name + ");");
                sw2.WriteLine("");
                sw2.WriteLine("                        // 업데이트 정보 저장");
                sw2.WriteLine("                        UpdateData = iasm.Convert.CopyHwCommStruct<" + item.Name + ">(Item.DrawData);");
                // The escaped quotes produce literal quoted tag names, so the generated code
                // stores the before and after copies on DrawPannel under "BeforeData" and
                // "UpdateData".
                sw2.WriteLine("                        DrawPannel.SetTag(\"BeforeData\", BeforeData);");
                sw2.WriteLine("                        DrawPannel.SetTag(\"UpdateData\", UpdateData);");
                sw2.WriteLine("                    }");
                sw2.WriteLine("                }");
                sw2.WriteLine("            }");
                sw2.WriteLine("#endregion");
                sw2.WriteLine("");

            }
            // ToString captures each writer's full text after the loop, so every list entry
            // appears in its column.
            textbox.Text = sw.ToString();
            textbox1.Text = sw1.ToString();
            textbox2.Text = sw2.ToString();

            // The form is 1024 by 768, and the three panels are laid out by hand from these
            // numbers rather than docked.
            Forms.Width = 1024;
            Forms.Height = 768;

            // With integer division, i = 1024 / 3 = 341. The panels start at x = 0, 341 and 682
            // and together span 1023 pixels.
            int i = Forms.Width / 3;


            Panel pt = new Panel();
            pt.Width = i;
            // Each panel takes the form's full height, so the columns share one top edge and
            // differ only in x position.
            pt.Height = Forms.Height;
            pt.Location = new System.Drawing.Point(0, 0);
            pt.Controls.Add(textbox);
            // The label is added after the fill text box. In WinForms docking it therefore claims
            // the top strip first, and the text box fills the rest below it.
            pt.Controls.Add(new Label() { Text = "DrawItemDrawItemTrans", Dock = DockStyle.Top });

            Panel pt1 = new Panel();
            pt1.Width = i;
            pt1.Height = Forms.Height;
            pt1.Controls.Add(textbox1);
            pt1.Location = new System.Drawing.Point(i, 0);
            // The label names the block this column holds, here the copy template from sw1.
            pt1.Controls.Add(new Label() { Text = "DrawItemDrawItemCopy", Dock = DockStyle.Top });

            Panel pt2 = new Panel();
            pt2.Width = i;
            pt2.Height = Forms.Height;
            pt2.Controls.Add(textbox2);
            pt2.Controls.Add(new Label() { Text = "DrawItemUpdateOrNewADD", Dock = DockStyle.Top });
            // The right column holds the new-or-edit template from sw2 and starts at 2 × 341 =
            // 682.
            pt2.Location = new System.Drawing.Point(i * 2, 0);
            Forms.Controls.Add(pt);
            Forms.Controls.Add(pt1);
            Forms.Controls.Add(pt2);
            // ShowDialog blocks the caller until the user closes the form. The method reads
            // nothing back from the text boxes.
            Forms.ShowDialog();
        }
        #endregion



        #endregion


    }
}
