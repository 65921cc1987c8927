/*
 * Manages the script items of a project and turns condition settings into condition-script text.
 * The script part imports a script file under the lowest free ID and exports one or all scripts as
 * binary files. It also finds the editor object linked to a script's tree node and checks whether
 * that editor is open in a document panel of MainArea. The condition part renders bit tests,
 * number comparisons and multi-bit expressions as "@[address:suffix]" strings. Each string is
 * recorded once in a shared list of UserConditionScript entries, matched by text and type. Each
 * BoolConditionList gets the IDs of its entries, and new IDs come from a counter that the caller
 * passes by reference.
 */
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Docking;
using DevExpress.Xpf.NavBar;
using DevExpress.Xpf.Ribbon;
using LibrarySolution;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using sydetro;
using sydetro.Security;
using sydetro.Type;
using sydetro.Wpf.Extension;

namespace ClientSolution
{
    /// <summary>
    /// Script items, and the condition-script text built from addresses and conditions.
    /// </summary>
    public partial class MainWindow : DXRibbonWindow, INotifyPropertyChanged
    {
		#region Script items
        /// <summary>
        /// Returns true only when the UserScript stored under the "mainscript" tag of this script's
        /// tree node is the Content of a DocumentPanel in MainArea. It returns false when the
        /// script has no "treeitem" tag or no panel holds that object.
        /// </summary>
        public bool HaveScript(ScriptData item)
        {
            bool ret = false;
            // The tree node is looked up through the script's tag. If it is missing, the method
            // stops before reading the editor tag.
            TreeViewWithIcons Item = item.GetTag("treeitem") as TreeViewWithIcons;
            if (Item == null) return ret;
            UserScript script = Item.GetTag("mainscript") as UserScript;
            // Items in MainArea that are not DocumentPanel instances are skipped. The loop stops
            // at the first match.
            for (int i = 0; i < MainArea.Items.Count; i++)
            {
                DocumentPanel DP = MainArea.Items[i] as DocumentPanel;
                if (DP != null)
                {
                    object Content = DP.Content;
                    // This compares object references, so the panel must hold the same UserScript
                    // instance that is stored on the tree node.
                    if (Content == script)
                    {
                        ret = true;
                        break;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Returns the smallest non-negative ID that no script in the project uses. For example,
        /// with IDs {0, 1, 3} it checks 0 and 1, finds both taken, and returns 2. With no scripts
        /// it returns 0. Each candidate rescans the whole list, so the cost grows with the square
        /// of the script count.
        /// </summary>
        public int AlignScriptNo(ProjectData project)
        {
            int NO = 0;
            while(true)
            {
                bool IsExits = false;
                foreach (ScriptData data in project.AllScript.Items)
                {
                    if(data.ScriptID == NO)
                    {
                        IsExits = true;
                        break;
                    }
                }
                // The loop ends at the first candidate that no script uses. Otherwise it moves on
                // to the next number.
                if(IsExits == false)
                {
                    break;
                }
                else
                {
                    NO++;
                }
            }
            return NO;
        }
        /// <summary>
        /// Imports one script file into the project. The file is read, deserialized, given a fresh
        /// ID and added to the script tree.
        /// </summary>
        public void ScriptLoad(ProjectData Pdata)
        {
            // The import stops before the dialog opens when CheckScriptMaxCounter returns true for
            // this project.
            if (CheckScriptMaxCounter(Pdata)) return;
            System.Windows.Forms.OpenFileDialog dlg = new System.Windows.Forms.OpenFileDialog();
            dlg.Title = "Script Data Save";
            dlg.Filter = "Script files (*." + PROJECTDEFINE.ScriptExt + ")|*." + PROJECTDEFINE.ScriptExt;
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    byte[] data = sydetro.iasm.File.OpenBinary(dlg.FileName, false);
                    // The bytes are turned back into a ScriptData by the same HwCommStruct
                    // conversion that the export methods use to write it.
                    ScriptData ImportData = HwCommStruct.FromByteSW<ScriptData>(data);
                    // The ID read from the file is replaced with the lowest free ID. This way the
                    // imported script cannot share an ID with one already in the project.
                    ImportData.ScriptID = AlignScriptNo(Pdata);
                    // The script is added only after its ID has been replaced, so the tree and
                    // table receive the final ID.
                    AddScriptTableTree(Pdata, ImportData, true);
                }
                catch (Exception exp)
                {
                    // Any failure in reading, converting or adding the script shows only the
                    // exception's stack trace, and the project is left as the failed step left it.
                    MessageBoxEx.Show(exp.StackTrace);
                }
            }
        }
        /// <summary>
        /// Writes every script of the project as a separate binary file into a folder that the user
        /// picks. If the project has no scripts, it shows a resource message instead and opens no
        /// dialog.
        /// </summary>
        public void ScriptExportAll(ProjectData Pdata)
        {
            if (Pdata.AllScript.Items.Count == 0)
            {
                MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_0781", "스크립트가 존재 하지 않습니다."));
                return;
            }
            System.Windows.Forms.FolderBrowserDialog dlg = new System.Windows.Forms.FolderBrowserDialog();
            dlg.RootFolder = Environment.SpecialFolder.DesktopDirectory;
            dlg.Description = "ScriptData Data Save";
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Each script is written in its own try block. A failure on one file shows its
                // stack trace, and the loop goes on with the rest.
                foreach (ScriptData item in Pdata.AllScript.Items)
                {
                    try
                    {
                        // The file name is the script name plus the script extension. Two scripts
                        // with the same name therefore map to the same path.
                        string path = dlg.SelectedPath + @"\" + item.ScriptName + "." + PROJECTDEFINE.ScriptExt;
                        sydetro.iasm.File.SaveBinary(path, HwCommStruct.ToByteSW<ScriptData>(item));
                    }
                    catch (Exception exp)
                    {
                        MessageBoxEx.Show(exp.StackTrace);
                    }
                }
            }
        }
        /// <summary>
        /// Writes one script to a file that the user chooses. The dialog starts on the desktop,
        /// with the script's name as the file name.
        /// </summary>
        public void ScriptExportSingle(ScriptData Script)
        {
            System.Windows.Forms.SaveFileDialog dlg = new System.Windows.Forms.SaveFileDialog();
            dlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            dlg.Title = "Script Data Save";
            dlg.Filter = "Script files (*." + PROJECTDEFINE.ScriptExt + ")|*." + PROJECTDEFINE.ScriptExt;
            dlg.DefaultExt = PROJECTDEFINE.ScriptExt;
            dlg.FileName = Script.ScriptName;
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    // The script is serialized with HwCommStruct.ToByteSW, the counterpart of the
                    // FromByteSW call used on import.
                    sydetro.iasm.File.SaveBinary(dlg.FileName, HwCommStruct.ToByteSW<ScriptData>(Script));
                }
                catch (Exception exp)
                {
                    MessageBoxEx.Show(exp.StackTrace);
                }
            }
        }

