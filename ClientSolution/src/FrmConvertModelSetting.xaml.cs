/*
 * Lets the user pick a replacement model, first by series and then by model, and shows that
 * model's details. The choice comes back through TargetMachine when the dialog is accepted. The
 * constructor groups every model by SeriesName and fills the series box. The series handler fills
 * the model box with that series' models, each keyed by ModelID. The model handler turns the ID
 * back into a model, stores it in CurrentModel and TargetMachine, and shows its details.
 * CurrentModel outlives series changes, so the chosen model stays selected when the new series
 * contains it.
 */
using LibrarySolution;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using sydetro;
using sydetro.Type;
using sydetro.Wpf.Tool.UI;

namespace ClientSolution
{
    /// <summary>
    /// FrmConvertModelSetting.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class FrmConvertModelSetting : DevExpress.Xpf.Core.DXWindow
    {
        public ModelSetting TargetMachine;
        public HwCommList<DeviceSetting> TargetDevices;
        private HwCommList<ModelSetting> Items;
        private List<ModelSetting> ALLModels = null;
        /// <summary>
        /// Models grouped by SeriesName; SortedList keeps the keys ordered, so the series list and
        /// its first entry come out in key order.
        /// </summary>
        SortedList<string, List<ModelSetting>> Groupitems = new SortedList<string, List<ModelSetting>>();

        public FrmConvertModelSetting(HwCommList<ModelSetting> m_ALLModels, ModelSetting m_TargetMachine)
        {
            ALLModels = m_ALLModels;
            TargetMachine = m_TargetMachine;

            InitializeComponent();

            foreach (ModelSetting items in m_ALLModels)
            {
                // The first model of a series creates a one-item list and later ones append, so
                // each model lands in exactly one group.
                if (Groupitems.Keys.Contains(items.SeriesName)) Groupitems[items.SeriesName].Add(items);
                else Groupitems.Add(items.SeriesName, new List<ModelSetting>() { items });
            }

            //좌측구분
            List<NameValue> leftlist = new List<NameValue>();
            foreach (string key in Groupitems.Keys)
                leftlist.Add(new NameValue(key, key));

            txtexseries.EventTextChangedExtend += new TextBoxEx.EventTextChangedHandler(Txtexseries_EventTextChangedExtend);
            txtexseries.ListData = leftlist;

            txtexmodel.EventTextChangedExtend += new TextBoxEx.EventTextChangedHandler(txtexmodel_EventTextChangedExtend);

            // Selects the first (lowest) series key only when at least one model exists; with no
            // models nothing is selected.
            if (leftlist.Count != 0) txtexseries.Text = leftlist[0].Value;
        }
        ModelSetting CurrentModel = null;
        void Txtexseries_EventTextChangedExtend(TextBoxEx e)
        {
            List<NameValue> cmblist = new List<NameValue>();
            // e.Text must be an existing series key, since the SortedList indexer throws
            // KeyNotFoundException otherwise. Each entry shows ModelName and carries ModelID as
            // its value.
            foreach (var items in Groupitems[e.Text])
                 cmblist.Add(new NameValue(items.ModelName, (int)items.ModelID));
            txtexmodel.ListData = cmblist;
            // With no model chosen yet the first model is taken; otherwise the current model is
            // kept if its ID is in this series, else the series' first model is taken.
            if (CurrentModel == null)
            {
                if (cmblist.Count != 0) txtexmodel.Text = cmblist[0].Value;
            }
            else
            {
                if (cmblist.Exists(data => data.Value.ToInteger() == CurrentModel.ModelID.ToInteger()))
                {
                    txtexmodel.Text = CurrentModel.ModelID.ToString();
                }
                else
                {
                    if (cmblist.Count != 0) txtexmodel.Text = cmblist[0].Value;
                }
            }
        }

        void txtexmodel_EventTextChangedExtend(TextBoxEx e)
        {
            // The text is the selected entry's value, a ModelID; an ID that matches no model
            // leaves CurrentModel and the display unchanged.
            int Key = e.Text.ToUShort();
            if (ALLModels.Exists(data => data.ModelID == Key))
            {
                CurrentModel = ALLModels.Find(data => data.ModelID == Key);

                // A target without ReferenceComm is replaced at once, and the check below replaces
                // it whenever the IDs differ, so TargetMachine ends up as a model carrying
                // CurrentModel's ID.
                if (TargetMachine.ReferenceComm == null) TargetMachine = CurrentModel;

                if (CurrentModel != null) RefreshModelInfo(CurrentModel);
                if (TargetMachine.ModelID != CurrentModel.ModelID)
                {
                    TargetMachine = CurrentModel;
                }
            }
        }
        void RefreshModelInfo(ModelSetting items)
        {
            txtcode.Text = items.ModelName;
            txtcolor.Text = items.Colors;
            txtmemory.Text = items.Memory;
            // Shown as width * height, e.g. 800 * 480.
            txtResol.Text = items.ResolutionsWidth.ToString() + " * " + items.ResolutionsHeight.ToString();
            txtSupport.Text = items.SupportLangs;
            if (imgview.Source != null)
                imgview.Source = null;

            // The path is appended directly to AppModelImageDataRoot and loaded only if that file
            // exists; otherwise the cleared image stays empty.
            if (items.ImageFilePath != null)
            {
                string filepath = PROJECTDEFINE.AppModelImageDataRoot + items.ImageFilePath;
                if (sydetro.iasm.File.FileExist(filepath, true))
                    imgview.Source = new BitmapImage(new Uri(filepath));
            }

            // Takes the first description whose Name matches the UI language ignoring case, using
            // "ko-kr" when the language is empty; with no match txtmemo keeps its earlier text.
            string defaultlang = sydetro.iasm.Language;
            foreach (NameValueData vl in items.LangDescription)
            {
                if (defaultlang.IsNullOrEmpty()) defaultlang = "ko-kr";
                if (vl.Name.ToLower() == defaultlang.ToLower())
                {
                    txtmemo.Text = vl.Value;
                    break;
                }
            }
        }

        private void btnokay_Click(object sender, MouseButtonEventArgs e)
        {
            // The result is CurrentModel, which is null if no model was ever selected.
            TargetMachine = CurrentModel;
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
