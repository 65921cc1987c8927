/*
 * A dialog for choosing which languages to load into a vector or bitmap font table and how to add
 * them. The constructor lists the project's current table languages as text. It adds one checkbox
 * per candidate language, enabled only when that language already exists in the project's table of
 * the same kind. The radio buttons set AddType, and only the position option enables the row box,
 * whose text updates Pos. On OK, the checked candidates are collected into LoadLangs for the
 * caller, together with Pos and AddType.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Ribbon;
using sydetro;
using sydetro.Wpf.Extension;
using sydetro.Wpf.Tool.UI;
using sydetro.Base;
using sydetro.Type;
using LibrarySolution;
namespace ClientSolution
{
    public partial class FrmResourceTableLoad : DevExpress.Xpf.Core.DXWindow
    {
        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;

        /// <summary>
        /// The upper limits given to the row-position box; its range is 1 to this value.
        /// </summary>
        int VectorTableRowMaxCounter = 1000;
        int BitmapTableRowMaxCounter = 1000;
        /// <summary>
        /// Filled only on OK, with the Tag of each checked checkbox.
        /// </summary>
        public List<LanguageFunc.LanguageInfomation> LoadLangs = new List<LanguageFunc.LanguageInfomation>();
        /// <summary>
        /// Updated on each text change of the row box by ToInteger.
        /// </summary>
        public int Pos = 0;
        public AddTypes AddType = AddTypes.NewTable;
        public FrmResourceTableLoad(ProjectData Pdata, List<LanguageFunc.LanguageInfomation> m_LoadLangs, bool isSingle, TableTypes Types)
        {
            InitializeComponent();
            // The "current" list shows the display names of the languages the project's table of
            // the chosen kind already has.
            if (Types == TableTypes.Bitmap)
            {
                foreach (var item in Pdata.CommonSetting.ResoruceSetting.BitmapFontTableLangs)
                {
                    TextBlock Text = new TextBlock
                    {
                        Text = LanguageFunc.FindLanguageBitmapDisplayName(item.Lang),
                    };
                    this.lstcurlang.Children.Add(Text);
                }
            }
            else if (Types == TableTypes.Vector)
            {
                foreach (var item in Pdata.CommonSetting.ResoruceSetting.VectorFontTableLangInfos)
                {
                    TextBlock Text = new TextBlock
                    {
                        Text = LanguageFunc.FindLanguageVectorDisplayName(item.Lang),
                    };
                    this.lstcurlang.Children.Add(Text);
                }
            }

            // A candidate missing from the project's table still gets a checkbox, but a disabled
            // one, so it can't be checked.
            foreach (var item in m_LoadLangs)
            {
                CheckBox checkBox = new CheckBox();


                if (Types == TableTypes.Vector)
                {
                    // A candidate counts as present when its LanguageName and a table entry's Lang
                    // are equal after ToTrimLower.
                    if (Pdata.CommonSetting.ResoruceSetting.VectorFontTableLangInfos.Exists(data => data.Lang.ToTrimLower() == item.LanguageName.ToTrimLower()))
                    {
                        checkBox.IsEnabled = true;
                        checkBox.Content = item.LanguageDisplayName;
                    }
                    else
                    {
                        checkBox.IsEnabled = false;
                        checkBox.Content = item.LanguageDisplayName;
                    }
                }
                else if (Types == TableTypes.Bitmap)
                {
                    if (Pdata.CommonSetting.ResoruceSetting.BitmapFontTableLangs.Exists(data => data.Lang.ToTrimLower() == item.LanguageName.ToTrimLower()))
                    {
                        checkBox.IsEnabled = true;
                        checkBox.Content = item.LanguageDisplayName;
                    }
                    else
                    {
                        checkBox.IsEnabled = false;
                        checkBox.Content = item.LanguageDisplayName;
                    }
                }

                // The Tag carries the LanguageInfomation so OK can collect it straight from the
                // checkbox.
                checkBox.Tag = item;

                this.lstinsert.Children.Add(checkBox);
            }

            if (Types == TableTypes.Bitmap)
            {
                txtexlinepos.NumberArea = new double[] { 1, BitmapTableRowMaxCounter };
            }
            else if(Types == TableTypes.Vector)
            {
                txtexlinepos.NumberArea = new double[] { 1, VectorTableRowMaxCounter };
            }
            
            txtexlinepos.EventTextChanged = (e) => {
                Pos = e.Text.ToInteger();
            };
            txtexlinepos.Text = "0";
            // With more than one table, only the new-table option can be chosen.
            if (!isSingle)
            {
                this.rb_curadd.IsEnabled = false;
                this.rb_pos.IsEnabled = false;
            }
            // Starts in new-table mode, which matches the default AddType.
            this.rb_new.IsChecked = true;
        }
        private void btnokay_Click(object sender, MouseButtonEventArgs e)
        {
            // Every child of lstinsert was added as a CheckBox in the constructor, so the cast
            // holds.
            foreach (CheckBox checkBox in this.lstinsert.Children)
            {
                // IsChecked is nullable, so the == true test leaves out both unchecked and
                // indeterminate boxes.
                if (checkBox.IsChecked == true)
                    LoadLangs.Add(checkBox.Tag as LanguageFunc.LanguageInfomation);
            }
            DialogResult = true;
            this.Close();
        }

        private void btncancel_Click(object sender, MouseButtonEventArgs e)
        {
            DialogResult = false;
            this.Close();
        }

        private void rb_new_Checked(object sender, RoutedEventArgs e)
        {
            AddType = AddTypes.NewTable;
            // The row position matters only in CurrentPos mode, so the box is disabled here and in
            // the append mode.
            this.txtexlinepos.IsEnabled = false;
        }

        private void rb_curadd_Checked(object sender, RoutedEventArgs e)
        {
            AddType = AddTypes.CurrentBack;
            this.txtexlinepos.IsEnabled = false;
        }

        private void rb_pos_Checked(object sender, RoutedEventArgs e)
        {
            AddType = AddTypes.CurrentPos;
            this.txtexlinepos.IsEnabled = true;
        }

        public enum TableTypes
        {
            Vector,
            Bitmap
        }

        public enum AddTypes
        {
            NewTable,
            CurrentBack,
            CurrentPos
        }
    }
}
