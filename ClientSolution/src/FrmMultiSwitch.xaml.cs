using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Interop;
using System.ServiceModel;
using System.ServiceModel.Channels;

using sydetro.Type;
using sydetro.Wpf.Tool;
using LibrarySolution;
using sydetro;
using System.Windows.Forms;


using DevExpress.Xpf.Core;
using DevExpress.Xpf.Docking;

using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Bars;
using static sydetro.iasm;

namespace ClientSolution
{
    /// <summary>
    /// FrmMultiSwitch.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class FrmMultiSwitch : DXWindow
    {
        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;

        public FunctionObjectSetting Data;
        ProjectData Pdata;
        ScreenData ScData;

        public FrmMultiSwitch()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Data is edited in place, with no snapshot, so changes made before a cancel stay in the
        /// caller's object.
        /// </summary>
        public void Load(ProjectData m_Pdata, FunctionObjectSetting m_Data, ScreenData m_ScData)
        {
            Data = m_Data;
            Pdata = m_Pdata;
            ScData = m_ScData;

            // Only one editor is built, chosen by FunctionType; each is set up from the reference
            // entries of the target machine before it loads, so its choices are limited before
            // data is bound. Any other FunctionType leaves the Border empty and the title
            // unchanged.
            switch (Data.FunctionType)
            {
                case FunctionObjectType.BITMemory:
                    this.Title = Module.GetAppResource("__SYS_1924", "비트 스위치 설정");
                    UserBitFunctionSetting d = new UserBitFunctionSetting();

                    // Bit switches accept only bit devices, and the lamp group is hidden for this
                    // dialog.
                    d.SET_CONTROLTYPE(ReferenceFileFunc.GetRefInfo(ReferenceFileFunc.GetKeyList(Pdata.TargetMachine, ObjectList.GraphicBitSwitch), ReferenceFileFunc.GRAPHICBITSWITCH_BASE_CONTROLTYPE));
                    d.Load(Pdata,Data.Bit, new List<DeviceCodeArea>() { DeviceCodeArea.Bit });
                    d.grlamp.Visibility = Visibility.Collapsed;
                    Main.Child = d;
                    break;
                case FunctionObjectType.WordMemory:
                    this.Title = Module.GetAppResource("__SYS_1925", "워드 스위치 설정");
                    UserWordFunctionSetting ww = new UserWordFunctionSetting();

                    // Word switches accept only the USInt, SInt, Word and LWord device areas.
                    var word = ReferenceFileFunc.GetKeyList(Pdata.TargetMachine, ObjectList.GraphicWordSwitch);
                    ww.SET_AddressNumberDataType(ReferenceFileFunc.GetRefInfo(word, ReferenceFileFunc.GRAPHICWORDSWITCH_BASE_DEVICETYPE));
                    ww.SET_FuntionType(ReferenceFileFunc.GetRefInfo(word, ReferenceFileFunc.GRAPHICWORDSWITCH_BASE_FUNTIONTYPE));
                    ww.SET_DATA_KINDS(ReferenceFileFunc.GetRefInfo(word, ReferenceFileFunc.GRAPHICWORDSWITCH_BASE_DATA_KINDS));
                    ww.SET_DATA_STATIC(ReferenceFileFunc.GetRefInfo(word, ReferenceFileFunc.GRAPHICWORDSWITCH_BASE_DATA_STATIC));
                    ww.SET_NUMERUP_DATATYPE(ReferenceFileFunc.GetRefInfo(word, ReferenceFileFunc.GRAPHICWORDSWITCH_BASE_NUMERUP_DATATYPE));
                    ww.SET_NUMERUP_LENPOS(ReferenceFileFunc.GetRefInfo(word, ReferenceFileFunc.GRAPHICWORDSWITCH_BASE_NUMERUP_LENPOS));
                    // All SET_ calls are made before Load, so the loaded values are checked
                    // against the allowed options.
                    ww.Load(Pdata, Data.Word, new List<DeviceCodeArea>() { DeviceCodeArea.USInt, DeviceCodeArea.SInt, DeviceCodeArea.Word, DeviceCodeArea.LWord });
                    Main.Child = ww;
                    break;
                case FunctionObjectType.ScreenChange:
                    this.Title = Module.GetAppResource("__SYS_1926", "창전환 스위치 설정");
                    UserScreenChangeSetting u = new UserScreenChangeSetting();
                    var scrn = ReferenceFileFunc.GetKeyList(Pdata.TargetMachine, ObjectList.GraphicScreenChangeSw);
                    u.SET_GRAPHICSCREENCHANGESW_SCREENFUNCTION(ReferenceFileFunc.GetRefInfo(scrn, ReferenceFileFunc.GRAPHICSCREENCHANGESW_SCREENFUNCTION));
                    u.SET_GRAPHICSCREENCHANGESW_SCREENFUNCTION_FIXEDSCREEN(ReferenceFileFunc.GetRefInfo(scrn, ReferenceFileFunc.GRAPHICSCREENCHANGESW_SCREENFUNCTION_FIXEDSCREEN));
                    u.SET_GRAPHICSCREENCHANGESW_SCREENFUNCTION_FIXEDSCREENBUTTON(ReferenceFileFunc.GetRefInfo(scrn, ReferenceFileFunc.GRAPHICSCREENCHANGESW_SCREENFUNCTION_FIXEDSCREENBUTTON));
                    u.Load(Pdata, Data.ScreenChange);
                    Main.Child = u;
                    break;
                case FunctionObjectType.Special:
                    this.Title = Module.GetAppResource("__SYS_1927", "특수 스위치 설정");
                    UserGraphicSpecialSetting us = new UserGraphicSpecialSetting();
                    var spec = ReferenceFileFunc.GetKeyList(Pdata.TargetMachine, ObjectList.GraphicSpecial);
                    us.SET_GraphicSpecial_BASE_FunctionType(ReferenceFileFunc.GetRefInfo(spec,
                        ReferenceFileFunc.GRAPHICSPECIAL_BASE_FUNCTIONTYPE));
                    us.SET_GraphicSpecial_BASE_FunctionType_LargeTypeItems(ReferenceFileFunc.GetRefInfo(spec,
                        ReferenceFileFunc.GRAPHICSPECIAL_BASE_FUNCTIONTYPE_LARGETYPEITEMS));
                    us.SET_GraphicSpecial_BASE_FunctionType_SmallItem(ReferenceFileFunc.GetRefInfo(spec,
                        ReferenceFileFunc.GRAPHICSPECIAL_BASE_FUNCTIONTYPE_SMALLITEM));
                    us.SET_GraphicSpecial_BASE_FunctionType_SmallItem_HistoryExplore(ReferenceFileFunc.GetRefInfo(spec,
                        ReferenceFileFunc.GRAPHICSPECIAL_BASE_FUNCTIONTYPE_SMALLITEM_HISTORYEXPLORE));
                    us.SET_GraphicSpecial_BASE_FunctionType_SmallItem_AlrarmExplore_Sub(ReferenceFileFunc.GetRefInfo(spec,
                        ReferenceFileFunc.GRAPHICSPECIAL_BASE_FUNCTIONTYPE_SMALLITEM_ALRARMEXPLORE_SUB));
                    us.SET_GraphicSpecial_BASE_FunctionType_SmallItem_LoggingTrend_Sub(ReferenceFileFunc.GetRefInfo(spec,
                        ReferenceFileFunc.GRAPHICSPECIAL_BASE_FUNCTIONTYPE_SMALLITEM_LOGGINGTREND_SUB));
                    us.SET_GraphicSpecial_BASE_FunctionType_SmallItem_LoggingTable_Sub(ReferenceFileFunc.GetRefInfo(spec,
                        ReferenceFileFunc.GRAPHICSPECIAL_BASE_FUNCTIONTYPE_SMALLITEM_LOGGINGTABLE_SUB));
                    us.SET_GraphicSpecial_BASE_FunctionType_SmallItem_SystemLoggingTable_Sub(ReferenceFileFunc.GetRefInfo(spec,
                        ReferenceFileFunc.GRAPHICSPECIAL_BASE_FUNCTIONTYPE_SMALLITEM_SYSTEMLOGGINGTABLE_SUB));
                    us.SET_GraphicSpecial_BASE_FunctionType_SmallItem_RecipeEditor_Sub(ReferenceFileFunc.GetRefInfo(spec,
                        ReferenceFileFunc.GRAPHICSPECIAL_BASE_FUNCTIONTYPE_SMALLITEM_RECIPEEDITOR_SUB));
                    us.SET_GraphicSpecial_BASE_FunctionType_SmallItem_FileManager_Sub(ReferenceFileFunc.GetRefInfo(spec,
                        ReferenceFileFunc.GRAPHICSPECIAL_BASE_FUNCTIONTYPE_SMALLITEM_FILEMANAGER_SUB));
                    us.SET_GraphicSpecial_BASE_FunctionType_SmallItem_Filelist_Sub(ReferenceFileFunc.GetRefInfo(spec,
                        ReferenceFileFunc.GRAPHICSPECIAL_BASE_FUNCTIONTYPE_SMALLITEM_FILELIST_SUB));
                    us.SET_GraphicSpecial_BASE_FunctionType_SmallItem_Multimedia_Sub(ReferenceFileFunc.GetRefInfo(spec,
                        ReferenceFileFunc.GRAPHICSPECIAL_BASE_FUNCTIONTYPE_SMALLITEM_MULTIMEDIA_SUB));
                    us.SET_GraphicSpecial_BASE_FunctionType_SmallItem_Another_Sub(ReferenceFileFunc.GetRefInfo(spec,
                        ReferenceFileFunc.GRAPHICSPECIAL_BASE_FUNCTIONTYPE_SMALLITEM_ANOTHER_SUB));
                    us.SET_GraphicSpecial_BASE_FunctionType_SmallItem_ControlKey_Sub(ReferenceFileFunc.GetRefInfo(spec,
                        ReferenceFileFunc.GRAPHICSPECIAL_BASE_FUNCTIONTYPE_SMALLITEM_CONTROLKEY_SUB));

                    // The type selector is disabled, so the special function type cannot be
                    // changed here.
                    us.txtextypes.IsEnabled = false;
                    us.Load(Data.Special, Pdata);
                    Main.Child = us;
                    break;
            }
        }

        /// <summary>
        /// Word switches of type Security skip the project check and close at once; every other
        /// type must pass GraphicMultiSwitchInVaildCheck_FunctionObjectSetting against this screen.
        /// </summary>
        private void btnokay_Click(object sender, MouseButtonEventArgs e)
        {
            if (Data.FunctionType == FunctionObjectType.WordMemory)
            {
                if (Data.Word.FuntionType == WordFunctionType.Security)
                {

                }
                else
                {
                    var result = main.GraphicMultiSwitchInVaildCheck_FunctionObjectSetting(Pdata, Data, ScData);
                    if (!result.isSuccess)
                    {
                        MessageBoxEx.Show(result.ErrorMeg, MessageBoxButton.OK, MessageBoxImage.Error);
                        return;
                    }
                }
            }
            else
            {
                var result = main.GraphicMultiSwitchInVaildCheck_FunctionObjectSetting(Pdata, Data, ScData);
                if (!result.isSuccess)
                {
                    MessageBoxEx.Show(result.ErrorMeg, MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
            }


            this.DialogResult = true;
            this.Close();
        }

        private void btncancel_Click(object sender, MouseButtonEventArgs e)
        {
            this.DialogResult = false;
            this.Close();
        }

        /// <summary>
        /// The handlers are called with null sender and null args, and neither uses them. Enter is
        /// not marked handled here.
        /// </summary>
        protected override void OnKeyUp(System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                btnokay_Click(null, null);
            }
            else if (e.Key == Key.Escape)
            {
                btncancel_Click(null, null);
            }
            base.OnKeyUp(e);
        }
    }
}
