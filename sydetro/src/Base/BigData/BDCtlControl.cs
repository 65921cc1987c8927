/*
 * Extension and helper methods for WinForms screens built around a HwCommStruct and for
 * TableLayoutPanelEx grids. ChangeMode walks a control tree and switches each child between view,
 * print and edit looks. With isinit it also fills the children from the struct's property
 * metadata, matched by lowercased control name. ShowBDSettingWin moves a control into a modal
 * dialog with a ctlBDBottom strip. DrawSelectButton, SelectButtonindex and ShowButtonToolTip share
 * state through table.Tag, an object[] whose first slot holds a SortedList<int, BtnRestDesc> of
 * button rectangles. Painting fills that list, so hit tests and tooltips find nothing until the
 * table has painted once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.IO;
using sydetro.Type;

namespace sydetro.Base.BigData
{
    public static class BDCtlControl
    {
        #region UI
        /// <summary>
        /// Reads the control's "data" property by reflection and does nothing unless it is a
        /// HwCommStruct. It then indexes the struct's property metadata by trimmed, lowercased
        /// field name and starts the recursive walk with the control as both root and current
        /// container.
        /// </summary>
        public static void ChangeMode(this Control ctl, ModeText mode, bool isinit = false)
        {
            HwCommStruct info = ExtensionObject.GetPropertyValue(ctl, "data") as HwCommStruct;
            if (info == null) return;
            ToolTip ToolTipControl = ExtensionObject.GetPropertyValue(ctl, "ToolTipControl") as ToolTip;
            SortedList<string, TextBoxExSimple> propInfo = new SortedList<string, TextBoxExSimple>();
            for (int i = 0; i < info.AllProperty.Count; i++)
            {
                var item = info.AllProperty[i];
                // SortedList.Add throws ArgumentException on a duplicate key, so two fields that
                // differ only in case or surrounding spaces make this method throw.
                propInfo.Add(item.Field.ToTrimLower(), item);
            }
            ChangeMode(ctl, info, propInfo, ctl, mode, isinit);
        }
        /// <summary>
        /// pctl stays the root for the whole recursion, while ctl is the container whose direct
        /// children are handled at this level. data and infos supply the values written when isinit
        /// is true.
        /// </summary>
        static void ChangeMode(Control pctl, HwCommStruct data, SortedList<string, TextBoxExSimple> infos, Control ctl, ModeText mode, bool isinit = false, ToolTip ToolTipControl = null)
        {
            bool isdebug = System.Diagnostics.Debugger.IsAttached;
            // Checkboxes, radio buttons and both button types are enabled only in AddMode and
            // ModfyMode. ViewMode, PrintMode and any other mode disable them.
            bool IsWorkMode = (mode == ModeText.AddMode || mode == ModeText.ModfyMode);
            {
                if (pctl != null && ctl != null)
                {
                    System.Type ptyp = pctl.GetType();
                    // A root that is itself a ButtonEx or TextBoxEx is left untouched, and its
                    // inner children are not walked.
                    if (ptyp == typeof(sydetro.Win.Tool.UI.ButtonEx) || ptyp == typeof(sydetro.Win.Tool.UI.TextBoxEx))
                        return;
                }
                {
                    // Only the top call has pctl equal to ctl, so the root background is set once
                    // and the recursive calls skip this block.
                    if (pctl == ctl)
                    {
                        if (mode == ModeText.ViewMode)
                        {
                            pctl.BackColor = Color.White;
                        }
                        else if (mode == ModeText.PrintMode)
                        {
                            pctl.BackColor = Color.White;
                        }
                        else
                        {
                            pctl.BackColor = Color.FromKnownColor(KnownColor.Control);
                        }
                    }
                }
                for (int i = 0; i < ctl.Controls.Count; i++)
                {
                    var cctl = ctl.Controls[i];
                    var eachtype = cctl.GetType();
                    System.Diagnostics.Debug.WriteLine(cctl.Name + " => " + eachtype.ToString());
                    // Types are compared with ==, so only these exact runtime types match. A
                    // subclass of CheckBox or Button falls through and is neither styled nor
                    // enabled.
                    if (eachtype == typeof(sydetro.Win.Tool.UI.TextBoxEx))
                    {
                        var cctlInfo = cctl as sydetro.Win.Tool.UI.TextBoxEx;
                        if (mode == ModeText.ViewMode)
                        {
                            cctlInfo.ReadOnly = ReadOnlyMode.ReadOnly;           //읽기전용
                            cctlInfo.PrintLike = false;
                            cctlInfo.ReadOnlyColor = Color.White;
                            cctlInfo.ReadOnlyBorderColor = Color.WhiteSmoke;
                            cctlInfo.HeaderFont = BD_DEFINE.NormalFontB;
                            cctlInfo.Font = BD_DEFINE.SmallFontB;
                            cctlInfo.BackColor = Color.White;
                        }else if (mode == ModeText.PrintMode)
                        {
                            // PrintMode only turns PrintLike on and leaves ReadOnly, fonts and
                            // colors as an earlier mode set them.
                            cctlInfo.PrintLike = true;
                        }
                        else
                        {
                            cctlInfo.PrintLike = false;
                            cctlInfo.ReadOnly = ReadOnlyMode.None;           //편집가능
                            cctlInfo.DataBackColor = Color.White;
                            cctlInfo.HeaderFont = BD_DEFINE.NormalFontB;
                            cctlInfo.Font = BD_DEFINE.NormalFont;
                            cctlInfo.BackColor = Color.FromKnownColor(KnownColor.Control);
                        }
                    }
                    else if (eachtype == typeof(CheckBox))
                    {
                        var cctlInfo = cctl as CheckBox;
                        cctlInfo.Enabled = IsWorkMode;
                        // Flipping Checked away and back leaves the value unchanged but raises
                        // CheckedChanged twice, so any handler attached to the box runs against
                        // its current state during initialisation.
                        if (isinit)
                        {
                            if (cctlInfo.Checked)
                            {
                                cctlInfo.Checked = false;
                                cctlInfo.Checked = true;
                            }
                            else if (cctlInfo.Checked == false)
                            {
                                cctlInfo.Checked = true;
                                cctlInfo.Checked = false;
                            }
                        }
                    }
                    else if (eachtype == typeof(RadioButton))
                    {
                        var cctlInfo = cctl as RadioButton;
                        cctlInfo.Enabled = IsWorkMode;
                    }
                    else if (eachtype == typeof(Button))               //추가,편집 버튼
                    {
                        var cctlInfo = cctl as Button;
                        cctlInfo.Enabled = IsWorkMode;
                    }else if (eachtype == typeof(sydetro.Win.Tool.UI.ButtonEx))
                    {
                        var cctlInfo = cctl as sydetro.Win.Tool.UI.ButtonEx;
                        cctlInfo.Enabled = IsWorkMode;
                    }

                    // Initialisation matches children by trimmed, lowercased name. structname and
                    // structdescription take the struct's own texts, names starting with desc
                    // become description labels, and any other name that equals a field key is
                    // bound to that field.
                    if (isinit)
                    {
                        string lname = cctl.Name.ToTrimLower();
                        if (lname == "structname")
                        {
                            var cctlInfo = cctl as sydetro.Win.Tool.UI.PanelEx;
                            cctlInfo.Text = data.StructName;
                        }
                        else if (lname == "structdescription")
                        {
                            var cctlInfo = cctl as sydetro.Win.Tool.UI.PanelEx;
                            cctlInfo.TextAlign = ContentAlignment.MiddleCenter;
                            cctlInfo.Text = data.StructDescription;
                        }
                        else if (lname.Left(4) == "desc")
                        {
                            // The rest of the name after desc is the field key. For example, a
                            // label named descSpeed becomes descspeed, is looked up as speed, and
                            // gets that field's DescText in silver.
                            string fname = lname.RemoveLeft("desc");
                            if (infos.ContainsKey(fname))
                            {
                                TextBoxExSimple exinfo = infos[fname];
                                var cctlInfo = cctl as Label;
                                cctlInfo.TextAlign = ContentAlignment.MiddleLeft;
                                cctlInfo.Padding = new Padding(5, 3, 3, 3);
                                cctlInfo.ForeColor = Color.Silver;
                                cctlInfo.Text = exinfo.DescText;
                                cctlInfo.Dock = DockStyle.Fill;
                            }
                        }
                        else
                        {
                            if (infos.ContainsKey(lname))
                            {
                                TextBoxExSimple exinfo = infos[lname];
                                var cctlInfo = cctl as sydetro.Win.Tool.UI.TextBoxEx;
                                if (cctlInfo != null)
                                {
                                    cctlInfo.HeaderText = exinfo.DisplayText;
                                    cctlInfo.Unit = exinfo.Unit;
                                    cctlInfo.DescText = exinfo.DescText;
                                    cctlInfo.TextInputMode = exinfo.TextInputMode;
                                    // In the debugger the tooltip also shows the raw field name. A
                                    // field Speed displayed as "Rate" reads "[Speed:Rate] desc"
                                    // there and "[Rate] desc" otherwise.
                                    if (ToolTipControl != null) ToolTipControl.SetToolTip(cctlInfo, "[" + (isdebug ? exinfo.Field + ":" : "") + exinfo.DisplayText + "] " + exinfo.DescText);
                                }
                                // Array-typed properties are written as one comma-separated
                                // string. Each element is trimmed, a comma follows each one, and
                                // the final comma is removed, so {1, 2, 3} shows as 1,2,3. A null
                                // array leaves the text as it was.
                                if (exinfo.SourceType != null && exinfo.SourceType.Type != null && exinfo.SourceType.Type.IsArray)
                                {
                                    StringWriter sw = new StringWriter();
                                    var values = ExtensionObject.GetPropertyValue(data, exinfo.Field);
                                    if (values != null)
                                    {
                                        var ie = values as System.Collections.IEnumerable;
                                        foreach (var item in ie)
                                        {
                                            sw.Write(item.ToTrim(""));
                                            sw.Write(",");
                                        }
                                        cctlInfo.Text = sw.ToString().RemoveRight(",");
                                    }

                                }
                                else if (exinfo.SourceType != null && exinfo.SourceType.Type != null && exinfo.SourceType.Type.IsGenericType)
                                {
                                }
                                else
                                {
                                    // isWork lets the first matching control kind claim the field.
                                    // A TextBoxEx is tried first, then a CheckBox, and neither
                                    // path runs once one has filled the control.
                                    bool isWork = false;
                                    if (!isWork)
                                    {
                                        var textInfo = cctl as sydetro.Win.Tool.UI.TextBoxEx;
                                        if (textInfo != null)
                                        {
                                            var val = ExtensionObject.GetPropertyValue(data, exinfo.Field);
                                            // Enum values are shown as their underlying integer,
                                            // so a member with value 2 shows as "2". Every other
                                            // value is trimmed and lowercased before display.
                                            if (exinfo.SourceType.Type.IsEnum)
                                            {
                                                textInfo.Text = ExtensionObject.GetPropertyValue(data, exinfo.Field).ToInteger().ToString();
                                            }
                                            else
                                            {
                                                textInfo.Text = ExtensionObject.GetPropertyValue(data, exinfo.Field).ToTrimLower();
                                            }
                                            isWork = true;
                                        }
                                    }

                                    if (!isWork)
                                    {
                                        var checkInfo = cctl as CheckBox;
                                        if (checkInfo != null)
                                        {
                                            checkInfo.Text = exinfo.DisplayText; 
                                            // The field value goes through ToBool, and the
                                            // checkbox caption is replaced with the field's
                                            // DisplayText.
                                            checkInfo.Checked = ExtensionObject.GetPropertyValue(data, exinfo.Field).ToBool();
                                            if (ToolTipControl != null) ToolTipControl.SetToolTip(checkInfo, "[" + (isdebug ? exinfo.Field + ":" : "") + exinfo.DisplayText + "] " + exinfo.DescText);
                                            isWork = true;
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Recursion passes the same root and metadata, so nested panels get the same
                    // mode and binding while the root-only background step stays skipped.
                    if (cctl.Controls.Count > 0) ChangeMode(pctl, data, infos, cctl, mode, isinit, ToolTipControl);

                }
            }
        }
        #endregion

        /// <summary>
        /// These three extension hooks have empty bodies and do nothing when called.
        /// </summary>
        static public void UILoadComplete(this Control ctl)
        {
        }
        static public void DataLoadComplete(this Control ctl)
        {
        }
        static public void SaveDataComplete(this Control ctl, SortedList<string, ChangedValue> Changed, bool ApplyData)
        { }

        /// <summary>
        /// Hosts Target in a new centred modal form and returns the dialog result. The title comes
        /// from Target's TitleText property, the icon from resources, and the sizing options from
        /// its CalculateHeight and HeightFixed properties, all read by reflection. Adding Target to
        /// the form's Controls moves it out of any previous parent.
        /// </summary>
        static public System.Windows.Forms.DialogResult ShowBDSettingWin(this Control Target)
        {
            System.Windows.Forms.Form dlg = new System.Windows.Forms.Form();
            dlg.StartPosition = FormStartPosition.CenterScreen;
            dlg.Name = "frm" + Target.Name;
            dlg.Text = ExtensionObject.GetPropertyValue(Target, "TitleText").ToTrim("");
            dlg.Icon = sydetro.Properties.Resources.server_hwcommstatus;
            int opheight = ExtensionObject.GetPropertyValue(Target, "CalculateHeight").ToInteger();
            bool opfixedheight = ExtensionObject.GetPropertyValue(Target, "HeightFixed").ToBool();
            // HeightFixed true gives a non-resizable FixedDialog border. Otherwise the user can
            // resize the window.
            if (opfixedheight)
            {
                dlg.FormBorderStyle = FormBorderStyle.FixedDialog;
            }
            else
            {
                dlg.FormBorderStyle = FormBorderStyle.Sizable;
            }
            // A CalculateHeight above 100 overrides Target's own height. For example, 400 gives a
            // 430 px window, while 80 is ignored and Target.Height + 30 is used. The width is
            // always Target's width plus 5.
            if (opheight > 100) {
                dlg.Size = new System.Drawing.Size(Target.Size.Width + 5, opheight + 30);
            }
            else
            {
                dlg.Size = new System.Drawing.Size(Target.Size.Width + 5, Target.Size.Height + 30);
            }
            dlg.WindowState = FormWindowState.Normal;
            Target.Dock = DockStyle.Fill;
            dlg.Controls.Add(Target);
            // The bottom strip gets references to both the hosted control and the form. It is
            // docked Bottom and added after Target, which is docked Fill.
            ctlBDBottom ctl = new ctlBDBottom();              
            ctl.Target = Target;
            ctl.frm = dlg;
            ctl.Dock = DockStyle.Bottom;
            dlg.Controls.Add(ctl);
            // The bitwise test catches Shift even when Ctrl or Alt are also held. With Shift down,
            // Target's ChangeMode is invoked by reflection with ReadOnlyMode.ReadOnly before the
            // dialog opens.
            if ((Control.ModifierKeys & System.Windows.Forms.Keys.Shift) == Keys.Shift)
            {
                Target.InvokeMethod("ChangeMode", new object[] { ReadOnlyMode.ReadOnly });   //숨김조작 overkill
            }
            return dlg.ShowDialog();

        }

        /// <summary>
        /// Meant to be called from a CellPaint handler for each cell. It draws one square button
        /// per column for the first sourceCount indexes and records each button's rectangle and
        /// tooltip text in the Tag list for later hit tests.
        /// </summary>
        static public void DrawSelectButton(sydetro.Win.Tool.UI.TableLayoutPanelEx table, TableLayoutCellPaintEventArgs e, bool isLeftToRight, int sourceCount, int selindex, List<string> ToolTipText ,List<string> texts = null)
        {
            SortedList<int, BtnRestDesc> descList = null;

            // The first paint creates the shared state in Tag. Later calls expect Tag to hold that
            // same object[] layout.
            if (table.Tag == null)
            {
                descList = new SortedList<int, BtnRestDesc>();
                table.Tag = new object[] { descList };
            }
            else
            {
                object[] buf = table.Tag as object[];
                descList = buf[0] as SortedList<int, BtnRestDesc>;
            }
            // By default indexes run right to left: with 5 columns, column 0 maps to index 4 and
            // column 4 to index 0. isLeftToRight uses the column number directly. Columns mapping
            // outside 0..sourceCount-1 are left blank.
            int iij = table.ColumnCount - e.Column - 1;
            if (isLeftToRight) iij = e.Column;
            if (iij >= 0 && iij < sourceCount)
            {
                //업데이트될때마다 테이블 레이아웃의 크기 재획득
                double w = table.ColumnStyles[0].Width;
                // Every cell is sized from column 0 and row 0. An absolute width is used as is,
                // otherwise the table width is split evenly across columns. A non-absolute row
                // takes the full table height.
                if (table.ColumnStyles[0].SizeType != SizeType.Absolute) w = table.Width / (double)table.ColumnCount;
                double h = table.RowStyles[0].Height;
                if (table.RowStyles[0].SizeType != SizeType.Absolute) h = table.Height;
                //버튼 최대크기 구하기
                double btnWidth = Math.Min(w, h) - 2;
                // The button is the largest square that fits, 2 px smaller than the shorter side,
                // centred in the cell. For a 40 x 30 cell, btnWidth is 28, offsetX is 6 and
                // offsetY is 1.
                System.Windows.Rect rect = new System.Windows.Rect(e.CellBounds.X, e.CellBounds.Y, w, h);
                double offsetX = (rect.Width - btnWidth) / 2;   //왼쪽부터의 오프셋
                double offsetY = (rect.Height - btnWidth) / 2;  //위쪽부터의 오프셋
                System.Windows.Rect rectBtn = new System.Windows.Rect(rect.X + offsetX, rect.Y + offsetY, btnWidth, btnWidth); //최대사각 영역내의 버튼영역
                Rectangle btnRect = rectBtn.ToRectangle(false);
                // The label defaults to the 1-based index, so index 0 shows "1". An entry in texts
                // at the same index replaces it.
                string contextText = (iij + 1).FormatNumber();
                if (texts != null && iij < texts.Count) contextText = texts[iij];
                //그리기
                if (selindex == iij)
                {
                    // The selected button grows by one pixel on every side and is drawn white with
                    // bold SteelBlue text. Unselected buttons keep their size and use WhiteSmoke
                    // with gray text.
                    int outline = 1;
                    btnRect = new Rectangle(btnRect.Left - outline, btnRect.Top - outline, btnRect.Width + outline * 2, btnRect.Height + outline * 2);
                    e.Graphics.FillRectangle(Brushes.White, btnRect);
                    ControlPaint.DrawBorder(e.Graphics, btnRect,
                                                                 Color.Gainsboro, 1, ButtonBorderStyle.Solid,
                                                                 Color.Gainsboro, 1, ButtonBorderStyle.Solid,
                                                                 Color.Silver, 1, ButtonBorderStyle.Solid,
                                                                 Color.Silver, 1, ButtonBorderStyle.Solid);
                    e.Graphics.DrawString(contextText, BD_DEFINE.SmallFontB, Brushes.SteelBlue, btnRect, iasm.AllCenterFormat);
                }
                else
                {
                    e.Graphics.FillRectangle(Brushes.WhiteSmoke, btnRect);
                    ControlPaint.DrawBorder(e.Graphics, btnRect,
                                                                    Color.Gainsboro, 1, ButtonBorderStyle.Solid,
                                                                    Color.Gainsboro, 1, ButtonBorderStyle.Solid,
                                                                    Color.Silver, 1, ButtonBorderStyle.Solid,
                                                                    Color.Silver, 1, ButtonBorderStyle.Solid);
                    e.Graphics.DrawString(contextText, BD_DEFINE.SmallFont, Brushes.Gray, btnRect, iasm.AllCenterFormat);
                }

                //새셀에 대한 필요한 텍스트 저장
                BtnRestDesc desc = new BtnRestDesc() { rect = btnRect };
                // Indexes beyond ToolTipText get no tooltip text.
                if (ToolTipText != null &&  iij < ToolTipText.Count)  desc.desc = ToolTipText[iij];
                // Each paint overwrites the entry for its index, so stored rectangles follow
                // resizing. For the selected button, the stored rectangle is the enlarged one.
                if (descList.ContainsKey(iij))
                {
                    descList[iij] = desc;
                }
                else
                {
                    descList.Add(iij, desc);
                }
            }
        }

        /// <summary>
        /// Hit-tests the click against the rectangles from the last paint and returns the key of
        /// the first one containing the point. With useDeSelect true, a click outside every button
        /// returns -1. With it false, lastSelect is kept.
        /// </summary>
        static public int SelectButtonindex(sydetro.Win.Tool.UI.TableLayoutPanelEx table, MouseEventArgs e , bool useDeSelect = true , int lastSelect = -1)
        {
            int selindex = -1;
            if (!useDeSelect) selindex = lastSelect;
            // A table that has never painted returns at once without invalidating.
            if (table.Tag == null) return selindex;
            object[] buf = table.Tag as object[];
            SortedList<int, BtnRestDesc> descList = buf[0] as SortedList<int, BtnRestDesc>;
            for (int i = 0; i < descList.Count; i++)
            {
                if (descList.Values[i].rect.Contains(e.Location))
                {
                    selindex = descList.Keys[i];
                    break;
                }
            }
            // Invalidate is needed so the next CellPaint redraws with the new selection passed in
            // by the caller.
            table.Invalidate();//갱신
            return selindex;
        }

        /// <summary>
        /// Intended for mouse movement over the table. It shows the stored description of the
        /// button under the cursor just below that button for one second.
        /// </summary>
        static public void ShowButtonToolTip(sydetro.Win.Tool.UI.TableLayoutPanelEx table,MouseEventArgs e, ToolTip tip)
        {
            if (table.Tag == null) return;
            object[] buf = table.Tag as object[];
            SortedList<int, BtnRestDesc> descList = buf[0] as SortedList<int, BtnRestDesc>;
            for (int i = 0; i < descList.Count; i++)
            {
                BtnRestDesc desc = descList.Values[i];
                if (desc.rect.Contains(e.Location))
                {
                    Rectangle rc = desc.rect;
                    string stContext = descList.Values[i].desc;
                    // The tooltip is set and shown only when its text changes. While the pointer
                    // stays over the same button it is not re-shown on every move.
                    if (tip.GetToolTip(table) != stContext)
                    {
                        tip.SetToolTip(table, stContext);
                        tip.Show(stContext, table, new Point(rc.Left, rc.Top + rc.Height + 2), 1000);
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Lays out a table as a list. Each named control and its desc-prefixed partner go to the
        /// same row, in the order of showNames, and every other child is hidden. hideTableInwork
        /// hides the whole table during the work; otherwise layout is suspended and resumed
        /// instead.
        /// </summary>
        static public void ShowAutoItems(sydetro.Win.Tool.UI.TableLayoutPanelEx table, string[] showNames , bool hideTableInwork)
        {
            if (hideTableInwork)
            {
                table.Visible = false;
            }
            else
            {
                table.SuspendLayout();    //각아이템 처리시 로딩 일시정지

            }
            
            // The row height defaults to 33. An absolute row 0 no taller than 10 counts as a thin
            // header: items then start at row 1 and its height is added to the total. Absolute
            // heights over 10 in row 0 or row 1 set the item row height, and row 1 wins if both
            // apply.
            float pheight = 33f;
            bool isExistParent = false;

            int rowOffset = 0;
            float parentHeight = 0f;
            if (table.RowStyles.Count >= 2)
            {                
                if (table.RowStyles[0].SizeType == SizeType.Absolute)
                {
                    if (table.RowStyles[0].Height > 10f)
                    {
                        pheight = table.RowStyles[0].Height;
                    }
                    else
                    {
                        parentHeight = table.RowStyles[0].Height;
                        isExistParent = true;
                        rowOffset = 1;
                    }
                }
                if (table.RowStyles[1].SizeType == SizeType.Absolute)
                {
                    if (table.RowStyles[1].Height > 10f)
                    {
                        pheight = table.RowStyles[1].Height;
                    }
                }
            }

            // Every child starts in this lowercased-name list. Duplicate names make Add throw.
            SortedList<string, Control> lefts = new SortedList<string, Control>();
            for (int i = 0; i < table.Controls.Count; i++)
            {
                var cttl = table.Controls[i];
                lefts.Add(cttl.Name.ToTrimLower(), cttl);
            }
            if (showNames != null)
            {
                for (int i = 0; i < showNames.Length; i++)
                {
                    string sname = showNames[i];
                    string lname = sname.ToTrimLower();
                    string gname = lname;
                    if (lefts.ContainsKey(gname))
                    {
                        Control cctl = lefts[gname];
                        cctl.Visible = true;
                        // Rows follow the position in showNames plus the header offset. With
                        // rowOffset 1, names a and b land in rows 1 and 2.
                        table.SetRow(cctl, i + rowOffset);
                        // Removing the entry marks the control as shown. A name missing from the
                        // table is skipped, and a repeated name finds nothing the second time.
                        lefts.Remove(gname);
                    }
                    gname = "desc" + lname;
                    if (lefts.ContainsKey(gname))
                    {
                        Control cctl = lefts[gname];
                        cctl.Visible = true;
                        table.SetRow(cctl, i + rowOffset);
                        lefts.Remove(gname);
                    }
                }
                // One spare row is kept after the items. For example, 3 names, offset 1, pheight
                // 33 and a header of 5 give RowCount 5 and height (5-1)*33+5 = 137.
                table.RowCount = showNames.Length + 1 + rowOffset;
                table.Height = (int)((table.RowCount - rowOffset) * pheight + parentHeight);
            }
            // Every control still in the list is hidden. With showNames null this hides all
            // children and leaves RowCount and Height unchanged.
            for (int i = 0; i < lefts.Values.Count; i++)
            {
                lefts.Values[i].Visible = false;
            }
            if (hideTableInwork)
            {
                table.Visible = true;
            }
            else
            {
                table.ResumeLayout(true);
            }
        }

        /// <summary>
        /// Converts controls to their Name values and delegates. A null array becomes an empty
        /// list, so all children are hidden and RowCount becomes 1 plus the header offset.
        /// </summary>
        static public void ShowAutoItems(sydetro.Win.Tool.UI.TableLayoutPanelEx table, Control[] showControls, bool hideTableInwork)
        {
            List<string> names = new List<string>();
            if (showControls != null)
            {
                for (int i = 0; i < showControls.Length; i++) names.Add(showControls[i].Name);
            }
            ShowAutoItems(table,names.ToArray(), hideTableInwork);
        }
    }
}
