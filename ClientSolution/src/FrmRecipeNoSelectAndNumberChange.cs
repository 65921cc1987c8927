/*
 * Two small dialogs let the user edit a recipe number in place. Each Load binds a numeric text box
 * to the RecipeItem's RecipeID, so every text change is written straight into that item. The OK
 * handler then checks the number against ProjectData.Recipe.DefaultRecipes before closing with
 * DialogResult true. Only FrmRecipeNumberChange takes a SaveTempData snapshot, so its Cancel or a
 * plain close can put the old values back. Load must run before either button is used, because the
 * handlers read the fields it sets.
 */
using System;
using LibrarySolution;
using sydetro;
using sydetro.Type;

namespace ClientSolution
{
    /// <summary>
    /// 레시피 선택 데이타 받기
    /// </summary>
    public partial class FrmRecipeNoSelect : DevExpress.Xpf.Core.DXWindow
    {
        RecipeItem ScData;
        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;
        ProjectData Pdata;
        public FrmRecipeNoSelect()
        {
            InitializeComponent();
        }
        public void Load(ProjectData m_Pdata, RecipeItem m_ScData)
        {
            Pdata = m_Pdata;
            ScData = m_ScData;
            // The range starts at 0, but a zero RecipeID is still refused when OK is pressed.
            txtexNo.NumberArea = new double[] { 0, int.MaxValue };
            txtexNo.EventTextChanged = (e) =>
            {
                // The typed value is stored at once; it is validated only on OK.
                ScData.RecipeID = e.Text.ToInteger();
            };
            // Text is set after the handler is attached, so if this raises EventTextChanged it
            // only writes back the same number.
            txtexNo.Text = ScData.RecipeID.ToString();

        }

        private void btnokay_Click(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (ScData.RecipeID == 0)
            {
                string Notice = sydetro.iasm.Module.GetAppResource("__SYS_2227", "번호가 올바르지 않습니다.");
                MessageBoxEx.Show(Notice, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
            }
            else
            {
                if (Pdata.Recipe.DefaultRecipes.Count != 00)
                {
                    // Every default recipe counts here, so any existing RecipeID is refused; for
                    // example with defaults 1, 2 and 3, typing 2 shows the duplicate message and
                    // the dialog stays open.
                    if (Pdata.Recipe.DefaultRecipes.Exists(data => data.RecipeID == ScData.RecipeID))
                    {
                        string Notice = sydetro.iasm.Module.GetAppResource("__SYS_2228", "같은 번호가 존재합니다.");
                        MessageBoxEx.Show(Notice, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                        return;
                    }
                }
                DialogResult = true;
                Close();
            }
        }

        private void btncancel_Click(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Only a false result is reported; the number typed stays in ScData.
            DialogResult = false;
            Close();
        }
    }

    /// <summary>
    /// 레시피 번호 변경
    /// </summary>

    public partial class FrmRecipeNumberChange : DevExpress.Xpf.Core.DXWindow
    {
        RecipeItem Data;
        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;
        ProjectData PData;

        public FrmRecipeNumberChange()
        {
            InitializeComponent();
        }
        public void Load(ProjectData m_PData,RecipeItem item)
        {
            PData = m_PData;
            Data = item;
            // The snapshot is taken before any edit, so SaveTempRestore can return the item to its
            // state at Load.
            Data.SaveTempData();
            Closing += (s, ce) =>
            {
                // Closing without OK or Cancel (e.g. window close button) also undoes the edits.
                if (DialogResult == null)
                {
                    Data.SaveTempRestore();
                }
            };
            txtexnumber.NumberArea = new double[] { 0, int.MaxValue };
            txtexnumber.EventTextChanged = (e) =>
            {
                // item and Data are the same object, so this edits the recipe being renumbered.
                item.RecipeID = e.Text.ToInteger();

            };
            txtexnumber.Text = item.RecipeID.ToString();

        }

        private void btnokay_Click(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (Data.RecipeID == 0)
            {
                string Notice = sydetro.iasm.Module.GetAppResource("__SYS_2227", "번호가 올바르지 않습니다.");
                MessageBoxEx.Show(Notice, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                return;
            }
            if (PData.Recipe.DefaultRecipes.Count != 00)
            {
                foreach (var item in PData.Recipe.DefaultRecipes)
                {
                    // The recipe being edited is skipped, so keeping its own number passes; for
                    // example when renumbering recipe 2 among 1, 2 and 3, entering 2 closes with
                    // true while entering 3 is refused.
                    if(!item.Equals(Data))
                    {
                          if (item.RecipeID == Data.RecipeID)
                           {
                                string Notice = sydetro.iasm.Module.GetAppResource("__SYS_2228", "같은 번호가 존재합니다.");
                                MessageBoxEx.Show(Notice, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                                return;
                           }
                    }
                  
                }
            }
            // With DialogResult non-null, the Closing handler leaves the edits in place.
            DialogResult = true;
            Close();
        }

        private void btncancel_Click(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Restores before DialogResult is set; once it is false, the Closing handler does not
            // restore a second time.
            Data.SaveTempRestore();
            DialogResult = false;
            Close();
        }
    }
}