        /// <summary>
        /// Follows the same tag chain as HaveScript, from script to "treeitem" node to "mainscript"
        /// editor. It returns null when the tree node is missing or its tag is not a UserScript.
        /// </summary>
        public UserScript GetUserScript(ScriptData Screen)
        {
            TreeViewWithIcons Item = Screen.GetTag("treeitem") as TreeViewWithIcons;
            if (Item == null) return null;
            return Item.GetTag("mainscript") as UserScript;
        }
        #endregion
        #region Bit conditions

        /// <summary>
        /// Builds the "bit is on" condition for one address and reports whether the shared list
        /// already has it. A match needs the same text and the UserLocalTagOnType type. When the
        /// list has it, the result takes that entry's ScriptID and sets isExists. Otherwise
        /// ScriptID is left for the caller to assign.
        /// </summary>
        private UserConditionScript BITONData(ProjectData Pdata, AddressData Address, List<UserConditionScript> ToTalData, bool OnlyAddress = false)
        {
            UserConditionScript ret = new UserConditionScript();
            // With OnlyAddress set, only the bare "@[addr:B]" reference is stored. The full form
            // ends in " == 1 " with a trailing space, and stored entries must match this exact
            // text.
            if (OnlyAddress)
                ret.ScriptFormat = "@[" + AddressFunc.GetAddressDisplay(Pdata,Address) + ":B]";
            else
                ret.ScriptFormat = "@[" + AddressFunc.GetAddressDisplay(Pdata, Address) + ":B] == 1 ";
            ret.Type = UserConditionScriptTypes.UserLocalTagOnType;
            if (!OnlyAddress)
            {
                if (ToTalData.Exists(data => data.ScriptFormat == ret.ScriptFormat && data.Type == UserConditionScriptTypes.UserLocalTagOnType))
                {
                    ret.isExists = true;
                    ret.ScriptID = ToTalData.Find(data => data.ScriptFormat == ret.ScriptFormat && data.Type == UserConditionScriptTypes.UserLocalTagOnType).ScriptID;
                }
            }
            else
            {
                // In the bare form, the lookup appends the same " == 1 " tail. This finds the
                // full-form entry while the returned ScriptFormat stays bare.
                if (ToTalData.Exists(data => data.ScriptFormat == ret.ScriptFormat + " == 1 " && data.Type == UserConditionScriptTypes.UserLocalTagOnType))
                {
                    ret.isExists = true;
                    ret.ScriptID = ToTalData.Find(data => data.ScriptFormat == ret.ScriptFormat + " == 1 " && data.Type == UserConditionScriptTypes.UserLocalTagOnType).ScriptID;
                }
            }
            return ret;
        }
        /// <summary>
        /// Builds the "bit is off" condition in the same way as BITONData, but with the
        /// UserLocalTagOffType type.
        /// </summary>
        private UserConditionScript BITOFFData(ProjectData Pdata, AddressData Address, List<UserConditionScript> ToTalData, bool OnlyAddress = false)
        {
            UserConditionScript ret = new UserConditionScript();
            // The off form ends in " == 0" with no trailing space, unlike the on form. Lookups
            // compare exact strings, so the two texts must not be unified carelessly.
            if (OnlyAddress)
                ret.ScriptFormat = "@[" + AddressFunc.GetAddressDisplay(Pdata, Address) + ":B]";
            else
                ret.ScriptFormat = "@[" + AddressFunc.GetAddressDisplay(Pdata, Address) + ":B] == 0";
            ret.Type = UserConditionScriptTypes.UserLocalTagOffType;
            if (!OnlyAddress)
            {
                if (ToTalData.Exists(data => data.ScriptFormat == ret.ScriptFormat && data.Type == UserConditionScriptTypes.UserLocalTagOffType))
                {
                    ret.isExists = true;
                    ret.ScriptID = ToTalData.Find(data => data.ScriptFormat == ret.ScriptFormat && data.Type == UserConditionScriptTypes.UserLocalTagOffType).ScriptID;
                }
            }
            else
            {
                // In the bare form, the lookup appends " == 0" so that it matches the stored
                // full-form entry.
                if (ToTalData.Exists(data => data.ScriptFormat == ret.ScriptFormat + " == 0" && data.Type == UserConditionScriptTypes.UserLocalTagOffType))
                {
                    ret.isExists = true;
                    ret.ScriptID = ToTalData.Find(data => data.ScriptFormat == ret.ScriptFormat + " == 0" && data.Type == UserConditionScriptTypes.UserLocalTagOffType).ScriptID;
                }
            }
            return ret;
        }

