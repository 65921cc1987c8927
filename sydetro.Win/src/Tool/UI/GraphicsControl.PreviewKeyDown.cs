/*
 * Handles keyboard input for the drawing surface before ordinary key processing. Delete removes
 * the current selection, and the numeric-keypad plus and minus keys call HSMove_Center. Arrow keys
 * either scroll the panel or shift and stretch the selected shapes. Everything after the focus
 * request is gated by the _ISKeyDown flag, and scrolling and shape edits also need
 * single-selection mode. With nothing selected, keypad 8, 2, 4 and 6 scroll by 10 and the handler
 * returns at once; with a selection, a step read from HsTransOnePixel is applied to each selected
 * shape whose isSize or isMove flag is set, each change is reported through
 * Fire_HS_HSItemInfoChanged, and the control is invalidated at the end.
 */
using System;
using AForge;
using AForge.Imaging;
using AForge.Imaging.Filters;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Point = System.Drawing.Point;
using sydetro.Type;

namespace sydetro.Win.Tool.UI
{
    public partial class GraphicsControl :PanelD
    {
        /// <summary>
        /// Runs for every key that reaches the control's PreviewKeyDown. Modifier state is read
        /// from Control.ModifierKeys, not from e, and every comparison is an exact equality, so
        /// Ctrl+Alt matches neither the Ctrl nor the Shift branches. Taken together, the two
        /// arrow-key chains below split the modifiers four ways: exactly Ctrl moves by ten steps,
        /// exactly Shift resizes by one step, exactly Shift+Ctrl resizes by ten steps, and no
        /// modifier or any other combination (Alt, Shift+Alt and so on) moves by one step.
        /// </summary>
        private void GraphicsControl_PreviewKeyDown(object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
{
                // Focus is requested on every preview key event, before the _ISKeyDown check, so
                // the control takes focus even when key handling is switched off.
                base.Focus();
                // When _ISKeyDown is false, every branch is skipped and the only effect besides
                // focus is the repaint at the end of the method.
                if (this._ISKeyDown == true)
                {
                    // Delete is tested in its own if rather than as part of the else-if chain
                    // below. Processing therefore continues after a deletion, and the same key
                    // still reaches the Add/Subtract checks and the single-selection block.
                    if (e.KeyCode == System.Windows.Forms.Keys.Delete)
                    {
                        // Deletion happens only in single-selection mode; in any other mode Delete
                        // just invalidates the client area.
                        if (this._ItemSelectType == ItemSelectType.Single)
                        {
                            // Both guards return straight out of the handler, so an empty item
                            // list or an empty selection skips the repaints at this step and at
                            // the end of the method.
                            if (this.HSItem.Count == 0) { return; }
                            if (this.SelectedItem.Count == 0) { return; }
                            // The whole SelectedItem list is passed in one call, tagged with the
                            // KeyPress change type so that listeners can tell a keyboard deletion
                            // apart from other sources.
                            this.HSItemReMove(this.SelectedItem, DrawItemInfoChangeType.KeyPress);
                            // The selection flag is cleared after removal so later mouse or key
                            // handling no longer treats a shape as selected.
                            this.isSelectitem = false;
                        }
                        // Repaint after a Delete key in any mode. If SelectedItem is empty when
                        // the single-selection block below is reached, that block returns and the
                        // final Invalidate does not run, so this call is the one that shows the
                        // deletion.
                        base.Invalidate(base.ClientRectangle);
                    }
                    // Keypad minus calls HSMove_Center with false and keypad plus with true. These
                    // run in every selection mode and whether or not anything is selected.
                    if (e.KeyCode == System.Windows.Forms.Keys.Subtract)
                    {
                        // In single-selection mode with nothing selected, the return further down
                        // follows this call, so the final Invalidate is skipped for this key.
                        this.HSMove_Center(false);
                    }
                    else if (e.KeyCode == System.Windows.Forms.Keys.Add)
                    {
                        // Same as the minus key but with true; the repaint rule noted above
                        // applies equally here.
                        this.HSMove_Center(true);
                    }

                    // Scrolling and all shape editing are limited to single-selection mode. Other
                    // modes fall straight through to the final Invalidate, so arrow and
                    // keypad-number keys have no effect there.
                    if (this._ItemSelectType == ItemSelectType.Single)
                    {
                        // With an empty selection the keypad digits scroll the panel instead of
                        // moving shapes. Each step is a fixed 10 scroll units and is clamped to
                        // the scroll bar's range.
                        if (this.SelectedItem.Count == 0)
                        {
                            // NumPad6 scrolls right. The comparison checks whether a full step
                            // still fits below Maximum; if not, the value is set to Maximum.
                            if (e.KeyCode == System.Windows.Forms.Keys.NumPad6)
                            {
                                // Example: with Maximum 100 and Value 50, 100 > 60 holds and Value
                                // becomes 60. With Value 95, 100 > 105 fails and Value is set to
                                // 100, so the scroll bar never receives an out-of-range value.
                                if (base.HorizontalScroll.Maximum > base.HorizontalScroll.Value + 10)
                                {
                                    base.HorizontalScroll.Value = base.HorizontalScroll.Value + 10;
                                }
                                else
                                {
                                    // Clamps at Maximum when fewer than 10 units of horizontal
                                    // travel remain.
                                    base.HorizontalScroll.Value = base.HorizontalScroll.Maximum;
                                }
                            }
                            else if (e.KeyCode == System.Windows.Forms.Keys.NumPad4)
                            {
                                // NumPad4 scrolls left. Example: with Minimum 0 and Value 6, 0 <
                                // -4 fails and Value is set to 0; with Value 30, 0 < 20 holds and
                                // Value becomes 20.
                                if (base.HorizontalScroll.Minimum < base.HorizontalScroll.Value - 10)
                                {
                                    base.HorizontalScroll.Value = base.HorizontalScroll.Value - 10;
                                }
                                else
                                {
                                    // Clamps at Minimum when fewer than 10 units of leftward
                                    // travel remain.
                                    base.HorizontalScroll.Value = base.HorizontalScroll.Minimum;
                                }
                            }
                            else if (e.KeyCode == System.Windows.Forms.Keys.NumPad2)
                            {
                                // NumPad2 scrolls down with the same clamp against
                                // VerticalScroll.Maximum as the horizontal case.
                                if (base.VerticalScroll.Maximum > base.VerticalScroll.Value + 10)
                                {
                                    base.VerticalScroll.Value = base.VerticalScroll.Value + 10;
                                }
                                else
                                {
                                    // Clamps at the vertical Maximum when a full step would pass
                                    // it.
                                    base.VerticalScroll.Value = base.VerticalScroll.Maximum;
                                }
                            }
                            else if (e.KeyCode == System.Windows.Forms.Keys.NumPad8)
                            {
                                // NumPad8 scrolls up, clamped against VerticalScroll.Minimum. For
                                // example, Value 8 with Minimum 0 gives 0 rather than -2.
                                if (base.VerticalScroll.Minimum < base.VerticalScroll.Value - 10)
                                {
                                    base.VerticalScroll.Value = base.VerticalScroll.Value - 10;
                                }
                                else
                                {
                                    // Clamps at the vertical Minimum when a full step would pass
                                    // it.
                                    base.VerticalScroll.Value = base.VerticalScroll.Minimum;
                                }
                            }
                            // The return runs for every key when nothing is selected in
                            // single-selection mode, not only for the keypad digits. This includes
                            // arrows, Delete, Add and Subtract, so none of them reach the final
                            // Invalidate on this path.
                            return;
                        }
                        else
                        {
                            // The step size is read fresh on each key press from the X component
                            // of HsTransOnePixel and is used for vertical moves as well. Example:
                            // if that X is 2, a plain arrow moves a shape by 2 and a Ctrl+arrow
                            // moves it by 20.
                            this._KeyMoveSensitivity = this.HsTransOnePixel().X;

                            // First chain: moving. Exactly Shift is excluded so that Shift+arrow
                            // goes only to the resize chain further down. Shift+Ctrl does enter
                            // here, but it matches neither inner branch, so it too is left to the
                            // resize chain.
                            if ((e.KeyCode == System.Windows.Forms.Keys.Right) && (!(System.Windows.Forms.Control.ModifierKeys == System.Windows.Forms.Keys.Shift)))
                            {
                                // Exactly Ctrl selects the coarse move of ten steps per key press.
                                if (System.Windows.Forms.Control.ModifierKeys == System.Windows.Forms.Keys.Control)
                                {
                                    // Every selected item is visited, but only the ones flagged
                                    // below are changed. Each of those fires its own change event
                                    // rather than one event for the whole batch.
                                    for (int i = 0; i < this.SelectedItem.Count; ++i)
                                    {
                                        // Items whose isSize and isMove are both false are
                                        // skipped, and no event is fired for them.
                                        if ((SelectedItem[i].isSize == true)
                                            || (SelectedItem[i].isMove == true))
                                        {
                                            // For a polygon only Lines[0] to Lines[3] are shifted,
                                            // so Lines must hold at least four points; any points
                                            // beyond index 3 keep their position.
                                            if (this.SelectedItem[i].type == DrawType.Polygon)
                                            {
                                                this.SelectedItem[i].Lines[0].X = this.SelectedItem[i].Lines[0].X + (this._KeyMoveSensitivity * 10);
                                                this.SelectedItem[i].Lines[1].X = this.SelectedItem[i].Lines[1].X + (this._KeyMoveSensitivity * 10);
                                                this.SelectedItem[i].Lines[2].X = this.SelectedItem[i].Lines[2].X + (this._KeyMoveSensitivity * 10);
                                                this.SelectedItem[i].Lines[3].X = this.SelectedItem[i].Lines[3].X + (this._KeyMoveSensitivity * 10);

                                                // One Modify event is raised per changed item,
                                                // inside each type branch, so selected items of any
                                                // other DrawType are neither moved nor reported. The
                                                // Type qualifier resolves through the enclosing
                                                // sydetro namespace to sydetro.Type, not to
                                                // System.Type.
                                                HSItemInfoChanged _HSItemInfoChanged = new HSItemInfoChanged(this.SelectedItem[i], ItemChangeFlag.Modify, Type.DrawItemInfoChangeType.KeyPress);
                                                // The event is raised after the coordinates have
                                                // been updated, so listeners see the shape's new
                                                // position.
                                                this.Fire_HS_HSItemInfoChanged(_HSItemInfoChanged);
                                            }
                                            else if ((this.SelectedItem[i].type == DrawType.Rectangle)
                                                || (this.SelectedItem[i].type == DrawType.Circle))
                                            {
                                                // Start and End are shifted by the same amount,
                                                // which keeps the size. Example: Start (10,10) and
                                                // End (50,40) with a step of 1 and Ctrl held become
                                                // Start.X 20 and End.X 60, still 40 wide.
                                                this.SelectedItem[i].Start.X = this.SelectedItem[i].Start.X + (this._KeyMoveSensitivity * 10);
                                                this.SelectedItem[i].End.X = this.SelectedItem[i].End.X + (this._KeyMoveSensitivity * 10);

                                                HSItemInfoChanged _HSItemInfoChanged = new HSItemInfoChanged(this.SelectedItem[i], ItemChangeFlag.Modify, Type.DrawItemInfoChangeType.KeyPress);
                                                this.Fire_HS_HSItemInfoChanged(_HSItemInfoChanged);
                                            }
                                            else if ((this.SelectedItem[i].type == DrawType.Line)
                                                || (this.SelectedItem[i].type == DrawType.MultiPolygon))
                                            {
                                                // Lines and multi-polygons move every point,
                                                // whatever the length of Lines. An empty Lines array
                                                // changes nothing but still fires the event.
                                                for (int j = 0; j < this.SelectedItem[i].Lines.Length; ++j)
                                                {
                                                    this.SelectedItem[i].Lines[j].X = this.SelectedItem[i].Lines[j].X + (this._KeyMoveSensitivity * 10);
                                                }
                                                // The event is fired after the whole point loop,
                                                // once per item.
                                                HSItemInfoChanged _HSItemInfoChanged = new HSItemInfoChanged(this.SelectedItem[i], ItemChangeFlag.Modify, Type.DrawItemInfoChangeType.KeyPress);
                                                this.Fire_HS_HSItemInfoChanged(_HSItemInfoChanged);
                                            }
                                        }
                                    }
                                }
                                else if ((e.KeyCode == System.Windows.Forms.Keys.Right) && (!(System.Windows.Forms.Control.ModifierKeys == (System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control))))
                                {
                                    // Reached with no modifier or any combination other than
                                    // exactly Ctrl or exactly Shift+Ctrl. The KeyCode test
                                    // repeated in the else-if is always true at this point, so
                                    // only the modifier exclusion matters.
                                    for (int i = 0; i < this.SelectedItem.Count; ++i)
                                    {
                                        // Same isSize/isMove filter as the coarse branch;
                                        // unflagged items stay still.
                                        if ((SelectedItem[i].isSize == true)
                                            || (SelectedItem[i].isMove == true))
                                        {
                                            if (this.SelectedItem[i].type == DrawType.Polygon)
                                            {
                                                // Fine move: the four polygon points shift right by
                                                // a single step instead of ten.
                                                this.SelectedItem[i].Lines[0].X = this.SelectedItem[i].Lines[0].X + (this._KeyMoveSensitivity);
                                                this.SelectedItem[i].Lines[1].X = this.SelectedItem[i].Lines[1].X + (this._KeyMoveSensitivity);
                                                this.SelectedItem[i].Lines[2].X = this.SelectedItem[i].Lines[2].X + (this._KeyMoveSensitivity);
                                                this.SelectedItem[i].Lines[3].X = this.SelectedItem[i].Lines[3].X + (this._KeyMoveSensitivity);

                                                // Each fine move also reports the item with Modify
                                                // and KeyPress, exactly as the coarse move does.
                                                HSItemInfoChanged _HSItemInfoChanged = new HSItemInfoChanged(this.SelectedItem[i], ItemChangeFlag.Modify, Type.DrawItemInfoChangeType.KeyPress);
                                                this.Fire_HS_HSItemInfoChanged(_HSItemInfoChanged);
                                            }
                                            else if ((this.SelectedItem[i].type == DrawType.Rectangle)
                                                || (this.SelectedItem[i].type == DrawType.Circle))
                                            {
                                                // Rectangle and circle keep their width because both
                                                // corner points move by one step.
                                                this.SelectedItem[i].Start.X = this.SelectedItem[i].Start.X + (this._KeyMoveSensitivity);
                                                this.SelectedItem[i].End.X = this.SelectedItem[i].End.X + (this._KeyMoveSensitivity);

                                                HSItemInfoChanged _HSItemInfoChanged = new HSItemInfoChanged(this.SelectedItem[i], ItemChangeFlag.Modify, Type.DrawItemInfoChangeType.KeyPress);
                                                this.Fire_HS_HSItemInfoChanged(_HSItemInfoChanged);
                                            }
                                            else if ((this.SelectedItem[i].type == DrawType.Line)
                                                || (this.SelectedItem[i].type == DrawType.MultiPolygon))
                                            {
                                                // Every point of a line or multi-polygon moves by
                                                // one step to the right.
                                                for (int j = 0; j < this.SelectedItem[i].Lines.Length; ++j)
                                                {
                                                    this.SelectedItem[i].Lines[j].X = this.SelectedItem[i].Lines[j].X + (this._KeyMoveSensitivity);
                                                }
                                                HSItemInfoChanged _HSItemInfoChanged = new HSItemInfoChanged(this.SelectedItem[i], ItemChangeFlag.Modify, Type.DrawItemInfoChangeType.KeyPress);
                                                this.Fire_HS_HSItemInfoChanged(_HSItemInfoChanged);
                                            }
                                        }
                                    }
                                }
                            }
                            else if ((e.KeyCode == System.Windows.Forms.Keys.Left) && (!(System.Windows.Forms.Control.ModifierKeys == System.Windows.Forms.Keys.Shift)))
                            {
                                // Left mirrors Right: the same modifier split, with the step
                                // subtracted from X instead of added.
                                if (System.Windows.Forms.Control.ModifierKeys == System.Windows.Forms.Keys.Control)
                                {
                                    // Coarse left move over the selection; each flagged item is
                                    // handled independently.
                                    for (int i = 0; i < this.SelectedItem.Count; ++i)
                                    {
                                        if ((SelectedItem[i].isSize == true)
                                            || (SelectedItem[i].isMove == true))
                                        {
                                            if (this.SelectedItem[i].type == DrawType.Polygon)
                                            {
                                                // Polygon points 0 to 3 move ten steps left. Nothing
                                                // here bounds X, so coordinates may go negative.
                                                this.SelectedItem[i].Lines[0].X = this.SelectedItem[i].Lines[0].X - (this._KeyMoveSensitivity * 10);
                                                this.SelectedItem[i].Lines[1].X = this.SelectedItem[i].Lines[1].X - (this._KeyMoveSensitivity * 10);
                                                this.SelectedItem[i].Lines[2].X = this.SelectedItem[i].Lines[2].X - (this._KeyMoveSensitivity * 10);
                                                this.SelectedItem[i].Lines[3].X = this.SelectedItem[i].Lines[3].X - (this._KeyMoveSensitivity * 10);

                                                HSItemInfoChanged _HSItemInfoChanged = new HSItemInfoChanged(this.SelectedItem[i], ItemChangeFlag.Modify, Type.DrawItemInfoChangeType.KeyPress);
                                                this.Fire_HS_HSItemInfoChanged(_HSItemInfoChanged);
                                            }
                                            else if ((this.SelectedItem[i].type == DrawType.Rectangle)
                                                || (this.SelectedItem[i].type == DrawType.Circle))
                                            {
                                                // Both corners of a rectangle or circle move left
                                                // together, so its width is unchanged.
                                                this.SelectedItem[i].Start.X = this.SelectedItem[i].Start.X - (this._KeyMoveSensitivity * 10);
                                                this.SelectedItem[i].End.X = this.SelectedItem[i].End.X - (this._KeyMoveSensitivity * 10);

                                                // Reports the moved rectangle or circle with the
                                                // same Modify/KeyPress pair as every other branch.
                                                HSItemInfoChanged _HSItemInfoChanged = new HSItemInfoChanged(this.SelectedItem[i], ItemChangeFlag.Modify, Type.DrawItemInfoChangeType.KeyPress);
                                                this.Fire_HS_HSItemInfoChanged(_HSItemInfoChanged);
                                            }
                                            else if ((this.SelectedItem[i].type == DrawType.Line)
                                                || (this.SelectedItem[i].type == DrawType.MultiPolygon))
                                            {
                                                // Every point of a line or multi-polygon moves ten
                                                // steps left.
                                                for (int j = 0; j < this.SelectedItem[i].Lines.Length; ++j)
                                                {
                                                    this.SelectedItem[i].Lines[j].X = this.SelectedItem[i].Lines[j].X - (this._KeyMoveSensitivity * 10);
                                                }
                                                HSItemInfoChanged _HSItemInfoChanged = new HSItemInfoChanged(this.SelectedItem[i], ItemChangeFlag.Modify, Type.DrawItemInfoChangeType.KeyPress);
                                                this.Fire_HS_HSItemInfoChanged(_HSItemInfoChanged);
                                            }
                                        }
                                    }
                                }
                                else if ((e.KeyCode == System.Windows.Forms.Keys.Left) && (!(System.Windows.Forms.Control.ModifierKeys == (System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control))))
                                {
                                    // Fine left move, used for no modifier or any combination
                                    // other than exactly Ctrl or exactly Shift+Ctrl.
                                    for (int i = 0; i < this.SelectedItem.Count; ++i)
                                    {
                                        if ((SelectedItem[i].isSize == true)
                                            || (SelectedItem[i].isMove == true))
                                        {
                                            if (this.SelectedItem[i].type == DrawType.Polygon)
                                            {
                                                // Single-step left shift of the four polygon points.
                                                this.SelectedItem[i].Lines[0].X = this.SelectedItem[i].Lines[0].X - this._KeyMoveSensitivity;
                                                this.SelectedItem[i].Lines[1].X = this.SelectedItem[i].Lines[1].X - this._KeyMoveSensitivity;
                                                this.SelectedItem[i].Lines[2].X = this.SelectedItem[i].Lines[2].X - this._KeyMoveSensitivity;
                                                this.SelectedItem[i].Lines[3].X = this.SelectedItem[i].Lines[3].X - this._KeyMoveSensitivity;

                                                HSItemInfoChanged _HSItemInfoChanged = new HSItemInfoChanged(this.SelectedItem[i], ItemChangeFlag.Modify, Type.DrawItemInfoChangeType.KeyPress);
                                                this.Fire_HS_HSItemInfoChanged(_HSItemInfoChanged);
                                            }
                                            else if ((this.SelectedItem[i].type == DrawType.Rectangle)
                                                || (this.SelectedItem[i].type == DrawType.Circle))
                                            {
                                                // Single-step left shift of both rectangle or circle
                                                // corners.
                                                this.SelectedItem[i].Start.X = this.SelectedItem[i].Start.X - this._KeyMoveSensitivity;
                                                this.SelectedItem[i].End.X = this.SelectedItem[i].End.X - this._KeyMoveSensitivity;

                                                HSItemInfoChanged _HSItemInfoChanged = new HSItemInfoChanged(this.SelectedItem[i], ItemChangeFlag.Modify, Type.DrawItemInfoChangeType.KeyPress);
                                                this.Fire_HS_HSItemInfoChanged(_HSItemInfoChanged);
                                            }
                                            else if ((this.SelectedItem[i].type == DrawType.Line)
                                                || (this.SelectedItem[i].type == DrawType.MultiPolygon))
                                            {
                                                // Single-step left shift of every point of a line or
                                                // multi-polygon.
                                                for (int j = 0; j < this.SelectedItem[i].Lines.Length; ++j)
                                                {
                                                    this.SelectedItem[i].Lines[j].X = this.SelectedItem[i].Lines[j].X - this._KeyMoveSensitivity;
                                                }
                                                HSItemInfoChanged _HSItemInfoChanged = new HSItemInfoChanged(this.SelectedItem[i], ItemChangeFlag.Modify, Type.DrawItemInfoChangeType.KeyPress);
                                                this.Fire_HS_HSItemInfoChanged(_HSItemInfoChanged);
                                            }
                                        }
                                    }
                                }
                            }
                            else if ((e.KeyCode == System.Windows.Forms.Keys.Up) && (!(System.Windows.Forms.Control.ModifierKeys == System.Windows.Forms.Keys.Shift)))
                            {
                                // Up subtracts from Y, because System.Drawing coordinates grow
                                // downward. Ctrl again selects the ten-step move.
                                if (System.Windows.Forms.Control.ModifierKeys == System.Windows.Forms.Keys.Control)
                                {
                                    // Coarse upward move over every flagged selected item.
                                    for (int i = 0; i < this.SelectedItem.Count; ++i)
                                    {
                                        if ((SelectedItem[i].isSize == true)
                                            || (SelectedItem[i].isMove == true))
                                        {
                                            if (this.SelectedItem[i].type == DrawType.Polygon)
                                            {
                                                // Polygon points 0 to 3 rise by ten steps. Example:
                                                // with a step of 2, a Y of 40 becomes 20.
                                                this.SelectedItem[i].Lines[0].Y = this.SelectedItem[i].Lines[0].Y - (this._KeyMoveSensitivity * 10);
                                                this.SelectedItem[i].Lines[1].Y = this.SelectedItem[i].Lines[1].Y - (this._KeyMoveSensitivity * 10);
                                                this.SelectedItem[i].Lines[2].Y = this.SelectedItem[i].Lines[2].Y - (this._KeyMoveSensitivity * 10);
                                                this.SelectedItem[i].Lines[3].Y = this.SelectedItem[i].Lines[3].Y - (this._KeyMoveSensitivity * 10);

                                                HSItemInfoChanged _HSItemInfoChanged = new HSItemInfoChanged(this.SelectedItem[i], ItemChangeFlag.Modify, Type.DrawItemInfoChangeType.KeyPress);
                                                this.Fire_HS_HSItemInfoChanged(_HSItemInfoChanged);
                                            }
                                            else if ((this.SelectedItem[i].type == DrawType.Rectangle)
                                                || (this.SelectedItem[i].type == DrawType.Circle))
                                            {
                                                // Both corners rise together, so a rectangle or
                                                // circle keeps its height.
                                                this.SelectedItem[i].Start.Y = this.SelectedItem[i].Start.Y - (this._KeyMoveSensitivity * 10);
                                                this.SelectedItem[i].End.Y = this.SelectedItem[i].End.Y - (this._KeyMoveSensitivity * 10);

                                                HSItemInfoChanged _HSItemInfoChanged = new HSItemInfoChanged(this.SelectedItem[i], ItemChangeFlag.Modify, Type.DrawItemInfoChangeType.KeyPress);
                                                this.Fire_HS_HSItemInfoChanged(_HSItemInfoChanged);
                                            }
                                            else if ((this.SelectedItem[i].type == DrawType.Line)
                                                || (this.SelectedItem[i].type == DrawType.MultiPolygon))
                                            {
                                                // Every point of a line or multi-polygon rises by
                                                // ten steps.
                                                for (int j = 0; j < this.SelectedItem[i].Lines.Length; ++j)
                                                {
                                                    this.SelectedItem[i].Lines[j].Y = this.SelectedItem[i].Lines[j].Y - (this._KeyMoveSensitivity * 10);
                                                }
                                                HSItemInfoChanged _HSItemInfoChanged = new HSItemInfoChanged(this.SelectedItem[i], ItemChangeFlag.Modify, Type.DrawItemInfoChangeType.KeyPress);
                                                this.Fire_HS_HSItemInfoChanged(_HSItemInfoChanged);
                                            }
                                        }
                                    }
                                }
                                else if ((e.KeyCode == System.Windows.Forms.Keys.Up) && (!(System.Windows.Forms.Control.ModifierKeys == (System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control))))
                                {
                                    // Fine upward move for no modifier or any combination other
                                    // than exactly Ctrl or exactly Shift+Ctrl.
                                    for (int i = 0; i < this.SelectedItem.Count; ++i)
                                    {
                                        if ((SelectedItem[i].isSize == true)
                                            || (SelectedItem[i].isMove == true))
                                        {
                                            if (this.SelectedItem[i].type == DrawType.Polygon)
                                            {
                                                // The four polygon points rise by one step.
                                                this.SelectedItem[i].Lines[0].Y = this.SelectedItem[i].Lines[0].Y - this._KeyMoveSensitivity;
                                                this.SelectedItem[i].Lines[1].Y = this.SelectedItem[i].Lines[1].Y - this._KeyMoveSensitivity;
                                                this.SelectedItem[i].Lines[2].Y = this.SelectedItem[i].Lines[2].Y - this._KeyMoveSensitivity;
                                                this.SelectedItem[i].Lines[3].Y = this.SelectedItem[i].Lines[3].Y - this._KeyMoveSensitivity;

                                                HSItemInfoChanged _HSItemInfoChanged = new HSItemInfoChanged(this.SelectedItem[i], ItemChangeFlag.Modify, Type.DrawItemInfoChangeType.KeyPress);
                                                this.Fire_HS_HSItemInfoChanged(_HSItemInfoChanged);
                                            }
                                            else if ((this.SelectedItem[i].type == DrawType.Rectangle)
                                                || (this.SelectedItem[i].type == DrawType.Circle))
                                            {
                                                // Rectangle or circle corners rise by one step each.
                                                this.SelectedItem[i].Start.Y = this.SelectedItem[i].Start.Y - this._KeyMoveSensitivity;
                                                this.SelectedItem[i].End.Y = this.SelectedItem[i].End.Y - this._KeyMoveSensitivity;

                                                HSItemInfoChanged _HSItemInfoChanged = new HSItemInfoChanged(this.SelectedItem[i], ItemChangeFlag.Modify, Type.DrawItemInfoChangeType.KeyPress);
                                                this.Fire_HS_HSItemInfoChanged(_HSItemInfoChanged);
                                            }
                                            else if ((this.SelectedItem[i].type == DrawType.Line)
                                                || (this.SelectedItem[i].type == DrawType.MultiPolygon))
                                            {
                                                // Each point of a line or multi-polygon rises by one
                                                // step.
                                                for (int j = 0; j < this.SelectedItem[i].Lines.Length; ++j)
                                                {
                                                    this.SelectedItem[i].Lines[j].Y = this.SelectedItem[i].Lines[j].Y - this._KeyMoveSensitivity;
                                                }
                                                HSItemInfoChanged _HSItemInfoChanged = new HSItemInfoChanged(this.SelectedItem[i], ItemChangeFlag.Modify, Type.DrawItemInfoChangeType.KeyPress);
                                                this.Fire_HS_HSItemInfoChanged(_HSItemInfoChanged);
                                            }
                                        }
                                    }
                                }
                            }
                            else if ((e.KeyCode == System.Windows.Forms.Keys.Down) && (!(System.Windows.Forms.Control.ModifierKeys == System.Windows.Forms.Keys.Shift)))
                            {
                                // Down adds to Y. Ctrl selects the ten-step move, mirroring Up.
                                if (System.Windows.Forms.Control.ModifierKeys == System.Windows.Forms.Keys.Control)
                                {
                                    // Coarse downward move; only items passing the flag test are
                                    // changed and reported.
                                    for (int i = 0; i < this.SelectedItem.Count; ++i)
                                    {
                                        if ((SelectedItem[i].isSize == true)
                                            || (SelectedItem[i].isMove == true))
                                        {
                                            if (this.SelectedItem[i].type == DrawType.Polygon)
                                            {
                                                // Polygon points 0 to 3 drop by ten steps.
                                                this.SelectedItem[i].Lines[0].Y = this.SelectedItem[i].Lines[0].Y + (this._KeyMoveSensitivity * 10);
                                                this.SelectedItem[i].Lines[1].Y = this.SelectedItem[i].Lines[1].Y + (this._KeyMoveSensitivity * 10);
                                                this.SelectedItem[i].Lines[2].Y = this.SelectedItem[i].Lines[2].Y + (this._KeyMoveSensitivity * 10);
                                                this.SelectedItem[i].Lines[3].Y = this.SelectedItem[i].Lines[3].Y + (this._KeyMoveSensitivity * 10);

                                                HSItemInfoChanged _HSItemInfoChanged = new HSItemInfoChanged(this.SelectedItem[i], ItemChangeFlag.Modify, Type.DrawItemInfoChangeType.KeyPress);
                                                this.Fire_HS_HSItemInfoChanged(_HSItemInfoChanged);
                                            }
                                            else if ((this.SelectedItem[i].type == DrawType.Rectangle)
                                                || (this.SelectedItem[i].type == DrawType.Circle))
                                            {
                                                // Start and End drop together, so height is kept.
                                                // Example: Start.Y 10 and End.Y 40 with a step of 1
                                                // become 20 and 50.
                                                this.SelectedItem[i].Start.Y = this.SelectedItem[i].Start.Y + (this._KeyMoveSensitivity * 10);
                                                this.SelectedItem[i].End.Y = this.SelectedItem[i].End.Y + (this._KeyMoveSensitivity * 10);

                                                HSItemInfoChanged _HSItemInfoChanged = new HSItemInfoChanged(this.SelectedItem[i], ItemChangeFlag.Modify, Type.DrawItemInfoChangeType.KeyPress);
                                                this.Fire_HS_HSItemInfoChanged(_HSItemInfoChanged);
                                            }
                                            else if ((this.SelectedItem[i].type == DrawType.Line)
                                                || (this.SelectedItem[i].type == DrawType.MultiPolygon))
                                            {
                                                // Every point of a line or multi-polygon drops by
                                                // ten steps.
                                                for (int j = 0; j < this.SelectedItem[i].Lines.Length; ++j)
                                                {
                                                    this.SelectedItem[i].Lines[j].Y = this.SelectedItem[i].Lines[j].Y + (this._KeyMoveSensitivity * 10);
                                                }
                                                HSItemInfoChanged _HSItemInfoChanged = new HSItemInfoChanged(this.SelectedItem[i], ItemChangeFlag.Modify, Type.DrawItemInfoChangeType.KeyPress);
                                                this.Fire_HS_HSItemInfoChanged(_HSItemInfoChanged);
                                            }
                                        }
                                    }
                                }
                                else if ((e.KeyCode == System.Windows.Forms.Keys.Down) && (!(System.Windows.Forms.Control.ModifierKeys == (System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control))))
                                {
                                    // Fine downward move for no modifier or any combination other
                                    // than exactly Ctrl or exactly Shift+Ctrl.
                                    for (int i = 0; i < this.SelectedItem.Count; ++i)
                                    {
                                        if ((SelectedItem[i].isSize == true)
                                            || (SelectedItem[i].isMove == true))
                                        {
                                            if (this.SelectedItem[i].type == DrawType.Polygon)
                                            {
                                                // The four polygon points drop by one step.
                                                this.SelectedItem[i].Lines[0].Y = this.SelectedItem[i].Lines[0].Y + this._KeyMoveSensitivity;
                                                this.SelectedItem[i].Lines[1].Y = this.SelectedItem[i].Lines[1].Y + this._KeyMoveSensitivity;
                                                this.SelectedItem[i].Lines[2].Y = this.SelectedItem[i].Lines[2].Y + this._KeyMoveSensitivity;
                                                this.SelectedItem[i].Lines[3].Y = this.SelectedItem[i].Lines[3].Y + this._KeyMoveSensitivity;

                                                HSItemInfoChanged _HSItemInfoChanged = new HSItemInfoChanged(this.SelectedItem[i], ItemChangeFlag.Modify, Type.DrawItemInfoChangeType.KeyPress);
                                                this.Fire_HS_HSItemInfoChanged(_HSItemInfoChanged);
                                            }
                                            else if ((this.SelectedItem[i].type == DrawType.Rectangle)
                                                || (this.SelectedItem[i].type == DrawType.Circle))
                                            {
                                                // Rectangle or circle corners drop by one step.
                                                this.SelectedItem[i].Start.Y = this.SelectedItem[i].Start.Y + this._KeyMoveSensitivity;
                                                this.SelectedItem[i].End.Y = this.SelectedItem[i].End.Y + this._KeyMoveSensitivity;

                                                HSItemInfoChanged _HSItemInfoChanged = new HSItemInfoChanged(this.SelectedItem[i], ItemChangeFlag.Modify, Type.DrawItemInfoChangeType.KeyPress);
                                                this.Fire_HS_HSItemInfoChanged(_HSItemInfoChanged);
                                            }
                                            else if ((this.SelectedItem[i].type == DrawType.Line)
                                                || (this.SelectedItem[i].type == DrawType.MultiPolygon))
                                            {
                                                for (int j = 0; j < this.SelectedItem[i].Lines.Length; ++j)
                                                {
                                                    // Each point of a line or multi-polygon drops by one
                                                    // step.
                                                    this.SelectedItem[i].Lines[j].Y = this.SelectedItem[i].Lines[j].Y + this._KeyMoveSensitivity;
                                                }
                                                HSItemInfoChanged _HSItemInfoChanged = new HSItemInfoChanged(this.SelectedItem[i], ItemChangeFlag.Modify, Type.DrawItemInfoChangeType.KeyPress);
                                                // This is the last event of the move chain; the
                                                // resize chain below is tested next for the same
                                                // key.
                                                this.Fire_HS_HSItemInfoChanged(_HSItemInfoChanged);
                                            }
                                        }
                                    }
                                }
                            }



                            // Second chain: resizing. This is a separate if, so it is evaluated
                            // after the move chain for the same key press. It acts only on exactly
                            // Shift or exactly Shift+Ctrl, which the move chain leaves untouched,
                            // so a single key press either moves or resizes but never both.
                            if (e.KeyCode == System.Windows.Forms.Keys.Right)
                            {
                                 // Shift+Ctrl gives a coarse resize of ten steps; exactly Shift,
                                 // handled below, gives a single step.
                                 if(System.Windows.Forms.Control.ModifierKeys == (System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control))
                                {
                                    // Resize visits the selection in order and uses the same
                                    // isSize/isMove filter as the moves.
                                    for (int i = 0; i < this.SelectedItem.Count; ++i)
                                    {
                                        // Unflagged items are neither resized nor reported.
                                        if ((SelectedItem[i].isSize == true)
                                            || (SelectedItem[i].isMove == true))
                                        {
                                            // Horizontal resize of a polygon moves only points 1
                                            // and 2; the self-assignments leave points 0 and 3
                                            // where they are. Example: points (10,10), (50,10),
                                            // (50,40), (10,40) with a step of 1 become X values
                                            // 10, 60, 60, 10, widening the shape by 10.
                                            if (this.SelectedItem[i].type == DrawType.Polygon)
                                            {
                                                this.SelectedItem[i].Lines[0].X = this.SelectedItem[i].Lines[0].X;
                                                this.SelectedItem[i].Lines[1].X = this.SelectedItem[i].Lines[1].X + (this._KeyMoveSensitivity * 10);
                                                this.SelectedItem[i].Lines[2].X = this.SelectedItem[i].Lines[2].X + (this._KeyMoveSensitivity * 10);
                                                this.SelectedItem[i].Lines[3].X = this.SelectedItem[i].Lines[3].X;

                                                // The resized polygon is reported with the same
                                                // Modify/KeyPress pair as a move.
                                                HSItemInfoChanged _HSItemInfoChanged = new HSItemInfoChanged(this.SelectedItem[i], ItemChangeFlag.Modify, Type.DrawItemInfoChangeType.KeyPress);
                                                this.Fire_HS_HSItemInfoChanged(_HSItemInfoChanged);
                                                // A repaint is requested right away in this branch
                                                // only; every resize branch also reaches the
                                                // Invalidate at the end of the method.
                                                this.Invalidate(this.ClientRectangle);
                                            }
                                            else if ((this.SelectedItem[i].type == DrawType.Rectangle)
                                                || (this.SelectedItem[i].type == DrawType.Circle))
                                            {
                                                // Start is written back unchanged while End moves,
                                                // so the shape grows from its End side. Example:
                                                // Start.X 10 and End.X 50 with a step of 1 give
                                                // End.X 60 and a width of 50.
                                                this.SelectedItem[i].Start.X = this.SelectedItem[i].Start.X ;
                                                this.SelectedItem[i].End.X = this.SelectedItem[i].End.X + (this._KeyMoveSensitivity * 10);

                                                // Only Polygon, Rectangle and Circle are resizable
                                                // in this chain; selected lines and multi-polygons
                                                // stay unchanged and fire no event on Shift or
                                                // Shift+Ctrl arrows.
                                                HSItemInfoChanged _HSItemInfoChanged = new HSItemInfoChanged(this.SelectedItem[i], ItemChangeFlag.Modify, Type.DrawItemInfoChangeType.KeyPress);
                                                this.Fire_HS_HSItemInfoChanged(_HSItemInfoChanged);
                                            }
                                        }
                                    }
                                }
                                else if (System.Windows.Forms.Control.ModifierKeys == (System.Windows.Forms.Keys.Shift))
                                {
                                    // Exactly Shift: the same resize with a single step.
                                    for (int i = 0; i < this.SelectedItem.Count; ++i)
                                    {
                                        if ((SelectedItem[i].isSize == true)
                                            || (SelectedItem[i].isMove == true))
                                        {
                                            // Points 1 and 2 move right by one step; points 0 and
                                            // 3 keep their X.
                                            if (this.SelectedItem[i].type == DrawType.Polygon)
                                            {
                                                this.SelectedItem[i].Lines[0].X = this.SelectedItem[i].Lines[0].X;
                                                this.SelectedItem[i].Lines[1].X = this.SelectedItem[i].Lines[1].X + (this._KeyMoveSensitivity);
                                                this.SelectedItem[i].Lines[2].X = this.SelectedItem[i].Lines[2].X + (this._KeyMoveSensitivity);
                                                this.SelectedItem[i].Lines[3].X = this.SelectedItem[i].Lines[3].X;

                                                // Reports the single-step polygon resize.
                                                HSItemInfoChanged _HSItemInfoChanged = new HSItemInfoChanged(this.SelectedItem[i], ItemChangeFlag.Modify, Type.DrawItemInfoChangeType.KeyPress);
                                                this.Fire_HS_HSItemInfoChanged(_HSItemInfoChanged);
                                            }
                                            else if ((this.SelectedItem[i].type == DrawType.Rectangle)
                                                || (this.SelectedItem[i].type == DrawType.Circle))
                                            {
                                                // The End corner moves one step right; Start stays
                                                // fixed.
                                                this.SelectedItem[i].Start.X = this.SelectedItem[i].Start.X ;
                                                this.SelectedItem[i].End.X = this.SelectedItem[i].End.X + (this._KeyMoveSensitivity);

                                                // Reports the single-step rectangle or circle
                                                // resize.
                                                HSItemInfoChanged _HSItemInfoChanged = new HSItemInfoChanged(this.SelectedItem[i], ItemChangeFlag.Modify, Type.DrawItemInfoChangeType.KeyPress);
                                                this.Fire_HS_HSItemInfoChanged(_HSItemInfoChanged);
                                            }
                                        }
                                    }
                                }
                            }


                            else if (e.KeyCode == System.Windows.Forms.Keys.Left)
                            {
                                // Shift+Ctrl+Left narrows from the same side that Right widens,
                                // taking ten steps off.
                                if (System.Windows.Forms.Control.ModifierKeys == (System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control))
                                {
                                    // Coarse narrowing over every flagged selected item.
                                    for (int i = 0; i < this.SelectedItem.Count; ++i)
                                    {
                                        if ((SelectedItem[i].isSize == true)
                                            || (SelectedItem[i].isMove == true))
                                        {
                                            if (this.SelectedItem[i].type == DrawType.Polygon)
                                            {
                                                // Points 1 and 2 move left by ten steps while 0 and
                                                // 3 stay. Repeated presses can carry points 1 and 2
                                                // past points 0 and 3, since no lower bound is
                                                // applied.
                                                this.SelectedItem[i].Lines[0].X = this.SelectedItem[i].Lines[0].X;
                                                this.SelectedItem[i].Lines[1].X = this.SelectedItem[i].Lines[1].X - (this._KeyMoveSensitivity * 10);
                                                this.SelectedItem[i].Lines[2].X = this.SelectedItem[i].Lines[2].X - (this._KeyMoveSensitivity * 10);
                                                this.SelectedItem[i].Lines[3].X = this.SelectedItem[i].Lines[3].X;

                                                HSItemInfoChanged _HSItemInfoChanged = new HSItemInfoChanged(this.SelectedItem[i], ItemChangeFlag.Modify, Type.DrawItemInfoChangeType.KeyPress);
                                                this.Fire_HS_HSItemInfoChanged(_HSItemInfoChanged);
                                            }
                                            else if ((this.SelectedItem[i].type == DrawType.Rectangle)
                                                || (this.SelectedItem[i].type == DrawType.Circle))
                                            {
                                                // End.X moves left by ten steps. Example: Start.X 10
                                                // and End.X 50 with a step of 5 give End.X 0, so End
                                                // can end up left of Start.
                                                this.SelectedItem[i].Start.X = this.SelectedItem[i].Start.X;
                                                this.SelectedItem[i].End.X = this.SelectedItem[i].End.X - (this._KeyMoveSensitivity * 10);

                                                // Reports the narrowed rectangle or circle.
                                                HSItemInfoChanged _HSItemInfoChanged = new HSItemInfoChanged(this.SelectedItem[i], ItemChangeFlag.Modify, Type.DrawItemInfoChangeType.KeyPress);
                                                this.Fire_HS_HSItemInfoChanged(_HSItemInfoChanged);
                                            }
                                        }
                                    }
                                }
                                else if (System.Windows.Forms.Control.ModifierKeys == (System.Windows.Forms.Keys.Shift))
                                {
                                    // Exactly Shift+Left narrows by a single step.
                                    for (int i = 0; i < this.SelectedItem.Count; ++i)
                                    {
                                        if ((SelectedItem[i].isSize == true)
                                            || (SelectedItem[i].isMove == true))
                                        {
                                            if (this.SelectedItem[i].type == DrawType.Polygon)
                                            {
                                                // Points 1 and 2 move one step left; points 0 and 3
                                                // are written back unchanged.
                                                this.SelectedItem[i].Lines[0].X = this.SelectedItem[i].Lines[0].X;
                                                this.SelectedItem[i].Lines[1].X = this.SelectedItem[i].Lines[1].X - (this._KeyMoveSensitivity);
                                                this.SelectedItem[i].Lines[2].X = this.SelectedItem[i].Lines[2].X - (this._KeyMoveSensitivity);
                                                this.SelectedItem[i].Lines[3].X = this.SelectedItem[i].Lines[3].X;

                                                HSItemInfoChanged _HSItemInfoChanged = new HSItemInfoChanged(this.SelectedItem[i], ItemChangeFlag.Modify, Type.DrawItemInfoChangeType.KeyPress);
                                                this.Fire_HS_HSItemInfoChanged(_HSItemInfoChanged);
                                            }
                                            else if ((this.SelectedItem[i].type == DrawType.Rectangle)
                                                || (this.SelectedItem[i].type == DrawType.Circle))
                                            {
                                                // End.X drops by one step; Start.X is unchanged.
                                                this.SelectedItem[i].Start.X = this.SelectedItem[i].Start.X;
                                                this.SelectedItem[i].End.X = this.SelectedItem[i].End.X - (this._KeyMoveSensitivity);

                                                // Reports the single-step narrowing.
                                                HSItemInfoChanged _HSItemInfoChanged = new HSItemInfoChanged(this.SelectedItem[i], ItemChangeFlag.Modify, Type.DrawItemInfoChangeType.KeyPress);
                                                this.Fire_HS_HSItemInfoChanged(_HSItemInfoChanged);
                                            }
                                        }
                                    }
                                }
                            }


                            else if (e.KeyCode == System.Windows.Forms.Keys.Up)
                            {
                                // Vertical resize works on the other pair of polygon points: Up
                                // with Shift+Ctrl moves points 2 and 3 up by ten steps.
                                if (System.Windows.Forms.Control.ModifierKeys == (System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control))
                                {
                                    // Coarse vertical shrink over the flagged selected items.
                                    for (int i = 0; i < this.SelectedItem.Count; ++i)
                                    {
                                        if ((SelectedItem[i].isSize == true)
                                            || (SelectedItem[i].isMove == true))
                                        {
                                            if (this.SelectedItem[i].type == DrawType.Polygon)
                                            {
                                                // Points 0 and 1 keep their Y, and points 2 and 3
                                                // rise. Example: Y values 10, 10, 40, 40 with a step
                                                // of 1 become 10, 10, 30, 30.
                                                this.SelectedItem[i].Lines[0].Y = this.SelectedItem[i].Lines[0].Y;
                                                this.SelectedItem[i].Lines[1].Y = this.SelectedItem[i].Lines[1].Y;
                                                this.SelectedItem[i].Lines[2].Y = this.SelectedItem[i].Lines[2].Y - (this._KeyMoveSensitivity * 10);
                                                this.SelectedItem[i].Lines[3].Y = this.SelectedItem[i].Lines[3].Y - (this._KeyMoveSensitivity * 10);

                                                HSItemInfoChanged _HSItemInfoChanged = new HSItemInfoChanged(this.SelectedItem[i], ItemChangeFlag.Modify, Type.DrawItemInfoChangeType.KeyPress);
                                                this.Fire_HS_HSItemInfoChanged(_HSItemInfoChanged);
                                            }
                                            else if ((this.SelectedItem[i].type == DrawType.Rectangle)
                                                || (this.SelectedItem[i].type == DrawType.Circle))
                                            {
                                                // Only End.Y changes, so a rectangle or circle loses
                                                // height from its End side.
                                                this.SelectedItem[i].Start.Y = this.SelectedItem[i].Start.Y;
                                                this.SelectedItem[i].End.Y = this.SelectedItem[i].End.Y - (this._KeyMoveSensitivity * 10);

                                                // Reports the coarse vertical shrink.
                                                HSItemInfoChanged _HSItemInfoChanged = new HSItemInfoChanged(this.SelectedItem[i], ItemChangeFlag.Modify, Type.DrawItemInfoChangeType.KeyPress);
                                                this.Fire_HS_HSItemInfoChanged(_HSItemInfoChanged);
                                            }
                                        }
                                    }
                                }
                                else if (System.Windows.Forms.Control.ModifierKeys == (System.Windows.Forms.Keys.Shift))
                                {
                                    // Exactly Shift+Up shrinks the height by one step.
                                    for (int i = 0; i < this.SelectedItem.Count; ++i)
                                    {
                                        if ((SelectedItem[i].isSize == true)
                                            || (SelectedItem[i].isMove == true))
                                        {
                                            if (this.SelectedItem[i].type == DrawType.Polygon)
                                            {
                                                // Points 0 and 1 stay; points 2 and 3 rise by one
                                                // step.
                                                this.SelectedItem[i].Lines[0].Y = this.SelectedItem[i].Lines[0].Y;
                                                this.SelectedItem[i].Lines[1].Y = this.SelectedItem[i].Lines[1].Y;
                                                this.SelectedItem[i].Lines[2].Y = this.SelectedItem[i].Lines[2].Y - (this._KeyMoveSensitivity);
                                                this.SelectedItem[i].Lines[3].Y = this.SelectedItem[i].Lines[3].Y - (this._KeyMoveSensitivity);

                                                HSItemInfoChanged _HSItemInfoChanged = new HSItemInfoChanged(this.SelectedItem[i], ItemChangeFlag.Modify, Type.DrawItemInfoChangeType.KeyPress);
                                                this.Fire_HS_HSItemInfoChanged(_HSItemInfoChanged);
                                            }
                                            else if ((this.SelectedItem[i].type == DrawType.Rectangle)
                                                || (this.SelectedItem[i].type == DrawType.Circle))
                                            {
                                                // End.Y rises by one step; Start.Y stays.
                                                this.SelectedItem[i].Start.Y = this.SelectedItem[i].Start.Y;
                                                this.SelectedItem[i].End.Y = this.SelectedItem[i].End.Y - (this._KeyMoveSensitivity);

                                                // Reports the single-step vertical shrink.
                                                HSItemInfoChanged _HSItemInfoChanged = new HSItemInfoChanged(this.SelectedItem[i], ItemChangeFlag.Modify, Type.DrawItemInfoChangeType.KeyPress);
                                                this.Fire_HS_HSItemInfoChanged(_HSItemInfoChanged);
                                            }
                                        }
                                    }
                                }
                            }


                            else if (e.KeyCode == System.Windows.Forms.Keys.Down)
                            {
                                // Shift+Ctrl+Down grows the height by ten steps from the same
                                // points that Up shrinks.
                                if (System.Windows.Forms.Control.ModifierKeys == (System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control))
                                {
                                    // Coarse vertical growth over every flagged selected item.
                                    for (int i = 0; i < this.SelectedItem.Count; ++i)
                                    {
                                        if ((SelectedItem[i].isSize == true)
                                            || (SelectedItem[i].isMove == true))
                                        {
                                            if (this.SelectedItem[i].type == DrawType.Polygon)
                                            {
                                                // Points 0 and 1 are fixed, and points 2 and 3 drop
                                                // by ten steps.
                                                this.SelectedItem[i].Lines[0].Y = this.SelectedItem[i].Lines[0].Y;
                                                this.SelectedItem[i].Lines[1].Y = this.SelectedItem[i].Lines[1].Y;
                                                this.SelectedItem[i].Lines[2].Y = this.SelectedItem[i].Lines[2].Y + (this._KeyMoveSensitivity * 10);
                                                this.SelectedItem[i].Lines[3].Y = this.SelectedItem[i].Lines[3].Y + (this._KeyMoveSensitivity * 10);

                                                HSItemInfoChanged _HSItemInfoChanged = new HSItemInfoChanged(this.SelectedItem[i], ItemChangeFlag.Modify, Type.DrawItemInfoChangeType.KeyPress);
                                                this.Fire_HS_HSItemInfoChanged(_HSItemInfoChanged);
                                            }
                                            else if ((this.SelectedItem[i].type == DrawType.Rectangle)
                                                || (this.SelectedItem[i].type == DrawType.Circle))
                                            {
                                                // End.Y grows by ten steps. Example: End.Y 40 with a
                                                // step of 1 becomes 50, while Start.Y is unchanged.
                                                this.SelectedItem[i].Start.Y = this.SelectedItem[i].Start.Y;
                                                this.SelectedItem[i].End.Y = this.SelectedItem[i].End.Y + (this._KeyMoveSensitivity * 10);

                                                // Reports the coarse vertical growth.
                                                HSItemInfoChanged _HSItemInfoChanged = new HSItemInfoChanged(this.SelectedItem[i], ItemChangeFlag.Modify, Type.DrawItemInfoChangeType.KeyPress);
                                                this.Fire_HS_HSItemInfoChanged(_HSItemInfoChanged);
                                            }
                                        }
                                    }
                                }
                                else if (System.Windows.Forms.Control.ModifierKeys == (System.Windows.Forms.Keys.Shift))
                                {
                                    // Exactly Shift+Down grows the height by a single step.
                                    for (int i = 0; i < this.SelectedItem.Count; ++i)
                                    {
                                        if ((SelectedItem[i].isSize == true)
                                            || (SelectedItem[i].isMove == true))
                                        {
                                            if (this.SelectedItem[i].type == DrawType.Polygon)
                                            {
                                                // Points 2 and 3 drop by one step; points 0 and 1
                                                // keep their Y.
                                                this.SelectedItem[i].Lines[0].Y = this.SelectedItem[i].Lines[0].Y;
                                                this.SelectedItem[i].Lines[1].Y = this.SelectedItem[i].Lines[1].Y;
                                                this.SelectedItem[i].Lines[2].Y = this.SelectedItem[i].Lines[2].Y + (this._KeyMoveSensitivity);
                                                this.SelectedItem[i].Lines[3].Y = this.SelectedItem[i].Lines[3].Y + (this._KeyMoveSensitivity);

                                                HSItemInfoChanged _HSItemInfoChanged = new HSItemInfoChanged(this.SelectedItem[i], ItemChangeFlag.Modify, Type.DrawItemInfoChangeType.KeyPress);
                                                this.Fire_HS_HSItemInfoChanged(_HSItemInfoChanged);
                                            }
                                            else if ((this.SelectedItem[i].type == DrawType.Rectangle)
                                                || (this.SelectedItem[i].type == DrawType.Circle))
                                            {
                                                // End.Y increases by one step; Start.Y is kept.
                                                this.SelectedItem[i].Start.Y = this.SelectedItem[i].Start.Y;
                                                this.SelectedItem[i].End.Y = this.SelectedItem[i].End.Y + (this._KeyMoveSensitivity);

                                                HSItemInfoChanged _HSItemInfoChanged = new HSItemInfoChanged(this.SelectedItem[i], ItemChangeFlag.Modify, Type.DrawItemInfoChangeType.KeyPress);
                                                // This is the last resize event; control then falls
                                                // through to the closing repaint.
                                                this.Fire_HS_HSItemInfoChanged(_HSItemInfoChanged);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }


                // Repaints the full client area on every path except the early returns after the
                // Delete guards and the empty-selection scroll return. It covers keys that changed
                // nothing, and it also runs when _ISKeyDown is false.
                this.Invalidate(this.ClientRectangle);
            }
    }
}
