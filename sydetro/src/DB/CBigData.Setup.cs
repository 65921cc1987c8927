/*
 * Starts the main-server BD system. It loads or creates a small info file for the company and
 * system, fills in any missing directory paths, and shows settings dialogs when needed. It then
 * reads program, log and key settings from .bin files in those directories into the collections
 * shared through BD_DEFINE. The steps run in a fixed order: the initialize event (only on first or
 * forced setup), program settings, the variable template, log settings, the before-load event, key
 * settings, the after-load event, and then KeyLoadingComplete, which starts the timers. Any step
 * that fails or is cancelled returns an ActionResult whose isSuccess was never set and whose
 * Message says why.
 */
namespace sydetro.DB
{
    using sydetro.Base.Socket;
    using sydetro.Type;
    using sydetro.Win.Forms;
    using System;

    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    public partial class CBigData : CBase
    {
        /// <summary>
        /// Returns result6, whose isSuccess is set to true only on the final line, so every early
        /// return reports failure with a Message. ManagedKey limits which key files are loaded, and
        /// an empty value loads all of them. The list in m_PacketCONF replaces BD_DEFINE.PacketCONF
        /// only when it is non-null.
        /// </summary>
        public ActionResult UseBDSystem(string BDCompanyName, string BDSystemName, string PGMID, string OemID, string LimitID, bool ForcedShowSetting, string ManagedKey = "", List<PacketConfig> m_PacketCONF = null, bool forecedShowKeyCSV = false)
        {
            BD_DEFINE.StatusMessage("MAINSERVER BD System", Color.Black);
            // TryBigData is set before any step can fail, so it stays true even when setup is
            // cancelled or an event rejects it.
            BD_DEFINE.TryBigData = true;
            string str2;
            SortedList<string, NameValue> list2;
            BDBeforeLoadFunctionEventArgs args;
            ActionResult result2;
            string[] strArray2;
            ManageKeyCheckerEventArgs args2;
            ManageCheckerResult result4;
            BDAfterLoadFunctionEventArgs args3;
            ActionResult result5;
            // Set when SystemInfo is new or when any path had to be defaulted. Later this forces
            // the full settings dialog and the initialize event.
            bool flag = false;
            ActionResult result6 = new ActionResult();
            // The info file path is built from the arguments and the dev stack number. For
            // example, "Co", "Sys" and BDDevStack 3 give c:\BD_Co_Sys_v3.bin, so a new BDDevStack
            // value starts from a fresh file and takes the first-run path.
            string str = "c:\\BD_" + BDCompanyName + "_" + BDSystemName + "_v" + BD_DEFINE.BDDevStack + ".bin";
            InitalizeBDData initEventArgs = new InitalizeBDData();
            initEventArgs.ManagedKey = ManagedKey;
            if (m_PacketCONF != null)
            {
                BD_DEFINE.PacketCONF = m_PacketCONF;
            }
            // When the file exists, its protobuf bytes replace SystemInfo. Otherwise the existing
            // SystemInfo object is seeded with the names and the path and saved at once, so the
            // file exists even if the user cancels the dialog below.
            if (iasm.File.FileExist(str, true))
            {
                byte[] array = iasm.File.OpenBinary(str, false);
                BD_DEFINE.SystemInfo = ExtensionObject.FromProtobufBytes<BD_SystemInfo>(array);
            }
            else
            {
                BD_DEFINE.SystemInfo.BDCompanyName = BDCompanyName;
                BD_DEFINE.SystemInfo.BDSystemName = BDSystemName;
                BD_DEFINE.SystemInfo.infoFile = str;
                flag = true;
                iasm.File.SaveBinary(str, ExtensionObject.ToProtobufBytes<BD_SystemInfo>(BD_DEFINE.SystemInfo));
            }
            // These three IDs always come from the arguments and override any stored values. They
            // reach the info file only when the save after the full settings dialog runs.
            BD_DEFINE.SystemInfo.PGMID = PGMID;
            BD_DEFINE.SystemInfo.OemID = OemID;
            BD_DEFINE.SystemInfo.LimitID = LimitID;
            bool nopopup = false;
            // On first run only, the user is asked for the root folder, with c:\Company\System\
            // offered as the default. Cancelling returns failure, and the info file saved above is
            // left without a RootDir.
            if (flag)
            {
                TextBoxExSimple[] itemInfos = new TextBoxExSimple[]
                {
                    new TextBoxExSimple("RootDir", "Root Dir", InputMode.FolderSelect, "", true, "c:\\" + BDCompanyName + "\\" + BDSystemName + "\\", null, 110, 500, "")
                };
                FrmInputListEx ex = new FrmInputListEx("기본디렉토리 설정", "설정 변경후 확인을 클릭하세요.", null, itemInfos, null, Color.White, null, "", -1, -1, false, false, 0x20, 30, global::sydetro.Properties.Resources.itembg_long10, Color.Gray, Color.SteelBlue, true, false, false, false);
                ex.Size = new Size(600, 350);
                nopopup = true;
                if (ex.ShowDialog() != DialogResult.OK)
                {
                    result6.Message = "사용자가 취소하였습니다.";
                    return result6;
                }
                BD_DEFINE.SystemInfo.RootDir = ex.SelectedValue.Get("RootDir").ToTrim();
            }
            // Each empty path is filled in relative to one filled in before it, so the order
            // matters: RootDir, then BDSettingDir, then its sub-folders, then DataDir, then the
            // log and pool folders. Example with empty stored values, "Co" and "Sys": RootDir
            // d:\Co\SysDATA\, BDSettingDir d:\Co\SysDATA\Setting\BD\, PGMSettingDir
            // d:\Co\SysDATA\Setting\BD\PGMSetting\, DataDir d:\Co\SysDATA\Data\, LogDir
            // d:\Co\SysDATA\Data\Log\.
            if (BD_DEFINE.SystemInfo.RootDir == "")
            {
                flag = true;
                BD_DEFINE.SystemInfo.RootDir = "d:\\" + BDCompanyName + "\\" + BDSystemName + "DATA\\";
            }
            if (BD_DEFINE.SystemInfo.BDSettingDir == "")
            {
                flag = true;
                BD_DEFINE.SystemInfo.BDSettingDir = BD_DEFINE.SystemInfo.RootDir + @"Setting\BD\";
            }
            if (BD_DEFINE.SystemInfo.PGMSettingDir == "")
            {
                flag = true;
                BD_DEFINE.SystemInfo.PGMSettingDir = BD_DEFINE.SystemInfo.BDSettingDir + @"PGMSetting\";
            }
            if (BD_DEFINE.SystemInfo.KeySettingDir == "")
            {
                flag = true;
                BD_DEFINE.SystemInfo.KeySettingDir = BD_DEFINE.SystemInfo.BDSettingDir + @"KeySetting\";
            }
            if (BD_DEFINE.SystemInfo.LogSettingDir == "")
            {
                flag = true;
                BD_DEFINE.SystemInfo.LogSettingDir = BD_DEFINE.SystemInfo.BDSettingDir + @"LogSetting\";
            }
            if (BD_DEFINE.SystemInfo.VarSettingDir == "")
            {
                flag = true;
                BD_DEFINE.SystemInfo.VarSettingDir = BD_DEFINE.SystemInfo.BDSettingDir + @"VarSetting\";
            }
            if (BD_DEFINE.SystemInfo.PacketConfigDir == "")
            {
                flag = true;
                BD_DEFINE.SystemInfo.PacketConfigDir = BD_DEFINE.SystemInfo.BDSettingDir + @"PacketConfig\";
            }
            if (BD_DEFINE.SystemInfo.ProjectSettingDir == "")
            {
                flag = true;
                BD_DEFINE.SystemInfo.ProjectSettingDir = BD_DEFINE.SystemInfo.RootDir + @"Setting\Project\";
            }
            if (BD_DEFINE.SystemInfo.DataDir == "")
            {
                flag = true;
                BD_DEFINE.SystemInfo.DataDir = BD_DEFINE.SystemInfo.RootDir + @"Data\";
            }
            if (BD_DEFINE.SystemInfo.LogDir == "")
            {
                flag = true;
                BD_DEFINE.SystemInfo.LogDir = BD_DEFINE.SystemInfo.DataDir + @"Log\";
            }
            if (BD_DEFINE.SystemInfo.DBPoolDir == "")
            {
                flag = true;
                BD_DEFINE.SystemInfo.DBPoolDir = BD_DEFINE.SystemInfo.DataDir + @"Pool\";
            }
            // The default for FilePoolDir is the same Pool folder as the default for DBPoolDir.
            if (BD_DEFINE.SystemInfo.FilePoolDir == "")
            {
                flag = true;
                BD_DEFINE.SystemInfo.FilePoolDir = BD_DEFINE.SystemInfo.DataDir + @"Pool\";
            }
            // The non-short-circuit | shows the full dialog when the caller forces it or when any
            // value above was created or defaulted. Each field opens with the current SystemInfo
            // value.
            if (ForcedShowSetting | flag)
            {
                TextBoxExSimple[] ifEmptyResults = new TextBoxExSimple[]
                {
                    new TextBoxExSimple("BDCompanyName", "회사ID", InputMode.StringType, "", true, BD_DEFINE.SystemInfo.BDCompanyName, null, 110, 300, "기본"),
                    new TextBoxExSimple("BDSystemName", "시스템ID", InputMode.StringType, "", true, BD_DEFINE.SystemInfo.BDSystemName, null, 110, 300, ""),
                    new TextBoxExSimple("bdHeader", "헤더종류", InputMode.ComboView, "", true, ((int)BD_DEFINE.SystemInfo.bdHeader).ToString(), BD_DEFINE.ToList_BD_HEADERTYPE(true), 110, 300, ""),
                    new TextBoxExSimple("RootDir", "Root Dir", InputMode.FolderSelect, "", true, BD_DEFINE.SystemInfo.RootDir, null, 110, 500, "폴더 설정"),
                    new TextBoxExSimple("SettingDir", "BD설정Root", InputMode.FolderSelect, "", true, BD_DEFINE.SystemInfo.BDSettingDir, null, 110, 500, "BD Setting 폴더"),
                    new TextBoxExSimple("PGMSettingDir", "프로그램설정Dir", InputMode.FolderSelect, "", true, BD_DEFINE.SystemInfo.PGMSettingDir, null, 110, 600, ""),
                    new TextBoxExSimple("KeySettingDir", "키정보Dir", InputMode.FolderSelect, "", true, BD_DEFINE.SystemInfo.KeySettingDir, null, 110, 600, ""),
                    new TextBoxExSimple("LogSettingDir", "로그설정Dir", InputMode.FolderSelect, "", true, BD_DEFINE.SystemInfo.LogSettingDir, null, 110, 600, ""),
                    new TextBoxExSimple("VarSettingDir", "변수Dir", InputMode.FolderSelect, "", true, BD_DEFINE.SystemInfo.VarSettingDir, null, 110, 600, ""),
                    new TextBoxExSimple("PacketConfigDir", "패킷설정Dir", InputMode.FolderSelect, "", true, BD_DEFINE.SystemInfo.PacketConfigDir, null, 110, 600, ""),
                    new TextBoxExSimple("ProjectSettingDir", "프로젝트설정Dir", InputMode.FolderSelect, "", true, BD_DEFINE.SystemInfo.ProjectSettingDir, null, 110, 600, "프로젝트 폴더 설정"),
                    new TextBoxExSimple("DataDir", "데이터 Root 폴더", InputMode.FolderSelect, "", true, BD_DEFINE.SystemInfo.DataDir, null, 110, 600, "데이터 폴더"),
                    new TextBoxExSimple("LogDir", "로그Dir", InputMode.FolderSelect, "", true, BD_DEFINE.SystemInfo.LogDir, null, 110, 600, ""),
                    new TextBoxExSimple("DBPoolDir", "DBPoolDir", InputMode.FolderSelect, "", true, BD_DEFINE.SystemInfo.DBPoolDir, null, 110, 600, ""),
                    new TextBoxExSimple("FilePoolDir", "파일PoolDir", InputMode.FolderSelect, "", true, BD_DEFINE.SystemInfo.FilePoolDir, null, 110, 600, "")
                };
                FrmInputListEx ex2 = new FrmInputListEx("BD 시스템기본설정", "설정 변경후 확인을 클릭하세요.", null, ifEmptyResults, null, Color.White, null, "", -1, -1, false, false, 0x20, 30, global::sydetro.Properties.Resources.itembg_long10, Color.Gray, Color.SteelBlue, true, false, false, false);
                ex2.Size = new Size(700, 600);

                // Cancelling here also returns failure. Paths defaulted above are then not saved,
                // so the next run defaults them again and shows this dialog again.
                if (ex2.ShowDialog() != DialogResult.OK)
                {
                    result6.Message = "사용자가 취소하였습니다.";
                    return result6;
                }
                // Every field is overwritten from the dialog. The info file path str still comes
                // from the original arguments, so renaming the company or system here does not
                // move the file.
                BD_DEFINE.SystemInfo.BDCompanyName = ex2.SelectedValue.Get("BDCompanyName").ToTrim();
                BD_DEFINE.SystemInfo.BDSystemName = ex2.SelectedValue.Get("BDSystemName").ToTrim();
                // The combo returns the enum's integer value as text. It is converted and cast
                // back to BD_HEADERTYPE.
                BD_DEFINE.SystemInfo.bdHeader = (BD_HEADERTYPE)ex2.SelectedValue.Get("bdHeader").ToInteger();
                BD_DEFINE.SystemInfo.RootDir = ex2.SelectedValue.Get("RootDir").ToTrim();
                BD_DEFINE.SystemInfo.BDSettingDir = ex2.SelectedValue.Get("SettingDir").ToTrim();
                BD_DEFINE.SystemInfo.PGMSettingDir = ex2.SelectedValue.Get("PGMSettingDir").ToTrim();
                BD_DEFINE.SystemInfo.KeySettingDir = ex2.SelectedValue.Get("KeySettingDir").ToTrim();
                BD_DEFINE.SystemInfo.LogSettingDir = ex2.SelectedValue.Get("LogSettingDir").ToTrim();
                BD_DEFINE.SystemInfo.PacketConfigDir = ex2.SelectedValue.Get("PacketConfigDir").ToTrim();
                BD_DEFINE.SystemInfo.VarSettingDir = ex2.SelectedValue.Get("VarSettingDir").ToTrim();
                BD_DEFINE.SystemInfo.ProjectSettingDir = ex2.SelectedValue.Get("ProjectSettingDir").ToTrim();
                BD_DEFINE.SystemInfo.DataDir = ex2.SelectedValue.Get("DataDir").ToTrim();
                BD_DEFINE.SystemInfo.LogDir = ex2.SelectedValue.Get("LogDir").ToTrim();
                BD_DEFINE.SystemInfo.DBPoolDir = ex2.SelectedValue.Get("DBPoolDir").ToTrim();
                BD_DEFINE.SystemInfo.FilePoolDir = ex2.SelectedValue.Get("FilePoolDir").ToTrim();
                // This save also stores the PGMID, OemID and LimitID assigned from the arguments
                // above.
                iasm.File.SaveBinary(str, ExtensionObject.ToProtobufBytes<BD_SystemInfo>(BD_DEFINE.SystemInfo));
                nopopup = true;
            }
            // Each folder that is scanned later is created first, because Directory.GetFiles
            // throws when the folder does not exist.
            iasm.File.CreateDirectory(BD_DEFINE.SystemInfo.PGMSettingDir);
            iasm.File.CreateDirectory(BD_DEFINE.SystemInfo.KeySettingDir);
            iasm.File.CreateDirectory(BD_DEFINE.SystemInfo.LogSettingDir);
            iasm.File.CreateDirectory(BD_DEFINE.SystemInfo.ProjectSettingDir);
            iasm.File.CreateDirectory(BD_DEFINE.SystemInfo.VarSettingDir);
            iasm.File.CreateDirectory(BD_DEFINE.SystemInfo.PacketConfigDir);
            iasm.File.CreateDirectory(BD_DEFINE.SystemInfo.LogDir);
            iasm.File.CreateDirectory(BD_DEFINE.SystemInfo.DBPoolDir);
            iasm.File.CreateDirectory(BD_DEFINE.SystemInfo.FilePoolDir);
            // The variable template is kept as one protobuf file in VarSettingDir. It is written
            // by the initialize step and read back after the program settings load.
            string fileName = BD_DEFINE.SystemInfo.VarSettingDir + @"bdvar@BDVarTemplate.bin";
            bool flag3 = false;
            string[] files = Directory.GetFiles(BD_DEFINE.SystemInfo.PGMSettingDir, "*.bin");
            // Initialization runs when setup is forced, when defaults were filled in, or when no
            // program setting file exists yet. Without a registered handler nothing is written,
            // and the check below then fails.
            if ((ForcedShowSetting | flag) | ((files == null) || (files.Length == 0)))
            {
                BD_DEFINE.StatusMessage("Initalize Function", Color.Black);
                if (BD_DEFINE.HaveEvent_BDInitalizeExecute)
                {
                    // The handler receives initEventArgs, which carries ManagedKey. A failed
                    // result aborts setup before any setting file is written.
                    BDInitalizeExecuteEventArgs executeArgs = BD_DEFINE.FireBDInitalizeExecute(0, null, initEventArgs);
                    ActionResult result = executeArgs.result;
                    flag3 = true;
                    if (!result.isSuccess)
                    {
                        result6.Message = result.Message;
                        return result6;
                    }
                    // Whatever sits in ALL_PGM_SETTING after the handler runs is saved, one file
                    // per entry, named pmgsetting@ plus the web-safe PgmID. Entries whose names
                    // map to the same file name overwrite each other.
                    for (int i = 0; i < BD_DEFINE.ALL_PGM_SETTING.Count; i++)
                    {
                        BD_PGMSetting setting = BD_DEFINE.ALL_PGM_SETTING.Values[i];
                        byte[] bytes = ExtensionObject.ToProtobufBytes<BD_PGMSetting>(setting);
                        string path = BD_DEFINE.SystemInfo.PGMSettingDir + "pmgsetting@" + iasm.Net.MakeNameToWeb(setting.PgmID, true) + ".bin";
                        iasm.File.SaveBinary(path, bytes);
                    }
                    // Log settings are saved the same way under logsetting@ plus the web-safe
                    // RootKey.
                    for (int j = 0; j < BD_DEFINE.LogRegistered.Count; j++)
                    {
                        LogSystemSetting setting2 = BD_DEFINE.LogRegistered.Values[j];
                        byte[] buffer2 = ExtensionObject.ToProtobufBytes<LogSystemSetting>(setting2);
                        string str4 = BD_DEFINE.SystemInfo.LogSettingDir + "logsetting@" + iasm.Net.MakeNameToWeb(setting2.RootKey, true) + ".bin";
                        iasm.File.SaveBinary(str4, buffer2);
                    }
                    // Key infos are saved under keyinfo@ plus the web-safe UKey. The loader below
                    // uses this prefix and name when it filters by ManagedKey and when it builds
                    // the key passed to the checker.
                    for (int k = 0; k < BD_DEFINE.ALL_KEYINFO.Count; k++)
                    {
                        KeyInfo info = BD_DEFINE.ALL_KEYINFO.Values[k];
                        byte[] buffer3 = ExtensionObject.ToProtobufBytes<KeyInfo>(info);
                        string str5 = BD_DEFINE.SystemInfo.KeySettingDir + "keyinfo@" + iasm.Net.MakeNameToWeb(info.UKey, true) + ".bin";
                        iasm.File.SaveBinary(str5, buffer3);
                    }
                    byte[] buffer4 = ExtensionObject.ToProtobufBytes<List<NameValue>>(BD_DEFINE.BDVarTemplate);
                    iasm.File.SaveBinary(fileName, buffer4);
                    // The folder is scanned again so that the empty check below sees the files
                    // just written.
                    files = Directory.GetFiles(BD_DEFINE.SystemInfo.PGMSettingDir, "*.bin");
                }
            }
            // This is reached with no files when initialization did not run, when no handler is
            // registered, or when the handler left ALL_PGM_SETTING empty.
            if ((files == null) || (files.Length == 0))
            {
                result6.Message = "BD시스템이 구동하기에 필요한 파일들이 존재하지 않습니다. 더이상 진행되지 않습니다";
                return result6;
            }
            bool flag4 = false;
            BD_DEFINE.StatusMessage("Loading PgmSetting", Color.Green);
            // Every program setting file is loaded, not only the one for PGMID. Each replaces or
            // adds its entry in ALL_PGM_SETTING by PgmID and then updates the BD variables through
            // ApplyBDVar.
            for (int num2 = 0; num2 < files.Length; num2++)
            {
                string str3 = files[num2];
                byte[] fromPoolBytes = iasm.File.OpenBinary(str3, false);
                BD_PGMSetting setting3 = ExtensionObject.FromProtobufBytes<BD_PGMSetting>(fromPoolBytes);
                // The match ignores case and surrounding spaces. For example, a stored " Main "
                // matches a PGMID of "main".
                if (setting3.PgmID.ToTrimLower() == PGMID.ToTrimLower())
                {
                    flag4 = true;
                }
                if (BD_DEFINE.ALL_PGM_SETTING.ContainsKey(setting3.PgmID))
                {
                    BD_DEFINE.ALL_PGM_SETTING[setting3.PgmID] = setting3;
                }
                else
                {
                    BD_DEFINE.ALL_PGM_SETTING.Add(setting3.PgmID, setting3);
                }
                this.ApplyBDVar(setting3);
            }
            // Setup stops when no loaded file belongs to the requested program, even if other
            // programs' settings were loaded.
            if (!flag4)
            {
                BD_DEFINE.StatusMessage("No PgmSetting", Color.Red);
                result6.Message = "BD시스템에 " + PGMID + " PGM 설정이 존재하지 않습니다. 더이상 진행되지 않습니다";
                return result6;
            }
            BD_DEFINE.StatusMessage("Loading Template", Color.Green);
            // The saved template is merged into the in-memory BDVarTemplate by name, using a
            // sorted lookup built from the current list.
            if (iasm.File.FileExist(fileName, true))
            {
                byte[] buffer5 = iasm.File.OpenBinary(fileName, false);
                List<NameValue> nvc = ExtensionObject.FromProtobufBytes<List<NameValue>>(buffer5);
                list2 = ExtensionNameValueCollection.ToSortedList_Name(BD_DEFINE.BDVarTemplate);
                ExtensionNameValueCollection.AddWithSortedList_Name(BD_DEFINE.BDVarTemplate, list2, nvc);
            }
            // The machine and identity variables are added after the stored template has been
            // merged.
            this.AddDefultBDVar();
            BD_DEFINE.StatusMessage("Loading LogSetting", Color.Green);
            iasm.File.CreateDirectory(BD_DEFINE.SystemInfo.LogSettingDir);
            // Each log setting file replaces or adds its entry in LogRegistered by RootKey.
            // Entries already registered that have no file stay as they are.
            string[] strArray = Directory.GetFiles(BD_DEFINE.SystemInfo.LogSettingDir, "*.bin");
            int index = 0;
            while (index < strArray.Length)
            {
                str2 = strArray[index];
                byte[] buffer6 = iasm.File.OpenBinary(str2, false);
                LogSystemSetting setting4 = ExtensionObject.FromProtobufBytes<LogSystemSetting>(buffer6);
                if (BD_DEFINE.LogRegistered.ContainsKey(setting4.RootKey))
                {
                    BD_DEFINE.LogRegistered[setting4.RootKey] = setting4;
                }
                else
                {
                    BD_DEFINE.LogRegistered.Add(setting4.RootKey, setting4);
                }
                index++;
            }
            BD_DEFINE.StatusMessage("BeforeLoad Event", Color.Green);
            // This event runs after program and log settings are loaded and before any key is
            // loaded. A failed result stops setup before the keys are read.
            if (BD_DEFINE.HaveEvent_BDBeforeLoadFunction)
            {
                args = BD_DEFINE.FireBDBeforeLoadFunction(0, null, initEventArgs);
                result2 = args.result;
                if (!result2.isSuccess)
                {
                    result6.Message = result2.Message;
                    return result6;
                }
            }
            BD_DEFINE.StatusMessage("Loading Key Setting", Color.Green);
            // The program's store setting is read once and passed to the checker for every key.
            DataStoreSetting store = BD_DEFINE.PgmStoreSetting;
            iasm.File.CreateDirectory(BD_DEFINE.SystemInfo.KeySettingDir);
            strArray2 = Directory.GetFiles(BD_DEFINE.SystemInfo.KeySettingDir, "*.bin");
            for (int num5 = 0; num5 < strArray2.Length; num5++)
            {
                str2 = strArray2[num5];
                byte[] buffer7 = iasm.File.OpenBinary(str2, false);
                KeyInfo key = ExtensionObject.FromProtobufBytes<KeyInfo>(buffer7);
                if (!((ManagedKey == "") || (iasm.File.GetFileName(str2).indexOfEx(ManagedKey) >= 0)))
                {
                    continue;
                }
                // The checker gets the key, the store and the file name with the keyinfo@ prefix
                // removed. A system error aborts the whole setup. A key it does not manage is
                // taken out of ALL_KEYINFO if present and is not loaded.
                if (BD_DEFINE.HaveEvent_ManageKeyChecker)
                {
                    args2 = BD_DEFINE.FireManageKeyChecker(0, null, new ManageKeyCheckInput { info = key, store = store, Key = iasm.File.GetFileName(str2).RemoveLeft("keyinfo@") });
                    result4 = args2.result;
                    if (result4.isSystemErorr)
                    {
                        result6.Message = result4.ErrorMessage;
                        BD_DEFINE.StatusMessage(result6.Message, Color.Red);
                        return result6;
                    }
                    if (!result4.isManage)
                    {
                        if (BD_DEFINE.ALL_KEYINFO.ContainsKey(key.UKey))
                        {
                            BD_DEFINE.REMOVEDATA(BD_DEFINE.ALL_KEYINFO, key);
                        }
                        continue;
                    }
                }
                // An existing entry is replaced directly, and a new key goes through ADDDATA.
                if (BD_DEFINE.ALL_KEYINFO.ContainsKey(key.UKey))
                {
                    BD_DEFINE.ALL_KEYINFO[key.UKey] = key;
                }
                else
                {
                    BD_DEFINE.ADDDATA(BD_DEFINE.ALL_KEYINFO, key, false);
                }
                // Each setting of the key is linked back to the key object that owns it, including
                // settings of a key that replaced an older entry.
                for (int j = 0; j < key.Settings.Count; j++)
                {
                    key.Settings.Values[j].info = key;
                }
            }
            BD_DEFINE.StatusMessage("After Event", Color.Green);
            // A failed after-load result returns failure, but the keys loaded above stay in
            // ALL_KEYINFO.
            if (BD_DEFINE.HaveEvent_BDAfterLoadFunction)
            {
                args3 = BD_DEFINE.FireBDAfterLoadFunction(0, null, initEventArgs);
                result5 = args3.result;
                if (!result5.isSuccess)
                {
                    result6.Message = result5.Message;
                    return result6;
                }
            }
            // The initialized flag is set before KeyLoadingComplete runs its pre-check and starts
            // the timers.
            this.bdinitalized = true;
            this.KeyLoadingComplete();
            BD_DEFINE.SystemInfo.useBDSystem = true;
            BD_DEFINE.StatusMessage("Complete Event", Color.SteelBlue);
            // useBDSystem is set before the completion event fires, so handlers of that event see
            // the system as in use.
            BD_DEFINE.FireBDLoadComplete(0, null, false);
            BD_DEFINE.Message("메인서버형 BigData 시스템 로딩 완료.");
            BD_DEFINE.StatusMessage("LOAD COMPLETE", Color.SteelBlue);
            result6.isSuccess = true;
            return result6;
        }

        /// <summary>
        /// Copies IDs from a program setting into BD variables according to its type. Develop sets
        /// the main-server product and program IDs, Remote sets the remote product ID, and the
        /// other types set nothing. Because every loaded file passes through here in order, the
        /// last Develop or Remote file read sets the value.
        /// </summary>
        private void ApplyBDVar(BD_PGMSetting pgmsetting)
        {
            switch (pgmsetting.PgmType)
            {
                case BD_PGMType.Develop:
                    BD_DEFINE.SetVar("MainServerProductID", pgmsetting.ProductID);
                    BD_DEFINE.SetVar("MainServerPgmID", pgmsetting.PgmID);
                    break;

                case BD_PGMType.Remote:
                    BD_DEFINE.SetVar("RemoteServerProductID", pgmsetting.ProductID);
                    break;

                case BD_PGMType.Publich:
                    break;

                case BD_PGMType.Prepack:
                    break;

                case BD_PGMType.Postmang:
                    break;

                case BD_PGMType.Regular:
                    break;
            }
        }

        /// <summary>
        /// The sorted name lookup is built once and passed to each add. The six variables added are
        /// the computer name and the identity fields held in SystemInfo.
        /// </summary>
        private void AddDefultBDVar()
        {
            SortedList<string, NameValue> sortedList = BD_DEFINE.BDVarTemplate.ToSortedList_Name();
            BD_DEFINE.BDVarTemplate.AddWithSortedList_Name(sortedList, new NameValue("PCName", iasm.ComputerInfo.GetComputerName()));
            BD_DEFINE.BDVarTemplate.AddWithSortedList_Name(sortedList, new NameValue("BDCompanyName", BD_DEFINE.SystemInfo.BDCompanyName));
            BD_DEFINE.BDVarTemplate.AddWithSortedList_Name(sortedList, new NameValue("BDSystemName", BD_DEFINE.SystemInfo.BDSystemName));
            BD_DEFINE.BDVarTemplate.AddWithSortedList_Name(sortedList, new NameValue("PGMID", BD_DEFINE.SystemInfo.PGMID));
            BD_DEFINE.BDVarTemplate.AddWithSortedList_Name(sortedList, new NameValue("OemID", BD_DEFINE.SystemInfo.OemID));
            BD_DEFINE.BDVarTemplate.AddWithSortedList_Name(sortedList, new NameValue("LimitID", BD_DEFINE.SystemInfo.LimitID));
        }

        /// <summary>
        /// Runs the key pre-check first, then starts the timers. Each timer is created only when
        /// its field is still null, so a second call does not attach its Tick handler twice.
        /// </summary>
        public void KeyLoadingComplete()
        {
            this.PreCheckKeys(false);

            if (this.TimerPoolingChecker == null)
            {
                this.TimerPoolingChecker = new Timer();
                // 86400000 ms is 24 hours, so the pooling check ticks once a day.
                this.TimerPoolingChecker.Interval = 86400000;
                this.TimerPoolingChecker.Tick += new EventHandler(this.TimerPoolingChecker_Tick);
                this.TimerPoolingChecker.Start();
            }

            // This call runs on every KeyLoadingComplete call, unlike the timer setup around it,
            // which runs only once.
            this.BDBaseTimer5();

            if (this.TimerBDChecker == null)
            {
                this.TimerBDChecker = new Timer();
                // The BD checker ticks every 1000 ms, which is once per second.
                this.TimerBDChecker.Interval = 1000;
                this.TimerBDChecker.Tick += new EventHandler(this.TimerBDChecker_Tick);
                this.TimerBDChecker.Start();
            }
        }

    }
}
