/*
 * Prepares a project, new or loaded, for editing in the main window. ProjectInit first copies the
 * reference communication setting and the system tag file name from the matching entry in
 * ALLMODELS. It then fills in each missing settings section by creating it and running the
 * matching ObjectInitFunc initializer, and leaves sections that already exist untouched. Next it
 * makes sure a system tag group exists, picks a unique newProject_N name against ALLPROJECT, and
 * refreshes each target device's communication list and module names from the ALLDEVICES template
 * with the same PlcModelID. It finishes with the model-name refresh and the part shape load.
 */
using DevExpress.Xpf.Docking;
using DevExpress.Xpf.Ribbon;
using sydetro;
using sydetro.Base;
using sydetro.Type;
using LibrarySolution;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using static sydetro.iasm;

namespace ClientSolution
{
    public partial class MainWindow : DXRibbonWindow
    {
        /// <summary>
        /// Changes Pdata in place and returns nothing. tmpDir is used only when Information has to
        /// be created, where it becomes ProjectExtractDir. Most sections follow one pattern: a null
        /// section is created and initialized, and a non-null one is kept as it is, so calling this
        /// on a loaded project only fills gaps.
        /// </summary>
        private void ProjectInit(ProjectData Pdata, string tmpDir = "")
        {
            //프로젝트 생성시 모델에 있는 정보 초기화
            //Model 정보에서 참조 파일 정보를 가져 온다.
            foreach(var item in ALLMODELS)
            {
                // The first model whose ModelID matches wins. With no match, ReferenceComm keeps
                // whatever the project already held.
                if (item.ModelID == Pdata.TargetMachine.ModelID) 
                {
                    Pdata.TargetMachine.ReferenceComm = item.ReferenceComm;
                    break;
                }
            }

            RefComSetting setting = Pdata.TargetMachine.ReferenceComm;
            // A missing reference setting is only reported. Execution still goes on to
            // AllRefDatasSet and the rest of the initialization.
            if (setting == null) 
            {
                MessageBoxEx.Show("모델의 참조파일 정보가 존재 하지 않습니다. \r\n" + Module.GetAppResource("__SYS_0002", "관리자에게 문의 하세요.", "", "", ""), MessageBoxButton.OK, MessageBoxImage.Error);
            }
            // Runs after the ReferenceComm copy above, so the TargetMachine it receives already
            // carries the model's reference setting.
            ReferenceFileFunc.AllRefDatasSet(Pdata.TargetMachine);
            //프로젝트 기본정보 초기화
            
            
            if (Pdata.CommonSetting == null) Pdata.CommonSetting = new ProjectDataComm();
            // Information must exist before the naming block below, which reads and writes
            // ProjectName without a null check. ProjectLocation starts empty and the extract
            // directory comes from tmpDir.
            if (Pdata.CommonSetting.Information == null) 
            {
                //Information 생성자에서 처리 불가하다. Save Load시 오류발생
                Pdata.CommonSetting.Information = new ProjectInfo();
                Pdata.CommonSetting.Information.ProjectLocation = "";
                Pdata.CommonSetting.Information.ProjectExtractDir = tmpDir;
            }
            if (Pdata.CommonSetting.ScreenSetting == null) 
            {
                Pdata.CommonSetting.ScreenSetting = new ProjectScreen();
                ObjectInitFunc.Init_ProjectScreen(Pdata);
            }
            //권한 설정
            if (Pdata.CommonSetting.AllAuth == null) 
            {
                Pdata.CommonSetting.AllAuth = new AuthSetting();
                ObjectInitFunc.Init_AuthSetting(Pdata);
            }
            //키윈도우 설정
            if (Pdata.CommonSetting.KeyWindows == null)
            {
                Pdata.CommonSetting.KeyWindows = new KeyWindowSetting();
                ObjectInitFunc.Init_KeyWindowSetting(Pdata);
            }
            // 프로젝트 리소스 테이블 설정
            if (Pdata.CommonSetting.ResoruceSetting == null)
            {
                Pdata.CommonSetting.ResoruceSetting = new ResourceTableSetting();
                // The resource table initializer, like the system language one below, also
                // receives the window's FontMap.
                ObjectInitFunc.Init_ResourceTableSetting(Pdata, FontMap);
            }
            //저장시 장치 설정
            if (Pdata.CommonSetting.SaveDeviceSetting == null) 
            {
                Pdata.CommonSetting.SaveDeviceSetting = new DeviceSaveSetting();
                ObjectInitFunc.Init_DeviceSaveSetting(Pdata);
            }
            //메일 설정
            if (Pdata.CommonSetting.Mail == null) 
            {
                // Only Mail's null check guards this block. FTP and Http are replaced with new
                // objects whenever Mail is missing, and are left as they are, even if null,
                // whenever Mail exists.
                Pdata.CommonSetting.Mail = new MailSetting();
                Pdata.CommonSetting.FTP = new FTPSetting();
                Pdata.CommonSetting.Http = new HttpSetting();
                ObjectInitFunc.Init_OtherSetting(Pdata);
            }
            //바코드 설정
            if (Pdata.CommonSetting.BarCodeSetting == null) 
            {
                // The serial and USB sub-settings are created before Init_BarCodeSetting runs on
                // the whole project.
                Pdata.CommonSetting.BarCodeSetting = new BarCodeSetting();
                Pdata.CommonSetting.BarCodeSetting.SerialBarcodeSetting = new SerialBarCodeSetting();
                Pdata.CommonSetting.BarCodeSetting.UsbBarcodeSetting = new USBBarCodeSetting();
                ObjectInitFunc.Init_BarCodeSetting(Pdata);
            }
            //보조 화면설정
            if (Pdata.CommonSetting.AssistanceSetting == null) 
            {
                Pdata.CommonSetting.AssistanceSetting = new AuxiliarySetting();
                ObjectInitFunc.Init_AuxiliarySetting(Pdata);
            }
            //시스템 언어 설정
            if (Pdata.CommonSetting.SystemLangData == null) 
            {
                Pdata.CommonSetting.SystemLangData = new SystemLangInfo();
                ObjectInitFunc.init_SystemLangInfo(Pdata, FontMap);
            }
            #region "버젼이 낡아서 없으면 체크해서 넣어 줌"
            InvalidCheckAddressAndStationFromAllscreenData(Pdata);
            #endregion
            //링크 장치 
            if (Pdata.LinkDevice == null) Pdata.LinkDevice = new LinkAddressSetting();
            //스케줄러
            if (Pdata.SchedulerSetting == null) Pdata.SchedulerSetting = new Scheduler();
            //tag 리스트
            if (Pdata.AllTag == null)
            {
                // A project with no tag list gets a fresh one. When the system tag file loads, its
                // system group goes at index 0, followed by the Base group with GroupKey 1. For
                // example, a successful load gives [System, Base], and a failed or absent file
                // gives [Base].
                Pdata.AllTag = new TagDataList();
                // An empty SystemTagFileName is filled from the first model with the same ModelID.
                // The name is stored on TargetMachine, so later calls skip this lookup.
                if (ExtensionString.IsNullOrEmpty(Pdata.TargetMachine.SystemTagFileName))
                {
                    foreach (var item in ALLMODELS)
                    {
                        if (item.ModelID == Pdata.TargetMachine.ModelID)
                        {
                            Pdata.TargetMachine.SystemTagFileName = item.SystemTagFileName;
                            break;
                        }
                    }
                }
                if (!ExtensionString.IsNullOrEmpty(Pdata.TargetMachine.SystemTagFileName))
                {
                    string fileName = PROJECTDEFINE.AppSystemTagPath + Pdata.TargetMachine.SystemTagFileName;
                    // When the file is not found, nothing is reported and no system group is
                    // added.
                    if (File.FileExist(fileName, true))
                    {
                        byte[] tempdata = File.OpenBinary(fileName, false);
                        try
                        {
                            // The binary content is read into a SystemTagData through FromByteSW.
                            // Any failure is shown in a message box and the system group is
                            // skipped, while the Base group below is still added.
                            SystemTagData info = HwCommStruct.FromByteSW<SystemTagData>(tempdata);
                            TagData tag = new TagData();
                            tag.TagType = TagDataType.System;
                            tag.GroupName = Module.GetAppResource("__SYS_1134", "시스템", "", "", "");
                            tag.TagItem = info.TagItem;
                            Pdata.AllTag.AllTagList.Insert(0, tag);
                        }
                        catch (Exception cex)
                        {
                            MessageBoxEx.Show(cex.ToTrim(), MessageBoxButton.OK, MessageBoxImage.Error);
                        }
                    }
                }
                Pdata.AllTag.AllTagList.Add(new TagData { GroupName = Module.GetAppResource("__SYS_0038", "기본", "", "", ""), TagType = TagDataType.Base, GroupKey = 1 });
            }
            else 
            {
                // An existing tag list gets only the system group, and only when no group of
                // System type is present. The Base group is not re-added here, and inserting at
                // index 0 shifts every existing group down one place.
                if (!Pdata.AllTag.AllTagList.Exists(Check => Check.TagType == TagDataType.System)) 
                {
                    if (ExtensionString.IsNullOrEmpty(Pdata.TargetMachine.SystemTagFileName))
                    {
                        foreach (var item in ALLMODELS)
                        {
                            if (item.ModelID == Pdata.TargetMachine.ModelID)
                            {
                                Pdata.TargetMachine.SystemTagFileName = item.SystemTagFileName;
                                break;
                            }
                        }
                    }
                    if (!ExtensionString.IsNullOrEmpty(Pdata.TargetMachine.SystemTagFileName))
                    {
                        string fileName = PROJECTDEFINE.AppSystemTagPath + Pdata.TargetMachine.SystemTagFileName;
                        if (File.FileExist(fileName, true))
                        {
                            byte[] tempdata = File.OpenBinary(fileName, false);
                            try
                            {
                                SystemTagData info = HwCommStruct.FromByteSW<SystemTagData>(tempdata);
                                TagData tag = new TagData();
                                tag.TagType = TagDataType.System;
                                tag.GroupName = Module.GetAppResource("__SYS_1134", "시스템", "", "", "");
                                tag.TagItem = info.TagItem;
                                Pdata.AllTag.AllTagList.Insert(0, tag);
                            }
                            catch (Exception cex)
                            {
                                MessageBoxEx.Show(cex.ToTrim(), MessageBoxButton.OK, MessageBoxImage.Error);
                            }
                        }
                    }
                   
                }
            }

            //로그 설정
            ObjectInitFunc.init_LogSetting(Pdata);

            //시스템 로그
            if (Pdata.SystemLogging == null)
            {
                Pdata.SystemLogging = new SystemLogSetting();
                ObjectInitFunc.init_SystemLogging(Pdata);
            }
            //레시피 Init
            if (Pdata.Recipe == null)
            {
                Pdata.Recipe = new RecipeSetting();
                // The Recipe, FlowAlarm and HistoryAlarm initializers receive both the project and
                // the section just created for it.
                ObjectInitFunc.init_Recipe(Pdata, Pdata.Recipe);
            }
            //Flow Alarm
            if (Pdata.FlowAlarm == null)
            {
                Pdata.FlowAlarm = new FlowAlarmSetting();
                ObjectInitFunc.init_FlowAlarm(Pdata, Pdata.FlowAlarm);
            }
            //History Alarm
            if (Pdata.HistoryAlarm == null)
            {
                Pdata.HistoryAlarm = new HistoryAlarmSetting();
                ObjectInitFunc.init_HistoryAlarm(Pdata, Pdata.HistoryAlarm);
            }
            //사운드 설정
            if (Pdata.SoundInfos == null) Pdata.SoundInfos = new SoundInfo();
            //스크립트 설정
            if (Pdata.AllScript == null) Pdata.AllScript = new ScriptDataInfos();
            //리소스 정보
            if (Pdata.AllResource == null) Pdata.AllResource = new ResourceSetting();
            #region "– 신규 프로젝트 이름 설정"
            // With no other projects loaded, the name is only defaulted when empty; otherwise it
            // may also be renumbered to avoid a clash.
            if (ALLPROJECT.Count != 0)
            {
                if (ExtensionString.IsNullOrEmpty(Pdata.CommonSetting.Information.ProjectName))
                {
                    Pdata.CommonSetting.Information.ProjectName = "newProject_1";
                }
                {
                    bool ischange = false;
                    //이름 있는지 확인
                    List<ProjectData> find = ALLPROJECT.FindAll(data => data.CommonSetting.Information.ProjectName.Contains(Pdata.CommonSetting.Information.ProjectName));
                    if (find.Count >= 1) ischange = true;

                    if (ischange)
                    {
                        // Once a clash is found, every name containing newProject_ is collected so
                        // its numeric suffix can be read.
                        List<ProjectData> newProject = ALLPROJECT.FindAll(data => data.CommonSetting.Information.ProjectName.Contains("newProject_"));
                        if (newProject.Count != 0)
                        {
                            List<int> AllFind = new List<int>();
                            foreach (ProjectData item in newProject)
                            {
                                //숫자만 가져 오기
                                string temp = item.CommonSetting.Information.ProjectName.ReplaceEx("newProject_", "");
                                // Only names whose remaining text is a number count;
                                // newProject_abc, for example, adds nothing.
                                if (Identify.IsNumber(temp)) AllFind.Add(temp.ToInteger());
                            }
                            if (AllFind.Count != 0)
                            {
                                int dIndex = 1;
                                // Takes the smallest positive number not yet used. With suffixes
                                // {1, 2, 12}, the loop finds 1 and 2, stops at 3, and gives
                                // newProject_3. The loop always ends because AllFind is finite.
                                while (true)
                                {
                                    if (!AllFind.Contains(dIndex)) break;
                                    dIndex++;
                                }
                                Pdata.CommonSetting.Information.ProjectName = "newProject_" + dIndex;
                            }
                            else
                            {
                                if (ExtensionString.IsNullOrEmpty(Pdata.CommonSetting.Information.ProjectName)) Pdata.CommonSetting.Information.ProjectName = "newProject_1";
                            }
                        }
                        else
                        {
                            if (ExtensionString.IsNullOrEmpty(Pdata.CommonSetting.Information.ProjectName)) Pdata.CommonSetting.Information.ProjectName = "newProject_1";
                        }
                    }
                    else
                    {
                        //이름이 없다면 놔둔다.
                    }
                }
            }
            else
            {
                if (ExtensionString.IsNullOrEmpty(Pdata.CommonSetting.Information.ProjectName)) Pdata.CommonSetting.Information.ProjectName = "newProject_1";
            }
            #endregion
            //장치 정보
            if (ALLDEVICES.Count != 0)
            {
                // Runs only when device templates are loaded. Each target device is matched to the
                // first template with the same PlcModelID, and a device without a template is left
                // unchanged.
                for (int i = 0; i < Pdata.TargetDevices.Count; i++)
                {
                    DeviceSetting CurrentDeviceSET = Pdata.TargetDevices[i];
                    DeviceSetting prog = ALLDEVICES.Find(data => data.PlcModelID == CurrentDeviceSET.PlcModelID);
                    if (prog == null)
                    {
                    }
                    else
                    {
                        // The comm list is rebuilt from the template only when both lists are
                        // non-empty. An empty project list stays empty, so the module lookup below
                        // finds nothing for it.
                        if (CurrentDeviceSET.DeviceCommList.Count != 0)
                        {
                            if (prog.DeviceCommList.Count != 0)
                            {
                                CurrentDeviceSET.DeviceCommList.Clear();
                                for (int j = 0; j < prog.DeviceCommList.Count; j++)
                                {
                                    DeviceSettingCommInfo Ds = new DeviceSettingCommInfo();
                                    // Each template entry goes through CopyHwCommStruct and the
                                    // result is added, rather than the template entry itself.
                                    Ds = sydetro.iasm.Convert.CopyHwCommStruct<DeviceSettingCommInfo>(prog.DeviceCommList[j]);
                                    CurrentDeviceSET.DeviceCommList.Add(Ds);
                                }
                            }
                        }
                        // A device with no selected device info is skipped; the remaining devices,
                        // the model-name refresh and the part shape load still run.
                        if (CurrentDeviceSET.SelectedDeviceInfo == null)
                        {
                            MessageBoxEx.Show("Can't search PLC Info", "", "", "", "", "", "", "");
                            continue;
                        }
                        // The first comm entry whose CommType equals the selected one supplies the
                        // six module file and name fields. With no match, the selected info keeps
                        // its earlier values.
                        foreach (var item in CurrentDeviceSET.DeviceCommList)
                        {
                            if (item.CommType == CurrentDeviceSET.SelectedDeviceInfo.CommType)
                            {
                                CurrentDeviceSET.SelectedDeviceInfo.PlcModuleFileName = item.PlcModuleFileName;
                                CurrentDeviceSET.SelectedDeviceInfo.ProtocolModuleFileName = item.ProtocolModuleFileName;
                                CurrentDeviceSET.SelectedDeviceInfo.PortModuleFileName = item.PortModuleFileName;
                                CurrentDeviceSET.SelectedDeviceInfo.PlcModuleName = item.PlcModuleName;
                                CurrentDeviceSET.SelectedDeviceInfo.ProtocolModuleName = item.ProtocolModuleName;
                                CurrentDeviceSET.SelectedDeviceInfo.PortModuleName = item.PortModuleName;
                                break;
                            }
                        }
                    }
                }
            }
            #region "내부버전 갱신 & 각 문서 모델번호 갱신"
            // Runs once for the whole project after the device loop, including when some devices
            // were skipped.
            ProjectModelNameInfo(Pdata);
            #endregion

            // The last step, so the part shape load sees the project with every section created
            // above.
            ProjectPartShapeitemLoad(Pdata);
        }

        
    }
}
