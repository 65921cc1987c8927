/*
 * Edits the grid settings of a recipe table: column count, row count, line color and line
 * thickness. Load stores the caller's objects and binds one TextBoxEx per value, and each edit
 * writes straight into Data and then reports it through EventPropertyChanged. The
 * SET_GRAPHICRECIPELISTEDIT_ methods apply reference entries that set a box's allowed range and
 * layout.
 */
using sydetro;
using sydetro.Type;
using sydetro.Wpf;
using sydetro.Wpf.Tool.UI;
using MahApps.Metro.Controls;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace ClientSolution
{
    /// <summary>
    /// UserRecipeObjectSetting.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UserRecipeObjectSetting : UserControl
    {
        private LibrarySolution.ProjectData Pdata;
        private LibrarySolution.RecipeTableSetting Data;
        private LibrarySolution.NumberExpressionType NumberData;
        private LibrarySolution.CharDisplay CharDisply;
        private SortedList<string, LibrarySolution.ReferenceStruct> DrawDataRefs;
        private MainWindow main = (MainWindow)LibrarySolution.PROJECTDEFINE.ClientMain;

        /// <summary>
        /// Called with Data after each edit made through the four text boxes; if left null, edits
        /// are stored without any notification.
        /// </summary>
        public Action<LibrarySolution.RecipeTableSetting> EventPropertyChanged = null;
        private void FireEventPropertyChanged()
        {
            if (EventPropertyChanged != null)
                EventPropertyChanged(Data);
        }

        public UserRecipeObjectSetting()
        {
            InitializeComponent();
        }

        public void Load(LibrarySolution.ProjectData m_Pdata, LibrarySolution.RecipeTableSetting m_Data, LibrarySolution.NumberExpressionType m_NumberData, LibrarySolution.CharDisplay m_CharDisply, SortedList<string, LibrarySolution.ReferenceStruct> m_DrawDataRefs)
        {
            this.Data = m_Data;
            this.Pdata = m_Pdata;
            this.NumberData = m_NumberData;
            this.CharDisply = m_CharDisply;
            this.DrawDataRefs = m_DrawDataRefs;
            
            // The text box takes the array the field holds at this moment; a later
            // SET_GRAPHICRECIPELISTEDIT_COLUMNNUMBER call only replaces the field with whatever
            // RefTarns_Range returns.
            txtexcolumncnt.NumberArea = ColumnNumberNumberArea;
            txtexcolumncnt.EventTextChanged = (TextBoxEx ex) =>
            {
                Data.ColumnNumber = ex.Text.ToInteger();
                // Rebuilds the width list with ColumnNumber + 1 entries. Old widths are kept by
                // index, truncated to whole numbers by the int cast, and new slots get 50; e.g.
                // old [40.7, 60] with ColumnNumber 2 gives [40, 60, 50], and shrinking drops the
                // trailing widths.
                double[] Old = Data.ColumnWidth.ToArray();
                if (Data.ColumnWidth.Count != 0)
                    Data.ColumnWidth.Clear();
                double width = 0;
                for (int i = 0; i < Data.ColumnNumber + 1; i++)
                {
                    if (Old.Length >  i)
                        width = (int)Old[i];
                    else
                        width = 50;

                    Data.ColumnWidth.Add(width);
                }
                FireEventPropertyChanged();
            };
            txtexcolumncnt.Text = Data.ColumnNumber.ToString();
            
            txtexrowcnt.NumberArea = RowNumberNumberArea;
            txtexrowcnt.EventTextChanged = (TextBoxEx ex) =>
            {
                Data.RowNumber = ex.Text.ToInteger();
                FireEventPropertyChanged();
            };
            txtexrowcnt.Text = Data.RowNumber.ToString();

            LibrarySolution.UIControlFunc.SETColorSelectedMode(txtexlinecolor, Pdata);
            txtexlinecolor.EventTextChanged = (TextBoxEx ex) =>
            {
                // The box holds an ARGB string that is converted to the stored color, and the
                // reverse conversion fills the box below.
                Data.TableLineColor = ex.Text.ToStringARGBToColor();
                FireEventPropertyChanged();
            };
            txtexlinecolor.Text = Data.TableLineColor.ToSystemColorTransMediaColor();

            txtexlinethickness.NumberArea = TableLineThicknessNumberArea;
            txtexlinethickness.EventTextChanged = (TextBoxEx ex) =>
            {
                Data.TableLineThickness = ex.Text.ToInteger();
                FireEventPropertyChanged();
            };
            txtexlinethickness.Text = Data.TableLineThickness.ToString();
        }

        /// <summary>
        /// Default row limits {1, 50}, kept until SET_GRAPHICRECIPELISTEDIT_ROWNUMBER replaces
        /// them.
        /// </summary>
        double[] RowNumberNumberArea = { 1, 50 };
        /// <summary>
        /// A null entry changes nothing. Otherwise RefTarns_Range derives new limits from the entry
        /// and the entry adjusts txtexrowcnt's layout, and any exception from either helper is
        /// caught and ignored.
        /// </summary>
        public void SET_GRAPHICRECIPELISTEDIT_ROWNUMBER(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                RowNumberNumberArea = LibrarySolution.ReferenceFileFunc.RefTarns_Range(data, RowNumberNumberArea);
                LibrarySolution.ReferenceFileFunc.LayoutControl(txtexrowcnt, data);
            }
            catch { }
        }
        /// <summary>
        /// Default column limits {1, 50}, replaced the same way by the method below.
        /// </summary>
        double[] ColumnNumberNumberArea = { 1, 50 };
        public void SET_GRAPHICRECIPELISTEDIT_COLUMNNUMBER(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                ColumnNumberNumberArea = LibrarySolution.ReferenceFileFunc.RefTarns_Range(data, ColumnNumberNumberArea);
                LibrarySolution.ReferenceFileFunc.LayoutControl(txtexcolumncnt, data);
            }
            catch { }
        }
        /// <summary>
        /// The color box has no numeric range, so only the layout from the entry is applied.
        /// </summary>
        public void SET_GRAPHICRECIPELISTEDIT_TABLELINECOLOR(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                LibrarySolution.ReferenceFileFunc.LayoutControl(txtexlinecolor, data);
            }
            catch { }
        }
        /// <summary>
        /// Thickness limits start at {1, 100} until a reference entry replaces them.
        /// </summary>
        double[] TableLineThicknessNumberArea = { 1, 100 };
        public void SET_GRAPHICRECIPELISTEDIT_TABLELINETHICKNESS(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                TableLineThicknessNumberArea = LibrarySolution.ReferenceFileFunc.RefTarns_Range(data, TableLineThicknessNumberArea);
                LibrarySolution.ReferenceFileFunc.LayoutControl(txtexlinethickness, data);
            }
            catch { }
        }
    }
}
