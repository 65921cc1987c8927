/*
 * Runs a modal dialog that edits a project's common settings, target model and connected devices
 * on working copies, and puts them into the ProjectData only when OK passes its checks. Load
 * stores the project and the mode. ProjectDataCopyInfo fills the Temp_ fields, either at once in
 * ErrorShow mode or on the Loaded event in Normal mode. The first time a tab is selected, its user
 * control is built, given reference info from ReferenceFileFunc and loaded with the matching Temp_
 * object. btnokay_Click checks screen numbers, key windows, the admin password, menu keys and the
 * project name, then writes the Temp_ values back and runs the language, image-colour, direction,
 * model and device updates, some behind yes/no prompts.
 */
using DevExpress.Xpf.Core;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using LibrarySolution;
using sydetro;
using sydetro.Type;
using sydetro.Wpf.Extension;
using MessageBoxButtons = System.Windows.Forms.MessageBoxButtons;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;

namespace ClientSolution
{
    public partial class FrmProjectCommSetting : DXWindow
    {
        /// <summary>
        /// Set when the window is constructed, by casting the shared PROJECTDEFINE.ClientMain to
        /// MainWindow. Every tree lookup, document close, model list and refresh call below goes
        /// through this reference. If ClientMain holds some other type at that moment, the cast
        /// throws.
        /// </summary>
        MainWindow main = (ClientSolution.MainWindow)LibrarySolution.PROJECTDEFINE.ClientMain;

        /// <summary>
        /// The live project passed to Load. Tabs read reference info and screen lists from it while
        /// the dialog is open. Its CommonSetting sections, TargetMachine and TargetDevices are
        /// assigned from the Temp_ fields in btnokay_Click. The security tab can also initialise
        /// its auth setting on it directly.
        /// </summary>
        private ProjectData Pdata;

        /// <summary>
        /// The Temp_ fields are filled by ProjectDataCopyInfo from the matching Pdata sections. The
        /// tab controls are loaded with these, not with Pdata, and btnokay_Click assigns them back.
        /// They are null until ProjectDataCopyInfo runs, which is why tab loading in Normal mode
        /// waits for the Loaded event.
        /// </summary>
        private ProjectInfo Temp_ProjectInfo; // 프로젝트정보

        private ModelSetting Temp_TargetMachine; // 타겟기기
        /// <summary>
        /// Built item by item in ProjectDataCopyInfo. Once the model tab has been loaded,
        /// btnokay_Click replaces this list with the model control's TargetDevices.
        /// </summary>
        private HwCommList<DeviceSetting> Temp_TargetDevices;
        private ProjectScreen Temp_ScreenSetting;
        private AuthSetting Temp_AllAuth;
        private KeyWindowSetting Temp_KeyWindowSetting;
        private ResourceTableSetting Temp_ResoruceSetting;
        private DeviceSaveSetting Temp_SaveDeviceSetting;
        /// <summary>
        /// Filled item by item into a new list, like Temp_TargetDevices, and assigned to
        /// Pdata.CommonSetting.GlobalScript on OK.
        /// </summary>
        private HwCommList<GlobalScriptSetting> Temp_GlobalScript;
        /// <summary>
        /// No branch of tab1_Selected gives the mail, FTP or HTTP copies to a control, but
        /// btnokay_Click still assigns all three back into Pdata.CommonSetting.
        /// </summary>
        private MailSetting Temp_Mail;
        private FTPSetting Temp_FTP;
        private HttpSetting Temp_Http;
        private BarCodeSetting Temp_BarCodeSetting;
        /// <summary>
        /// Shared by the model tab and the auxiliary tab. The model control's
        /// ScreenDirectionChanged callback writes its ScreenDirect. The auxiliary control's
        /// AuxScreenDirectChanged callback reads it to set the model control's orientation buttons.
        /// </summary>
        private AuxiliarySetting Temp_AssistanceSetting;
        /// <summary>
        /// No tab here is loaded with this copy, but btnokay_Click writes it to
        /// Pdata.CommonSetting.SystemLangData.
        /// </summary>
        private SystemLangInfo Temp_SystemLangInfo;

        /// <summary>
        /// Tab controls created by tab1_Selected on a tab's first selection and set as that tab's
        /// Content. Each stays null until then. That is why the cross-tab callbacks and the
        /// auxiliary tab test Modelsetting and AssistanceSetting for null, and why btnokay_Click
        /// reads Modelsetting only after isFirstModelsetting is false.
        /// </summary>
        UserModelSelect Modelsetting = null;
        UserProjectScreen ScreenSetting = null;
        UserProjectSecret AllAuth = null;
        UserProjectKeySetting KeyWindows = null;
        UserProjectLangSetting ResourceSetting = null;
        UserProjectSaveSetting SaveDeviceSetting = null;
        UserProjectScriptSetting GlobalScript = null;
        UserProjectothers Others = null;
        UserProjectSpecialDevice BarCodeSetting = null;
        UserProjecAuxiliarySetting AssistanceSetting = null;
        UserProjectSystemLangSetting SystemLangSetting = null;


        /// <summary>
        /// In Normal mode the working copies are made and the project-info tab filled on the Loaded
        /// event. In ErrorShow mode the copies are made inside Load, and tab1_Selected does not
        /// wait for IsLoaded, so a tab chosen before the window is loaded still gets its control.
        /// </summary>
        public enum Modes
        {
            Normal = 0,
            ErrorShow = 1
        }

        /// <summary>
        /// Set by Load. FrmProjectCommSetting_Loaded and tab1_Selected branch on it.
        /// </summary>
        public Modes Mode = Modes.Normal;

        /// <summary>
        /// One flag per tab, true until that tab's first full load. On the first selection the
        /// control is given its reference info and Load is called with the Temp_ object. Later
        /// selections skip this, so values edited in the control are not reloaded over.
        /// btnokay_Click reads isFirstModelsetting to decide whether the model control holds the
        /// machine and devices to save.
        /// </summary>
        bool
            isFirstProjectInfo = true,
            isFirstModelsetting = true,
            isFirstScreenSetting = true,
            isFirstAllAuth = true,
            isFirstKeyWindows = true,
            isFirstResourceSetting = true,
            isFirstSaveDeviceSetting = true,
            isFirstGlobalScript = true,
            isFirstOthers = true,
            isFirstBarCodeSetting = true,
            isFirstAssistanceSetting = true,
            isFirstSystemLangSetting = true;



        /// <summary>
        /// Only builds the XAML tree. The window has no project until Load is called, and the
        /// Loaded handler expects Load to have run.
        /// </summary>
        public FrmProjectCommSetting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Call this before showing the window. It subscribes the Loaded handler, which is the only
        /// place the wait cursor set here is cleared. m_Mode defaults to Normal.
        /// </summary>
        public void Load(ProjectData m_Pdata, Modes m_Mode = Modes.Normal)
        {
            Pdata = m_Pdata;
            Mode = m_Mode;

            switch (Mode)
            {
                case Modes.Normal:

                    break;
                case Modes.ErrorShow:

                    // ErrorShow needs the Temp_ copies right away, because its tabs may be loaded
                    // before the Loaded event. In Normal mode the copy is made in the Loaded
                    // handler instead.
                    ProjectDataCopyInfo();

                    break;
            }

            // An application-wide wait cursor, cleared at the start of
            // FrmProjectCommSetting_Loaded in both modes. If Loaded never fires, for example
            // because Load runs after the window is already loaded, the cursor stays as Wait.
            Mouse.OverrideCursor = Cursors.Wait;
            Loaded += FrmProjectCommSetting_Loaded;

        }



        /// <summary>
        /// Runs once the window is loaded. It clears the wait cursor first. In Normal mode it then
        /// makes the working copies and fills the project-info tab. In ErrorShow mode it does
        /// nothing more, since the copies were made in Load.
        /// </summary>
        private void FrmProjectCommSetting_Loaded(object sender, RoutedEventArgs e)
        {

            Mouse.OverrideCursor = null;

            switch (Mode)
            {
                case Modes.Normal:
                    // Copying must happen before TabView_PorjectInfo, which loads Pinfo from
                    // Temp_ProjectInfo. isFirstProjectInfo is left true, so the first later tab1
                    // selection loads Pinfo from Temp_ProjectInfo again.
                    ProjectDataCopyInfo();

                    TabView_PorjectInfo();
                    break;
                case Modes.ErrorShow:


                    break;
            }


        }



        // PROJECT START =====================================================================================
        public void ProjectDataCopyInfo()
        {
            // 프로젝트정보 ====================
            Temp_ProjectInfo = new ProjectInfo();
            // Each Pdata section goes through iasm.Convert.CopyHwCommStruct into its Temp_ field.
            // The object created on the line above is replaced at once.
            Temp_ProjectInfo = iasm.Convert.CopyHwCommStruct<ProjectInfo>(Pdata.CommonSetting.Information);

            // 타겟기기 ========================
            Temp_TargetMachine = new ModelSetting();
            // ReferenceComm is taken off Pdata.TargetMachine before the copy call, so
            // CopyHwCommStruct never sees it.
            var RefBack = new RefComSetting();
            RefBack = Pdata.TargetMachine.ReferenceComm; Pdata.TargetMachine.ReferenceComm = null;
            // If CopyHwCommStruct throws here, Pdata.TargetMachine.ReferenceComm is left null,
            // because it is restored only on the next line.
            Temp_TargetMachine = iasm.Convert.CopyHwCommStruct<ModelSetting>(Pdata.TargetMachine);
            // The saved reference is put back on Pdata.TargetMachine and also set on the copy.
            // Both machines then hold the same RefComSetting object, and btnokay_Click reads
            // FontKind from it.
            Temp_TargetMachine.ReferenceComm = Pdata.TargetMachine.ReferenceComm = RefBack; RefBack = null;


            // 타겟기기 접속기기 =============
            Temp_TargetDevices = new HwCommList<DeviceSetting>();

            // Devices are copied one at a time into a new list. An empty Pdata.TargetDevices gives
            // an empty Temp_TargetDevices, which sends btnokay_Click's device check to its
            // equal-count branch.
            foreach (DeviceSetting TargetDivice in Pdata.TargetDevices)
            {
                DeviceSetting CopyInfoDivice = new DeviceSetting();
                CopyInfoDivice = iasm.Convert.CopyHwCommStruct<DeviceSetting>(TargetDivice);

                Temp_TargetDevices.Add(CopyInfoDivice);
            }

            // 화면설정 ========================
            Temp_ScreenSetting = new ProjectScreen();
            Temp_ScreenSetting = iasm.Convert.CopyHwCommStruct<ProjectScreen>(Pdata.CommonSetting.ScreenSetting);

            // 보안설정 ======================
            Temp_AllAuth = new AuthSetting();
            // If this copy's SystemAuthList is empty, the security tab later initialises the auth
            // setting on Pdata and reloads Temp_AllAuth from it.
            Temp_AllAuth = iasm.Convert.CopyHwCommStruct<AuthSetting>(Pdata.CommonSetting.AllAuth);

            // KEY윈두우 설정 ==================
            Temp_KeyWindowSetting = new KeyWindowSetting();
            Temp_KeyWindowSetting = iasm.Convert.CopyHwCommStruct<KeyWindowSetting>(Pdata.CommonSetting.KeyWindows);

            // 다국어설정 =======================
            Temp_ResoruceSetting = new ResourceTableSetting();
            // Kept separate from Pdata.CommonSetting.ResoruceSetting so btnokay_Click can compare
            // the two before replacing it. That comparison decides which language refreshes run.
            Temp_ResoruceSetting = iasm.Convert.CopyHwCommStruct<ResourceTableSetting>(Pdata.CommonSetting.ResoruceSetting);

            // 디바이스 저장영역 ================
            Temp_SaveDeviceSetting = new DeviceSaveSetting();
            Temp_SaveDeviceSetting = iasm.Convert.CopyHwCommStruct<DeviceSaveSetting>(Pdata.CommonSetting.SaveDeviceSetting);

            // 전역 스크립트 ====================
            Temp_GlobalScript = new HwCommList<GlobalScriptSetting>();
            // Global scripts are copied one at a time, like the devices. An empty script list
            // gives an empty copy.
            foreach (GlobalScriptSetting iData in Pdata.CommonSetting.GlobalScript)
            {
                GlobalScriptSetting Data = new GlobalScriptSetting();
                Data = iasm.Convert.CopyHwCommStruct<GlobalScriptSetting>(iData);
                Temp_GlobalScript.Add(Data);
            }

            // 메일 설정 ========================
            Temp_Mail = new MailSetting();
            Temp_Mail = iasm.Convert.CopyHwCommStruct<MailSetting>(Pdata.CommonSetting.Mail);

            // FTP 설정 =========================
            Temp_FTP = new FTPSetting();
            Temp_FTP = iasm.Convert.CopyHwCommStruct<FTPSetting>(Pdata.CommonSetting.FTP);

            // HTTP 설정 ========================
            Temp_Http = new HttpSetting();
            Temp_Http = iasm.Convert.CopyHwCommStruct<HttpSetting>(Pdata.CommonSetting.Http);

            // 바코드 - 시리얼 - USB 설정 ========
            Temp_BarCodeSetting = new BarCodeSetting();
            Temp_BarCodeSetting = iasm.Convert.CopyHwCommStruct<BarCodeSetting>(Pdata.CommonSetting.BarCodeSetting);

            // 보조설정 =========================
            Temp_AssistanceSetting = new AuxiliarySetting();
            Temp_AssistanceSetting = iasm.Convert.CopyHwCommStruct<AuxiliarySetting>(Pdata.CommonSetting.AssistanceSetting);
            // The copied machine's ScreenVerticalDirection is taken from the copied auxiliary
            // setting, so the two tabs start out agreeing. Vertical gives true and any other
            // ScreenDirect gives false. The auxiliary copy must exist before this line runs.
            Temp_TargetMachine.ScreenVerticalDirection = Temp_AssistanceSetting.ScreenDirect == LibrarySolution.ScreenDirect.Vertical ? true : false;

            // 시스템 언어 변경 ========================
            Temp_SystemLangInfo = new SystemLangInfo();
            Temp_SystemLangInfo = iasm.Convert.CopyHwCommStruct<SystemLangInfo>(Pdata.CommonSetting.SystemLangData);
        }