        #endregion

        #region Number operands
        /// <summary>
        /// Renders one NumberData operand as script text. An address becomes "@[addr:suffix]", a
        /// standard value becomes the StandardData argument, and an IOTag goes through
        /// DisplayFunc.BytesToStringNumberData. Any other value type gives an empty string.
        /// </summary>
        private string WordAddressType(ProjectData Pdata, string StandardData, NumberData Checkitem)
        {
            string Word = "";
            string WordToTal = "";
            switch (Checkitem.ValueType)
            {
                case NumberValueType.Address:
                    // The operand width in bits is the element width of the device area times
                    // DeviceCount. For example, a Word device with DeviceCount 2 gives 32, and a
                    // Bit device with count 1 gives 8.
                    int startNumber = 0;
                    switch (AddressFunc.GetDevCodeArea(Checkitem.ValueAddress.Device.DevCode))
                    {
                        case DeviceCodeArea.Bit:
                            startNumber = 8 * Checkitem.DeviceCount;
                            break;
                        case DeviceCodeArea.Word:
                            startNumber = 16 * Checkitem.DeviceCount;
                            break;
                        case DeviceCodeArea.DWord:
                            startNumber = 32 * Checkitem.DeviceCount;
                            break;
                        case DeviceCodeArea.LWord:
                            startNumber = 64 * Checkitem.DeviceCount;
                            break;
                    }
                    // Only the widths 8, 16, 32 and 64 choose a suffix. At 8 or 64, or at any
                    // other width such as 48 (Word times 3), the suffix stays empty and the text
                    // reads "@[addr:]". A data type other than WORD, UWORD or BCD also leaves it
                    // empty.
                    if (startNumber == 8)
                    {

                    }
                    else if (startNumber == 16)
                    {
                        switch (Checkitem.NumberDataType)
                        {
                            case NumberDataType.WORD:
                                Word = "W";
                                break;
                            case NumberDataType.UWORD:
                                Word = "WU";
                                break;
                            case NumberDataType.BCD:
                                Word = "WU";
                                break;
                        }
                    }
                    else if (startNumber == 32)
                    {
                        switch (Checkitem.NumberDataType)
                        {
                            case NumberDataType.WORD:
                                Word = "D";
                                break;
                            case NumberDataType.UWORD:
                                Word = "DU";
                                break;
                            case NumberDataType.BCD:
                                Word = "DU";
                                break;
                        }
                    }
                    else if (startNumber == 64)
                    {
                        switch (Checkitem.NumberDataType)
                        {
                            case NumberDataType.WORD:
                                Word = "";
                                break;
                            case NumberDataType.UWORD:
                                Word = "";
                                break;
                            case NumberDataType.BCD:
                                Word = "";
                                break;
                        }
                    }
                    // Example: a Word device with DeviceCount 2 and type UWORD gives width 32. The
                    // suffix is then "DU", and the result is "@[addr:DU]".
                    WordToTal = "@[" + AddressFunc.GetAddressDisplay(Pdata,Checkitem.ValueAddress) + ":" + Word + "]";
                    break;
                case NumberValueType.StandardValue:
                    // The text comes from the StandardData argument, not from the item itself. So
                    // every standard-value operand in one call renders as the same string.
                    WordToTal = StandardData;
                    break;
                case NumberValueType.IOTag:
                    WordToTal = DisplayFunc.BytesToStringNumberData(Checkitem);
                    break;
            }
            return WordToTal;
        }
        /// <summary>
        /// Renders a NumberTranser's address as "@[addr:suffix]". Width and data type come from
        /// AddressInfo. A null anywhere along the chain from Checkitem to Device gives an empty
        /// string.
        /// </summary>
        private string WordAddressType(ProjectData Pdata, NumberTranser Checkitem)
        {
            string Word = "";
            string WordToTal = "";
            int startNumber = 0;
            if (Checkitem == null) return "";
            if (Checkitem.AddressInfo == null) return "";
            if (Checkitem.AddressInfo.Address == null) return "";
            if (Checkitem.AddressInfo.Address.Device == null) return "";
            switch (AddressFunc.GetDevCodeArea(Checkitem.AddressInfo.Address.Device.DevCode))
            {
                case DeviceCodeArea.Bit:
                    startNumber = 8 * Checkitem.AddressInfo.DeviceCount;
                    break;
                case DeviceCodeArea.Word:
                    startNumber = 16 * Checkitem.AddressInfo.DeviceCount;
                    break;
                case DeviceCodeArea.DWord:
                    startNumber = 32 * Checkitem.AddressInfo.DeviceCount;
                    break;
                case DeviceCodeArea.LWord:
                    startNumber = 64 * Checkitem.AddressInfo.DeviceCount;
                    break;
            }
            // The suffix rules match the NumberData overload: 16 bits gives W or WU, 32 bits gives
            // D or DU, and any other width gives an empty suffix.
            if (startNumber == 8) { }
            else if (startNumber == 16)
            {
                switch (Checkitem.AddressInfo.NumberDataType)
                {
                    case NumberDataType.WORD:
                        Word = "W";
                        break;
                    case NumberDataType.UWORD:
                        Word = "WU";
                        break;
                    case NumberDataType.BCD:
                        Word = "WU";
                        break;
                }
            }
            else if (startNumber == 32)
            {
                switch (Checkitem.AddressInfo.NumberDataType)
                {
                    case NumberDataType.WORD:
                        Word = "D";
                        break;
                    case NumberDataType.UWORD:
                        Word = "DU";
                        break;
                    case NumberDataType.BCD:
                        Word = "DU";
                        break;
                }
            }
            else if (startNumber == 64)
            {
                switch (Checkitem.AddressInfo.NumberDataType)
                {
                    case NumberDataType.WORD:
                        Word = "";
                        break;
                    case NumberDataType.UWORD:
                        Word = "";
                        break;
                    case NumberDataType.BCD:
                        Word = "";
                        break;
                }
            }
            WordToTal = "@[" + AddressFunc.GetAddressDisplay(Pdata,Checkitem.AddressInfo.Address) + ":" + Word + "]";
            return WordToTal;
        }
        /// <summary>
        /// Size-only variant: it ignores the sign. At 16 bits the suffix is always "W" and at 32
        /// bits always "D". For example, a DWord device with Size 1 gives "@[addr:D]". Null address
        /// or device gives an empty string.
        /// </summary>
        private string WordAddressType(ProjectData Pdata, AddressData Checkitem, byte Size)
        {
            string Word = "";
            string WordToTal = "";
            int startNumber = 0;
            if (Checkitem == null) return "";
            if (Checkitem.Device == null) return "";
            switch (AddressFunc.GetDevCodeArea(Checkitem.Device.DevCode))
            {
                case DeviceCodeArea.Bit:
                    startNumber = 8 * Size;
                    break;
                case DeviceCodeArea.Word:
                    startNumber = 16 * Size;
                    break;
                case DeviceCodeArea.DWord:
                    startNumber = 32 * Size;
                    break;
                case DeviceCodeArea.LWord:
                    startNumber = 64 * Size;
                    break;
            }
            if (startNumber == 8) { }
            else if (startNumber == 16)
            {
                Word = "W";
            }
            else if (startNumber == 32)
            {
                Word = "D";
            }
            else if (startNumber == 64)
            {
                Word = "";
            }
            WordToTal = "@[" + AddressFunc.GetAddressDisplay(Pdata,Checkitem) + ":" + Word + "]";
            return WordToTal;
        }
        /// <summary>
        /// Same as the Size-only variant, except the data type picks the signed or unsigned suffix.
        /// For example, a Word device with Size 1 and UWORD gives "@[addr:WU]".
        /// </summary>
        private string WordAddressType(ProjectData Pdata, AddressData Checkitem, byte Size, NumberDataType NDataType)
        {
            string Word = "";
            string WordToTal = "";
            int startNumber = 0;
            if (Checkitem == null) return "";
            if (Checkitem.Device == null) return "";
            switch (AddressFunc.GetDevCodeArea(Checkitem.Device.DevCode))
            {
                case DeviceCodeArea.Bit:
                    startNumber = 8 * Size;
                    break;
                case DeviceCodeArea.Word:
                    startNumber = 16 * Size;
                    break;
                case DeviceCodeArea.DWord:
                    startNumber = 32 * Size;
                    break;
                case DeviceCodeArea.LWord:
                    startNumber = 64 * Size;
                    break;
            }
            if (startNumber == 8) { }
            else if (startNumber == 16)
            {
                switch (NDataType)
                {
                    case NumberDataType.WORD:
                        Word = "W";
                        break;
                    case NumberDataType.UWORD:
                        Word = "WU";
                        break;
                    case NumberDataType.BCD:
                        Word = "WU";
                        break;
                }
            }
            else if (startNumber == 32)
            {
                switch (NDataType)
                {
                    case NumberDataType.WORD:
                        Word = "D";
                        break;
                    case NumberDataType.UWORD:
                        Word = "DU";
                        break;
                    case NumberDataType.BCD:
                        Word = "DU";
                        break;
                }
            }
            else if (startNumber == 64)
            {
                switch (NDataType)
                {
                    case NumberDataType.WORD:
                        Word = "";
                        break;
                    case NumberDataType.UWORD:
                        Word = "";
                        break;
                    case NumberDataType.BCD:
                        Word = "";
                        break;
                }
            }
            WordToTal = "@[" + AddressFunc.GetAddressDisplay(Pdata,Checkitem) + ":" + Word + "]";
            return WordToTal;
        }
        /// <summary>
        /// Unpacks an AddressExtend into address, DeviceCount and NumberDataType and passes them to
        /// the typed overload. The null checks on address and device happen there.
        /// </summary>
        private string WordAddressType(ProjectData Pdata, AddressExtend Data)
        {
            return WordAddressType(Pdata, Data.Address, Data.DeviceCount, Data.NumberDataType);
        }
        /// <summary>
        /// Alarm variant: the width comes from AlarmDeviceType alone. Word is 16, DWord is 32 and
        /// LWord is 64, whatever the device area. Any other alarm type leaves width 0, so the
        /// suffix is empty. Unlike the other address overloads, it does not check Checkitem for
        /// null.
        /// </summary>
        private string WordAddressType(ProjectData Pdata, AddressData Checkitem, DeviceSignType DeviceType, AlarmDeviceType NDataType)
        {
            string Word = "";
            string WordToTal = "";
            int startNumber = 0;
            switch (NDataType)
            {
                case AlarmDeviceType.Word:
                    startNumber = 16;
                    break;
                case AlarmDeviceType.DWord:
                    startNumber = 32;
                    break;
                case AlarmDeviceType.LWord:
                    startNumber = 64;
                    break;
            }
            if (startNumber == 8) { }
            else if (startNumber == 16)
            {
                switch (DeviceType)
                {
                    case DeviceSignType.Signed:
                        Word = "W";
                        break;
                    case DeviceSignType.UnSigned:
                        Word = "WU";
                        break;
                    // Here BCD maps to the signed suffix "W" (and "D" at 32 bits). The
                    // NumberDataType overloads map BCD to the unsigned "WU" or "DU".
                    case DeviceSignType.BCD:
                        Word = "W";
                        break;
                }
            }
            else if (startNumber == 32)
            {
                switch (DeviceType)
                {
                    case DeviceSignType.Signed:
                        Word = "D";
                        break;
                    case DeviceSignType.UnSigned:
                        Word = "DU";
                        break;
                    case DeviceSignType.BCD:
                        Word = "D";
                        break;
                }
            }
            else if (startNumber == 64)
            {
                switch (DeviceType)
                {
                    case DeviceSignType.Signed:
                        Word = "";
                        break;
                    case DeviceSignType.UnSigned:
                        Word = "";
                        break;
                    case DeviceSignType.BCD:
                        Word = "";
                        break;
                }
            }
            WordToTal = "@[" + AddressFunc.GetAddressDisplay(Pdata, Checkitem) + ":" + Word + "]";
            return WordToTal;
        }
        /// <summary>
        /// Maps a comparison to its script operator with a space on each side, so operands can be
        /// joined directly. An unknown value gives an empty string, and then the two operands run
        /// together.
        /// </summary>
        private string OperationTermsString(OperationTerms Type)
        {
            string Result = "";
            switch (Type)
            {
                case OperationTerms.Less:
                    Result = " < ";
                    break;
                case OperationTerms.LessEquals:
                    Result = " <= ";
                    break;
                case OperationTerms.Equal:
                    Result = " == ";
                    break;
                case OperationTerms.NonEqual:
                    Result = " != ";
                    break;
                case OperationTerms.Greater:
                    Result = " > ";
                    break;
                case OperationTerms.GreaterEquals:
                    Result = " >= ";
                    break;
            }
            return Result;
        }
        /// <summary>
        /// Builds one comparison as "start op middle" or, when an end value exists, "start op
        /// middle op end". It then looks the text up among the UserDevCondition entries. A match
        /// gives its ScriptID and sets isExists. Otherwise only the text is set, and the caller
        /// assigns the ID.
        /// </summary>
        private UserConditionScript NumberTranserData(ProjectData Pdata, List<UserConditionScript> UserConditions, string StandardData, NumberTranser Checkitem)
        {
            UserConditionScript Result = new UserConditionScript();
            Result.Type = UserConditionScriptTypes.UserDevCondition;
            // A null EndValue means a one-sided test. For example, start standard "10" with Less
            // and a middle Word address gives "10 < @[addr:W]".
            if (Checkitem.NumberArea.EndValue == null)
            {
                StringBuilder result = new StringBuilder();
                result.Append(WordAddressType(Pdata, StandardData, Checkitem.NumberArea.StartValue));
                result.Append(OperationTermsString(Checkitem.NumberArea.StartOperator));
                result.Append(WordAddressType(Pdata, StandardData, Checkitem.MiddleValue));
                string Format = result.ToString();
                UserConditionScript temp = UserConditions.Find(data => data.Type == UserConditionScriptTypes.UserDevCondition && data.ScriptFormat == Format);
                if (temp != null)
                {
                    Result.ScriptID = temp.ScriptID;
                    Result.ScriptFormat = Format;
                    Result.isExists = true;
                }
                else
                {
                    Result.ScriptFormat = Format;
                }
            }
            else
            {
                // Range form: for example, "10 <= @[addr:W] < 20". Both operators come from the
                // NumberArea, and the middle value sits between them.
                StringBuilder result = new StringBuilder();
                result.Append(WordAddressType(Pdata, StandardData, Checkitem.NumberArea.StartValue));
                result.Append(OperationTermsString(Checkitem.NumberArea.StartOperator));
                result.Append(WordAddressType(Pdata, StandardData, Checkitem.MiddleValue));
                result.Append(OperationTermsString(Checkitem.NumberArea.EndOperator));
                result.Append(WordAddressType(Pdata, StandardData, Checkitem.NumberArea.EndValue));
                string Format = result.ToString();
                UserConditionScript temp = UserConditions.Find(data => data.Type == UserConditionScriptTypes.UserDevCondition && data.ScriptFormat == Format);
                if (temp != null)
                {
                    Result.ScriptID = temp.ScriptID;
                    Result.ScriptFormat = Format;
                    Result.isExists = true;
                }
                else
                {
                    Result.ScriptFormat = Format;
                }
            }
            return Result;
        }
        #endregion
        #region Bool condition lists
        /// <summary>
        /// Fills Address.UserConditionScriptKey with the IDs of the condition scripts this entry
        /// needs. Missing scripts are added to ToTalData. New IDs come from CurrentKey, which is
        /// incremented before use. For example, if CurrentKey is 5 and two new scripts are created,
        /// they get IDs 6 and 7, and CurrentKey ends at 7. Reused scripts do not advance the
        /// counter.
        /// </summary>
        private void BoolConditionListData(ProjectData Pdata, string StandardData, BoolConditionList Address, List<UserConditionScript> ToTalData, ref int CurrentKey)
        {
            // The key list is rebuilt from scratch on each call, so calling it twice does not
            // duplicate keys.
            if (Address.UserConditionScriptKey.Count != 0)
                Address.UserConditionScriptKey.Clear();
            switch (Address.TransType)
            {
                case TranslateType.BitTrue:
                    UserConditionScript BITONR = BITONData(Pdata, Address.BitAddress, ToTalData, false);
                    if (!BITONR.isExists)
                    {
                        // The counter is advanced only for a new script, so existing entries keep
                        // their IDs and each ID stays unique.
                        CurrentKey++;
                        BITONR.ScriptID = CurrentKey;
                        ToTalData.Add(BITONR);
                    }
                    Address.UserConditionScriptKey.Add(BITONR.ScriptID);
                    break;
                case TranslateType.BitFalse:
                    UserConditionScript BITOFFR = BITOFFData(Pdata, Address.BitAddress, ToTalData, false);
                    if (!BITOFFR.isExists)
                    {
                        CurrentKey++;
                        BITOFFR.ScriptID = CurrentKey;
                        ToTalData.Add(BITOFFR);
                    }
                    Address.UserConditionScriptKey.Add(BITOFFR.ScriptID);
                    break;
                case TranslateType.Multi:
                    // With BitNumber 0, nothing is added and the key list stays empty.
                    if (Address.BitNumber != 0)
                    {
                        string TranseLetter = "";
                        // isAnd picks "&" and otherwise "|". All bits in the list are joined with
                        // the same operator.
                        if (Address.isAnd)
                            TranseLetter = "&";
                        else
                            TranseLetter = "|";
                        string Result = "";
                        for (int i = 0; i < Address.MultiBitaddress.Count; i++)
                        {
                            MultiBitInfo subaddress = Address.MultiBitaddress[i];
                            string subAddress = "";
                            if (subaddress.isBiton)
                            {
                                // Each sub-test has no trailing space, so this text differs from
                                // the " == 1 " form that BITONData produces.
                                subAddress = "@[" + AddressFunc.GetAddressDisplay(Pdata,subaddress.Address) + ":B] == 1";
                            }
                            else
                            {
                                subAddress = "@[" + AddressFunc.GetAddressDisplay(Pdata, subaddress.Address) + ":B] == 0";
                            }
                            // The separator comes before every term except the first. For example,
                            // bits a on and b off with isAnd give "@[a:B] == 1 & @[b:B] == 0".
                            if (i == 0)
                                Result += subAddress;
                            else
                                Result += " " + TranseLetter + " " + subAddress;
                        }
                        // An equal multi-bit expression from an earlier entry is reused, matched
                        // by both text and the UserMultiBitCondition type.
                        UserConditionScript Finder = ToTalData.Find(data => data.Type == UserConditionScriptTypes.UserMultiBitCondition && data.ScriptFormat == Result);
                        if (Finder != null)
                        {
                            Address.UserConditionScriptKey.Add(Finder.ScriptID);
                        }
                        else
                        {
                            CurrentKey++;
                            ToTalData.Add(new UserConditionScript
                            {
                                ScriptID = CurrentKey,
                                ScriptFormat = Result,
                                Type = UserConditionScriptTypes.UserMultiBitCondition
                            });
                            Address.UserConditionScriptKey.Add(CurrentKey);
                        }

                    }
                    break;
                // Each number condition adds one key, in list order. It builds the same text as
                // NumberTranserData and adds the new script at once. Two identical conditions
                // resolve to the same ID, so the key list can hold one ID twice.
                case TranslateType.Multi_And_Or:
                    for (int i = 0; i < Address.NumberCondition.Count; i++)
                    {
                        NumberTranser cond = Address.NumberCondition[i];
                        // A null EndValue gives the one-sided "start op middle" form. Otherwise
                        // the range form is built below.
                        if (cond.NumberArea.EndValue == null)
                        {
                            StringBuilder result = new StringBuilder();
                            result.Append(WordAddressType(Pdata, StandardData, cond.NumberArea.StartValue));
                            result.Append(OperationTermsString(cond.NumberArea.StartOperator));
                            result.Append(WordAddressType(Pdata, StandardData, cond.MiddleValue));
                            string Format = result.ToString();
                            // Matches only UserDevCondition entries. The same text stored under
                            // another type would not be reused.
                            UserConditionScript temp = ToTalData.Find(data => data.Type == UserConditionScriptTypes.UserDevCondition && data.ScriptFormat == Format);
                            if (temp != null)
                            {
                                Address.UserConditionScriptKey.Add(temp.ScriptID);
                            }
                            else
                            {
                                // A new script gets the next counter value, and that same value is
                                // recorded as this entry's key.
                                CurrentKey++;
                                ToTalData.Add(new UserConditionScript
                                {
                                    ScriptID = CurrentKey,
                                    ScriptFormat = Format,
                                    Type = UserConditionScriptTypes.UserDevCondition
                                });
                                Address.UserConditionScriptKey.Add(CurrentKey);
                            }
                        }
                        else
                        {
                            StringBuilder result = new StringBuilder();
                            result.Append(WordAddressType(Pdata, StandardData, cond.NumberArea.StartValue));
                            result.Append(OperationTermsString(cond.NumberArea.StartOperator));
                            result.Append(WordAddressType(Pdata, StandardData, cond.MiddleValue));
                            result.Append(OperationTermsString(cond.NumberArea.EndOperator));
                            result.Append(WordAddressType(Pdata, StandardData, cond.NumberArea.EndValue));
                            string Format = result.ToString();
                            // The range form is deduplicated in the same way as the one-sided
                            // form: by exact text within the UserDevCondition type.
                            UserConditionScript temp = ToTalData.Find(data => data.Type == UserConditionScriptTypes.UserDevCondition && data.ScriptFormat == Format);
                            if (temp != null)
                            {
                                Address.UserConditionScriptKey.Add(temp.ScriptID);
                            }
                            else
                            {
                                CurrentKey++;
                                ToTalData.Add(new UserConditionScript
                                {
                                    ScriptID = CurrentKey,
                                    ScriptFormat = Format,
                                    Type = UserConditionScriptTypes.UserDevCondition
                                });
                                Address.UserConditionScriptKey.Add(CurrentKey);
                            }
                        }
                    }
                    break;
            }
        }

        #endregion
    }
}
