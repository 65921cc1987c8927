/*
 * Two modal pickers list USB disks from a WMI result collection that the caller supplies. One
 * lists licence files found on those disks, the other lists the disks themselves. Each constructor
 * walks the collection once and turns every ManagementObject's Caption, DeviceID, Model and
 * PNPDeviceID into a UsbDeviceInfo. Vendor, product and revision come from the PNP ID, and the
 * serial and drive come from helpers on the License object passed in. FrmSelectLicense searches
 * each drive for licence .bin files, keeps only those whose product is acceptable, and attaches a
 * TagData to each row. Picking a row by double-click or Select stores it in public fields and
 * closes the form, and the caller reads SelItem, plus cfile for licences, after the dialog
 * returns. FrmSelectLicense can also join the chosen row into a separator-delimited string and
 * later find the same row again from that string.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Security.Cryptography;
using System.Runtime.InteropServices;
using System.Management;
using sydetro.Type;
using sydetro;
using System.IO;

namespace sydetro.Security
{
    /// <summary>
    /// Dialog that lists licence files found on USB drives and returns the picked one through cfile
    /// and SelItem, both set before the form closes.
    /// </summary>
    public class FrmSelectLicense : Form
    {
        private sydetro.Win.Tool.UI.ButtonEx btnClose;
        private PictureBox pictureBox2;
        private Panel PanHeader;
        public Label lblDesc;
        public PictureBox picIcon;
        public Label lblTitle;
        private GroupBox PanHeaderLine;
        private sydetro.Win.Tool.UI.ButtonEx btnSelect;
        private GroupBox groupBox1;
        private ListView listView1;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// WMI result rows for the disks; walked once in the constructor.
        /// </summary>
        ManagementObjectCollection resultCollection = null;
        /// <summary>
        /// Per-device counts parallel to resultCollection: entry i belongs to the i-th object
        /// enumerated, and a value of zero or less hides that device. It must have at least as many
        /// entries as the collection, or the indexing throws.
        /// </summary>
        int[] CountData = null;
        /// <summary>
        /// Supplies the product ID, the policy, the licence file reader and the device-ID parsing
        /// helpers used below.
        /// </summary>
        License opener = null;
        /// <summary>
        /// Read once in the constructor; its LevelStr table turns a licence's level code into the
        /// label shown in the list.
        /// </summary>
        sydetro.Type.ProductLicensePolicy policy = default(sydetro.Type.ProductLicensePolicy);

        /// <summary>
        /// InitializeComponent must run first, because AddFile writes into listView1.
        /// </summary>
        public FrmSelectLicense(License _opener, ManagementObjectCollection _resultCollection, int[] _CountData)
        {
            InitializeComponent();
            resultCollection = _resultCollection;
            CountData = _CountData;
            opener = _opener;
            policy = opener.GetProductLicensePolicy();

            // i counts every object enumerated, skipped or not, so it stays the position in the
            // collection and is stored as ManageIndex on each row.
            int i = 0;
            foreach (ManagementObject result in resultCollection)
            {
                if (CountData[i] <= 0)
                {
                    i++;
                    continue;
                }

                string caption = "", friendlyName = "";
                sydetro.Type.UsbDeviceInfo info = new sydetro.Type.UsbDeviceInfo();
                // A failing Caption read leaves the caption empty, so it falls through to the
                // numbered name; the third object, for example, becomes "INSTANCE 3".
                try
                {
                    caption = (string)result["Caption"];
                }
                catch { }
                if (caption == null || caption == "") caption = "INSTANCE " + (i + 1).ToString();
                friendlyName = caption;

                // Keeps only the text after the first "]"; "[A]Disk" gives "Disk".
                if (friendlyName.indexOfEx("]") >= 0)
                    friendlyName = friendlyName.Substring(friendlyName.indexOfEx("]") + 1);

                string DeviceID = "";
                // Missing or null WMI values become empty strings, so later string work never sees
                // null.
                if (result.Properties["DeviceID"].Value != null)
                    DeviceID = (string)result.Properties["DeviceID"].Value;
                string InterfaceType = "";
                if (result.Properties["InterfaceType"].Value != null)
                    InterfaceType = (string)result.Properties["InterfaceType"].Value;
                string Model = "";
                if (result.Properties["Model"].Value != null)
                    Model = (string)result.Properties["Model"].Value;
                string PNPDeviceID = "";
                if (result.Properties["PNPDeviceID"].Value != null)
                    PNPDeviceID = (string)result.Properties["PNPDeviceID"].Value;

                info.wmi_DeviceID = DeviceID;
                info.wmi_InterfaceType = InterfaceType;
                info.wmi_Model = Model;
                info.wmi_PNPDeviceID = PNPDeviceID;
                info.Serial = opener.parseSerialFromDeviceID(info.wmi_PNPDeviceID);

                // Splits the PNP ID on backslashes, then its second part on "&". For example,
                // "USBSTOR\DISK&VEN_X&PROD_Y&REV_1\S" gives DISK, VEN_X, PROD_Y and REV_1 for the
                // VEN, PROD and REV lookups. With fewer than three parts, VID, PID and REV keep
                // their defaults.
                string _id = PNPDeviceID;
                var _dt = ExtensionString.Split(_id, "\\");

                if (_dt.Length >= 3)
                {
                    var _dt1 = ExtensionString.Split(_dt[1], "&");
                    info.VID = opener.GetValueStr(_dt1, "VEN");
                    info.PID = opener.GetValueStr(_dt1, "PROD");
                    info.REV = opener.GetValueStr(_dt1, "REV");
                }

                // This drive path is the folder that both file searches below look in, top level
                // only.
                info.Drive = opener.GetUSBDriverLetter(DeviceID);

                //Find License File
                string[] findFiles = Directory.GetFiles(info.Drive, opener.ProductID + "_License*.bin");
                // Directory.GetFiles returns an empty array rather than null when nothing matches,
                // so the Length test is what decides. It throws instead if the path does not
                // exist.
                if (findFiles != null && findFiles.Length > 0)
                {
                    for (int k = 0; k < findFiles.Length; k++)
                    {
                        AddFile(info, findFiles[k], i);
                    }
                }

                // Both patterns are searched, so a drive can give rows for the product's own files
                // and for FENBEMEX files.
                findFiles = Directory.GetFiles(info.Drive, "FENBEMEX_License*.bin");
                if (findFiles != null && findFiles.Length > 0)
                {
                    for (int k = 0; k < findFiles.Length; k++)
                    {
                        AddFile(info, findFiles[k], i);
                    }
                }
                // Advanced here as well as in the skip branch, so every object moves the index by
                // exactly one.
                i++;
            }

        }

        /// <summary>
        /// Reads one licence file and, when its product is acceptable, adds one row with number,
        /// drive, model, product, level label and serial. A TagData on the row points back at the
        /// device, the file and the collection index.
        /// </summary>
        private void AddFile(sydetro.Type.UsbDeviceInfo data, string file, int ManageIndex)
        {
            sydetro.Type.LicenseData ld = opener.ReadLicenseDataFile(file);

            bool isValid = true;
            // Licence files for FENBEMEX are accepted for any product. Any other file must name the
            // current product, compared without regard to case.
            if (ld.ProductID.ToUpper() == "FENBEMEX") { }
            else
            {
                if (opener.ProductID.ToUpper() != ld.ProductID.ToUpper())
                    isValid = false;
            }

            if (!isValid) return;

            // Row numbers come from the current row count, so they run 1, 2, 3 over accepted files
            // only, and rejected files leave no gap.
            ListViewItem Litem = new ListViewItem((listView1.Items.Count + 1).ToString());

            Litem.SubItems.Add(data.Drive); //drive
            Litem.SubItems.Add(data.wmi_Model); //model

            // Each policy entry is "code" or "code|label". The first entry whose code equals the
            // licence level exactly, case included, wins; it shows its label, or the code when the
            // label is empty. With entries "1|Basic" and "2", level "1" shows Basic, level "2"
            // shows 2, and level "3" leaves the cell empty.
            string levelText = ld.LicenseLevelValue;
            string levelStr = "";
            for (int i = 0; i < policy.LevelStr.Length; i++)
            {
                var strs1 = ExtensionString.Split(policy.LevelStr[i], "|");
                string str1 = "";
                string str2 = "";
                if (strs1.Length > 0)
                    str1 = strs1[0];
                if (strs1.Length > 1)
                    str2 = strs1[1];

                if (str1 == levelText)
                {
                    if (str2 == "")
                    {
                        levelStr = str1;
                    }
                    else
                    {
                        levelStr = str2;
                    }
                    break;
                }
            }

            Litem.SubItems.Add(ld.ProductID); //product
            Litem.SubItems.Add(levelStr); //level
            Litem.SubItems.Add(ld.RequestSerialKey); //serial

            // The tag is what the caller gets back as cfile; ManageIndex ties the row to its
            // position in resultCollection and CountData.
            TagData tag = new TagData();
            tag.data = data;
            tag.file = file;
            tag.ManageIndex = ManageIndex;
            Litem.Tag = tag;

            listView1.Items.Add(Litem);
        }

        private void FrmSelectLicense_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Per-row payload stored in ListViewItem.Tag.
        /// </summary>
        public class TagData
        {
            public sydetro.Type.UsbDeviceInfo data = null;
            public string file = "";
            /// <summary>
            /// Stays -1 only for a TagData not filled by AddFile.
            /// </summary>
            public int ManageIndex = -1;

            public TagData() { }
        }

        /// <summary>
        /// Result of the dialog: the chosen row's tag, or null after Close.
        /// </summary>
        public TagData cfile = null;
        /// <summary>
        /// Set on a pick and by CheckExist; btnClose does not change it.
        /// </summary>
        public ListViewItem SelItem = null;
        /// <summary>
        /// Also runs when Escape is pressed, because btnClose is the form's CancelButton.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            cfile = null;
            Close();
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            // Reuses the double-click logic; that handler ignores its arguments, so passing null
            // is fine.
            listView1_DoubleClick(null, null);
        }

        private void listView1_DoubleClick(object sender, EventArgs e)
        {
            // Acts only when exactly one row is selected, and with none selected the form stays
            // open. MultiSelect is off, so more than one cannot occur.
            if (listView1.SelectedItems != null && listView1.SelectedItems.Count == 1)
            {
                SelItem = listView1.SelectedItems[0];
                cfile = (TagData)listView1.SelectedItems[0].Tag;
                Close();
            }
        }

        /// <summary>
        /// Looks for the row described by a string from SaveExist and, on a match, takes it as if
        /// the user had picked it, setting SelItem and cfile. It returns false for an empty string,
        /// fewer than four fields, or no matching row.
        /// </summary>
        public bool CheckExist(string rev)
        {
            bool isOk = false;
            if (rev == "") return isOk;
            // Fields beyond the fourth are ignored. Matching compares the displayed Drive, Model,
            // Product and Level texts exactly, so a changed level label in the policy makes an
            // older saved string stop matching.
            var items = ExtensionString.Split(rev, Var.spFileField);
            if (items.Length < 4) return isOk;

            for (int i = 0; i < listView1.Items.Count; i++)
            {
                var item = listView1.Items[i];
                //0-Drive|1-Model|2-Product|3-Level
                if (item.SubItems[1].Text == items[0] && item.SubItems[2].Text == items[1] &&
                    item.SubItems[3].Text == items[2] && item.SubItems[4].Text == items[3])
                {
                    SelItem = item;
                    cfile = (TagData)SelItem.Tag;
                    isOk = true;
                    break;
                }
            }

            return isOk;
        }
        /// <summary>
        /// Joins the selected row's Drive, Model, Product and Level cells with Var.spFileField, in
        /// the order CheckExist expects, and returns an empty string when nothing is selected. A
        /// cell that itself contains the separator shifts the fields when the string is read back.
        /// </summary>
        public string SaveExist()
        {
            string rev = "";
            //0-Drive|1-Model|2-Product|3-Level
            if (SelItem != null)
            {
                rev = SelItem.SubItems[1].Text + Var.spFileField + SelItem.SubItems[2].Text + Var.spFileField +
                    SelItem.SubItems[3].Text + Var.spFileField + SelItem.SubItems[4].Text;
            }
            return rev;
        }

        /// <summary>
        /// Disposes the designer component container, if one exists, before the base form's own
        /// cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Columns are added in the order columnHeader4, 1, 2, 5, 3, 6, which must line up with the
        /// order of the subitems AddFile writes. Header texts and sizes come from the form's
        /// resources.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSelectLicense));
            this.pictureBox2 = new PictureBox();
            this.PanHeader = new Panel();
            this.lblDesc = new Label();
            this.picIcon = new PictureBox();
            this.lblTitle = new Label();
            this.PanHeaderLine = new GroupBox();
            this.groupBox1 = new GroupBox();
            this.btnClose = new sydetro.Win.Tool.UI.ButtonEx();
            this.btnSelect = new sydetro.Win.Tool.UI.ButtonEx();
            this.listView1 = new ListView();
            this.columnHeader4 = new ColumnHeader();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.columnHeader5 = new ColumnHeader();
            this.columnHeader3 = new ColumnHeader();
            this.columnHeader6 = new ColumnHeader();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.PanHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox2
            // 
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // PanHeader
            // 
            this.PanHeader.BackgroundImage = global::sydetro.Properties.Resources.defaultlibrary;
            this.PanHeader.Controls.Add(this.lblDesc);
            this.PanHeader.Controls.Add(this.picIcon);
            this.PanHeader.Controls.Add(this.lblTitle);
            resources.ApplyResources(this.PanHeader, "PanHeader");
            this.PanHeader.Name = "PanHeader";
            // 
            // lblDesc
            // 
            this.lblDesc.BackColor = Color.Transparent;
            resources.ApplyResources(this.lblDesc, "lblDesc");
            this.lblDesc.ForeColor = Color.White;
            this.lblDesc.Name = "lblDesc";
            // 
            // picIcon
            // 
            this.picIcon.BackColor = Color.Transparent;
            resources.ApplyResources(this.picIcon, "picIcon");
            this.picIcon.Name = "picIcon";
            this.picIcon.TabStop = false;
            // 
            // lblTitle
            // 
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.BackColor = Color.Transparent;
            this.lblTitle.ForeColor = Color.Yellow;
            this.lblTitle.Name = "lblTitle";
            // 
            // PanHeaderLine
            // 
            resources.ApplyResources(this.PanHeaderLine, "PanHeaderLine");
            this.PanHeaderLine.Name = "PanHeaderLine";
            this.PanHeaderLine.TabStop = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnClose);
            this.groupBox1.Controls.Add(this.btnSelect);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // btnSelect
            // 
            resources.ApplyResources(this.btnSelect, "btnSelect");
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new EventHandler(this.btnSelect_Click);
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new ColumnHeader[] {
            this.columnHeader4,
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader5,
            this.columnHeader3,
            this.columnHeader6});
            this.listView1.FullRowSelect = true;
            resources.ApplyResources(this.listView1, "listView1");
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.DoubleClick += new EventHandler(this.listView1_DoubleClick);
            // 
            // columnHeaders
            // 
            resources.ApplyResources(this.columnHeader4, "columnHeader4");
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            resources.ApplyResources(this.columnHeader5, "columnHeader5");
            resources.ApplyResources(this.columnHeader3, "columnHeader3");
            resources.ApplyResources(this.columnHeader6, "columnHeader6");
            // 
            // FrmSelectLicense
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.None;
            this.CancelButton = this.btnClose;
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.PanHeader);
            this.Controls.Add(this.PanHeaderLine);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSelectLicense";
            this.Load += new EventHandler(this.FrmSelectLicense_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.PanHeader.ResumeLayout(false);
            this.PanHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// Dialog that lists every USB disk in the collection, with no file search or product check,
    /// and returns the picked row through SelItem.
    /// </summary>
    public class FrmSelectUSBDrive : Form
    {
        private sydetro.Win.Tool.UI.ButtonEx btnClose;
        private PictureBox pictureBox2;
        private Panel PanHeader;
        public Label lblDesc;
        public PictureBox picIcon;
        public Label lblTitle;
        private GroupBox PanHeaderLine;
        private sydetro.Win.Tool.UI.ButtonEx btnSelect;
        private GroupBox groupBox1;
        private ListView listView1;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader6;
        private ColumnHeader columnHeader7;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Walked once in the constructor; there is no count array here, so no device is skipped.
        /// </summary>
        ManagementObjectCollection resultCollection = null;
        License opener = null;
        public ListViewItem SelItem = null;
        sydetro.Type.ProductLicensePolicy policy = default(sydetro.Type.ProductLicensePolicy);

        public FrmSelectUSBDrive(License _opener, ManagementObjectCollection _resultCollection)
        {
            InitializeComponent();
            resultCollection = _resultCollection;
            opener = _opener;
            policy = opener.GetProductLicensePolicy();

            // Here i only numbers the "INSTANCE n" fallback caption.
            int i = 0;
            foreach (ManagementObject result in resultCollection)
            {
                string caption = "", friendlyName = "";
                sydetro.Type.UsbDeviceInfo info = new sydetro.Type.UsbDeviceInfo();
                try
                {
                    caption = (string)result["Caption"];
                }
                catch { }
                if (caption == null || caption == "") caption = "INSTANCE " + (i + 1).ToString();
                friendlyName = caption;

                if (friendlyName.indexOfEx("]") >= 0)
                    friendlyName = friendlyName.Substring(friendlyName.indexOfEx("]") + 1);

                // Extraction matches the licence dialog: null WMI values become empty strings, and
                // VEN, PROD and REV come from the second backslash part of the PNP ID when it has
                // at least three parts.
                string DeviceID = "";
                if (result.Properties["DeviceID"].Value != null)
                    DeviceID = (string)result.Properties["DeviceID"].Value;
                string InterfaceType = "";
                if (result.Properties["InterfaceType"].Value != null)
                    InterfaceType = (string)result.Properties["InterfaceType"].Value;
                string Model = "";
                if (result.Properties["Model"].Value != null)
                    Model = (string)result.Properties["Model"].Value;
                string PNPDeviceID = "";
                if (result.Properties["PNPDeviceID"].Value != null)
                    PNPDeviceID = (string)result.Properties["PNPDeviceID"].Value;

                info.wmi_DeviceID = DeviceID;
                info.wmi_InterfaceType = InterfaceType;
                info.wmi_Model = Model;
                info.wmi_PNPDeviceID = PNPDeviceID;
                info.Serial = opener.parseSerialFromDeviceID(info.wmi_PNPDeviceID);

                string _id = PNPDeviceID;
                var _dt = ExtensionString.Split(_id, "\\");

                if (_dt.Length >= 3)
                {
                    var _dt1 = ExtensionString.Split(_dt[1], "&");
                    info.VID = opener.GetValueStr(_dt1, "VEN");
                    info.PID = opener.GetValueStr(_dt1, "PROD");
                    info.REV = opener.GetValueStr(_dt1, "REV");
                }

                // Nothing reads the drive path here, so each device gets a row whatever drive
                // value comes back.
                info.Drive = opener.GetUSBDriverLetter(DeviceID);

                AddFile(info);

                i++;
            }

        }

        /// <summary>
        /// Adds one row per device with number, VID, PID, REV, drive, serial and model. No Tag is
        /// set, so the caller reads these values from SelItem's subitems.
        /// </summary>
        private void AddFile(sydetro.Type.UsbDeviceInfo data)
        {
            // Numbering comes from the row count, so it follows the enumeration order 1, 2, 3.
            ListViewItem Litem = new ListViewItem((listView1.Items.Count + 1).ToString());
            Litem.SubItems.Add(data.VID); //vid
            Litem.SubItems.Add(data.PID);
            Litem.SubItems.Add(data.REV);
            Litem.SubItems.Add(data.Drive); //drive
            Litem.SubItems.Add(data.Serial); //serial
            Litem.SubItems.Add(data.wmi_Model); //model

            listView1.Items.Add(Litem);
        }

        private void FrmSelectUSBDrive_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Clearing SelItem is how the caller tells a cancel from a choice; Escape arrives here too
        /// through CancelButton.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            SelItem = null;
            Close();
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            listView1_DoubleClick(null, null);
        }

        /// <summary>
        /// Only a single selected row is taken, as in the licence dialog; otherwise the form stays
        /// open.
        /// </summary>
        private void listView1_DoubleClick(object sender, EventArgs e)
        {
            if (listView1.SelectedItems != null && listView1.SelectedItems.Count == 1)
            {
                SelItem = listView1.SelectedItems[0];
                Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Columns are added as columnHeader4, 5, 3, 6, 1, 7, 2, which must line up with the
        /// subitems AddFile writes: number, VID, PID, REV, drive, serial, model.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSelectUSBDrive));
            this.pictureBox2 = new PictureBox();
            this.PanHeader = new Panel();
            this.lblDesc = new Label();
            this.picIcon = new PictureBox();
            this.lblTitle = new Label();
            this.PanHeaderLine = new GroupBox();
            this.groupBox1 = new GroupBox();
            this.btnClose = new sydetro.Win.Tool.UI.ButtonEx();
            this.btnSelect = new sydetro.Win.Tool.UI.ButtonEx();
            this.listView1 = new ListView();
            this.columnHeader4 = new ColumnHeader();
            this.columnHeader5 = new ColumnHeader();
            this.columnHeader3 = new ColumnHeader();
            this.columnHeader6 = new ColumnHeader();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader7 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.PanHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox2
            // 
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // PanHeader
            // 
            resources.ApplyResources(this.PanHeader, "PanHeader");
            this.PanHeader.Controls.Add(this.lblDesc);
            this.PanHeader.Controls.Add(this.picIcon);
            this.PanHeader.Controls.Add(this.lblTitle);
            this.PanHeader.Name = "PanHeader";
            // 
            // lblDesc
            // 
            this.lblDesc.BackColor = Color.Transparent;
            resources.ApplyResources(this.lblDesc, "lblDesc");
            this.lblDesc.ForeColor = Color.White;
            this.lblDesc.Name = "lblDesc";
            // 
            // picIcon
            // 
            this.picIcon.BackColor = Color.Transparent;
            resources.ApplyResources(this.picIcon, "picIcon");
            this.picIcon.Name = "picIcon";
            this.picIcon.TabStop = false;
            // 
            // lblTitle
            // 
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.BackColor = Color.Transparent;
            this.lblTitle.ForeColor = Color.Yellow;
            this.lblTitle.Name = "lblTitle";
            // 
            // PanHeaderLine
            // 
            resources.ApplyResources(this.PanHeaderLine, "PanHeaderLine");
            this.PanHeaderLine.Name = "PanHeaderLine";
            this.PanHeaderLine.TabStop = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnClose);
            this.groupBox1.Controls.Add(this.btnSelect);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // btnSelect
            // 
            resources.ApplyResources(this.btnSelect, "btnSelect");
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new EventHandler(this.btnSelect_Click);
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new ColumnHeader[] {
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader3,
            this.columnHeader6,
            this.columnHeader1,
            this.columnHeader7,
            this.columnHeader2});
            this.listView1.FullRowSelect = true;
            resources.ApplyResources(this.listView1, "listView1");
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.DoubleClick += new EventHandler(this.listView1_DoubleClick);
            // 
            // columnHeaders
            // 
            resources.ApplyResources(this.columnHeader4, "columnHeader4");
            resources.ApplyResources(this.columnHeader5, "columnHeader5");
            resources.ApplyResources(this.columnHeader3, "columnHeader3");
            resources.ApplyResources(this.columnHeader6, "columnHeader6");
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            resources.ApplyResources(this.columnHeader7, "columnHeader7");
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // FrmSelectUSBDrive
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.None;
            this.CancelButton = this.btnClose;
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.PanHeader);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.PanHeaderLine);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSelectUSBDrive";
            this.Load += new EventHandler(this.FrmSelectUSBDrive_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.PanHeader.ResumeLayout(false);
            this.PanHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
