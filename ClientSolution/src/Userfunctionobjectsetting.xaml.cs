/*
 * Shows one function-object editor inside the main border, picked by the setting's function type.
 * Callers assign the public ReferenceStruct fields and BitRemoveValueType first. Load creates any
 * missing sub-setting, builds the matching child control, passes it the relevant layout references
 * and the project, loads the sub-setting and makes it main's child. A second overload builds a new
 * bit setting from a lamp flag and condition for a bit lamp added to a graphic. Each call replaces
 * the previous child, so the last Load decides what is shown.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using LibrarySolution;
using sydetro;
using sydetro.Wpf.Tool.UI;

namespace ClientSolution
{
    /// <summary>
    /// Userfunctionobjectsetting.xaml の相互作用ロジック
    /// </summary>
    public partial class UserFunctionObjectSetting : UserControl
    {
        /// <summary>
        /// Setting being edited. Only the sub-object that matches its FunctionType is created or
        /// shown by Load.
        /// </summary>
        FunctionObjectSetting Data;
        ProjectData Pdata;
        /// <summary>
        /// Backing field for BitRemoveValueType. It stays null until a caller sets it, and it is
        /// handed to the bit editor unchanged.
        /// </summary>
        List<NumberValueType> _BitRemoveValueType;

        /// <summary>
        /// Layout references forwarded to the child editors. They are read only while Load runs, so
        /// each must be assigned beforehand, and any left unassigned reaches the child as null.
        /// Which ones are used depends on the function type: this first group goes to the bit
        /// editor and the next group to the word editor.
        /// </summary>
        public ReferenceStruct SET_CONTROLTYPE;
        public ReferenceStruct SET_BASE_LAMPCONDITION_GROUPBOX;
        public ReferenceStruct SET_BASE_LAMPCONDITION_USED;
        public ReferenceStruct SET_LAMPCONDITION_TRANSTYPE;
        public ReferenceStruct SET_LAMPCONDITION_USEDOFFSET;
        public ReferenceStruct SET_FuntionType;
        public ReferenceStruct SET_DATA_KINDS;
        public ReferenceStruct SET_DATA_STATIC;
        public ReferenceStruct SET_NUMERUP_DATATYPE;
        public ReferenceStruct SET_NUMERUP_LENPOS;
        public ReferenceStruct SET_WORDCONTROLTYPE;
        /// <summary>
        /// Screen-change references, passed only to the screen-change editor.
        /// </summary>
        public ReferenceStruct SET_GRAPHICSCREENCHANGESW_SCREENFUNCTION;
        public ReferenceStruct SET_GRAPHICSCREENCHANGESW_SCREENFUNCTION_FIXEDSCREEN;
        public ReferenceStruct SET_GRAPHICSCREENCHANGESW_SCREENFUNCTION_FIXEDSCREENBUTTON;
        /// <summary>
        /// Special references, all forwarded to the special editor: one for the function type, one
        /// for large items and one for each small-item kind.
        /// </summary>
        public ReferenceStruct SET_GraphicSpecial_BASE_FunctionType;
        public ReferenceStruct SET_GraphicSpecial_BASE_FunctionType_LargeTypeItems;
        public ReferenceStruct SET_GraphicSpecial_BASE_FunctionType_SmallItem;
        public ReferenceStruct SET_GraphicSpecial_BASE_FunctionType_SmallItem_HistoryExplore;
        public ReferenceStruct SET_GraphicSpecial_BASE_FunctionType_SmallItem_AlrarmExplore_Sub;
        public ReferenceStruct SET_GraphicSpecial_BASE_FunctionType_SmallItem_LoggingTrend_Sub;
        public ReferenceStruct SET_GraphicSpecial_BASE_FunctionType_SmallItem_LoggingTable_Sub;
        public ReferenceStruct SET_GraphicSpecial_BASE_FunctionType_SmallItem_SystemLoggingTable_Sub;
        public ReferenceStruct SET_GraphicSpecial_BASE_FunctionType_SmallItem_RecipeEditor_Sub;
        public ReferenceStruct SET_GraphicSpecial_BASE_FunctionType_SmallItem_FileManager_Sub;
        public ReferenceStruct SET_GraphicSpecial_BASE_FunctionType_SmallItem_Filelist_Sub;
        public ReferenceStruct SET_GraphicSpecial_BASE_FunctionType_SmallItem_Multimedia_Sub;
        public ReferenceStruct SET_GraphicSpecial_BASE_FunctionType_SmallItem_Another_Sub;
        public ReferenceStruct SET_GraphicSpecial_BASE_FunctionType_SmallItem_ControlKey_Sub;
        /// <summary>
        /// Bit-window and word-window references, each passed only to its own window editor.
        /// </summary>
        public ReferenceStruct SET_GRAPHICBITWINDOWS_GROUPBOX;
        public ReferenceStruct SET_GRAPHICBITWINDOWS_WINDWOSTYPE;
        public ReferenceStruct SET_GRAPHICBITWINDOWS_POPUPTYPE;
        public ReferenceStruct SET_GRAPHICBITWINDOWS_WINDOWSALIGN;
        public ReferenceStruct SET_GRAPHICWORDWINDOWS_NumberDataType;
        public ReferenceStruct SET_GRAPHICWORDWINDOWS_GROUPBOX;
        public ReferenceStruct SET_GRAPHICWORDWINDOWS_WINDOWSPOPUPTYPE;
        public ReferenceStruct SET_GRAPHICWORDWINDOWS_WINDOWCONDITION;
        public ReferenceStruct SET_GRAPHICWORDWINDOWS_WINDOWSALIGN;
        public ReferenceStruct SET_GRAPHICWORDWINDOWS_STATEMAXCOUNTER;

        public UserFunctionObjectSetting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 生成時
        /// </summary>
        public void Load(ProjectData m_Pdata, FunctionObjectSetting _Data)
        {
            // Stored before the switch, so the fields always describe the setting behind the
            // control being built.
            Data = _Data;
            Pdata = m_Pdata;

            // Types not listed here assign no child, so main keeps whatever editor an earlier Load
            // put there.
            switch (_Data.FunctionType)
            {
                case FunctionObjectType.Bit:
                    // A missing sub-setting is created and attached to Data before the editor
                    // loads it, so the editor always receives an object and the new object stays
                    // with the setting.
                    if (Data.Bit == null)
                        Data.Bit = new BitFunction();
                    var ctrlBit = new UserBitFunctionSetting();

                    ctrlBit.SET_CONTROLTYPE(SET_CONTROLTYPE);
                    ctrlBit.SET_BASE_LAMPCONDITION_GROUPBOX(SET_BASE_LAMPCONDITION_GROUPBOX);
                    ctrlBit.SET_BASE_LAMPCONDITION_USED(SET_BASE_LAMPCONDITION_USED);
                    ctrlBit.SET_LAMPCONDITION_TRANSTYPE(SET_LAMPCONDITION_TRANSTYPE);
                    ctrlBit.SET_GRAPHICBITSWITCH_BASE_LAMPCONDITION_USEDOFFSET(SET_LAMPCONDITION_USEDOFFSET);

                    // Read through the property at this point, so it must be set before Load.
                    // Assigning a new list afterwards does not reach this editor.
                    ctrlBit.RemoveValueType = BitRemoveValueType;

                    // The bit editor is offered only the Bit device area. The word editor below
                    // also gets Word, ExtraConstant and Indirect.
                    ctrlBit.Load(Pdata, Data.Bit, new List<DeviceCodeArea>() { DeviceCodeArea.Bit });

                    // Setting Child replaces any editor from an earlier Load.
                    main.Child = ctrlBit;
                    break;

                case FunctionObjectType.Word:
                    if (Data.Word == null)
                        Data.Word = new WordFunction();

                    var ctrlWord = new UserWordFunctionSetting();

                    ctrlWord.SET_FuntionType(SET_FuntionType);
                    ctrlWord.SET_DATA_KINDS(SET_DATA_KINDS);
                    ctrlWord.SET_DATA_STATIC(SET_DATA_STATIC);
                    ctrlWord.SET_NUMERUP_DATATYPE(SET_NUMERUP_DATATYPE);
                    ctrlWord.SET_NUMERUP_LENPOS(SET_NUMERUP_LENPOS);
                    // The word control-type reference goes to the editor's address number-type
                    // setter, which has a different name from the field.
                    ctrlWord.SET_AddressNumberDataType(SET_WORDCONTROLTYPE);

                    ctrlWord.Load(Pdata, Data.Word, new List<DeviceCodeArea>() { DeviceCodeArea.Bit, DeviceCodeArea.Word, DeviceCodeArea.ExtraConstant, DeviceCodeArea.Indirect });

                    main.Child = ctrlWord;
                    break;

                case FunctionObjectType.ScreenChange:
                    if (Data.ScreenChange == null)
                        Data.ScreenChange = new ScreenChangeFunction();

                    var ctrlScreenChange = new UserScreenChangeSetting();

                    ctrlScreenChange.SET_GRAPHICSCREENCHANGESW_SCREENFUNCTION(SET_GRAPHICSCREENCHANGESW_SCREENFUNCTION);
                    ctrlScreenChange.SET_GRAPHICSCREENCHANGESW_SCREENFUNCTION_FIXEDSCREEN(SET_GRAPHICSCREENCHANGESW_SCREENFUNCTION_FIXEDSCREEN);
                    ctrlScreenChange.SET_GRAPHICSCREENCHANGESW_SCREENFUNCTION_FIXEDSCREENBUTTON(SET_GRAPHICSCREENCHANGESW_SCREENFUNCTION_FIXEDSCREENBUTTON);

                    ctrlScreenChange.Load(Pdata, Data.ScreenChange);

                    main.Child = ctrlScreenChange;
                    break;

                case FunctionObjectType.Special:
                    if (Data.Special == null)
                        Data.Special = new SpecialFunction();

                    var ctrlSpecial = new UserGraphicSpecialSetting();

                    ctrlSpecial.SET_GraphicSpecial_BASE_FunctionType(SET_GraphicSpecial_BASE_FunctionType);
                    ctrlSpecial.SET_GraphicSpecial_BASE_FunctionType_LargeTypeItems(SET_GraphicSpecial_BASE_FunctionType_LargeTypeItems);
                    ctrlSpecial.SET_GraphicSpecial_BASE_FunctionType_SmallItem(SET_GraphicSpecial_BASE_FunctionType_SmallItem);

                    ctrlSpecial.SET_GraphicSpecial_BASE_FunctionType_SmallItem_HistoryExplore(SET_GraphicSpecial_BASE_FunctionType_SmallItem_HistoryExplore);
                    ctrlSpecial.SET_GraphicSpecial_BASE_FunctionType_SmallItem_AlrarmExplore_Sub(SET_GraphicSpecial_BASE_FunctionType_SmallItem_AlrarmExplore_Sub);
                    ctrlSpecial.SET_GraphicSpecial_BASE_FunctionType_SmallItem_LoggingTrend_Sub(SET_GraphicSpecial_BASE_FunctionType_SmallItem_LoggingTrend_Sub);
                    ctrlSpecial.SET_GraphicSpecial_BASE_FunctionType_SmallItem_LoggingTable_Sub(SET_GraphicSpecial_BASE_FunctionType_SmallItem_LoggingTable_Sub);
                    ctrlSpecial.SET_GraphicSpecial_BASE_FunctionType_SmallItem_SystemLoggingTable_Sub(SET_GraphicSpecial_BASE_FunctionType_SmallItem_SystemLoggingTable_Sub);
                    ctrlSpecial.SET_GraphicSpecial_BASE_FunctionType_SmallItem_RecipeEditor_Sub(SET_GraphicSpecial_BASE_FunctionType_SmallItem_RecipeEditor_Sub);
                    ctrlSpecial.SET_GraphicSpecial_BASE_FunctionType_SmallItem_FileManager_Sub(SET_GraphicSpecial_BASE_FunctionType_SmallItem_FileManager_Sub);
                    ctrlSpecial.SET_GraphicSpecial_BASE_FunctionType_SmallItem_Filelist_Sub(SET_GraphicSpecial_BASE_FunctionType_SmallItem_Filelist_Sub);
                    ctrlSpecial.SET_GraphicSpecial_BASE_FunctionType_SmallItem_Multimedia_Sub(SET_GraphicSpecial_BASE_FunctionType_SmallItem_Multimedia_Sub);
                    ctrlSpecial.SET_GraphicSpecial_BASE_FunctionType_SmallItem_Another_Sub(SET_GraphicSpecial_BASE_FunctionType_SmallItem_Another_Sub);
                    ctrlSpecial.SET_GraphicSpecial_BASE_FunctionType_SmallItem_ControlKey_Sub(SET_GraphicSpecial_BASE_FunctionType_SmallItem_ControlKey_Sub);
                    // Unlike the other editors, the special editor takes the setting first and the
                    // project second.
                    ctrlSpecial.Load(Data.Special, Pdata);

                    main.Child = ctrlSpecial;
                    break;

                case FunctionObjectType.BitWindow:
                    if (Data.BitWindow == null)
                        Data.BitWindow = new BitWindowSetting();

                    var ctrlBitWindow = new UserBitWindowSetting();

                    ctrlBitWindow.SET_GRAPHICBITWINDOWS_GROUPBOX(SET_GRAPHICBITWINDOWS_GROUPBOX);
                    ctrlBitWindow.SET_GRAPHICBITWINDOWS_WINDWOSTYPE(SET_GRAPHICBITWINDOWS_WINDWOSTYPE);
                    ctrlBitWindow.SET_GRAPHICBITWINDOWS_POPUPTYPE(SET_GRAPHICBITWINDOWS_POPUPTYPE);
                    ctrlBitWindow.SET_GRAPHICBITWINDOWS_WINDOWSALIGN(SET_GRAPHICBITWINDOWS_WINDOWSALIGN);

                    ctrlBitWindow.Load(Pdata, Data.BitWindow);

                    main.Child = ctrlBitWindow;
                    break;

                case FunctionObjectType.WordWindow:
                    if (Data.WordWindow == null)
                        Data.WordWindow = new WordWindowSetting();

                    var ctrlWordWindow = new UserWordWindowSetting();

                    ctrlWordWindow.SET_GRAPHICWORDWINDOWS_NumberDataType(SET_GRAPHICWORDWINDOWS_NumberDataType);
                    ctrlWordWindow.SET_GRAPHICWORDWINDOWS_GROUPBOX(SET_GRAPHICWORDWINDOWS_GROUPBOX);
                    ctrlWordWindow.SET_GRAPHICWORDWINDOWS_WINDOWSPOPUPTYPE(SET_GRAPHICWORDWINDOWS_WINDOWSPOPUPTYPE);
                    ctrlWordWindow.SET_GRAPHICWORDWINDOWS_WINDOWCONDITION(SET_GRAPHICWORDWINDOWS_WINDOWCONDITION);
                    ctrlWordWindow.SET_GRAPHICWORDWINDOWS_WINDOWSALIGN(SET_GRAPHICWORDWINDOWS_WINDOWSALIGN);
                    ctrlWordWindow.SET_GRAPHICWORDWINDOWS_STATEMAXCOUNTER(SET_GRAPHICWORDWINDOWS_STATEMAXCOUNTER);

                    ctrlWordWindow.Load(Pdata, Data.WordWindow);

                    main.Child = ctrlWordWindow;
                    break;
            }
        }

        /// <summary>
        /// ビットランプをGraphicに追加した際の生成時
        /// </summary>
        public void Load(ProjectData m_Pdata, bool useLamp, BoolCondition condition)
        {
            // Always starts from a new setting, so any setting from an earlier Load is dropped.
            // FunctionType is not assigned here.
            Data = new FunctionObjectSetting();
            Data.Bit = new BitFunction();

            Data.Bit.UseLamp = useLamp;
            Data.Bit.LampCondition = condition;
            

            Pdata = m_Pdata;            

            if (Data.Bit == null)
                Data.Bit = new BitFunction();

            // From here the steps match the bit case of the other Load, with the same layout
            // references, BitRemoveValueType and Bit device area.
            var ctrlBit = new UserBitFunctionSetting();

            ctrlBit.SET_CONTROLTYPE(SET_CONTROLTYPE);
            ctrlBit.SET_BASE_LAMPCONDITION_GROUPBOX(SET_BASE_LAMPCONDITION_GROUPBOX);
            ctrlBit.SET_BASE_LAMPCONDITION_USED(SET_BASE_LAMPCONDITION_USED);
            ctrlBit.SET_LAMPCONDITION_TRANSTYPE(SET_LAMPCONDITION_TRANSTYPE);
            ctrlBit.SET_GRAPHICBITSWITCH_BASE_LAMPCONDITION_USEDOFFSET(SET_LAMPCONDITION_USEDOFFSET);

            ctrlBit.RemoveValueType = BitRemoveValueType;

            ctrlBit.Load(Pdata, Data.Bit, new List<DeviceCodeArea>() { DeviceCodeArea.Bit });

            // The new bit setting is reachable only through this editor and the Data field, since
            // no caller-supplied setting is involved.
            main.Child = ctrlBit;
        }


        /// <summary>
        /// Plain wrapper over its field. Assign it before either Load so it affects the bit editor.
        /// </summary>
        public List<NumberValueType> BitRemoveValueType
        {
            get { return _BitRemoveValueType; }
            set { _BitRemoveValueType = value; }
        }
    }
}