        /// <summary>
        /// Handles selection of the settings tabs. The sender is matched against tab1 to tab8,
        /// tab10 and tab11, and any other sender does nothing. In Normal mode it returns before the
        /// window is loaded, because the Temp_ fields are still null then. In ErrorShow mode they
        /// already exist from Load, so there is no guard.
        /// </summary>
        private void tab1_Selected(object sender, RoutedEventArgs e)
        {
            switch (Mode)
            {
                case Modes.Normal:
                    if (IsLoaded == false) return;
                    break;
                case Modes.ErrorShow:

                    break;
            }

            // The as cast gives null for a sender that is not a TabItem, and null matches no
            // branch.
            TabItem TabGrid = sender as TabItem;

            if (TabGrid == tab1) // 프로젝트정보
            {
                if (isFirstProjectInfo == true)
                {
                    // On the first tab1 selection, Pinfo is loaded again from Temp_ProjectInfo. In
                    // Normal mode the Loaded handler has usually done this once already.
                    TabView_PorjectInfo();

                    isFirstProjectInfo = false;
                }
            }
            else if (TabGrid == tab2) // 모델설정
            {
                if (isFirstModelsetting == true)
                {
                    // Creation and loading are tracked separately. The null test creates and wires
                    // the control once, and isFirstModelsetting decides whether Load runs.
                    if (Modelsetting == null)
                    {
                        Modelsetting = new UserModelSelect();

                        Modelsetting.Margin = new Thickness(10);

                        tab2.Content = Modelsetting;

                        // Keeps the auxiliary copy in step with the orientation picked on the
                        // model tab: true maps to Vertical and false to Horizen. If the auxiliary
                        // control already exists, it is reloaded with the updated copy and
                        // Temp_TargetMachine so it shows the change at once.
                        Modelsetting.ScreenDirectionChanged = (v) =>
                        {
                            var SelectScreenDirect = v ? ScreenDirect.Vertical : ScreenDirect.Horizen;

                            Temp_AssistanceSetting.ScreenDirect = SelectScreenDirect;
                            if (AssistanceSetting != null) AssistanceSetting.Load(Temp_AssistanceSetting, Temp_TargetMachine);
                        };
                    }

                    // Gives the control main.ALLMODELS plus the working machine and device copies.
                    // From now on, btnokay_Click saves the control's TargetMachine and
                    // TargetDevices rather than these fields.
                    Modelsetting.Load(UserModelSelect.Modes.EditProject, main.ALLMODELS, Temp_TargetMachine, Temp_TargetDevices);

                    isFirstModelsetting = false;
                }
                else
                {
                    // Later visits keep the control's state and only refresh its model image. The
                    // content is the same object as Modelsetting.
                    UserModelSelect Cur = tab2.Content as UserModelSelect;
                    Cur.RefreshModelImage();
                }
            }
            else if (TabGrid == tab3) // 화면설정
            {
                if (isFirstScreenSetting == true)
                {
                    if (ScreenSetting == null)
                    {
                        ScreenSetting = new UserProjectScreen();

                        ScreenSetting.Margin = new Thickness(12);

                        tab3.Content = ScreenSetting;
                    }

                    // Each SET_ call gets ReferenceFileFunc.Get_RefInfo for one fixed key of this
                    // project, group boxes first and then single fields. Every tab here makes
                    // these calls before its Load.
                    ScreenSetting.SET_PROJECT_SCREEN_USESCREENCHANGE_GROUPBOX(ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_SCREEN_USESCREENCHANGE_GROUPBOX));
                    ScreenSetting.SET_PROJECT_SCREEN_USESCREENCHANGEADDRESS_GROUPBOX(ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_SCREEN_USESCREENCHANGEADDRESS_GROUPBOX));
                    ScreenSetting.SET_PROJECT_SCREEN_USESCREENWRITEADDRESS_GROUPBOX(ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_SCREEN_USESCREENWRITEADDRESS_GROUPBOX));
                    ScreenSetting.SET_PROJECT_SCREEN_USEGLOBALSCREENADDRESS1_GROUPBOX(ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_SCREEN_USEGLOBALSCREENADDRESS1_GROUPBOX));
                    ScreenSetting.SET_PROJECT_SCREEN_USEGLOBALSCREENADDRESS2_GROUPBOX(ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_SCREEN_USEGLOBALSCREENADDRESS2_GROUPBOX));
                    ScreenSetting.SET_PROJECT_SCREEN_GROUPBOX(                        ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_SCREEN_GROUPBOX));
                    ScreenSetting.SET_PROJECT_SCREEN_STARTSCREENID_GROUPBOX(          ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_SCREEN_STARTSCREENID_GROUPBOX));
                    ScreenSetting.SET_PROJECT_SCREEN_BOOTSCREEN_GROUPBOX(             ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_SCREEN_BOOTSCREEN_GROUPBOX));
                    ScreenSetting.SET_PROJECT_SCREEN_BOOTSCREENID_GROUPBOX(           ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_SCREEN_BOOTSCREENID_GROUPBOX));
                    ScreenSetting.SET_PROJECT_SCREEN_SAVERSCREEN_GROUPBOX(            ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_SCREEN_SAVERSCREEN_GROUPBOX));
                    ScreenSetting.SET_PROJECT_SCREEN_SAVERNO_GROUPBOX(                ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_SCREEN_SAVERNO_GROUPBOX));

                    ScreenSetting.SET_PROJECT_SCREEN_UseScreenChange(                 ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_SCREEN_USESCREENCHANGE));
                    ScreenSetting.SET_PROJECT_SCREEN_UseScreenChangeAddress(          ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_SCREEN_USESCREENCHANGEADDRESS));
                    ScreenSetting.SET_PROJECT_SCREEN_UseScreenWriteAddress(           ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_SCREEN_USESCREENWRITEADDRESS));
                    ScreenSetting.SET_PROJECT_SCREEN_UseGlobalScreenAddress1(         ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_SCREEN_USEGLOBALSCREENADDRESS1));
                    ScreenSetting.SET_PROJECT_SCREEN_UseGlobalScreenAddress2(         ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_SCREEN_USEGLOBALSCREENADDRESS2));
                    ScreenSetting.SET_PROJECT_SCREEN_StartScreenID(                   ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_SCREEN_STARTSCREENID));
                    ScreenSetting.SET_PROJECT_SCREEN_StartScreenFind(                 ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_SCREEN_STARTSCREENFIND));
                    ScreenSetting.SET_PROJECT_SCREEN_UseBootScreen(                   ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_SCREEN_USEBOOTSCREEN));
                    ScreenSetting.SET_PROJECT_SCREEN_BootScreenID(                    ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_SCREEN_BOOTSCREENID));
                    ScreenSetting.SET_PROJECT_SCREEN_BootScreenFind(                  ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_SCREEN_BOOTSCREENFIND));
                    ScreenSetting.SET_PROJECT_SCREEN_BootWaitTime(                    ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_SCREEN_BOOTWAITTIME));
                    ScreenSetting.SET_PROJECT_SCREEN_UseSaverScreen(                  ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_SCREEN_USESAVERSCREEN));
                    ScreenSetting.SET_PROJECT_SCREEN_SaverNo(                         ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_SCREEN_SAVERNO));
                    ScreenSetting.SET_PROJECT_SCREEN_SaverNoFind(                     ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_SCREEN_SAVERNOFIND));
                    ScreenSetting.SET_PROJECT_SCREEN_SaverWaitTime(                   ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_SCREEN_SAVERWAITTIME));
                    ScreenSetting.SET_PROJECT_SCREEN_SaverUseReturnPWD(               ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_SCREEN_SAVERUSERETURNPWD));
                    ScreenSetting.SET_PROJECT_SCREEN_UseRevertScreen(                 ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_SCREEN_USEREVERTSCREEN));
                    ScreenSetting.SET_PROJECT_SCREEN_RevertScreenNo(                  ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_SCREEN_REVERTSCREENNO));
                    ScreenSetting.SET_PROJECT_SCREEN_RevertScreenNoFind(              ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_SCREEN_REVERTSCREENNOFIND));

                    // The control is loaded with Temp_ScreenSetting and Pdata. btnokay_Click later
                    // checks StartScreenID, BootScreenID, SaverScreenID and RevertScreenID from
                    // this copy against Pdata's screens.
                    ScreenSetting.Load(Temp_ScreenSetting, Pdata);
                    isFirstScreenSetting = false;
                }
            }
            else if (TabGrid == tab4) // 보안설정
            {
                if (isFirstAllAuth == true)
                {
                    if (AllAuth == null)
                    {
                        AllAuth = new UserProjectSecret();

                        AllAuth.Margin = new Thickness(10);

                        tab4.Content = AllAuth;
                    }

                    // Reference info for the user, admin, project password and system button parts
                    // of the security tab, pushed before Load like the other tabs.
                    AllAuth.SET_PROJECT_AUTH_USERGROUPBOX(             ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_AUTH_USERGROUPBOX));
                    AllAuth.SET_PROJECT_AUTH_PROJECTPASSWORD_GROUPBOX( ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_AUTH_PROJECTPASSWORD_GROUPBOX));
                    AllAuth.SET_PROJECT_AUTH_USEHMIUSER(               ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_AUTH_USEHMIUSER));
                    AllAuth.SET_PROJECT_AUTH_HMIUSERMAX(               ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_AUTH_HMIUSERMAX));
                    AllAuth.SET_PROJECT_AUTH_RANKINFO(                 ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_AUTH_RANKINFO));
                    AllAuth.SET_PROJECT_AUTH_SECURITYADRESS(           ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_AUTH_SECURITYADRESS));
                    AllAuth.SET_PROJECT_AUTH_ADMINGROUPBOX(            ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_AUTH_ADMINGROUPBOX));
                    AllAuth.SET_PROJECT_AUTH_USEADMIN(                 ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_AUTH_USEADMIN));
                    AllAuth.SET_PROJECT_AUTH_ADMINNAME(                ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_AUTH_ADMINNAME));
                    AllAuth.SET_PROJECT_AUTH_ADMIN(                    ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_AUTH_ADMIN));
                    AllAuth.SET_PROJECT_AUTH_ADMINPASSWORD(            ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_AUTH_ADMINPASSWORD));
                    AllAuth.SET_PROJECT_AUTH_USEPROJECTPASSWORD(       ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_AUTH_USEPROJECTPASSWORD));
                    AllAuth.SET_PROJECT_AUTH_PROJECTPASSWORD(          ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_AUTH_PROJECTPASSWORD));
                    AllAuth.SET_PROJECT_AUTH_PASSWORDLEN(              ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_AUTH_PASSWORDLEN));
                    AllAuth.SET_PROJECT_AUTH_SYSTEMGROUPBOX(           ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_AUTH_SYSTEMGROUPBOX));
                    AllAuth.SET_PROJECT_AUTH_SYSTEMBUTTON(             ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_AUTH_SYSTEMBUTTON));

                    // An empty SystemAuthList on the copy triggers ObjectInitFunc.Init_AuthSetting
                    // on the live project, not the copy. Temp_AllAuth is then read back from
                    // Pdata.CommonSetting.AllAuth. This step acts on Pdata itself before OK or
                    // Cancel is pressed.
                    if (Temp_AllAuth.SystemAuthList.Count == 0)
                    {
                        Temp_AllAuth = new AuthSetting();

                        ObjectInitFunc.Init_AuthSetting(Pdata);
                        Temp_AllAuth = Pdata.CommonSetting.AllAuth;
                    }

                    // Loaded after the empty-list case has been handled, so the control always
                    // gets Temp_AllAuth as it stands at this point.
                    AllAuth.Load(Temp_AllAuth, Pdata);

                    isFirstAllAuth = false;
                }
            }
            else if (TabGrid == tab5) // KEY윈도우 설정
            {
                if (isFirstKeyWindows == true)
                {
                    if (KeyWindows == null)
                    {
                        KeyWindows = new UserProjectKeySetting();

                        KeyWindows.Margin = new Thickness(22, 21, 22, 0);

                        tab5.Content = KeyWindows;
                    }

                    // Reference info comes in group, key and find triples for DEC, HEX, ASCII and
                    // REAL. btnokay_Click checks that each of these four key screens exists as a
                    // Keypad screen.
                    KeyWindows.SET_PROJECT_KEYSCREEN_KEYDEC_GROUP(   ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_KEYSCREEN_KEYDEC_GROUP));
                    KeyWindows.SET_PROJECT_KEYSCREEN_KEYDEC_KEY(     ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_KEYSCREEN_KEYDEC_KEY));
                    KeyWindows.SET_PROJECT_KEYSCREEN_KEYDEC_FIND(    ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_KEYSCREEN_KEYDEC_FIND));

                    KeyWindows.SET_PROJECT_KEYSCREEN_KEYHEX_GROUP(   ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_KEYSCREEN_KEYHEX_GROUP));
                    KeyWindows.SET_PROJECT_KEYSCREEN_KEYHEX_KEY(     ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_KEYSCREEN_KEYHEX_KEY));
                    KeyWindows.SET_PROJECT_KEYSCREEN_KEYHEX_FIND(    ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_KEYSCREEN_KEYHEX_FIND));

                    KeyWindows.SET_PROJECT_KEYSCREEN_KEYASCII_GROUP( ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_KEYSCREEN_KEYASCII_GROUP));
                    KeyWindows.SET_PROJECT_KEYSCREEN_KEYASCII_KEY(   ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_KEYSCREEN_KEYASCII_KEY));
                    KeyWindows.SET_PROJECT_KEYSCREEN_KEYASCII_FIND(  ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_KEYSCREEN_KEYASCII_FIND));

                    KeyWindows.SET_PROJECT_KEYSCREEN_KEYREAL_GROUP(  ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_KEYSCREEN_KEYREAL_GROUP));
                    KeyWindows.SET_PROJECT_KEYSCREEN_KEYREAL_KEY(    ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_KEYSCREEN_KEYREAL_KEY));
                    KeyWindows.SET_PROJECT_KEYSCREEN_KEYREAL_FIND(   ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_KEYSCREEN_KEYREAL_FIND));

                    // The control edits Temp_KeyWindowSetting. Its KeyDec, KeyHex, KeyAscii and
                    // KeyReal are what btnokay_Click validates.
                    KeyWindows.Load(Temp_KeyWindowSetting, Pdata);

                    isFirstKeyWindows = false;
                }
            }
            else if (TabGrid == tab6) // 다국어 설정
            {
                if (isFirstResourceSetting == true)
                {

                    if (ResourceSetting == null)
                    {
                        ResourceSetting = new UserProjectLangSetting();

                        ResourceSetting.Margin = new Thickness(10);

                        tab6.Content = ResourceSetting;
                    }

                    // Vector and bitmap table and font group boxes with their max counters, then
                    // the language-change switches and addresses.
                    ResourceSetting.SET_PROJECT_LANG_VECTORTABLE_GROUP(          ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_LANG_VECTORTABLE_GROUP));
                    ResourceSetting.SET_PROJECT_LANG_VECTORTABLE_MAXCOUNTER(     ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_LANG_VECTORTABLE_MAXCOUNTER));
                    ResourceSetting.SET_PROJECT_LANG_VECTORIME_GROUP(            ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_LANG_VECTORIME_GROUP));
                    ResourceSetting.SET_PROJECT_LANG_VECTORIME_MAXCOUNTER(       ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_LANG_VECTORIME_MAXCOUNTER));
                    ResourceSetting.SET_PROJECT_LANG_BITMAPTABLE_GROUP(          ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_LANG_BITMAPTABLE_GROUP));
                    ResourceSetting.SET_PROJECT_LANG_BITMAPTABLE_MAXCOUNTER(     ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_LANG_BITMAPTABLE_MAXCOUNTER));
                    ResourceSetting.SET_PROJECT_LANG_BITMAPFONT_GROUP(           ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_LANG_BITMAPFONT_GROUP));
                    ResourceSetting.SET_PROJECT_LANG_BITMAPFONT_MAXCOUNTER(      ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_LANG_BITMAPFONT_MAXCOUNTER));

                    ResourceSetting.SET_PROJECT_LANG_VECTORTABLE_USELANGCHANGED(      ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_LANG_VECTORTABLE_USELANGCHANGED));
                    ResourceSetting.SET_PROJECT_LANG_VECTORTABLE_LANGCHANGEDADDR(     ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_LANG_VECTORTABLE_LANGCHANGEDADDR));
                    ResourceSetting.SET_PROJECT_LANG_BITMAPTABLE_USELANGCHANGED(      ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_LANG_BITMAPTABLE_USELANGCHANGED));
                    ResourceSetting.SET_PROJECT_LANG_BITMAPTABLE_LANGCHANGEDADDR(     ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_LANG_BITMAPTABLE_LANGCHANGEDADDR));

                    // The copy edited here is compared on OK with Pdata's resource setting: input
                    // fonts, default indexes and per-table languages. The result picks the refresh
                    // calls.
                    ResourceSetting.Load(Temp_ResoruceSetting, Pdata);

                    isFirstResourceSetting = false;
                }
            }
            else if (TabGrid == tab7) // 디바이스 저장영역
            {
                if (isFirstSaveDeviceSetting == true)
                {
                    if (SaveDeviceSetting == null)
                    {
                        SaveDeviceSetting = new UserProjectSaveSetting();

                        SaveDeviceSetting.Margin = new Thickness(12, 10, 12, 0);

                        tab7.Content = SaveDeviceSetting;
                    }

                    // Alarm, logging, recipe and screen-capture location, path and delete
                    // settings, each with its own reference key.
                    SaveDeviceSetting.SET_PROJECT_SAVEDEVICE_GROUPBOX(               ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_SAVEDEVICE_GROUPBOX));
                    SaveDeviceSetting.SET_PROJECT_SAVEDEVICE_ALARMLOCATION(          ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_SAVEDEVICE_ALARMLOCATION));
                    SaveDeviceSetting.SET_PROJECT_SAVEDEVICE_ALARMLOCATIONPATH(      ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_SAVEDEVICE_ALARMLOCATIONPATH));
                    SaveDeviceSetting.SET_PROJECT_SAVEDEVICE_ALARMDELETE(            ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_SAVEDEVICE_ALARMDELETE));
                    SaveDeviceSetting.SET_PROJECT_SAVEDEVICE_LOGGINGLOCATION(        ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_SAVEDEVICE_LOGGINGLOCATION));
                    SaveDeviceSetting.SET_PROJECT_SAVEDEVICE_LOGGINGLOCATIONPATH(    ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_SAVEDEVICE_LOGGINGLOCATIONPATH));
                    SaveDeviceSetting.SET_PROJECT_SAVEDEVICE_LOGGINGDELETE(          ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_SAVEDEVICE_LOGGINGDELETE));
                    SaveDeviceSetting.SET_PROJECT_SAVEDEVICE_RECIPELOCATION(         ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_SAVEDEVICE_RECIPELOCATION));
                    SaveDeviceSetting.SET_PROJECT_SAVEDEVICE_RECIPELOCATIONPATH(     ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_SAVEDEVICE_RECIPELOCATIONPATH));
                    SaveDeviceSetting.SET_PROJECT_SAVEDEVICE_RECIPEDELETE(           ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_SAVEDEVICE_RECIPEDELETE));
                    SaveDeviceSetting.SET_PROJECT_SAVEDEVICE_SCREENCAPTUREGROUP(     ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_SAVEDEVICE_SCREENCAPTUREGROUP));
                    SaveDeviceSetting.SET_PROJECT_SAVEDEVICE_SCREENOUTPUTLOCATION(   ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_SAVEDEVICE_SCREENOUTPUTLOCATION));
                    SaveDeviceSetting.SET_PROJECT_SAVEDEVICE_SCREENCAPTURELOACTION(  ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_SAVEDEVICE_SCREENCAPTURELOACTION));
                    SaveDeviceSetting.SET_PROJECT_SAVEDEVICE_SCREENSAVELOCATION(     ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_SAVEDEVICE_SCREENSAVELOCATION));
                    SaveDeviceSetting.SET_PROJECT_SAVEDEVICE_SCREENDELETE(           ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_SAVEDEVICE_SCREENDELETE));

                    SaveDeviceSetting.Load(Temp_SaveDeviceSetting, Pdata);

                    isFirstSaveDeviceSetting = false;
                }
            }
            else if (TabGrid == tab8) // 전역 스크립트
            {
                if (isFirstGlobalScript == true)
                {
                    if (GlobalScript == null)
                    {
                        GlobalScript = new UserProjectScriptSetting();

                        GlobalScript.Margin = new Thickness(12);

                        tab8.Content = GlobalScript;
                    }

                    // The script tab gets a single reference entry before it is loaded with the
                    // copied script list.
                    GlobalScript.SET_PROJECT_SCRIPT_MAXCOUNTER(      ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_SCRIPT_MAXCOUNTER));

                    GlobalScript.Load(Temp_GlobalScript, Pdata);

                    isFirstGlobalScript = false;
                }
            }
            else if (TabGrid == tab10) // 바코드 - 시리얼 - USB
            {
                if (isFirstBarCodeSetting == true)
                {
                    if (BarCodeSetting == null)
                    {
                        BarCodeSetting = new UserProjectSpecialDevice();

                        BarCodeSetting.Margin = new Thickness(10);

                        tab10.Content = BarCodeSetting;
                    }

                    // Serial and USB barcode group boxes first, then the serial fields including
                    // line settings, then the USB fields, then the setting group boxes.
                    BarCodeSetting.SET_PROJECT_SPECIAL_SERIAL_GROUPBOX(           ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_SPECIAL_SERIAL_GROUPBOX));
                    BarCodeSetting.SET_PROJECT_SPECIAL_USB_GROUPBOX(              ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_SPECIAL_USB_GROUPBOX));

                    BarCodeSetting.SET_PROJECT_SPECIAL_SERIAL_USEBARCODE(         ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_SPECIAL_SERIAL_USEBARCODE));
                    BarCodeSetting.SET_PROJECT_SPECIAL_SERIAL_USEREADBYTECOUNT(   ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_SPECIAL_SERIAL_USEREADBYTECOUNT));
                    BarCodeSetting.SET_PROJECT_SPECIAL_SERIAL_READBYTECOUNT(      ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_SPECIAL_SERIAL_READBYTECOUNT));
                    BarCodeSetting.SET_PROJECT_SPECIAL_SERIAL_DATASAVELOCATION(   ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_SPECIAL_SERIAL_DATASAVELOCATION));
                    BarCodeSetting.SET_PROJECT_SPECIAL_SERIAL_SAVEADDRESS(        ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_SPECIAL_SERIAL_SAVEADDRESS));
                    BarCodeSetting.SET_PROJECT_SPECIAL_SERIAL_USEREADADDRESS(     ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_SPECIAL_SERIAL_USEREADADDRESS));
                    BarCodeSetting.SET_PROJECT_SPECIAL_SERIAL_READADDRESS(        ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_SPECIAL_SERIAL_READADDRESS));
                    BarCodeSetting.SET_PROJECT_SPECIAL_SERIAL_BITRATE(            ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_SPECIAL_SERIAL_BITRATE));
                    BarCodeSetting.SET_PROJECT_SPECIAL_SERIAL_DATABIT(            ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_SPECIAL_SERIAL_DATABIT));
                    BarCodeSetting.SET_PROJECT_SPECIAL_SERIAL_FLOWCONTROL(        ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_SPECIAL_SERIAL_FLOWCONTROL));
                    BarCodeSetting.SET_PROJECT_SPECIAL_SERIAL_PARITY(             ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_SPECIAL_SERIAL_PARITY));
                    BarCodeSetting.SET_PROJECT_SPECIAL_SERIAL_STOPBIT(            ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_SPECIAL_SERIAL_STOPBIT));

                    BarCodeSetting.SET_PROJECT_SPECIAL_USB_USEBARCODE(            ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_SPECIAL_USB_USEBARCODE));
                    BarCodeSetting.SET_PROJECT_SPECIAL_USB_USEREADBYTECOUNT(      ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_SPECIAL_USB_USEREADBYTECOUNT));
                    BarCodeSetting.SET_PROJECT_SPECIAL_USB_READBYTECOUNT(         ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_SPECIAL_USB_READBYTECOUNT));
                    BarCodeSetting.SET_PROJECT_SPECIAL_USB_DATASAVELOCATION(      ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_SPECIAL_USB_DATASAVELOCATION));
                    BarCodeSetting.SET_PROJECT_SPECIAL_USB_SAVEADDRESS(           ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_SPECIAL_USB_SAVEADDRESS));
                    BarCodeSetting.SET_PROJECT_SPECIAL_USB_USEREADADDRESS(        ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_SPECIAL_USB_USEREADADDRESS));
                    BarCodeSetting.SET_PROJECT_SPECIAL_USB_READADDRESS(           ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_SPECIAL_USB_READADDRESS));

                    BarCodeSetting.SET_PROJECT_SPECIAL_SERIAL_SETTINGGROUPBOX(    ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_SPECIAL_SERIAL_SETTINGGROUPBOX));
                    BarCodeSetting.SET_PROJECT_SPECIAL_SERIAL_COMMSETGROUPBOX(    ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_SPECIAL_SERIAL_COMMSETGROUPBOX));

                    BarCodeSetting.SET_PROJECT_SPECIAL_USB_SETTINGGROUPBOX(       ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_SPECIAL_USB_SETTINGGROUPBOX));

                    // Loaded with Temp_BarCodeSetting, which btnokay_Click assigns to
                    // Pdata.CommonSetting.BarCodeSetting without further checks.
                    BarCodeSetting.Load(Temp_BarCodeSetting, Pdata);

                    isFirstBarCodeSetting = false;
                }
            }
            else if (TabGrid == tab11) // 보조설정
            {
                if (isFirstAssistanceSetting == true)
                {
                    if (AssistanceSetting == null)
                    {
                        AssistanceSetting = new UserProjecAuxiliarySetting();

                        AssistanceSetting.Margin = new Thickness(12);

                        tab11.Content = AssistanceSetting;

                        // The reverse of the model tab's callback. When the auxiliary control
                        // changes orientation, the working machine's ScreenVerticalDirection is
                        // recomputed from Temp_AssistanceSetting. If the model control exists, its
                        // Horizen and Vertical buttons are set so exactly one is checked.
                        AssistanceSetting.AuxScreenDirectChanged = () =>
                        {
                            Temp_TargetMachine.ScreenVerticalDirection = Temp_AssistanceSetting.ScreenDirect == LibrarySolution.ScreenDirect.Vertical ? true : false;
                            if (Modelsetting != null)
                            {
                                if (Temp_AssistanceSetting.ScreenDirect == LibrarySolution.ScreenDirect.Horizen)
                                {
                                    Modelsetting.rbHorizen.IsChecked = true;
                                    Modelsetting.rbVertical.IsChecked = false;
                                }
                                else
                                {
                                    Modelsetting.rbHorizen.IsChecked = false;
                                    Modelsetting.rbVertical.IsChecked = true;
                                }
                            }
                        };
                    }

                    // Reference info for the auxiliary tab, from its group boxes through image
                    // colour, direction, backlight, buzzer, number, date format, menu key and
                    // latch settings.
                    AssistanceSetting.SET_PROJECT_AUXILIARY_GROUPBOX(                ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_AUXILIARY_GROUPBOX));
                    AssistanceSetting.SET_PROJECT_AUXILIARY_MENUKEYLOCATION_GROUPBOX(ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_AUXILIARY_MENUKEYLOCATION_GROUPBOX));
                    AssistanceSetting.SET_PROJECT_AUXILIARY_IMAGECOLOR(              ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_AUXILIARY_IMAGECOLOR));
                    AssistanceSetting.SET_PROJECT_AUXILIARY_SCREENDIRECT(            ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_AUXILIARY_SCREENDIRECT));
                    AssistanceSetting.SET_PROJECT_AUXILIARY_BACKLIGHTOFFTIME(        ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_AUXILIARY_BACKLIGHTOFFTIME));
                    AssistanceSetting.SET_PROJECT_AUXILIARY_BUZZERON(                ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_AUXILIARY_BUZZERON));
                    AssistanceSetting.SET_PROJECT_AUXILIARY_STATICNUMBER(            ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_AUXILIARY_STATICNUMBER));
                    AssistanceSetting.SET_PROJECT_AUXILIARY_DATETYPE(                ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_AUXILIARY_DATETYPE));
                    AssistanceSetting.SET_PROJECT_AUXILIARY_MENUKEYLOCATION(         ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_AUXILIARY_MENUKEYLOCATION));
                    AssistanceSetting.SET_PROJECT_AUXILIARY_LATCHON(                 ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_AUXILIARY_LATCHON));

                    ModelSetting CurTargetMachine = null;

                    // The machine given to the auxiliary tab comes from the model control when it
                    // exists, so choices made there count even before OK. Otherwise it is
                    // Pdata.TargetMachine, not Temp_TargetMachine.
                    if (Modelsetting != null)
                    {
                        CurTargetMachine = Modelsetting.TargetMachine;
                    }
                    else
                    {
                        CurTargetMachine = Pdata.TargetMachine;
                    }

                    // Loaded once with the auxiliary copy, which btnokay_Click later requires to
                    // have at least one MenuKeyLocation.
                    AssistanceSetting.Load(Temp_AssistanceSetting, CurTargetMachine);

                    isFirstAssistanceSetting = false;
                }
                else
                {
                    // On later visits only the latch setting is refreshed, from the model
                    // control's current machine. Without a model control nothing is refreshed.
                    if (Modelsetting != null)
                    {
                        AssistanceSetting.SetLatchOn(Modelsetting.TargetMachine);
                    }
                }
            }
        }
        /// <summary>
        /// Gives the Pinfo control the project-info reference entries and then loads it from
        /// Temp_ProjectInfo, so ProjectDataCopyInfo must have run first. It is called from the
        /// Loaded handler in Normal mode and on the first tab1 selection.
        /// </summary>
        private void TabView_PorjectInfo()
        {
            Pinfo.SET_PROJECT_INFO_ProjectName(          ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_INFO_PROJECTNAME));
            Pinfo.SET_PROJECT_INFO_ProjectAuthor(        ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_INFO_PROJECTAUTHOR));
            Pinfo.SET_PROJECT_INFO_ProjectLocation(      ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_INFO_PROJECTLOCATION));
            Pinfo.SET_PROJECT_INFO_ProjectCreateDate(    ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_INFO_PROJECTCREATEDATE));
            Pinfo.SET_PROJECT_INFO_ProjectModifyDate(    ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_INFO_PROJECTMODIFYDATE));
            Pinfo.SET_PROJECT_INFO_ProjectDownloadDate(  ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_INFO_PROJECTDOWNLOADDATE));
            Pinfo.SET_PROJECT_INFO_ProjectVersion(       ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_INFO_PROJECTVERSION));
            Pinfo.SET_PROJECT_INFO_ProjectDescription(   ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_INFO_PROJECTDESCRIPTION));

            // Pinfo is loaded with Temp_ProjectInfo, whose ProjectName btnokay_Click requires to
            // be non-empty.
            Pinfo.Load(Temp_ProjectInfo);
        }

        /// <summary>
        /// Maps a number to a tab and selects it. Keys 1 to 8, 10 and 11 are accepted, and any
        /// other value, such as 0 or 9, selects nothing.
        /// </summary>
        public void ErrorTableSelected(int TabKey)
        {
            if (TabKey == 1)
                tab1.IsSelected = true;
            else if (TabKey == 2)
                tab2.IsSelected = true;
            else if (TabKey == 3)
                tab3.IsSelected = true;
            else if (TabKey == 4)
                tab4.IsSelected = true;
            else if (TabKey == 5)
                tab5.IsSelected = true;
            else if (TabKey == 6)
                tab6.IsSelected = true;
            else if (TabKey == 7)
                tab7.IsSelected = true;
            else if (TabKey == 8)
                tab8.IsSelected = true;
            else if (TabKey == 10)
                tab10.IsSelected = true;
            else if (TabKey == 11)
                tab11.IsSelected = true;
        }

        /// <summary>
        /// Returns true when the value holds any character other than ASCII letters, digits and the
        /// Hangul syllable range 가-힣. Hyphens and underscores are passed to ReplaceEx with an empty
        /// replacement first, so they are not counted.
        /// </summary>
        public bool CheckspecialString(string CheckValue)
        {
            // 공백 원본 value넣어주면 됩니다.
            string CheckFilter =  CheckValue.ReplaceEx("-", "").ReplaceEx("_", "");

            // 한글 영어 숫자를 제외한 특수문자 const
            string strReg = @"[^a-zA-Z0-9가-힣]";

            // 특수문자 Filtering
            string FilterSpecialString = System.Text.RegularExpressions.Regex.Replace(CheckFilter, strReg, "",
                System.Text.RegularExpressions.RegexOptions.Singleline);

            // Regex.Replace can only remove characters, so different lengths mean at least one
            // character was filtered out. For example, "ab!c" (4 chars) becomes "abc" (3), so the
            // method returns true; "ab12" stays at 4 and returns false. A space also counts, but
            // btnokay_Click tests for spaces first with its own message.
            if (CheckFilter.Length != FilterSpecialString.Length) // 특수문자 존재
                return true;
            else
                return false;
        }

        /// <summary>
        /// Checks first, then saves. A failed check shows a message and leaves the dialog open
        /// before any setting is assigned to Pdata, because all the assignments sit in the
        /// innermost else. Once assigning starts, saying no to the model or device prompt returns
        /// with the earlier assignments already in Pdata. The window closes with DialogResult true
        /// only when ErrorList is empty at the end.
        /// </summary>
        private void btnokay_Click(object sender, MouseButtonEventArgs e) // 확인
        {
            // Collects the names of optional screens whose IDs are reset to 1 below. If it is not
            // empty at the end, the dialog stays open and shows one combined message instead of
            // closing.
            List<string> ErrorList = new List<string>();

            // model
            if (isFirstModelsetting == false)
            {
                // The model control holds the user's machine and device choices only once the
                // model tab has been loaded. Otherwise the copies from ProjectDataCopyInfo are
                // kept.
                Temp_TargetMachine = Modelsetting.TargetMachine;
                Temp_TargetDevices = Modelsetting.TargetDevices;
            }

            // screensetting
            if (ScreenFunc.ScreenNoExist(Pdata, Temp_ScreenSetting.StartScreenID, ScreenType.Screen) == false)
            {
                // The start screen is required: an ID with no matching Screen-type screen stops
                // here before any other check.
                sydetro.Type.MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_0972", "시작 화면 번호가 존재 하지 않습니다."), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return;
            }
            else
            {
                // Boot, saver and revert screens follow one rule. When the feature is on, a
                // nonexistent ID aborts with a message. When it is off, a nonexistent ID is set to
                // 1 and its name queued in ErrorList. For example, UseBootScreen false with
                // BootScreenID 99 and no screen 99 gives BootScreenID 1 and an ErrorList entry.
                if (Temp_ScreenSetting.UseBootScreen == true)
                {
                    if (ScreenFunc.ScreenNoExist(Pdata, Temp_ScreenSetting.BootScreenID, ScreenType.Screen) == false)
                    {
                        sydetro.Type.MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_2538", "부팅화면") + " - " + iasm.Module.GetAppResource("__SYS_1058", "화면번호가 존재 하지 않습니다."), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                }
                else
                {
                    if (ScreenFunc.ScreenNoExist(Pdata, Temp_ScreenSetting.BootScreenID, ScreenType.Screen) == false)
                    {
                        Temp_ScreenSetting.BootScreenID = 1;

                        ErrorList.Add(iasm.Module.GetAppResource("__SYS_2538", "부팅화면"));
                    }
                }

                // The same rule as the boot screen, applied to SaverScreenID under UseSaverScreen.
                if (Temp_ScreenSetting.UseSaverScreen == true)
                {
                    if (ScreenFunc.ScreenNoExist(Pdata, Temp_ScreenSetting.SaverScreenID, ScreenType.Screen) == false)
                    {
                        sydetro.Type.MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_2540", "화면보호기") + " - " + iasm.Module.GetAppResource("__SYS_1058", "화면번호가 존재 하지 않습니다."), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                }
                else
                {
                    if (ScreenFunc.ScreenNoExist(Pdata, Temp_ScreenSetting.SaverScreenID, ScreenType.Screen) == false)
                    {
                        Temp_ScreenSetting.SaverScreenID = 1;

                        ErrorList.Add(iasm.Module.GetAppResource("__SYS_2540", "화면보호기"));
                    }
                }

                // The same rule again, for RevertScreenID under UseRevertScreen.
                if (Temp_ScreenSetting.UseRevertScreen == true)
                {
                    if (ScreenFunc.ScreenNoExist(Pdata, Temp_ScreenSetting.RevertScreenID, ScreenType.Screen) == false)
                    {
                        sydetro.Type.MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_3077", "복귀화면 지정") + " - " + iasm.Module.GetAppResource("__SYS_1058", "화면번호가 존재 하지 않습니다."), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                }
                else
                {
                    if (ScreenFunc.ScreenNoExist(Pdata, Temp_ScreenSetting.RevertScreenID, ScreenType.Screen) == false)
                    {
                        Temp_ScreenSetting.RevertScreenID = 1;

                        ErrorList.Add(iasm.Module.GetAppResource("__SYS_3077", "복귀화면 지정"));
                    }
                }
            }

            // keySetting
            if (ScreenFunc.ScreenNoExist(Pdata, Temp_KeyWindowSetting.KeyDec, ScreenType.Keypad) == false)
            {
                // The key windows are checked in the order DEC, HEX, ASCII, REAL as Keypad
                // screens, and only the first failure is reported. There is no return, but
                // everything after this chain sits in its final else, so the method then ends
                // without saving.
                sydetro.Type.MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_2543", "DEC 키윈도우") + " - " + iasm.Module.GetAppResource("__SYS_1058", "화면번호가 존재 하지 않습니다."), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else if (ScreenFunc.ScreenNoExist(Pdata, Temp_KeyWindowSetting.KeyHex, ScreenType.Keypad) == false)
            {
                sydetro.Type.MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_2544", "HEX 키윈도우") + " - " + iasm.Module.GetAppResource("__SYS_1058", "화면번호가 존재 하지 않습니다."), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else if (ScreenFunc.ScreenNoExist(Pdata, Temp_KeyWindowSetting.KeyAscii, ScreenType.Keypad) == false)
            {
                sydetro.Type.MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_2545", "ASCII 키윈도우") + " - " + iasm.Module.GetAppResource("__SYS_1058", "화면번호가 존재 하지 않습니다."), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else if (ScreenFunc.ScreenNoExist(Pdata, Temp_KeyWindowSetting.KeyReal, ScreenType.Keypad) == false)
            {
                sydetro.Type.MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_2546", "REAL 키윈도우") + " - " + iasm.Module.GetAppResource("__SYS_1058", "화면번호가 존재 하지 않습니다."), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {

                //AllAuth
                if (Temp_AllAuth.UseAdmin == true)
                {
                    // With the admin account on, the password must be non-empty, contain no space
                    // and pass CheckspecialString. Each failure returns with its own message.
                    if (Temp_AllAuth.AdminPassword.IsNullOrEmpty() == true)
                    {
                        sydetro.Type.MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_1985", "최고 관리자 비밀번호가 입력 되지 않았습니다."), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        return;
                    }
                    else
                    {
                        if (Temp_AllAuth.AdminPassword.FindEx(" ") == true)
                        {
                            sydetro.Type.MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_1986", "최고 관리자 비밀번호에 공백이 포함되지 않습니다."), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                            return;
                        }

                        if (CheckspecialString(Temp_AllAuth.AdminPassword) == true)
                        {
                            sydetro.Type.MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_1987", "최고 관리자 비밀번호에 특수문자를 포함되지 않습니다."), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                            return;
                        }
                    }
                }

                //AssistanceSetting
                if (Temp_AssistanceSetting.MenuKeyLocation.Count == 0)
                {
                    // At least one menu key location is required. As in the key-window case, this
                    // message is followed by no save and the method simply ends.
                    sydetro.Type.MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_1988", "메뉴키 위치는 최소 1개 이상 선택 해야 합니다."), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                }
                else
                {
                    if (Temp_ProjectInfo.ProjectName.IsNullOrEmpty() == true)
                    {
                        // An empty project name stops the save here, after all the earlier checks
                        // have passed.
                        sydetro.Type.MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_1989", "프로젝트 요약 : 프로젝트명을 입력 해야 합니다."), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                    }
                    else
                    {
                        // This reads the edited UseHMIUser value and runs before any setting is
                        // written to Pdata.
                        if (Temp_AllAuth.UseHMIUser == true)
                        {
                            // The control-address check goes through the security control itself.
                            // With UseHMIUser on and the security tab never opened, AllAuth is
                            // null and no address check is made.
                            if (AllAuth != null && AllAuth.SecurityAdress.GetDeviceName.IsNullOrEmpty() == true)
                            {
                                sydetro.Type.MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_1990", "보안설정탭 : 제어주소를 선택 해야 합니다."), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                                return;
                            }
                        }

                        // PROJECT INFO
                        Pdata.CommonSetting.Information = Temp_ProjectInfo;
                        // main.ProjectWindowsTitle gets Pdata right after the edited project info
                        // is assigned, so it works from the new values.
                        main.ProjectWindowsTitle(Pdata);

                        //PROJECT SCREEN
                        Pdata.CommonSetting.ScreenSetting = Temp_ScreenSetting;

                        //PROJECT AUTH
                        Pdata.CommonSetting.AllAuth = Temp_AllAuth;

                        //PROJECT KEY WINDOW
                        Pdata.CommonSetting.KeyWindows = Temp_KeyWindowSetting;

                        // ALL RESOURCE

                        var MainTreeItem = (TreeViewWithIcons)Pdata.GetTag("treeitem");

                        // Both nodes are found by key under the project's tree item, taken from
                        // Pdata's "treeitem" tag. The switch below uses both without a null test.
                        var RTable = UIControlFunc.SearchTreeNode(MainTreeItem, "projectresource");
                        var BitmapTable = UIControlFunc.SearchTreeNode(MainTreeItem, "projectbitmapfonttable");



                        // The font kind of the machine being saved decides which resource trees
                        // remain. IMEWithVectorFont shows both. VectorFont removes every bitmap
                        // font table and hides that node. BitmapFont removes every vector table
                        // and hides the resource node. Any other kind leaves the tree as it is.
                        switch (Temp_TargetMachine.ReferenceComm.FontKind)
                        {
                            case ModelFontKinds.IMEWithVectorFont:

                                // IME 외곽선폰트 선택
                                // 모두사용
                                RTable.Visibility = System.Windows.Visibility.Visible;
                                BitmapTable.Visibility = System.Windows.Visibility.Visible;

                                break;
                            case ModelFontKinds.VectorFont:
                                // 외곽선폰트 사용
                                // 비트맵폰트 미사용

                                if (Pdata.AllResource.BitmapFontTables.Count != 0) // IME Table 기종 비 정상 설정 기종 저장 시 삭제 추가
                                {
                                    // i is stepped back after each call, so every pass reads index
                                    // 0. The loop ends only when the RemoveBitmapTableTree calls
                                    // have emptied Pdata.AllResource.BitmapFontTables.
                                    for (int i = 0; i < Pdata.AllResource.BitmapFontTables.Count; i++)
                                    {
                                        main.RemoveBitmapTableTree(Pdata, Pdata.AllResource.BitmapFontTables[i]);

                                        i--;
                                    }
                                }

                                RTable.Visibility = System.Windows.Visibility.Visible;
                                BitmapTable.Visibility = System.Windows.Visibility.Collapsed;

                                break;
                            case ModelFontKinds.BitmapFont:
                                // RGB 계열 비트맵폰트 사용
                                // 비트맵폰트 사용

                                if (Pdata.AllResource.VectorFontTables.Count != 0) // IME Table 기종 비 정상 설정 기종 저장 시 삭제 추가
                                {
                                    // Same pattern as the bitmap loop: every pass reads index 0,
                                    // and the loop ends only when RemoveResouceTableTree calls
                                    // have emptied VectorFontTables.
                                    for (int i = 0; i < Pdata.AllResource.VectorFontTables.Count; i++)
                                    {
                                        main.RemoveResouceTableTree(Pdata, Pdata.AllResource.VectorFontTables[i]);

                                        i--;
                                    }
                                }

                                RTable.Visibility = System.Windows.Visibility.Collapsed;
                                BitmapTable.Visibility = System.Windows.Visibility.Visible;

                                break;
                        }



                        // Three flags decide the refreshes: isTransVLang for input-font changes,
                        // isTransDefLang for the default language or vector table languages, and
                        // isTransBLang for the bitmap side. They must be worked out before
                        // Pdata.CommonSetting.ResoruceSetting is replaced, because the previous
                        // values exist only in Pdata.
                        bool isTransVLang = false;
                        bool isTransBLang = false;

                        // isTransVLang 다국어1 Vector폰트 변경됨?

                        if (Temp_ResoruceSetting.LangDisplayInputFont.Count == Pdata.CommonSetting.ResoruceSetting.LangDisplayInputFont.Count)
                        {
                            for (int i = 0; i < Temp_ResoruceSetting.LangDisplayInputFont.Count; i++)
                            {
                                LanguageInfo CurLangInfo = Pdata.CommonSetting.ResoruceSetting.LangDisplayInputFont[i];

                                LanguageInfo TransLangCheck = Temp_ResoruceSetting.LangDisplayInputFont[i];

                                if (CurLangInfo.Lang == TransLangCheck.Lang && CurLangInfo.FontName == TransLangCheck.FontName)
                                {

                                }
                                else
                                {
                                    isTransVLang = true;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            isTransVLang = true;
                        }

                        // 언어 1번   // isTransDefLang 언어(명칭) 및 폰트 바뀜?

                        bool isTransDefLang = false;
                        // A change of default index is detected directly. The per-language
                        // comparison below runs only when the index is unchanged and only when
                        // both lists have the same count.
                        if (Pdata.CommonSetting.ResoruceSetting.DefaultLanguageIndex != Temp_ResoruceSetting.DefaultLanguageIndex) isTransDefLang = true;

                        // The bitmap side has its own default index. If it changed, isTransBLang
                        // is set and the bitmap list comparison is skipped.
                        if (Pdata.CommonSetting.ResoruceSetting.BitmapFontDefaultLanguageIndex != Temp_ResoruceSetting.BitmapFontDefaultLanguageIndex) isTransBLang = true;

                        // 외곽선폰트테이블 혹은 비트맵폰트 언어 폰트 바뀜?

                        if (isTransDefLang == false)
                        {

                            if (Pdata.CommonSetting.ResoruceSetting.VectorFontTableLangInfos.Count == Temp_ResoruceSetting.VectorFontTableLangInfos.Count)
                            {

                                for (int i = 0; i < Temp_ResoruceSetting.VectorFontTableLangInfos.Count; i++)
                                {
                                    LanguageInfo CurLangInfo = Pdata.CommonSetting.ResoruceSetting.VectorFontTableLangInfos[i];

                                    LanguageInfo TransLangCheck = Temp_ResoruceSetting.VectorFontTableLangInfos[i];

                                    if (CurLangInfo.Lang == TransLangCheck.Lang && CurLangInfo.FontName == TransLangCheck.FontName)
                                    {

                                    }
                                    else
                                    {
                                        isTransDefLang = true;
                                        break;
                                    }
                                }
                            }
                        }

                        // Like the vector case, BitmapFontTableLangs is compared position by
                        // position only when the counts match and the default index has not
                        // already set the flag.
                        if (isTransBLang == false)
                        {
                            if (Pdata.CommonSetting.ResoruceSetting.BitmapFontTableLangs.Count == Temp_ResoruceSetting.BitmapFontTableLangs.Count)
                            {

                                for (int i = 0; i < Temp_ResoruceSetting.BitmapFontTableLangs.Count; i++)
                                {
                                    LanguageInfo CurLangInfo = Pdata.CommonSetting.ResoruceSetting.BitmapFontTableLangs[i];

                                    LanguageInfo TransLangCheck = Temp_ResoruceSetting.BitmapFontTableLangs[i];

                                    if (CurLangInfo.Lang == TransLangCheck.Lang && CurLangInfo.FontName == TransLangCheck.FontName)
                                    {

                                    }
                                    else
                                    {
                                        isTransBLang = true;
                                        break;
                                    }
                                }
                            }
                        }

                        // From here Pdata holds the edited resource setting. The table sync below
                        // reads its language lists from Pdata.
                        Pdata.CommonSetting.ResoruceSetting = Temp_ResoruceSetting;


                        // vectorresource table
                        if (Pdata.AllResource != null)
                        {
                            // Each vector font table is brought into line with
                            // VectorFontTableLangInfos. Items whose language is no longer listed
                            // are removed, listed languages with no item get an empty
                            // ResourceItem, and isAdd records that something was touched.
                            for (int iT = 0; iT < Pdata.AllResource.VectorFontTables.Count; iT++)
                            {
                                ResouceTable CurResourceTable = Pdata.AllResource.VectorFontTables[iT];
                                bool isAdd = false;

                                for (int w = 0; w < CurResourceTable.Items.Count; w++)
                                {
                                    if (Pdata.CommonSetting.ResoruceSetting.VectorFontTableLangInfos.Exists(data => data.Lang == CurResourceTable.Items[w].Lang) == false)
                                    {
                                        CurResourceTable.Items.RemoveAt(w);
                                        isAdd = true;
                                    }
                                }

                                foreach (LanguageInfo Vectorlangs in Pdata.CommonSetting.ResoruceSetting.VectorFontTableLangInfos)
                                {
                                    if (CurResourceTable.Items.Exists(Check => Check.Lang == Vectorlangs.Lang) == false)
                                    {
                                        CurResourceTable.Items.Add(new ResourceItem() { Lang = Vectorlangs.Lang });
                                        isAdd = true;
                                    }
                                }

                                // When something changed, the items are rebuilt in the order of
                                // the language list. A snapshot is taken, the table is cleared,
                                // and each listed language's item is added back, matched by
                                // ToTrimLower on both sides. For a snapshot [en, ko] and languages
                                // [ko, en], the table ends up [ko, en].
                                if (isAdd == true)
                                {
                                    ResouceTable CheckTable = new ResouceTable();
                                    foreach (ResourceItem item in CurResourceTable.Items) CheckTable.Items.Add(item);

                                    if (CurResourceTable.Items.Count != 0) CurResourceTable.Items.Clear();

                                    foreach (LanguageInfo item in Pdata.CommonSetting.ResoruceSetting.VectorFontTableLangInfos)
                                    {
                                        // An item whose language matches no entry in the list is
                                        // not added back, so the rebuild also drops any leftover
                                        // item.
                                        ResourceItem ResItem = CheckTable.Items.Find(Check => Check.Lang.ToTrimLower() == item.Lang.ToTrimLower());
                                        if (ResItem != null) CurResourceTable.Items.Add(ResItem);
                                    }

                                    // The open grid is reloaded only when
                                    // main.HaveVectorTableItemBase returns true and the table's
                                    // "treeitem" tag holds a TreeViewWithIcons. The grid comes
                                    // from that tree item's "mainresoucetable" tag.
                                    if (main.HaveVectorTableItemBase(CurResourceTable) == true)
                                    {
                                        var TreeItemRT = CurResourceTable.GetTag("treeitem") as TreeViewWithIcons;

                                        if (TreeItemRT != null)
                                        {
                                            var RtableWindow = TreeItemRT.GetTag("mainresoucetable") as UserDataGridLanguageTable;
                                            RtableWindow.Load(Pdata, CurResourceTable, UserDataGridLanguageTable.LangTypes.Vector);
                                        }
                                    }
                                }
                            }

                            // bitmapresource table

                            for (int iT = 0; iT < Pdata.AllResource.BitmapFontTables.Count; iT++)
                            {
                                // The same sync for bitmap font tables against
                                // BitmapFontTableLangs, with the grid reloaded as
                                // LangTypes.Bitmap.
                                ResouceTable CurResourceTable = Pdata.AllResource.BitmapFontTables[iT];
                                bool isAdd = false;

                                for (int w = 0; w < CurResourceTable.Items.Count; w++)
                                {
                                    if (Pdata.CommonSetting.ResoruceSetting.BitmapFontTableLangs.Exists(data => data.Lang == CurResourceTable.Items[w].Lang) == false)
                                    {
                                        CurResourceTable.Items.RemoveAt(w);
                                        isAdd = true;
                                    }
                                }

                                foreach (LanguageInfo Bitmaplangs in Pdata.CommonSetting.ResoruceSetting.BitmapFontTableLangs)
                                {
                                    if (CurResourceTable.Items.Exists(Check => Check.Lang == Bitmaplangs.Lang) == false)
                                    {
                                        CurResourceTable.Items.Add(new ResourceItem() { Lang = Bitmaplangs.Lang });
                                        isAdd = true;
                                    }
                                }

                                if (isAdd == true)
                                {
                                    ResouceTable CheckTable = new ResouceTable();
                                    foreach (ResourceItem item in CurResourceTable.Items) CheckTable.Items.Add(item);

                                    if (CurResourceTable.Items.Count != 0) CurResourceTable.Items.Clear();

                                    foreach (LanguageInfo item in Pdata.CommonSetting.ResoruceSetting.BitmapFontTableLangs)
                                    {
                                        ResourceItem ResItem = CheckTable.Items.Find(Check => Check.Lang.ToTrimLower() == item.Lang.ToTrimLower());
                                        if (ResItem != null) CurResourceTable.Items.Add(ResItem);
                                    }

                                    if (main.HaveBitmapTableitemBase(CurResourceTable) == true)
                                    {
                                        var TreeItemBT = CurResourceTable.GetTag("treeitem") as TreeViewWithIcons;

                                        if (TreeItemBT != null)
                                        {
                                            var RtableWindow = TreeItemBT.GetTag("mainresoucetable") as UserDataGridLanguageTable;
                                            RtableWindow.Load(Pdata, CurResourceTable, UserDataGridLanguageTable.LangTypes.Bitmap);
                                        }
                                    }
                                }
                            }
                        }

                        // The vector refreshes exclude each other: a default-language change runs
                        // RefreshLanguageDefault alone, and only otherwise does an input-font
                        // change run IMEVectorFontChangedRefresh. The bitmap refresh is separate,
                        // so with isTransDefLang and isTransBLang both true, two refreshes run.
                        if (isTransDefLang) RefreshFunc.RefreshLanguageDefault(main);
                        else if (isTransVLang) RefreshFunc.IMEVectorFontChangedRefresh(main);

                        if (isTransBLang) RefreshFunc.RefreshBitmapLanguageDefault(main);





                        //PROJECT SAVEDEVICE
                        Pdata.CommonSetting.SaveDeviceSetting = Temp_SaveDeviceSetting;

                        //PROJECT GlobalScript
                        Pdata.CommonSetting.GlobalScript = Temp_GlobalScript;

                        //PROJECT Mail
                        Pdata.CommonSetting.Mail = Temp_Mail;

                        //PROJECT FTP
                        Pdata.CommonSetting.FTP = Temp_FTP;

                        //PROJECT HTTP
                        Pdata.CommonSetting.Http = Temp_Http;

                        // Bacode Serial USB
                        Pdata.CommonSetting.BarCodeSetting = Temp_BarCodeSetting;

                        //AssistanceSetting
                        bool isTransSD = false;
                        // The previous direction and image colour are read before the auxiliary
                        // setting is replaced, because afterwards Pdata holds only the new values.
                        ScreenDirect SelectDirectHOLD = Pdata.CommonSetting.AssistanceSetting.ScreenDirect;

                        if (Pdata.CommonSetting.AssistanceSetting.ScreenDirect != Temp_AssistanceSetting.ScreenDirect) isTransSD = true;

                        bool isTransIC = false;

                        var PrevImageColor = Pdata.CommonSetting.AssistanceSetting.ImageColor;
                        // PrevImageColor is what a declined colour change puts back.
                        if (Pdata.CommonSetting.AssistanceSetting.ImageColor != Temp_AssistanceSetting.ImageColor) isTransIC = true;

                        // Assigned before the colour and direction steps, so ImageTypeChange and
                        // main.ScreenDirectChange both see the new auxiliary setting.
                        Pdata.CommonSetting.AssistanceSetting = Temp_AssistanceSetting;

                        Pdata.CommonSetting.SystemLangData = Temp_SystemLangInfo;

                        // A colour change asks first. Yes closes any open screen documents and
                        // converts the project's images with ImageTypeChange. No puts the previous
                        // ImageColor back into the auxiliary setting just assigned, and all other
                        // edits stay.
                        if (isTransIC == true)
                        {
                            if (sydetro.Type.MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_1993", "보조설정 - 이미지 컬러가 변경 되었습니다. 모든 작업 창이 닫습니다. 계속 하시겠습니까?"), System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Question) == System.Windows.Forms.DialogResult.Yes)
                            {
                                if (main.MainArea.Items.Count != 0) main.CloseDocument_Screen(Pdata);
                                ImageTypeChange(Pdata);
                            }
                            else
                            {
                                Pdata.CommonSetting.AssistanceSetting.ImageColor = PrevImageColor;
                            }
                        }

                        // A direction change is passed to main.ScreenDirectChange after the new
                        // auxiliary setting is stored, so it works from the new ScreenDirect.
                        if (isTransSD == true)
                        {
                            main.ScreenDirectChange(Pdata);
                        }

                        //TargetMachine
                        if (Pdata.TargetMachine.ModelID != Temp_TargetMachine.ModelID)
                        {
                            // A different ModelID needs confirmation. Answering no returns with
                            // the dialog open, and the settings assigned above stay in Pdata.
                            if (sydetro.Type.MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_1991", "모델이 변경 되었습니다. 일부 데이터가 손실 됩니다. 모든 작업 창이 닫습니다. 계속 하시겠습니까?"), System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Question) == System.Windows.Forms.DialogResult.Yes)
                            {
                                // On yes, the steps run in this order: clipboard clear, closing
                                // open documents, RefreshModelChanged, swapping
                                // Pdata.TargetMachine, AllRefDatasSet, reloading system tags, then
                                // one ObjectInitFunc.Trans_ call per settings section.
                                Cursor = Cursors.AppStarting;
                                // clipboard Clear
                                main.ClipBoardClear();

                                if (main.MainArea.Items.Count != 0) main.CloseDocument_Screen(Pdata);

                                RefreshFunc.RefreshModelChanged(main);

                                // The previous machine is kept only so the resolution test below
                                // can compare it with the new one.
                                ModelSetting PrevTargetMachine = Pdata.TargetMachine;
                                Pdata.TargetMachine = Temp_TargetMachine;
                                // The reference data for the new machine is set straight after the
                                // swap, before the system tags and the Trans_ calls.
                                ReferenceFileFunc.AllRefDatasSet(Pdata.TargetMachine);

                                // SystemTag 재 설정
                                if (Temp_TargetMachine.SystemTagFileName.IsNullOrEmpty() == false)
                                {
                                    // The path is PROJECTDEFINE.AppSystemTagPath with the model's
                                    // tag file name appended directly, so that path value must
                                    // carry its own trailing separator.
                                    string FileName = PROJECTDEFINE.AppSystemTagPath + Temp_TargetMachine.SystemTagFileName;

                                    // Only the first tag group with TagType System is removed, and
                                    // this happens whether or not the new file exists. With no
                                    // file, the project is left with no System group from this
                                    // step.
                                    if (Pdata.AllTag.AllTagList.Exists(data => data.TagType == TagDataType.System)) Pdata.AllTag.AllTagList.RemoveAt(Pdata.AllTag.AllTagList.FindIndex(data => data.TagType == TagDataType.System));

                                    if (iasm.File.FileExist(FileName, true) == true)
                                    {
                                        byte[] buff = iasm.File.OpenBinary(FileName);
                                        try
                                        {
                                            // If parsing throws, the exception text is shown and
                                            // no new System group is inserted. Because the old
                                            // group has already been removed, the project then has
                                            // none.
                                            var TagFile = sydetro.Type.HwCommStruct.FromByteSW<SystemTagData>(buff);

                                            TagData Tag = new LibrarySolution.TagData();

                                            Tag.TagType = LibrarySolution.TagDataType.System;
                                            Tag.GroupName = sydetro.iasm.Module.GetAppResource("__SYS_1134", "시스템");
                                            Tag.TagItem = TagFile.TagItem;

                                            // The new System group goes in at index 0, ahead of
                                            // the user tag groups.
                                            Pdata.AllTag.AllTagList.Insert(0, Tag);

                                        }
                                        catch (System.Exception ex)
                                        {
                                            sydetro.Type.MessageBoxEx.Show(ex.ToTrim(), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                                        }
                                    }
                                }

                                //데이터 변경
                                ObjectInitFunc.Trans_ProjectScreen(Pdata);

                                // Each Trans_ call gets the project with the new machine already
                                // in place. The resource-table and system-language ones also get
                                // main.FontMap.
                                ObjectInitFunc.Trans_AuthSetting(Pdata);

                                ObjectInitFunc.Trans_KeyWindowSetting(Pdata);

                                ObjectInitFunc.Trans_ResourceTableSetting(Pdata, main.FontMap);

                                ObjectInitFunc.Trans_DeviceSaveSetting(Pdata);

                                ObjectInitFunc.Trans_GlobalScriptSetting(Pdata);

                                ObjectInitFunc.Trans_OtherSetting(Pdata);

                                ObjectInitFunc.Trans_BarCodeSetting(Pdata);

                                ObjectInitFunc.Trans_AuxiliarySetting(Pdata);

                                ObjectInitFunc.Trans_SystemLangInfo(Pdata, main.FontMap);

                                // isObjectTrans chooses between moving object coordinates and only
                                // resizing screens in the loop below.
                                bool isObjectTrans = false;

                                // The resize prompt only appears for a non-vertical layout when
                                // width or height differs; otherwise isObjectTrans stays false.
                                if (Pdata.CommonSetting.AssistanceSetting.ScreenDirect != ScreenDirect.Vertical && (PrevTargetMachine.ResolutionsWidth != Temp_TargetMachine.ResolutionsWidth || PrevTargetMachine.ResolutionsHeight != Temp_TargetMachine.ResolutionsHeight))
                                {
                                    if (sydetro.Type.MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_0768", "해상도에 맞게 오브젝트와 도형을 배치 시키겠습니까?"), System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Question) == System.Windows.Forms.DialogResult.Yes)
                                    {
                                        isObjectTrans = true;
                                    }
                                    else
                                    {
                                        isObjectTrans = false;
                                    }
                                }

                                // Every screen is resized for the new machine. Screen and Template
                                // types take ReferenceComm.BaseScreenInfo's size. WindowsForms
                                // screens take WindowsScreenInfo's size, but only in the
                                // directions where it is smaller than the base size.
                                foreach (ScreenData item in Pdata.AllScreens)
                                {
                                    Size CurScreenSize = new Size();

                                    if (isObjectTrans == true)
                                    {
                                        switch (item.Type)
                                        {
                                            case ScreenType.Screen:
                                            case ScreenType.Template:
                                                CurScreenSize = new Size((int)Pdata.TargetMachine.ReferenceComm.BaseScreenInfo.ScreenWidth, (int)Pdata.TargetMachine.ReferenceComm.BaseScreenInfo.ScreenHeight);

                                                // Objects are moved only on a screen whose size
                                                // actually changes. Objects with no graphics layer
                                                // item are skipped.
                                                if (item.ScreenWidth != CurScreenSize.Width || item.ScreenHeight != CurScreenSize.Height)
                                                {
                                                    if (item.AllObjects.Count != 0)
                                                    {

                                                        for (int i = 0; i < item.AllObjects.Count; i++)
                                                        {

                                                            var CurItemInfo = ObjectFunc.GetGraphicsLayerItem(item.AllObjects[i]);
                                                            if (CurItemInfo == null) continue;

                                                            HwCommList<System.Windows.Point> NewPoint = PointFunc.PointTrans(CurItemInfo.Point);
                                                            // GRAPHIC_HwPie and HiMIPanel objects use their own
                                                            // point transform. All other objects use
                                                            // ScreenSizeChangeTransPoint from the old screen
                                                            // size to the new one.
                                                            if (ObjectFunc.GetObjectObjectList(item.AllObjects[i]) == ObjectList.GRAPHIC_HwPie || ObjectFunc.GetObjectObjectList(item.AllObjects[i]) == ObjectList.HiMIPanel)
                                                                PointFunc.ScreenSizeChangeTransPointForPieAndPanel(new System.Windows.Size(item.ScreenWidth, item.ScreenHeight), CurScreenSize, ref NewPoint);
                                                            else
                                                                PointFunc.ScreenSizeChangeTransPoint(new System.Windows.Size(item.ScreenWidth, item.ScreenHeight), CurScreenSize, ref NewPoint);

                                                            CurItemInfo.Point = PointFunc.PointTrans(NewPoint);
                                                        }
                                                    }

                                                    // The new size is stored only after the points are
                                                    // moved, because the transform reads the previous
                                                    // size from item.ScreenWidth and item.ScreenHeight.
                                                    item.ScreenWidth = (int)CurScreenSize.Width;
                                                    item.ScreenHeight = (int)CurScreenSize.Height;
                                                }
                                                break;

                                            case ScreenType.WindowsForms:
                                                CurScreenSize = new Size((int)Pdata.TargetMachine.ReferenceComm.WindowsScreenInfo.ScreenWidth, (int)Pdata.TargetMachine.ReferenceComm.WindowsScreenInfo.ScreenHeight);
                                                bool isSonglae = false;
                                                bool isSeroLae = false;
                                                // isSonglae marks a windows-screen width smaller
                                                // than the base width, and isSeroLae does the same
                                                // for height; either one makes isChange true. For
                                                // base 800x480 and windows 640x480, only isSonglae
                                                // is true, so points are moved toward 640x480 and
                                                // only ScreenWidth becomes 640.
                                                if (CurScreenSize.Width < Pdata.TargetMachine.ReferenceComm.BaseScreenInfo.ScreenWidth) isSonglae = true;
                                                if (CurScreenSize.Height < Pdata.TargetMachine.ReferenceComm.BaseScreenInfo.ScreenHeight) isSeroLae = true;

                                                bool isChange = false;

                                                if (isSonglae == true && isSeroLae == true) isChange = true;
                                                else if (isSonglae == true && isSeroLae == false) isChange = true;
                                                else if (isSonglae == false && isSeroLae == true) isChange = true;
                                                else isChange = false;

                                                if (isChange == true)
                                                {
                                                    if (item.AllObjects.Count != 0)
                                                    {
                                                        for (int i = 0; i < item.AllObjects.Count; i++)
                                                        {
                                                            var CurItemInfo = ObjectFunc.GetGraphicsLayerItem(item.AllObjects[i]);
                                                            if (CurItemInfo == null) continue;

                                                            HwCommList<System.Windows.Point> NewPoint = PointFunc.PointTrans(CurItemInfo.Point);
                                                            // Points go through ScreenSizeChangeTransPoint
                                                            // toward the full CurScreenSize even when only one
                                                            // of the two sizes is then written to the screen.
                                                            PointFunc.ScreenSizeChangeTransPoint(new System.Windows.Size(item.ScreenWidth, item.ScreenHeight), CurScreenSize, ref NewPoint);
                                                            CurItemInfo.Point = PointFunc.PointTrans(NewPoint);
                                                        }
                                                    }

                                                    if (isSonglae == true && isSeroLae == true)
                                                    {
                                                        item.ScreenWidth = (int)CurScreenSize.Width;
                                                        item.ScreenHeight = (int)CurScreenSize.Height;
                                                    }
                                                    else if (isSonglae == true && isSeroLae == false)
                                                    {
                                                        item.ScreenWidth = (int)CurScreenSize.Width;
                                                    }
                                                    else if (isSonglae == false && isSeroLae == true)
                                                    {
                                                        item.ScreenHeight = (int)CurScreenSize.Height;
                                                    }
                                                }

                                                break;
                                        }
                                    }
                                    else
                                    {
                                        // Without object moving, Screen and Template sizes are set
                                        // to the base size directly and objects keep their
                                        // coordinates. WindowsForms screens shrink by the same
                                        // width and height rule as above.
                                        switch (item.Type)
                                        {
                                            case ScreenType.Screen:
                                            case ScreenType.Template:

                                                CurScreenSize = new Size((int)Pdata.TargetMachine.ReferenceComm.BaseScreenInfo.ScreenWidth, (int)Pdata.TargetMachine.ReferenceComm.BaseScreenInfo.ScreenHeight);

                                                item.ScreenWidth = (int)CurScreenSize.Width;
                                                item.ScreenHeight = (int)CurScreenSize.Height;

                                                break;

                                            case ScreenType.WindowsForms:
                                                CurScreenSize = new Size((int)Pdata.TargetMachine.ReferenceComm.WindowsScreenInfo.ScreenWidth, (int)Pdata.TargetMachine.ReferenceComm.WindowsScreenInfo.ScreenHeight);
                                                bool isSonglae = false;
                                                bool isSeroLae = false;
                                                if (CurScreenSize.Width < Pdata.TargetMachine.ReferenceComm.BaseScreenInfo.ScreenWidth) isSonglae = true;
                                                if (CurScreenSize.Height < Pdata.TargetMachine.ReferenceComm.BaseScreenInfo.ScreenHeight) isSeroLae = true;

                                                // When the windows size is not smaller than the base
                                                // size in either direction, the screen keeps its
                                                // current size.
                                                if (isSonglae == true && isSeroLae == true)
                                                {
                                                    item.ScreenWidth = (int)CurScreenSize.Width;
                                                    item.ScreenHeight = (int)CurScreenSize.Height;
                                                }
                                                else if (isSonglae == true && isSeroLae == false)
                                                {
                                                    item.ScreenWidth = (int)CurScreenSize.Width;
                                                }
                                                else if (isSonglae == false && isSeroLae == true)
                                                {
                                                    item.ScreenHeight = (int)CurScreenSize.Height;
                                                }
                                                else
                                                {

                                                }
                                                break;
                                        }

                                    }
                                }

                                // Runs on every confirmed model change after the screens have
                                // their new sizes, even if a direction change already called it
                                // above.
                                main.ScreenDirectChange(Pdata);
                            }
                            else
                            {
                                return;
                            }
                        }

                        // AllDevice
                        if (Temp_TargetDevices.Count != 0 && Pdata.TargetDevices.Count != Temp_TargetDevices.Count)
                        {
                            // This branch covers a non-empty new device list whose count differs
                            // from the current one. On yes, FrmTransDeivce is opened with the live
                            // project and a separate ProjectData holding the proposed machine and
                            // devices.
                            if (sydetro.Type.MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_1992", "접속기기가 변경 되었습니다. 모든 디바이스가 변경 됩니다. 계속 하시겠습니까?"), System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Question) == System.Windows.Forms.DialogResult.Yes)
                            {
                                var Change = new FrmTransDeivce();
                                Change.Owner = this;

                                var CheckModel = new ProjectData();
                                CheckModel.TargetMachine = Temp_TargetMachine;
                                CheckModel.TargetDevices = Temp_TargetDevices;

                                Change.Load(Pdata, CheckModel);
                                var result = Change.ShowDialog();

                                // ShowDialog returns bool?, so only an explicit false aborts; a
                                // null result carries on as if confirmed.
                                if (result == false) return;

                                // After the device dialog, the machine, reference data and devices
                                // are applied and RefreshModelChanged runs, the same steps as the
                                // no-change path.
                                Pdata.TargetMachine = Temp_TargetMachine;
                                ReferenceFileFunc.AllRefDatasSet(Pdata.TargetMachine);

                                Pdata.TargetDevices = Temp_TargetDevices;

                                RefreshFunc.RefreshModelChanged(main);
                            }
                            else
                            {
                                return;
                            }
                        }
                        else
                        {
                            // isChange stays true only while every current device has a new device
                            // with the same ChannelKey and the same PlcModelID. False means a
                            // difference was found and leads to the prompt. For current A(model
                            // 5), B(model 7) and new A(5), B(9), it turns false at B. With an
                            // empty new list, any current device makes it false.
                            bool isChange = true;
                            for (int i = 0; i < Pdata.TargetDevices.Count; i++)
                            {
                                var ChechDivice = Temp_TargetDevices.Find(CheckData => CheckData.ChannelKey == Pdata.TargetDevices[i].ChannelKey);

                                if (ChechDivice != null)
                                {
                                    if (ChechDivice.PlcModelID != Pdata.TargetDevices[i].PlcModelID)
                                    {
                                        isChange = false;
                                        break;
                                    }
                                }
                                else
                                {
                                    isChange = false;
                                    break;
                                }
                            }

                            if (isChange == false)
                            {
                                // The same prompt and device dialog as the count-change branch,
                                // reached here when the counts match or the new list is empty.
                                if (sydetro.Type.MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_1992", "접속기기가 변경 되었습니다. 모든 디바이스가 변경 됩니다. 계속 하시겠습니까?"), System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Question) == System.Windows.Forms.DialogResult.Yes)
                                {
                                    var Change = new FrmTransDeivce();
                                    Change.Owner = this;

                                    var CheckModel = new ProjectData();
                                    CheckModel.TargetMachine = Temp_TargetMachine;
                                    CheckModel.TargetDevices = Temp_TargetDevices;

                                    Change.Load(Pdata, CheckModel);
                                    var result = Change.ShowDialog();

                                    if (result == false) return;

                                    Pdata.TargetMachine = Temp_TargetMachine;
                                    ReferenceFileFunc.AllRefDatasSet(Pdata.TargetMachine);

                                    Pdata.TargetDevices = Temp_TargetDevices;
                                    RefreshFunc.RefreshModelChanged(main);
                                }
                                else
                                {
                                    return;
                                }
                            }
                            else
                            {
                                // With no device difference, the new machine and device list are
                                // still assigned and RefreshModelChanged still runs. So every OK
                                // that gets this far applies them.
                                Pdata.TargetMachine = Temp_TargetMachine;
                                ReferenceFileFunc.AllRefDatasSet(Pdata.TargetMachine);

                                Pdata.TargetDevices = Temp_TargetDevices;
                                RefreshFunc.RefreshModelChanged(main);
                            }
                        }

                        // The names of reset screens are joined with ", ", so ["A", "B", "C"]
                        // gives "A, B, C", and a single entry is used as is. The dialog then stays
                        // open with Pdata already updated, and the next OK re-runs every check
                        // with those IDs now 1.
                        if (ErrorList.Any())
                        {
                            string Errors = "";

                            if (ErrorList.Count > 1)
                            {
                                for (int i = 0; i < ErrorList.Count; i++)
                                {
                                    if (i == ErrorList.Count - 1)
                                    {
                                        Errors += ErrorList[i];
                                    }
                                    else
                                    {
                                        Errors = Errors + ErrorList[i] + ", ";
                                    }
                                }
                            }
                            else
                            {
                                Errors = ErrorList[0];
                            }

                            sydetro.Type.MessageBoxEx.Show(Errors + " - " + iasm.Module.GetAppResource("__SYS_3079", "존재하지 않는 화면 번호가 있습니다. 확인 버튼 클릭 시 기본 화면 번호로 재 설정 됩니다."), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        }
                        else
                        {
                            // DialogResult true is set only on a pass that reset no screen IDs.
                            // DXWindow_Closing treats it as nothing to undo.
                            this.DialogResult = true;
                            this.Close();
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Sets DialogResult false and calls Pdata.ClearChanged before closing. DXWindow_Closing
        /// then sees false and returns, so ClearChanged runs once on this path.
        /// </summary>
        private void btncancel_Click(object sender, MouseButtonEventArgs e) // 취소
        {
            this.DialogResult = false;
            Pdata.ClearChanged();
            Close();
        }

        /// <summary>
        /// Resizes every screen for the given orientation, then redraws open drawing documents.
        /// Screen and Template take the machine resolution, swapped for Vertical, and are unchanged
        /// for any other ScreenDirect. A WindowsForms screen swaps its own width and height, with
        /// the new width capped at ResolutionsWidth and the new height at ResolutionsHeight. For an
        /// 800x480 machine, a 700x600 form becomes 600 wide and 480 high.
        /// </summary>
        void ScreenDirectChange(ScreenDirect CurType)
        {
            for (int i = 0; i < Pdata.AllScreens.Count; i++)
            {
                ScreenData Screen = Pdata.AllScreens[i];

                int W = Screen.ScreenWidth;
                // W and H keep the previous size, because the WindowsForms case swaps them after
                // Screen.ScreenWidth may already have changed.
                int H = Screen.ScreenHeight;

                switch (Screen.Type)
                {
                    case ScreenType.Screen:
                    case ScreenType.Template:

                        switch (CurType)
                        {
                            case ScreenDirect.Horizen:
                                Screen.ScreenWidth = Pdata.TargetMachine.ResolutionsWidth;
                                Screen.ScreenHeight = Pdata.TargetMachine.ResolutionsHeight;
                                break;

                            case ScreenDirect.Vertical:
                                Screen.ScreenWidth = Pdata.TargetMachine.ResolutionsHeight;
                                Screen.ScreenHeight = Pdata.TargetMachine.ResolutionsWidth;
                                break;
                        }
                        break;
                    case ScreenType.WindowsForms:
                        if (H >= Pdata.TargetMachine.ResolutionsWidth) H = Pdata.TargetMachine.ResolutionsWidth;
                        Screen.ScreenWidth = H;
                        if (W >= Pdata.TargetMachine.ResolutionsHeight) W = Pdata.TargetMachine.ResolutionsHeight;
                        Screen.ScreenHeight = W;
                        break;
                }
            }

            // Each open document panel whose content is exactly a MainDraw has its canvas resized
            // to its screen's stored size. For the Screen-type screen with the same ScreenNo, a
            // new preview is rendered and the tree icon updated.
            for (int i = 0; i < main.MainArea.Items.Count; i++)
            {
                var EditItem = main.MainArea.Items[i] as DevExpress.Xpf.Docking.DocumentPanel;

                EditItem.IsActive = true;

                if (EditItem != null)
                {
                    var Content = EditItem.Content;

                    if (Content != null)
                    {
                        var Type = Content.GetType();

                        if (Type == typeof(GraphicDrawingPannelLibrary.MainDraw))
                        {
                            var Draw = (GraphicDrawingPannelLibrary.MainDraw)Content;

                            ProjectPathData PathData = ProjectDataFuncEx.GetProjectPath(Pdata);

                            Draw.ScreenSizeChange(new System.Windows.Size(Draw.Screen.ScreenWidth, Draw.Screen.ScreenHeight));

                            for (int d = 0; d < Pdata.AllScreens.Count; d++)
                            {
                                if (Pdata.AllScreens[d].Type == ScreenType.Screen)
                                {
                                    if (Pdata.AllScreens[d].ScreenNo == Draw.Screen.ScreenNo)
                                    {
                                        RenderTargetBitmap shotSource = null;
                                        // The preview is rendered at the screen's pixel size, 96
                                        // DPI, Pbgra32. It is stored in the screen's "previewimg"
                                        // tag, and the drawing is tagged back with its screen.
                                        shotSource = new RenderTargetBitmap((int)Draw.Screen.ScreenWidth, (int)Draw.Screen.ScreenHeight, 96d, 96d, System.Windows.Media.PixelFormats.Pbgra32);
                                        shotSource.Render(Draw);
                                        Pdata.AllScreens[d].SetTag("previewimg", shotSource);
                                        Draw.SetTag("screen", Pdata.AllScreens[d]);

                                        var item = main.GetScreenTreeViewWithIcons(Pdata.AllScreens[d]);

                                        // Tree items with preview on show the rendered bitmap
                                        // scaled uniformly into a centred 32x32 icon. Others show
                                        // the screen's "iconType" tag image, with width and height
                                        // set to NaN so the icon sizes itself.
                                        if (item.IsPreviewIMG == true)
                                        {
                                            item.Icon = shotSource;
                                            item.icon.Width = 32;
                                            item.icon.Height = 32;

                                            item.icon.Stretch = System.Windows.Media.Stretch.Uniform;
                                            item.icon.HorizontalAlignment = System.Windows.HorizontalAlignment.Center;
                                            item.icon.VerticalAlignment = System.Windows.VerticalAlignment.Center;

                                            item.icon.Stretch = System.Windows.Media.Stretch.Uniform;
                                        }
                                        else
                                        {
                                            item.Icon = (ImageSource)Pdata.AllScreens[d].GetTag("iconType");
                                            item.icon.Width = double.NaN;
                                            item.icon.Height = double.NaN;
                                        }

                                        // Stops at the first screen with a matching number, so
                                        // only one preview is rendered per document.
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Converts project images after an image-colour change. The parameter named Pdata hides
        /// the field of the same name, so everything here uses the argument. Only bitmaps whose
        /// ImageType is SingleImage or DoubleImage are touched.
        /// </summary>
        private void ImageTypeChange(ProjectData Pdata)
        {
            System.GC.Collect();

            ProjectPathData PathData = LibrarySolution.ProjectDataFuncEx.GetProjectPath(Pdata);

            // image 처리
            for (int iBitmap = 0; iBitmap < Pdata.AllBitmap.Count; iBitmap++)
            {
                BitmapData Cur = Pdata.AllBitmap[iBitmap];

                if (Cur.ImageType == FillMode.SingleImage || Cur.ImageType == FillMode.DoubleImage)
                {
                    // The path is the project's image folder plus the stored file name. The same
                    // path is passed as source and destination, so the file is converted in place.
                    string ImageFile = PathData.Path_Image + Cur.ImageFileName;

                    // The conversion uses the current auxiliary ImageColor and the machine's
                    // ResolutionsWidth and ResolutionsHeight as the size.
                    LeadTools.ConvertImageSave(ImageFile, ImageFile, Pdata.CommonSetting.AssistanceSetting.ImageColor, new System.Windows.Size(Pdata.TargetMachine.ResolutionsWidth, Pdata.TargetMachine.ResolutionsHeight));
                    Cur.ImageSaveType = Pdata.CommonSetting.AssistanceSetting.ImageColor;
                    // Hash, file size and pixel dimensions are read after the conversion, so they
                    // describe the file as rewritten.
                    Cur.ImageInfo = iasm.File.GetFileHash(ImageFile);
                    Cur.ImageFileSize = (ulong)iasm.File.GetFileSize(ImageFile);


                    System.Drawing.Size CurImageSize = iasm.Picture.GetImageWidth(ImageFile);

                    Cur.ImageWidth = CurImageSize.Width;
                    Cur.ImageHeight = CurImageSize.Height;
                }
            }
        }

        /// <summary>
        /// Decides what to undo on close. True keeps the changes. False comes from btncancel_Click,
        /// which has already called ClearChanged, so it returns. A null DialogResult, as when the
        /// window is closed without either button, calls Pdata.ClearChanged here.
        /// </summary>
        private void DXWindow_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (this.DialogResult == true)
            {
            }
            else if (this.DialogResult == false)
            {
                return;
            }
            else
            {
                Pdata.ClearChanged();
            }
        }
    }
}
