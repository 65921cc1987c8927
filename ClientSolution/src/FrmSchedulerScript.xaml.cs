/*
 * A dialog that chooses the script for one SchedulerRun and edits its description. Load lists the
 * project's scripts with their IDs as values and preselects the stored ScriptKey, or the first
 * script if no ID matches. ScriptKey is written to Data as soon as a known ID is entered, even if
 * the dialog is later cancelled. The description is held in _Desc and copied to Data only on OK.
 */
using DevExpress.Xpf.Core;
using sydetro;
using sydetro.Type;
using sydetro.Wpf.Tool.UI;
using LibrarySolution;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Input;

namespace ClientSolution
{
    public partial class FrmSchedulerScript : DXWindow
    {
        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;
        public SchedulerRun Data;
        private ProjectData Pdata;
        string _Desc = "";
        public FrmSchedulerScript()
        {
            InitializeComponent();
        }
        public void Load(ProjectData m_Pdata, SchedulerRun m_Data)
        {
            Data = m_Data;
            Pdata = m_Pdata;

            this.Title = sydetro.iasm.Module.GetAppResource("__SYS_0183", "스크립트");

            var ScData = Pdata.AllScript.Items;

            txtexusescriptid.EventTextChanged = new System.Action<TextBoxEx>(e =>
            {
                // Non-numeric text goes through the ToInteger extension. An ID with no matching
                // script leaves ScriptKey and the script text unchanged.
                int skey = e.Text.ToInteger();
                var result = ScData.Where(info => info.ScriptID == skey);
                if (result.Count() > 0)
                {
                    Data.ScriptKey = skey;
                    foreach (var item in result)
                    {
                        txtexscriptText.Text = item.ScriptText;                     
                    }                    
                }
            });

            // With no scripts, the selector gets no list and no preselection.
            if (ScData.Count > 0)
            {
                List<NameValue> namevalue = new List<NameValue>();
                foreach (var item in ScData)
                    namevalue.Add(new NameValue(item.ScriptName, item.ScriptID.ToString()));

                txtexusescriptid.ListData = namevalue;

                var result = namevalue.Where(data => data.Value.ToInteger() == Data.ScriptKey);

                if (result.Count() > 0)
                {
                    foreach (var item in result)
                        txtexusescriptid.Text = item.Value;
                }
                else
                {
                    txtexusescriptid.Text = namevalue[0].Value;
                }
            }

            Desc.EventTextChanged = new System.Action<TextBoxEx>(e =>
            {
                _Desc = e.Text;
            });

            Desc.Text = Data.Desc;
        }

        private void btnokay_Click(object sender, MouseButtonEventArgs e)
        {
            // This is the only place Data.Desc is written, so Cancel leaves it unchanged.
            Data.Desc = _Desc;
            this.DialogResult = true;
            this.Close();
        }

        private void btncancel_Click(object sender, MouseButtonEventArgs e)
        {
            this.DialogResult = false;
            this.Close();
        }
    }
}
