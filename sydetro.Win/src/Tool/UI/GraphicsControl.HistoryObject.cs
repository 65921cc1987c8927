/*
 * Keeps undo and redo records for drawing-item edits, each holding the change it records in Data
 * and, optionally, a related record in PrevData. Redo applies Data's own flag again. Undo applies
 * the opposite flag to Data, then re-applies PrevData as a modify. Both paths go through
 * ApplyWork, which looks items up by Data.Key through GP and copies fields from the history record
 * into the live item. HistoryText builds a label from the same records for display.
 */
using System;
using System.Windows.Forms;

using System.Windows.Forms.DataVisualization.Charting;
using sydetro;

namespace sydetro.Win.Tool.UI
{
    public partial class GraphicsControl : PanelD
    {
        /// <summary>
        /// Undo, Redo and HistoryText are all a record needs to offer; HistoryObject implements
        /// this private contract.
        /// </summary>
        private interface CommandHistory
        {
            void Undo();
            void Redo();
            string HistoryText(bool isUndo);
        }

        public partial class HistoryObject : CommandHistory
        {
            /// <summary>
            /// Returns the add, modify or remove word plus the text from
            /// ExtensionNumber.ToAppendString over Data.Start in parentheses. Any flag other than
            /// Add or Modify takes the remove word.
            /// </summary>
            public string Modetext(Type.ItemChangeFlag flag, sydetro.Type.DrawingHistoryData _Data)
            {
                string txt = "";

                string dataTxt = "("+ ExtensionNumber.ToAppendString(_Data.Data.Start, "0", ", ") + ")";

                if (flag == Type.ItemChangeFlag.Add)
                {
                    txt = "추가"+dataTxt;
                }
                else if (flag == Type.ItemChangeFlag.Modify)
                {
                    txt = "변경" + dataTxt;
                }
                else
                {
                    txt = "삭제" + dataTxt;
                }

                return txt;
            }

            public string HistoryText(bool isUndo)
            {
                // The undo label also names the state it returns to. With no PrevData it appends
                // the fixed "none" word, so the label is never cut short.
                if(isUndo)
                {
                    string txt = Modetext(this.Data.ChangeFlag, Data);
                    string ptxt = "없음";
                    if (this.PrevData != null)
                    {
                        ptxt = Modetext(PrevData.ChangeFlag, PrevData);
                    }
                    return txt + "->이전:" + ptxt;
                }
                else
                {
                    string txt = Modetext(this.Data.ChangeFlag, Data);
                    return txt;
                }
            }

            public void Undo()
            {
                try
                {
                    if(this.Data != null)
                    {
                        string txt = Modetext(this.Data.ChangeFlag, Data);
                        string ptxt = "없음";
                        if (this.PrevData != null) ptxt = Modetext(this.PrevData.ChangeFlag, this.PrevData);

                        // Add becomes Remove and Remove becomes Add, so the record's own change is
                        // reversed. Modify stays Modify, which copies Data's fields onto the item
                        // again.
                        Type.ItemChangeFlag _Flag = this.Data.ChangeFlag;

                        if (_Flag == Type.ItemChangeFlag.Add)
                        {
                            _Flag = Type.ItemChangeFlag.Remove;
                        }
                        else if (_Flag == Type.ItemChangeFlag.Modify)
                        {
                            _Flag = Type.ItemChangeFlag.Modify;
                        }
                        else
                        {
                            _Flag = Type.ItemChangeFlag.Add;
                        }
                        
                        ApplyWork(_Flag, this.Data);

                        // PrevData is always applied as Modify whatever its own flag, so its
                        // fields are copied onto an item already present under its key. Nothing is
                        // created or deleted here.
                        if(this.PrevData!=null)
                        {
                            _Flag = PrevData.ChangeFlag;

                            if (_Flag == Type.ItemChangeFlag.Add)
                            {
                                _Flag = Type.ItemChangeFlag.Modify;
                            }
                            else if (_Flag == Type.ItemChangeFlag.Modify)
                            {
                                _Flag = Type.ItemChangeFlag.Modify;
                            }
                            else
                            {
                                _Flag = Type.ItemChangeFlag.Modify;
                            }

                            ApplyWork(_Flag, this.PrevData);
                        }

                        // Any exception in the steps above skips this redraw and ends the call
                        // silently.
                        GP.Invalidate();
                    }
                }
                catch
                {
                }
            }

            public void Redo()
            {
                try
                {
                    if (this.Data != null)
                    {
                        string txt = Modetext(this.Data.ChangeFlag, Data);

                        // Redo replays the recorded flag unchanged, so an Add record adds the item
                        // again and a Remove record removes it.
                        ApplyWork(this.Data.ChangeFlag, this.Data);
                        GP.Invalidate();
                    }
                }
                catch
                {
                }
            }

            /// <summary>
            /// For Add, a key already present is treated as a modify, so replaying an Add twice
            /// does not make a second item.
            /// </summary>
            protected void ApplyWork(Type.ItemChangeFlag _flag, sydetro.Type.DrawingHistoryData _HIS)
            {
                if (_flag == Type.ItemChangeFlag.Add)
                {
                    if (!GP.HSItemExist(_HIS.Data.Key))
                    {
                        // The new item is a fresh DrawingItem with the history fields copied in.
                        // The history record is not inserted itself, so later edits to the live
                        // item do not reach the record through this path.
                        sydetro.Type.DrawingItem _item = new Type.DrawingItem();
                        sydetro.iasm.Convert.CopyClass(_HIS.Data, ref _item);
                        GP.HsItemAdd(_item);
                    }
                    else
                    {
                        sydetro.Type.DrawingItem _item = GP.HSGetItemData(_HIS.Data.Key);
                        if(_item!=null) sydetro.iasm.Convert.CopyClass(_HIS.Data, ref _item);
                    }
                }
                else if (_flag == Type.ItemChangeFlag.Modify)
                {
                    // For Modify, a key that GP.HSGetItemData cannot resolve is skipped without
                    // error.
                    sydetro.Type.DrawingItem _item = GP.HSGetItemData(_HIS.Data.Key);
                    if (_item != null) sydetro.iasm.Convert.CopyClass(_HIS.Data, ref _item);
                }
                else
                {
                    GP.HSItemReMove(_HIS.Data.Key, true);
                }
            }
        }
    }
}
