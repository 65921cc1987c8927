/*
 * Edits the recipe-transfer part of a project's settings. Load binds toggle, edge, address and
 * location controls to the project's Recipe object and to its common save-device settings, and
 * each change handler writes the edit straight back into those objects. The SET_ methods lay out a
 * matching control from a ReferenceStruct entry. For several fields they also keep that entry, so
 * the toggle handlers can hold the control disabled when the entry's IsEnable is false. The
 * handlers read those stored entries every time they run, so an entry set after Load takes effect
 * on the next toggle. A small sorted key/value tag store completes the class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using sydetro;
using sydetro.Type;
using LibrarySolution;
using System.Windows.Markup;

namespace ClientSolution
{
    /// <summary>
    /// UserRecipeSetting.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UserRecipeSetting : UserControl
    {
        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;
        /// <summary>
        /// Both are null until Load runs, and every change handler dereferences them, so no handler
        /// may fire before Load has assigned them.
        /// </summary>
        ProjectData Pdata;
        RecipeSetting Data;

        /// <summary>
        /// Each edge combo has its own list field built from the EdgeTrigger code table. The
        /// matching SET_ method passes that field by ref to RefTrans_Enum, and Load hands whatever
        /// list the field holds at that moment to the combo's ListData.
        /// </summary>
        private List<NameValue> WriteStartEdgeListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(LibrarySolution.EdgeTrigger));
        /// <summary>
        /// Reference entries kept by the SET_ methods, each null until its method receives a
        /// non-null entry. In the toggle handlers, a kept entry whose IsEnable is false holds its
        /// control disabled even when the toggle is on; a null entry imposes no such limit.
        /// </summary>
        ReferenceStruct RefWriteStartEdge;
        private List<NameValue> ReadStartEdgeListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(LibrarySolution.EdgeTrigger));
        ReferenceStruct RefReadStartEdge;

        /// <summary>
        /// Recipe work, number and block entries are consulted by both the write-start and
        /// read-start handlers, since those three editors are shared by the two paths.
        /// </summary>
        ReferenceStruct RefRecipeWorkAddress;
        ReferenceStruct RefRecipeNoAddress;
        ReferenceStruct RefRecipeBlockAddress;

        /// <summary>
        /// Entries consulted only by the control-device handler, each gating one editor in the
        /// backup group.
        /// </summary>
        ReferenceStruct RefPrintCompleteAddress;
        ReferenceStruct RefPrintErrorAddress;
        ReferenceStruct RefPrintBackupStartAddress;
        private List<NameValue> WriteBackupStartEdgeListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(LibrarySolution.EdgeTrigger));
        ReferenceStruct RefWriteBackupStartEdge;
        ReferenceStruct RefPrintBackupCompleteAddres;
        /// <summary>
        /// Choices for the recipe location combo, built from the SaveDeviceType code table and
        /// adjusted by ref in SET_PROJECT_SAVEDEVICE_RECIPELOCATION.
        /// </summary>
        private List<NameValue> ReceptListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(LibrarySolution.SaveDeviceType));
        ReferenceStruct RefBackupLocation;
        /// <summary>
        /// Path text taken from the Default of the entry given to
        /// SET_PROJECT_SAVEDEVICE_RECIPELOCATIONPATH. Load copies it into txtex_RecipeLocation
        /// once, so the path shows only if that SET_ call came first; otherwise the box receives an
        /// empty string.
        /// </summary>
        string RecipeLocationView = "";
        /// <summary>
        /// Tag store that stays null until SetTag or GetTag first creates it; TagKeys treats null
        /// as an empty store.
        /// </summary>
        public SortedList<string, object> TagLists = null;
        public UserRecipeSetting()
        {
            InitializeComponent();
        }
        /// <summary>
        /// For each setting, Load wires the change handler first and then pushes the stored value
        /// into the control. If that push raises the control's change event, the handler also
        /// applies the matching enable rules at once. Any missing address object is created here
        /// with AddressType System, so after Load the Recipe holds a non-null object for every
        /// address editor shown.
        /// </summary>
        public void Load(ProjectData m_PData)
        {
            Pdata = m_PData;
            Data = Pdata.Recipe;

            // Turning the control-device option on enables these controls: completion, error,
            // backup start and its edge, backup completion, recipe location, location path and
            // pool delete. Any control whose kept entry has IsEnable false is excluded. Turning
            // the option off disables all of them. Each flag is first set by the option and then
            // narrowed by its entry, so a control that an entry locks stays disabled however often
            // the option is toggled.
            this.txteUseControl.EventTextChanged = (e) =>
            {
                this.Data.UseControlDevice =  e.Text.ToBool();
                if (this.Data.UseControlDevice == true)
                {
                     txtexPrintCompleteAddress.IsEnabled = true;
                    if (RefPrintCompleteAddress != null)
                    {
                        if (RefPrintCompleteAddress.IsEnable == false)  txtexPrintCompleteAddress.IsEnabled = false;
                    }
                    txtexPrintErrorAddress.IsEnabled = true;
                    if (RefPrintErrorAddress != null)
                    {
                        if (RefPrintErrorAddress.IsEnable == false)  txtexPrintErrorAddress.IsEnabled = false;
                    }
                      // The backup start address and its edge combo switch together, then each is
                      // narrowed by its own entry.
                      txtexPrintBackupStartAddress.IsEnabled = txtexWriteBackupStartEdge.IsEnabled = true;
                    if (RefPrintBackupStartAddress != null)
                    {
                        if (RefPrintBackupStartAddress.IsEnable == false)  txtexPrintBackupStartAddress.IsEnabled = false;
                    }
                    if (RefWriteBackupStartEdge != null)
                    {
                        if (RefWriteBackupStartEdge.IsEnable == false)  txtexWriteBackupStartEdge.IsEnabled = false;
                    }
                    txtexPrintBackupCompleteAddres.IsEnabled = true;
                    if (RefPrintBackupCompleteAddres != null)
                    {
                        if (RefPrintBackupCompleteAddres.IsEnable == false)  txtexPrintBackupCompleteAddres.IsEnabled = false;
                    }
                   // The location combo is gated by the kept location entry. The path box and
                   // pool-delete toggle below have no kept entry, so they follow the option alone.
                   RecipeLocation.IsEnabled = true;
                    if (RefBackupLocation != null)
                    {
                        if (RefBackupLocation.IsEnable == false)  RecipeLocation.IsEnabled = false;
                    }
                    txtex_RecipeLocation.IsEnabled = true;
                    UseRecipePoolDelete.IsEnabled = true;
                }
                else
                {
                     txtexPrintCompleteAddress.IsEnabled = false;
                    if (RefPrintCompleteAddress != null)
                    {
                        if (RefPrintCompleteAddress.IsEnable == false)  txtexPrintCompleteAddress.IsEnabled = false;
                    }
                    txtexPrintErrorAddress.IsEnabled = false;
                    if (RefPrintErrorAddress != null)
                    {
                        if (RefPrintErrorAddress.IsEnable == false)  txtexPrintErrorAddress.IsEnabled = false;
                    }
                      txtexPrintBackupStartAddress.IsEnabled = txtexWriteBackupStartEdge.IsEnabled = false;
                    if (RefPrintBackupStartAddress != null)
                    {
                        if (RefPrintBackupStartAddress.IsEnable == false)  txtexPrintBackupStartAddress.IsEnabled = false;
                    }
                    if (RefWriteBackupStartEdge != null)
                    {
                        if (RefWriteBackupStartEdge.IsEnable == false)  txtexWriteBackupStartEdge.IsEnabled = false;
                    }
                    txtexPrintBackupCompleteAddres.IsEnabled = false;
                    if (RefPrintBackupCompleteAddres != null)
                    {
                        if (RefPrintBackupCompleteAddres.IsEnable == false)  txtexPrintBackupCompleteAddres.IsEnabled = false;
                    }
                   RecipeLocation.IsEnabled = false;
                    if (RefBackupLocation != null)
                    {
                        if (RefBackupLocation.IsEnable == false)  RecipeLocation.IsEnabled = false;
                    }
                    txtex_RecipeLocation.IsEnabled = false;
                    UseRecipePoolDelete.IsEnabled = false;
                }
                // Echoes the parsed value back into Title, so the shown text reflects what ToBool
                // made of the input rather than the raw text.
                txteUseControl.Title =  this.Data.UseControlDevice.ToString();
            };
            // Shows the stored option before the write and read handlers exist; those handlers may
            // later overwrite this Title with False.
            this.txteUseControl.Title =  this.Data.UseControlDevice.ToString();
            // Turning write start on enables the start address, the edge combo (gated by its
            // entry), the control-device toggle, and the recipe work, number and block editors
            // (each gated by its entry). The work, number and block editors are shared with the
            // read-start path.
            this.txtexUseWriteStart.EventTextChanged = (e) =>
            {
                this.Data.UseWriteStart =  e.Text.ToBool();
                if (this.Data.UseWriteStart == true)
                {
                     txtexWriteStartAddress.IsEnabled = txtexWriteStartEdge.IsEnabled = true;
                    if (RefWriteStartEdge != null)
                    {
                        if (RefWriteStartEdge.IsEnable == false)  txtexWriteStartEdge.IsEnabled = false;
                    }
                    txteUseControl.IsEnabled = true;
                    txtexRecipeWorkAddress.IsEnabled = true;
                    if (RefRecipeWorkAddress != null)
                    {
                        if (RefRecipeWorkAddress.IsEnable == false)  txtexRecipeWorkAddress.IsEnabled = false;
                    }
                    txtexRecipeNoAddress.IsEnabled = true;
                    if (RefRecipeNoAddress != null)
                    {
                        if (RefRecipeNoAddress.IsEnable == false)  txtexRecipeNoAddress.IsEnabled = false;
                    }
                    txtexRecipeBlockAddress.IsEnabled = true;
                    if (RefRecipeBlockAddress != null)
                    {
                        if (RefRecipeBlockAddress.IsEnable == false)  txtexRecipeBlockAddress.IsEnabled = false;
                    }

                }
                else
                {
                     // The start address and edge combo belong to the write path alone, so they
                     // are always disabled here.
                     txtexWriteStartAddress.IsEnabled = txtexWriteStartEdge.IsEnabled = false;
                    if (RefWriteStartEdge != null)
                    {
                        if (RefWriteStartEdge.IsEnable == false)  txtexWriteStartEdge.IsEnabled = false;
                    }
                    // Shared controls are turned off only when read start is also off. For
                    // example, with UseWriteStart false and UseReadStart true they stay enabled.
                    // When both are off, the control-device toggle's Title is also reset to False
                    // before the toggle is disabled.
                    if (this.Data.UseReadStart == false)
                    {
                        this.txteUseControl.Title =  false.ToString();
                        txteUseControl.IsEnabled =  false;
                        txtexRecipeWorkAddress.IsEnabled = false;
                        if (RefRecipeWorkAddress != null)
                        {
                            if (RefRecipeWorkAddress.IsEnable == false)  txtexRecipeWorkAddress.IsEnabled = false;
                        }
                        txtexRecipeNoAddress.IsEnabled = false;
                        if (RefRecipeNoAddress != null)
                        {
                            if (RefRecipeNoAddress.IsEnable == false)  txtexRecipeNoAddress.IsEnabled = false;
                        }
                        txtexRecipeBlockAddress.IsEnabled = false;
                        if (RefRecipeBlockAddress != null)
                        {
                            if (RefRecipeBlockAddress.IsEnable == false)  txtexRecipeBlockAddress.IsEnabled = false;
                        }
                    }
                }
            };
            // Pushes the stored write-start option into the toggle after its handler is wired.
            this.txtexUseWriteStart.Title =  this.Data.UseWriteStart.ToString(); 

             // A missing address becomes a new AddressData of type System before binding, so the
             // editor is never loaded with null and the new object is kept on Data.
             if (Data.WriteStartAddress == null)
            {
                Data.WriteStartAddress = new AddressData();
                Data.WriteStartAddress.AddressType = LibrarySolution.AddressTargetType.System;
            }
            // Start triggers accept only Bit device areas.
            txtexWriteStartAddress.Load(Pdata, Data.WriteStartAddress, new List<DeviceCodeArea>() { DeviceCodeArea.Bit });
            txtexWriteStartEdge.ListData = WriteStartEdgeListData;
            this.txtexWriteStartEdge.EventTextChanged = (e) =>
            {
                // The combo text is the enum's integer code; for example, text "1" is stored as
                // (EdgeTrigger)1.
                this.Data.WriteStartEdge = (EdgeTrigger)e.Text.ToInteger();
            };
            // Shows the stored edge as its integer code, the same form the handler parses back.
            // The read-start handler wired on this same line mirrors the write-start one, with the
            // roles of the two options swapped.
            this.txtexWriteStartEdge.Text = ((int)this.Data.WriteStartEdge).ToString();this.txtexUseReadStart.EventTextChanged = (e) =>
            {
                this.Data.UseReadStart =  e.Text.ToBool();
                if (this.Data.UseReadStart == true)
                {
                     // The read path's own start address and edge combo, plus the shared controls,
                     // are enabled here. Every gated editor is narrowed by its kept entry, as in
                     // the write-start handler.
                     txtexReadStartAddress.IsEnabled = txtexReadStartEdge.IsEnabled = true;
                    if (RefReadStartEdge != null)
                    {
                        if (RefReadStartEdge.IsEnable == false)  txtexReadStartEdge.IsEnabled = false;
                    }
                    txteUseControl.IsEnabled = true;
                    txtexRecipeWorkAddress.IsEnabled = true;
                    if (RefRecipeWorkAddress != null)
                    {
                        if (RefRecipeWorkAddress.IsEnable == false)  txtexRecipeWorkAddress.IsEnabled = false;
                    }
                    txtexRecipeNoAddress.IsEnabled = true;
                    if (RefRecipeNoAddress != null)
                    {
                        if (RefRecipeNoAddress.IsEnable == false)  txtexRecipeNoAddress.IsEnabled = false;
                    }
                    txtexRecipeBlockAddress.IsEnabled = true;
                    if (RefRecipeBlockAddress != null)
                    {
                        if (RefRecipeBlockAddress.IsEnable == false)  txtexRecipeBlockAddress.IsEnabled = false;
                    }
                }
                else
                {
                     txtexReadStartAddress.IsEnabled = txtexReadStartEdge.IsEnabled = false;
                    if (RefReadStartEdge != null)
                    {
                        if (RefReadStartEdge.IsEnable == false)  txtexReadStartEdge.IsEnabled = false;
                    }
                    // Mirror of the write-start case: shared controls go off only when write start
                    // is also off, which leaves them usable as long as either path is active.
                    if (this.Data.UseWriteStart == false)
                    {
                        this.txteUseControl.Title =  false.ToString();
                        txteUseControl.IsEnabled =  false;
                        txtexRecipeWorkAddress.IsEnabled = false;
                        if (RefRecipeWorkAddress != null)
                        {
                            if (RefRecipeWorkAddress.IsEnable == false)  txtexRecipeWorkAddress.IsEnabled = false;
                        }
                        txtexRecipeNoAddress.IsEnabled = false;
                        if (RefRecipeNoAddress != null)
                        {
                            if (RefRecipeNoAddress.IsEnable == false)  txtexRecipeNoAddress.IsEnabled = false;
                        }
                        txtexRecipeBlockAddress.IsEnabled = false;
                        if (RefRecipeBlockAddress != null)
                        {
                            if (RefRecipeBlockAddress.IsEnable == false)  txtexRecipeBlockAddress.IsEnabled = false;
                        }
                    }
                }
            };
            this.txtexUseReadStart.Title =  this.Data.UseReadStart.ToString(); 

             // Same default-creation rule as the write-start address: type System when absent.
             if (Data.ReadStartAddress == null)
            {
                Data.ReadStartAddress = new AddressData();
                Data.ReadStartAddress.AddressType = LibrarySolution.AddressTargetType.System;
            }
            txtexReadStartAddress.Load(Pdata, Data.ReadStartAddress, new List<DeviceCodeArea>() { DeviceCodeArea.Bit });
            txtexReadStartEdge.ListData = ReadStartEdgeListData;
            this.txtexReadStartEdge.EventTextChanged = (e) =>
            {
                this.Data.ReadStartEdge = (EdgeTrigger)e.Text.ToInteger();
            };
            // Read edge combo shown as its integer code, matching the handler's ToInteger parse.
            this.txtexReadStartEdge.Text = ((int)this.Data.ReadStartEdge).ToString();


             if (Data.RecipeWorkAddress == null)
            {
                Data.RecipeWorkAddress = new AddressData();
                Data.RecipeWorkAddress.AddressType = LibrarySolution.AddressTargetType.System;
            }
            // Recipe work, number and block addresses carry values, so they accept Word, DWord,
            // Float and Double areas rather than Bit.
            txtexRecipeWorkAddress.Load(Pdata, Data.RecipeWorkAddress, new List<DeviceCodeArea>() { DeviceCodeArea.Word, DeviceCodeArea.DWord, DeviceCodeArea.Float, DeviceCodeArea.Double });


             // RecipeWorkWriteAddress takes a Bit address. Unlike the other recipe addresses, no
             // toggle handler here enables or disables its editor, and no entry is kept for it.
             if (Data.RecipeWorkWriteAddress == null)
            {
                Data.RecipeWorkWriteAddress = new AddressData();
                Data.RecipeWorkWriteAddress.AddressType = LibrarySolution.AddressTargetType.System;
            }
            txtexRecipeWorkWriteAddress.Load(Pdata, Data.RecipeWorkWriteAddress, new List<DeviceCodeArea>() { DeviceCodeArea.Bit });


             if (Data.RecipeNoAddress == null)
            {
                Data.RecipeNoAddress = new AddressData();
                Data.RecipeNoAddress.AddressType = LibrarySolution.AddressTargetType.System;
            }
            txtexRecipeNoAddress.Load(Pdata, Data.RecipeNoAddress, new List<DeviceCodeArea>() { DeviceCodeArea.Word, DeviceCodeArea.DWord, DeviceCodeArea.Float, DeviceCodeArea.Double });


             if (Data.RecipeBlockAddress == null)
            {
                Data.RecipeBlockAddress = new AddressData();
                Data.RecipeBlockAddress.AddressType = LibrarySolution.AddressTargetType.System;
            }
            txtexRecipeBlockAddress.Load(Pdata, Data.RecipeBlockAddress, new List<DeviceCodeArea>() { DeviceCodeArea.Word, DeviceCodeArea.DWord, DeviceCodeArea.Float, DeviceCodeArea.Double });


             // Completion, error and backup status addresses are Bit signals. The control-device
             // handler governs whether their editors are usable.
             if (Data.PrintCompleteAddress == null)
            {
                Data.PrintCompleteAddress = new AddressData();
                Data.PrintCompleteAddress.AddressType = LibrarySolution.AddressTargetType.System;
            }
            txtexPrintCompleteAddress.Load(Pdata, Data.PrintCompleteAddress, new List<DeviceCodeArea>() { DeviceCodeArea.Bit });


             if (Data.PrintErrorAddress == null)
            {
                Data.PrintErrorAddress = new AddressData();
                Data.PrintErrorAddress.AddressType = LibrarySolution.AddressTargetType.System;
            }
            txtexPrintErrorAddress.Load(Pdata, Data.PrintErrorAddress, new List<DeviceCodeArea>() { DeviceCodeArea.Bit });


             if (Data.PrintBackupStartAddress == null)
            {
                Data.PrintBackupStartAddress = new AddressData();
                Data.PrintBackupStartAddress.AddressType = LibrarySolution.AddressTargetType.System;
            }
            txtexPrintBackupStartAddress.Load(Pdata, Data.PrintBackupStartAddress, new List<DeviceCodeArea>() { DeviceCodeArea.Bit });
            // The backup start edge combo gets its own list, adjusted separately by
            // SET_COMMON_RECIPE_SETTING_WRITEBACKUPSTARTEDGE.
            txtexWriteBackupStartEdge.ListData = WriteBackupStartEdgeListData;
            this.txtexWriteBackupStartEdge.EventTextChanged = (e) =>
            {
                this.Data.WriteBackupStartEdge = (EdgeTrigger)e.Text.ToInteger();
            };
            this.txtexWriteBackupStartEdge.Text = ((int)this.Data.WriteBackupStartEdge).ToString();

             if (Data.PrintBackupCompleteAddress == null)
            {
                Data.PrintBackupCompleteAddress = new AddressData();
                Data.PrintBackupCompleteAddress.AddressType = LibrarySolution.AddressTargetType.System;
            }
            txtexPrintBackupCompleteAddres.Load(Pdata, Data.PrintBackupCompleteAddress, new List<DeviceCodeArea>() { DeviceCodeArea.Bit });
            RecipeLocation.ListData = ReceptListData;
            // The chained assignment writes the chosen location into both Recipe.BackupLocation
            // and the project's common save-device RecipeLocation, so both hold the same value;
            // for example, text "2" sets each to (SaveDeviceType)2.
            this.RecipeLocation.EventTextChanged = (e) =>
            {
                this.Pdata.CommonSetting.SaveDeviceSetting.RecipeLocation = (SaveDeviceType)(Data.BackupLocation =  (SaveDeviceType)e.Text.ToInteger());
            };
            // The combo is filled from Recipe.BackupLocation, not from the common setting, so the
            // Recipe copy is the one shown on load.
            this.RecipeLocation.Text = ((int)this.Data.BackupLocation).ToString();
            txtex_RecipeLocation.Text = RecipeLocationView;
            // Pool delete is stored only in the common save-device setting and has no counterpart
            // in Recipe.
            UseRecipePoolDelete.EventTextChanged = (e) =>
            {
                this.Pdata.CommonSetting.SaveDeviceSetting.UseRecipePoolDelete = e.Text.ToBool();
            };
            UseRecipePoolDelete.Text = Pdata.CommonSetting.SaveDeviceSetting.UseRecipePoolDelete.ToString();
        }
        /// <summary>
        /// Lays out the write-start toggle from the entry. As in every SET_ method here, a null
        /// entry is ignored, and any exception is caught and discarded without informing the
        /// caller.
        /// </summary>
        public void SET_COMMON_RECIPE_SETTING_USEWRITESTART(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;
                ReferenceFileFunc.LayoutControl(  txtexUseWriteStart, data  );
            }
            catch
            {

            }
        }
        /// <summary>
        /// Keeps the entry for the write-start handler's IsEnable check, lets RefTrans_Enum adjust
        /// the edge list through the field by ref, then lays out the combo. The entry is kept
        /// first, so it survives even if a later step throws. Load assigns ListData from the field,
        /// so the list the combo receives is whatever the field holds when Load runs.
        /// </summary>
        public void SET_COMMON_RECIPE_SETTING_WRITESTARTEDGE(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;
                RefWriteStartEdge = data;
                ReferenceFileFunc.RefTrans_Enum(  data , ref WriteStartEdgeListData);
                ReferenceFileFunc.LayoutControl(  txtexWriteStartEdge, data  );
            }
            catch
            {

            }
        }
        /// <summary>
        /// Layout only for the write-start group box; no entry is kept.
        /// </summary>
        public void SET_COMMON_RECIPE_SETTING_WRITEGROUP(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;
                ReferenceFileFunc.LayoutControl(  grWriteStart, data  );
            }
            catch
            {

            }
        }
        /// <summary>
        /// Layout only for the read-start toggle; no handler consults an entry for it.
        /// </summary>
        public void SET_COMMON_RECIPE_SETTING_USEREADSTART(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;
                ReferenceFileFunc.LayoutControl(  txtexUseReadStart, data  );
            }
            catch
            {

            }
        }
        /// <summary>
        /// Same order as the write-start edge method: keep the entry, adjust the read edge list by
        /// ref, then lay out the combo.
        /// </summary>
        public void SET_COMMON_RECIPE_SETTING_READSTARTEDGE(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;
                RefReadStartEdge = data;
                ReferenceFileFunc.RefTrans_Enum(  data , ref ReadStartEdgeListData);
                ReferenceFileFunc.LayoutControl(  txtexReadStartEdge, data  );
            }
            catch
            {

            }
        }
        /// <summary>
        /// Layout only for the read-start group box.
        /// </summary>
        public void SET_COMMON_RECIPE_SETTING_READGROUP(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;
                ReferenceFileFunc.LayoutControl(  grReadStart, data  );
            }
            catch
            {

            }
        }
        /// <summary>
        /// Kept for both start handlers; each consults it when re-enabling the recipe work address
        /// editor.
        /// </summary>
        public void SET_COMMON_RECIPE_SETTING_RECIPEWORKADDRESS(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;
                RefRecipeWorkAddress = data;
                ReferenceFileFunc.LayoutControl(  txtexRecipeWorkAddress, data  );
            }
            catch
            {

            }
        }
        /// <summary>
        /// Layout only, with no entry kept, because no handler gates this editor.
        /// </summary>
        public void SET_COMMON_RECIPE_SETTING_RECIPEWORKWRITEADDRESS(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;
                ReferenceFileFunc.LayoutControl(  txtexRecipeWorkWriteAddress, data  );
            }
            catch
            {

            }
        }
        /// <summary>
        /// Kept for both start handlers, which gate the recipe number editor with it.
        /// </summary>
        public void SET_COMMON_RECIPE_SETTING_RECIPENOADDRESS(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;
                RefRecipeNoAddress = data;
                ReferenceFileFunc.LayoutControl(  txtexRecipeNoAddress, data  );
            }
            catch
            {

            }
        }
        /// <summary>
        /// Kept for both start handlers, which gate the recipe block editor with it.
        /// </summary>
        public void SET_COMMON_RECIPE_SETTING_RECIPEBLOCKADDRESS(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;
                RefRecipeBlockAddress = data;
                ReferenceFileFunc.LayoutControl(  txtexRecipeBlockAddress, data  );
            }
            catch
            {

            }
        }
        /// <summary>
        /// Lays out the grBackup group box from the control-device group-box entry.
        /// </summary>
        public void SET_COMMON_RECIPE_SETTING_CONTROLDEVICEGROUPBOX(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;
                ReferenceFileFunc.LayoutControl(  grBackup, data  );
            }
            catch
            {

            }
        }
        /// <summary>
        /// Layout only for the control-device toggle. Its enabled state is otherwise driven by the
        /// two start handlers.
        /// </summary>
        public void SET_COMMON_RECIPE_SETTING_USECONTROLDEVICE(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;
                ReferenceFileFunc.LayoutControl(  txteUseControl, data  );
            }
            catch
            {

            }
        }
        /// <summary>
        /// Kept for the control-device handler, which keeps the completion editor disabled while
        /// this entry's IsEnable is false.
        /// </summary>
        public void SET_COMMON_RECIPE_SETTING_PRINTCOMPLETEADDRESS(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;
                RefPrintCompleteAddress = data;
                ReferenceFileFunc.LayoutControl(  txtexPrintCompleteAddress, data  );
            }
            catch
            {

            }
        }
        /// <summary>
        /// Kept for the control-device handler, which gates the error address editor with it.
        /// </summary>
        public void SET_COMMON_RECIPE_SETTING_PRINTERRORADDRESS(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;
                RefPrintErrorAddress = data;
                ReferenceFileFunc.LayoutControl(  txtexPrintErrorAddress, data  );
            }
            catch
            {

            }
        }
        /// <summary>
        /// Kept for the control-device handler, which gates the backup start address editor with
        /// it.
        /// </summary>
        public void SET_COMMON_RECIPE_SETTING_PRINTBACKUPSTARTADDRESS(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;
                RefPrintBackupStartAddress = data;
                ReferenceFileFunc.LayoutControl(  txtexPrintBackupStartAddress, data  );
            }
            catch
            {

            }
        }
        /// <summary>
        /// Keep the entry, adjust the backup edge list by ref, then lay out the combo, as for the
        /// other edge combos.
        /// </summary>
        public void SET_COMMON_RECIPE_SETTING_WRITEBACKUPSTARTEDGE(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;
                RefWriteBackupStartEdge = data;
                ReferenceFileFunc.RefTrans_Enum(  data , ref WriteBackupStartEdgeListData);
                ReferenceFileFunc.LayoutControl(  txtexWriteBackupStartEdge, data  );
            }
            catch
            {

            }
        }
        /// <summary>
        /// Kept for the control-device handler, which gates the backup completion editor with it.
        /// </summary>
        public void SET_COMMON_RECIPE_SETTING_PRINTBACKUPCOMPLETEADDRESS(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;
                RefPrintBackupCompleteAddres = data;
                ReferenceFileFunc.LayoutControl(  txtexPrintBackupCompleteAddres, data  );
            }
            catch
            {

            }
        }
        /// <summary>
        /// The kept entry decides whether the control-device handler may enable the location combo.
        /// The SaveDeviceType list is adjusted by ref before layout.
        /// </summary>
        public void SET_PROJECT_SAVEDEVICE_RECIPELOCATION(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;
                RefBackupLocation = data;
                ReferenceFileFunc.RefTrans_Enum(  data , ref ReceptListData);
                ReferenceFileFunc.LayoutControl(  RecipeLocation, data  );
            }
            catch
            {

            }
        }
        /// <summary>
        /// Lays out the path box and keeps the entry's Default as the path text, which Load later
        /// copies into the box. Layout runs first, so if it throws, RecipeLocationView keeps its
        /// previous value.
        /// </summary>
        public void SET_PROJECT_SAVEDEVICE_RECIPELOCATIONPATH(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;
                ReferenceFileFunc.LayoutControl(  txtex_RecipeLocation, data  );
                RecipeLocationView = data.Default;
            }
            catch
            {

            }
        }
        /// <summary>
        /// Layout only for the pool-delete toggle; no entry is kept, so only the control-device
        /// option gates it.
        /// </summary>
        public void SET_PROJECT_SAVEDEVICE_RECIPEDELETE(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;
                ReferenceFileFunc.LayoutControl(  UseRecipePoolDelete, data  );
            }
            catch
            {

            }
        }
        /// <summary>
        /// Keys come back in the SortedList's order, sorted by the default string comparer. A store
        /// that was never created yields an empty array rather than null.
        /// </summary>
        public string[] TagKeys
        {
            get
            {
                if (this.TagLists == null) return new string[0];
                return this.TagLists.Keys.ToArray();
            }
        }
        /// <summary>
        /// Null Data removes an existing key instead of storing null, but a new key is added even
        /// when Data is null. Replacing works as remove-then-add because SortedList.Add throws on a
        /// duplicate key. A null Key makes SortedList throw ArgumentNullException.
        /// </summary>
        public void SetTag(string Key, object Data)
        {
            if (this.TagLists == null)
                this.TagLists = new SortedList<string, object>();
            if (this.TagLists == null) return;
            if (this.TagLists.ContainsKey(Key))
            {
                this.TagLists.Remove(Key);
                if (Data != null)
                {
                    this.TagLists.Add(Key, Data);
                }
            }
            else
            {
                if (this.TagLists == null) return;
                this.TagLists.Add(Key, Data);
            }
        }
        /// <summary>
        /// Returns null for a key that ToTrim reduces to an empty string, for a missing key, and
        /// for a key stored with null, so callers can't tell those cases apart. Reading also
        /// creates the empty store if it doesn't exist yet.
        /// </summary>
        public object GetTag(string Key)
        {
            if (Key.ToTrim() == "") return null;
            object result = null;
            if (this.TagLists == null)
                this.TagLists = new SortedList<string, object>();
            if (this.TagLists == null) return result;

            if (this.TagLists.ContainsKey(Key))
                result = this.TagLists[Key];
            return result;
        }
        /// <summary>
        /// Returns an empty string for a blank key, a missing key or a null value; otherwise
        /// returns the value's own ToString.
        /// </summary>
        public string GetTagString(string Key)
        {
            if (Key.ToTrim() == "") return "";
            object res = GetTag(Key);
            if (res == null) return "";
            return res.ToString();
        }
    }
}
