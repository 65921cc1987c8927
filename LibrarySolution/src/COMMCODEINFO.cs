/*
 * Holds data shared across the whole application domain: seven integer limits fixed at compile
 * time, one List<TextBoxExSimple> per record or setting kind, a Type array and a
 * List<CommCodeData>. None of the fields has an initializer, so every list and the array read as
 * null until some assignment runs. Once a field is assigned, all readers share that one object.
 * Adding to or clearing a list is seen by every holder of the reference, while replacing the field
 * only affects code that reads the field again. The fields are public and not readonly, and
 * nothing here locks them, so assignment and List mutation from several threads need outside
 * coordination.
 */
using System;
using System.Collections.Generic;
using sydetro;
using sydetro.Type;

#pragma warning disable SA1201 // Elements should appear in the correct order

namespace LibrarySolution
{
    public static partial class COMMCODEINFO
    {
        /// <summary>
        /// All seven limits are const, so the compiler copies their values into each call site. If
        /// another assembly was built while MaxMachineName was 32 and the value here becomes 64,
        /// that assembly keeps using 32 until it is rebuilt.
        /// </summary>
        public const int MAXAniPauseResume = 1000;
        /// <summary>
        /// Equal to MAXAniPauseResume but a separate constant, so changing one value leaves the
        /// other at 1000. Code that depends on the two matching has to change both.
        /// </summary>
        public const int MAXAniStartEnd = 1000;
        /// <summary>
        /// As a const, this value can serve as a switch case label, an attribute argument or a
        /// default parameter value, none of which a static readonly field could fill.
        /// </summary>
        public const int MaxGraphicsLayer = 1000;
        /// <summary>
        /// The only limit here at 32 rather than 1000. It is an int, so it compares directly with a
        /// length, e.g. a 33-character name gives 33 &gt; MaxMachineName as true.
        /// </summary>
        public const int MaxMachineName = 32;
        /// <summary>
        /// Shares the value 1000 with MAXRatationAni. A loop written with i &lt; MAXMoveAni runs
        /// 1000 times over indices 0 to 999, while i &lt;= MAXMoveAni would run 1001 times.
        /// </summary>
        public const int MAXMoveAni = 1000;
        /// <summary>
        /// Kept apart from MAXMoveAni despite the equal value, so each limit can change on its own.
        /// An array sized new T[MAXRatationAni] has valid indices 0 through 999.
        /// </summary>
        public const int MAXRatationAni = 1000;
        /// <summary>
        /// Value 18, unlike the 1000s and the 32 above. Because constants fold, an expression such
        /// as MAXSTRUCTVERSION + 1 becomes 19 at compile time in the calling code.
        /// </summary>
        public const int MAXSTRUCTVERSION = 18;

        #region AllProperty

        #region OffsetInfo

        /// <summary>
        /// Every AllProperty_ list below has no initializer; GetPropertyInfo fills it
        /// (SystemCOMMCODEINFO.FillPropertyInfo) the first time its class asks for it.
        /// </summary>
        public static List<TextBoxExSimple> AllProperty_OffsetInfo;

        #endregion OffsetInfo

        #region Comm_OtherSetting

        /// <summary>
        /// Its region is labelled Comm_OtherSetting while the field has no Comm_ prefix, so a text
        /// search on the region label won't match the field name.
        /// </summary>
        public static List<TextBoxExSimple> AllProperty_OtherSetting;

        #endregion Comm_OtherSetting

        #region Comm_FileReceiveComplte

        /// <summary>
        /// Reading Count or running foreach on this field before it is assigned throws
        /// NullReferenceException, because the default value of a reference field is null.
        /// </summary>
        public static List<TextBoxExSimple> AllProperty_Comm_FileReceiveComplte;

        #endregion Comm_FileReceiveComplte

        #region Comm_FileSendComplte

        /// <summary>
        /// Assigning a new list here does not update copies of the old reference that other code
        /// stored in locals or fields. Those copies keep seeing the old list's contents.
        /// </summary>
        public static List<TextBoxExSimple> AllProperty_Comm_FileSendComplte;

        #endregion Comm_FileSendComplte

        #region Comm_HW_DownloadStartResponse

        /// <summary>
        /// Two of these fields can point at the same list object if one is assigned from another.
        /// Nothing here prevents that, and an Add through either name then shows in both.
        /// </summary>
        public static List<TextBoxExSimple> AllProperty_Comm_HW_DownloadStartResponse;

        #endregion Comm_HW_DownloadStartResponse

        #region Comm_Hw_OneFileReceiveComplete

        /// <summary>
        /// List&lt;T&gt; accepts duplicates, so adding the same item twice yields two entries, and
        /// Count counts both.
        /// </summary>
        public static List<TextBoxExSimple> AllProperty_Comm_Hw_OneFileReceiveComplete;

        #endregion Comm_Hw_OneFileReceiveComplete

        #region Comm_Hw_ReadyToReceive

        /// <summary>
        /// Adding or removing items while other code is enumerating this list with foreach makes
        /// that enumeration throw InvalidOperationException on its next step.
        /// </summary>
        public static List<TextBoxExSimple> AllProperty_Comm_Hw_ReadyToReceive;

        #endregion Comm_Hw_ReadyToReceive

        #region Comm_Hw_RequestPassword

        /// <summary>
        /// Concurrent reads of a List&lt;T&gt; work when no thread writes. An Add racing with
        /// another Add or with a read can leave the internal array inconsistent, so writers need
        /// one lock that every user of the list takes.
        /// </summary>
        public static List<TextBoxExSimple> AllProperty_Comm_Hw_RequestPassword;

        #endregion Comm_Hw_RequestPassword

        #region Comm_HW_SendFileAck

        /// <summary>
        /// Because this is a field rather than a property, it can be passed by ref. A one-time
        /// assignment across threads can therefore use Interlocked.CompareExchange(ref
        /// AllProperty_Comm_HW_SendFileAck, newList, null), which stores newList only while the
        /// field is still null.
        /// </summary>
        public static List<TextBoxExSimple> AllProperty_Comm_HW_SendFileAck;

        #endregion Comm_HW_SendFileAck

        #region Comm_PasswordValid

        /// <summary>
        /// Turning any of these fields into a property would change the compiled member kind.
        /// Assemblies built against the field would then fail with MissingFieldException until
        /// rebuilt.
        /// </summary>
        public static List<TextBoxExSimple> AllProperty_Comm_PasswordValid;

        #endregion Comm_PasswordValid

        #region Comm_ReadyToSend

        /// <summary>
        /// Marking this field readonly would limit assignment to a static initializer or static
        /// constructor of this class, so any assignment made elsewhere would stop compiling.
        /// </summary>
        public static List<TextBoxExSimple> AllProperty_Comm_ReadyToSend;

        #endregion Comm_ReadyToSend

        #region Comm_SendPassword

        /// <summary>
        /// Clear empties the list in place, so every holder of the reference sees zero items.
        /// Setting the field to null or to a new list leaves holders of the old reference
        /// untouched.
        /// </summary>
        public static List<TextBoxExSimple> AllProperty_Comm_SendPassword;

        #endregion Comm_SendPassword

        #region Comm_Sw_FileSendStart

        /// <summary>
        /// Capacity doubles when Count reaches it. A list created with capacity 4 reallocates to 8
        /// on the fifth Add, so passing a known size to the constructor avoids the copying.
        /// </summary>
        public static List<TextBoxExSimple> AllProperty_Comm_Sw_FileSendStart;

        #endregion Comm_Sw_FileSendStart

        #region Comm_SW_SendFilePacket

        /// <summary>
        /// Indexing with [i] requires 0 &lt;= i &lt; Count. For a list of 3 items, index 3 throws
        /// ArgumentOutOfRangeException rather than returning a default.
        /// </summary>
        public static List<TextBoxExSimple> AllProperty_Comm_SW_SendFilePacket;

        #endregion Comm_SW_SendFilePacket

        #region Comm_written_defaultdata

        /// <summary>
        /// The surrounding region is labelled Comm_written_defaultdata, not CommandResult, so a
        /// search by the region label will not find this field name, nor the reverse.
        /// </summary>
        public static List<TextBoxExSimple> AllProperty_CommandResult;

        #endregion Comm_written_defaultdata

        #region Comm_SW_DownloadStart

        /// <summary>
        /// Insert at index 0 shifts every existing entry up by one, so positions recorded before
        /// the insert point at different items afterwards.
        /// </summary>
        public static List<TextBoxExSimple> AllProperty_Comm_SW_DownloadStart;

        #endregion Comm_SW_DownloadStart

        #region Comm_SW_OneFileSendComplete

        /// <summary>
        /// Remove deletes only the first entry equal to its argument under the element type's
        /// default equality, and it returns false when nothing matches. Later duplicates stay in
        /// place.
        /// </summary>
        public static List<TextBoxExSimple> AllProperty_Comm_SW_OneFileSendComplete;

        #endregion Comm_SW_OneFileSendComplete

        #region Comm_Hw_ReadyToReceive_Ack

        /// <summary>
        /// Sort needs TextBoxExSimple to be comparable, or an explicit comparer; otherwise it
        /// throws InvalidOperationException. List&lt;T&gt;.Sort is not stable, so entries that
        /// compare equal may swap order.
        /// </summary>
        public static List<TextBoxExSimple> AllProperty_Comm_Hw_ReadyToReceive_Ack;

        #endregion Comm_Hw_ReadyToReceive_Ack

        #region TestData

        /// <summary>
        /// Contents last for the lifetime of the application domain, and nothing here resets them.
        /// Code that runs twice sees what the first run left unless it clears or reassigns the
        /// list.
        /// </summary>
        public static List<TextBoxExSimple> AllProperty_TestData;

        #endregion TestData

        #region Comm_Sw_UploadStart

        /// <summary>
        /// Exposing the list itself lets callers change its contents directly. A wrapper from
        /// AsReadOnly() would reflect later changes but reject Add and Remove.
        /// </summary>
        public static List<TextBoxExSimple> AllProperty_Comm_Sw_UploadStart;

        #endregion Comm_Sw_UploadStart

        #region Comm_HW_UploadStartResponse

        /// <summary>
        /// Inserting or removing near the front costs time proportional to Count because later
        /// entries move. Add at the end is usually constant time.
        /// </summary>
        public static List<TextBoxExSimple> AllProperty_Comm_HW_UploadStartResponse;

        #endregion Comm_HW_UploadStartResponse

        #region Comm_Sw_RequestFile

        /// <summary>
        /// A null check and an assignment done as two separate steps can race. Two threads may both
        /// see null and both assign; the later assignment wins, and items added to the first list
        /// are lost.
        /// </summary>
        public static List<TextBoxExSimple> AllProperty_Comm_Sw_RequestFile;

        #endregion Comm_Sw_RequestFile

        #region Comm_Sw_ReadDeviceInfo

        /// <summary>
        /// Find and FindIndex scan from index 0 and stop at the first match, so with duplicates
        /// only the earliest is returned. FindIndex returns -1 when nothing matches.
        /// </summary>
        public static List<TextBoxExSimple> AllProperty_Comm_Sw_ReadDeviceInfo;

        #endregion Comm_Sw_ReadDeviceInfo

        #region Comm_HW_ReadDeviceInfoResponse

        /// <summary>
        /// Contains and IndexOf run a linear scan, so a membership check costs time proportional to
        /// Count, e.g. up to 500 comparisons for a 500-item list.
        /// </summary>
        public static List<TextBoxExSimple> AllProperty_Comm_HW_ReadDeviceInfoResponse;

        #endregion Comm_HW_ReadDeviceInfoResponse

        #region Comm_Sw_WriteDeviceInfo

        /// <summary>
        /// AddRange appends in the source's order after the existing items. Adding two items to a
        /// list of 3 puts them at indices 3 and 4.
        /// </summary>
        public static List<TextBoxExSimple> AllProperty_Comm_Sw_WriteDeviceInfo;

        #endregion Comm_Sw_WriteDeviceInfo

        #region Comm_HW_WriteDeviceInfoResponse

        /// <summary>
        /// RemoveAll returns how many entries it removed and compacts the rest in order. After
        /// removing 2 of 5 items, the survivors sit at indices 0 to 2.
        /// </summary>
        public static List<TextBoxExSimple> AllProperty_Comm_HW_WriteDeviceInfoResponse;

        #endregion Comm_HW_WriteDeviceInfoResponse

        #region PLCData

        /// <summary>
        /// Because the class is static, it cannot be instantiated or used as a type argument, so
        /// these fields are reached only through the class name.
        /// </summary>
        public static List<TextBoxExSimple> AllProperty_PLCData;

        #endregion PLCData

        #region VersionRoot

        /// <summary>
        /// No code here links the contents of one list to another. Any relation between this list
        /// and a neighbouring one holds only if the code that fills them keeps it.
        /// </summary>
        public static List<TextBoxExSimple> AllProperty_VersionRoot;

        #endregion VersionRoot

        #region VersionParent

        public static List<TextBoxExSimple> AllProperty_VersionParent;

        #endregion VersionParent

        #region VersionTest

        public static List<TextBoxExSimple> AllProperty_VersionTest;

        #endregion VersionTest

        #region ProjectData

        /// <summary>
        /// Comparing this field with another list using == compares references. Two separate lists
        /// holding identical items are not equal; only the same object is.
        /// </summary>
        public static List<TextBoxExSimple> AllProperty_ProjectData;

        #endregion ProjectData

        #region DeviceCommInfo

        public static List<TextBoxExSimple> AllProperty_DeviceCommInfo;

        #endregion DeviceCommInfo

        #region DeviceDetailInfo

        public static List<TextBoxExSimple> AllProperty_DeviceDetailInfo;

        #endregion DeviceDetailInfo

        #region ModelSetting

        public static List<TextBoxExSimple> AllProperty_ModelSetting;

        #endregion ModelSetting

        #region DeviceCommconf

        /// <summary>
        /// TrueForAll returns true and Exists returns false on an empty list. An assigned but empty
        /// list therefore passes any TrueForAll check, e.g. TrueForAll(x =&gt; false) is still
        /// true.
        /// </summary>
        public static List<TextBoxExSimple> AllProperty_DeviceCommconf;

        #endregion DeviceCommconf

        #region DeviceSetting

        public static List<TextBoxExSimple> AllProperty_DeviceSetting;

        #endregion DeviceSetting

        #region DeviceSettingCommInfo

        public static List<TextBoxExSimple> AllProperty_DeviceSettingCommInfo;

        #endregion DeviceSettingCommInfo

        #region SerialSetting

        public static List<TextBoxExSimple> AllProperty_SerialSetting;

        #endregion SerialSetting

        #region CommSetting

        public static List<TextBoxExSimple> AllProperty_CommSetting;

        #endregion CommSetting

        #region DeviceSerialSetting

        /// <summary>
        /// A null field and an empty list mean different things. Null means nothing has assigned
        /// it, or null was assigned; Count == 0 means a list exists that has no items yet.
        /// </summary>
        public static List<TextBoxExSimple> AllProperty_DeviceSerialSetting;

        #endregion DeviceSerialSetting

        #region DeviceEthernetSetting

        public static List<TextBoxExSimple> AllProperty_DeviceEthernetSetting;

        #endregion DeviceEthernetSetting

        #region DeviceEthernetMirrorSetting

        public static List<TextBoxExSimple> AllProperty_DeviceEthernetMirrorSetting;

        #endregion DeviceEthernetMirrorSetting

        #region LinkAddressSetting

        public static List<TextBoxExSimple> AllProperty_LinkAddressSetting;

        #endregion LinkAddressSetting

        #region LinkItem

        public static List<TextBoxExSimple> AllProperty_LinkItem;

        #endregion LinkItem

        #region FlowAlarmSetting

        /// <summary>
        /// The indexer setter, list[i] = item, replaces an entry in place without changing Count
        /// and needs i below Count. It cannot append, so list[Count] = item throws.
        /// </summary>
        public static List<TextBoxExSimple> AllProperty_FlowAlarmSetting;

        #endregion FlowAlarmSetting

        #region FlowAlarmItem

        public static List<TextBoxExSimple> AllProperty_FlowAlarmItem;

        #endregion FlowAlarmItem

        #region FlowAlarmSound

        public static List<TextBoxExSimple> AllProperty_FlowAlarmSound;

        #endregion FlowAlarmSound

        #region HistoryAlarmGroup

        public static List<TextBoxExSimple> AllProperty_HistoryAlarmGroup;

        #endregion HistoryAlarmGroup

        #region HistoryAlarmItem

        public static List<TextBoxExSimple> AllProperty_HistoryAlarmItem;

        #endregion HistoryAlarmItem

        #region HistoryAlarmList

        /// <summary>
        /// Insert accepts an index from 0 to Count inclusive. Insert(Count, item) behaves like Add,
        /// while Insert(Count + 1, item) throws ArgumentOutOfRangeException.
        /// </summary>
        public static List<TextBoxExSimple> AllProperty_HistoryAlarmList;

        #endregion HistoryAlarmList

        #region HistoryAlarmSetting

        public static List<TextBoxExSimple> AllProperty_HistoryAlarmSetting;

        #endregion HistoryAlarmSetting

        #region Scheduler

        public static List<TextBoxExSimple> AllProperty_Scheduler;

        #endregion Scheduler

        #region SchedulerItem

        public static List<TextBoxExSimple> AllProperty_SchedulerItem;

        #endregion SchedulerItem

        #region SchedulerRun

        public static List<TextBoxExSimple> AllProperty_SchedulerRun;

        #endregion SchedulerRun

        #region RecipeSetting

        /// <summary>
        /// RemoveAt(i) shifts each later entry down by one. A forward loop that removes at i and
        /// then increments i skips the item that moved into slot i; removing while walking
        /// backwards from the end does not.
        /// </summary>
        public static List<TextBoxExSimple> AllProperty_RecipeSetting;

        #endregion RecipeSetting

        #region RecipeItem

        public static List<TextBoxExSimple> AllProperty_RecipeItem;

        #endregion RecipeItem

        #region LogSetting

        public static List<TextBoxExSimple> AllProperty_LogSetting;

        #endregion LogSetting

        #region LoggingDefaultSetting

        public static List<TextBoxExSimple> AllProperty_LoggingDefaultSetting;

        #endregion LoggingDefaultSetting

        #region LoggingSetting

        public static List<TextBoxExSimple> AllProperty_LoggingSetting;

        #endregion LoggingSetting

        #region LoggingBackSetting

        /// <summary>
        /// Clear sets Count to 0 but keeps the allocated capacity. A list that once held 1000 items
        /// keeps its large backing array until TrimExcess runs or the list is replaced.
        /// </summary>
        public static List<TextBoxExSimple> AllProperty_LoggingBackSetting;

        #endregion LoggingBackSetting

        #region LoggingBufferInfo

        public static List<TextBoxExSimple> AllProperty_LoggingBufferInfo;

        #endregion LoggingBufferInfo

        #region LoggingBufferSetting

        public static List<TextBoxExSimple> AllProperty_LoggingBufferSetting;

        #endregion LoggingBufferSetting

        #region LoggingItem

        public static List<TextBoxExSimple> AllProperty_LoggingItem;

        #endregion LoggingItem

        #region LoggingItemBackup

        public static List<TextBoxExSimple> AllProperty_LoggingItemBackup;

        #endregion LoggingItemBackup

        #region SystemLogSetting

        public static List<TextBoxExSimple> AllProperty_SystemLogSetting;

        #endregion SystemLogSetting

        #region TagDataList

        /// <summary>
        /// A static field keeps its list reachable for the life of the application domain. The list
        /// and every item in it stay in memory until the field is set to something else.
        /// </summary>
        public static List<TextBoxExSimple> AllProperty_TagDataList;

        #endregion TagDataList

        #region TagData

        public static List<TextBoxExSimple> AllProperty_TagData;

        #endregion TagData

        #region TagDataSubItem

        public static List<TextBoxExSimple> AllProperty_TagDataSubItem;

        #endregion TagDataSubItem

        #region SoundInfo

        public static List<TextBoxExSimple> AllProperty_SoundInfo;

        #endregion SoundInfo

        #region SoundInfoItem

        public static List<TextBoxExSimple> AllProperty_SoundInfoItem;

        #endregion SoundInfoItem

        #region ScriptData

        /// <summary>
        /// GetRange returns a new list holding the same element references, so the range can be
        /// reordered on its own. If TextBoxExSimple is a class, changes to an item's members still
        /// show through both lists.
        /// </summary>
        public static List<TextBoxExSimple> AllProperty_ScriptData;

        #endregion ScriptData

        #region ScriptDataInfos

        public static List<TextBoxExSimple> AllProperty_ScriptDataInfos;

        #endregion ScriptDataInfos

        #region ScriptDatainfo

        public static List<TextBoxExSimple> AllProperty_ScriptDatainfo;

        #endregion ScriptDatainfo

        #region ResouceTable

        public static List<TextBoxExSimple> AllProperty_ResouceTable;

        #endregion ResouceTable

        #region ResourceSetting

        public static List<TextBoxExSimple> AllProperty_ResourceSetting;

        #endregion ResourceSetting

        #region ResourceItem

        public static List<TextBoxExSimple> AllProperty_ResourceItem;

        #endregion ResourceItem

        #region ResourceItemSub

        /// <summary>
        /// BinarySearch gives correct answers only after Sort with the same comparer. When the item
        /// is absent it returns the bitwise complement of the insertion index, e.g. -3 means the
        /// item belongs at index 2.
        /// </summary>
        public static List<TextBoxExSimple> AllProperty_ResourceItemSub;

        #endregion ResourceItemSub

        #region LanguageInfo

        public static List<TextBoxExSimple> AllProperty_LanguageInfo;

        #endregion LanguageInfo

        #region ProjectDataComm

        public static List<TextBoxExSimple> AllProperty_ProjectDataComm;

        #endregion ProjectDataComm

        #region ProjectInfo

        public static List<TextBoxExSimple> AllProperty_ProjectInfo;

        #endregion ProjectInfo

        #region ProjectScreen

        public static List<TextBoxExSimple> AllProperty_ProjectScreen;

        #endregion ProjectScreen

        #region AuthSetting

        public static List<TextBoxExSimple> AllProperty_AuthSetting;

        #endregion AuthSetting

        #region AuthDatas

        public static List<TextBoxExSimple> AllProperty_AuthDatas;

        #endregion AuthDatas

        #region UserData

        /// <summary>
        /// Reverse reorders this list in place, which every holder of the reference sees. In a
        /// 4-item list, indices 0 and 3 swap, and so do 1 and 2.
        /// </summary>
        public static List<TextBoxExSimple> AllProperty_UserData;

        #endregion UserData

        #region SystemAuthRank

        public static List<TextBoxExSimple> AllProperty_SystemAuthRank;

        #endregion SystemAuthRank

        #region KeyWindowSetting

        public static List<TextBoxExSimple> AllProperty_KeyWindowSetting;

        #endregion KeyWindowSetting

        #region ResourceTableSetting

        public static List<TextBoxExSimple> AllProperty_ResourceTableSetting;

        #endregion ResourceTableSetting

        #region DeviceSaveSetting

        public static List<TextBoxExSimple> AllProperty_DeviceSaveSetting;

        #endregion DeviceSaveSetting

        #region GlobalScriptSetting

        public static List<TextBoxExSimple> AllProperty_GlobalScriptSetting;

        #endregion GlobalScriptSetting

        #region FTPSetting

        /// <summary>
        /// Setting Capacity below Count throws ArgumentOutOfRangeException. Setting it to exactly
        /// Count is allowed and drops the unused slots.
        /// </summary>
        public static List<TextBoxExSimple> AllProperty_FTPSetting;

        #endregion FTPSetting

        #region MailSetting

        public static List<TextBoxExSimple> AllProperty_MailSetting;

        #endregion MailSetting

        #region HttpSetting

        public static List<TextBoxExSimple> AllProperty_HttpSetting;

        #endregion HttpSetting

        #region BarCodeSetting

        public static List<TextBoxExSimple> AllProperty_BarCodeSetting;

        #endregion BarCodeSetting

        #region SerialBarCodeSetting

        public static List<TextBoxExSimple> AllProperty_SerialBarCodeSetting;

        #endregion SerialBarCodeSetting

        #region USBBarCodeSetting

        public static List<TextBoxExSimple> AllProperty_USBBarCodeSetting;

        #endregion USBBarCodeSetting

        #region AuxiliarySetting

        public static List<TextBoxExSimple> AllProperty_AuxiliarySetting;

        #endregion AuxiliarySetting

        #region SystemLangInfo

        public static List<TextBoxExSimple> AllProperty_SystemLangInfo;

        #endregion SystemLangInfo

        #region ScreenData

        /// <summary>
        /// ForEach runs its action on each entry in index order. It throws
        /// InvalidOperationException if the action adds or removes entries of this same list.
        /// </summary>
        public static List<TextBoxExSimple> AllProperty_ScreenData;

        #endregion ScreenData

        #region DrawLine

        public static List<TextBoxExSimple> AllProperty_DrawLine;

        #endregion DrawLine

        #region DrawMultiLine

        public static List<TextBoxExSimple> AllProperty_DrawMultiLine;

        #endregion DrawMultiLine

        #region DrawRectangle

        public static List<TextBoxExSimple> AllProperty_DrawRectangle;

        #endregion DrawRectangle

        #region DrawRoundRectangle

        public static List<TextBoxExSimple> AllProperty_DrawRoundRectangle;

        #endregion DrawRoundRectangle

        #region DrawPolygon

        public static List<TextBoxExSimple> AllProperty_DrawPolygon;

        #endregion DrawPolygon

        #region DrawCircle

        public static List<TextBoxExSimple> AllProperty_DrawCircle;

        #endregion DrawCircle

        #region DrawFan

        /// <summary>
        /// ConvertAll builds a new list of the same Count with each element mapped and leaves this
        /// list unchanged, so derived values can be produced without touching the shared state.
        /// </summary>
        public static List<TextBoxExSimple> AllProperty_DrawFan;

        #endregion DrawFan

        #region DrawChord

        public static List<TextBoxExSimple> AllProperty_DrawChord;

        #endregion DrawChord

        #region DrawArc

        public static List<TextBoxExSimple> AllProperty_DrawArc;

        #endregion DrawArc

        #region DrawRectRuler

        public static List<TextBoxExSimple> AllProperty_DrawRectRuler;

        #endregion DrawRectRuler

        #region DrawEllipseRuler

        public static List<TextBoxExSimple> AllProperty_DrawEllipseRuler;

        #endregion DrawEllipseRuler

        #region DrawEllipseHalfRuler

        public static List<TextBoxExSimple> AllProperty_DrawEllipseHalfRuler;

        #endregion DrawEllipseHalfRuler

        #region DrawImage

        public static List<TextBoxExSimple> AllProperty_DrawImage;

        #endregion DrawImage

        #region DrawText

        public static List<TextBoxExSimple> AllProperty_DrawText;

        #endregion DrawText

        #region GraphicBitLamp

        /// <summary>
        /// Count is a stored value, so reading it takes constant time at any size. A value read on
        /// one thread can be stale by the time it is used if another thread is adding.
        /// </summary>
        public static List<TextBoxExSimple> AllProperty_GraphicBitLamp;

        #endregion GraphicBitLamp

        #region GraphicWordLamp

        public static List<TextBoxExSimple> AllProperty_GraphicWordLamp;

        #endregion GraphicWordLamp

        #region GraphicNLamp

        public static List<TextBoxExSimple> AllProperty_GraphicNLamp;

        #endregion GraphicNLamp

        #region NLampCondtion

        public static List<TextBoxExSimple> AllProperty_NLampCondtion;

        #endregion NLampCondtion

        #region GraphicBitSwitch

        public static List<TextBoxExSimple> AllProperty_GraphicBitSwitch;

        #endregion GraphicBitSwitch

        #region GraphicWordSwitch

        public static List<TextBoxExSimple> AllProperty_GraphicWordSwitch;

        #endregion GraphicWordSwitch

        #region GraphicScreenChangeSw

        public static List<TextBoxExSimple> AllProperty_GraphicScreenChangeSw;

        #endregion GraphicScreenChangeSw

        #region GraphicSpecial

        public static List<TextBoxExSimple> AllProperty_GraphicSpecial;

        #endregion GraphicSpecial

        #region GraphicMultiSwitch

        public static List<TextBoxExSimple> AllProperty_GraphicMultiSwitch;

        #endregion GraphicMultiSwitch

        #region GraphicNumberInput

        /// <summary>
        /// Enumeration yields entries from index 0 upward. Nothing here sorts, so the order is
        /// whatever order the filling code used.
        /// </summary>
        public static List<TextBoxExSimple> AllProperty_GraphicNumberInput;

        #endregion GraphicNumberInput

        #region GraphicNumberDisplay

        public static List<TextBoxExSimple> AllProperty_GraphicNumberDisplay;

        #endregion GraphicNumberDisplay

        #region GraphicASCIIInput

        public static List<TextBoxExSimple> AllProperty_GraphicASCIIInput;

        #endregion GraphicASCIIInput

        #region GraphicASCIIDisplay

        public static List<TextBoxExSimple> AllProperty_GraphicASCIIDisplay;

        #endregion GraphicASCIIDisplay

        #region GraphicBitWindows

        public static List<TextBoxExSimple> AllProperty_GraphicBitWindows;

        #endregion GraphicBitWindows

        #region GraphicWordWindows

        public static List<TextBoxExSimple> AllProperty_GraphicWordWindows;

        #endregion GraphicWordWindows

        #region WordWindowsConditionInfo

        public static List<TextBoxExSimple> AllProperty_WordWindowsConditionInfo;

        #endregion WordWindowsConditionInfo

        #region GraphicBitMeg

        public static List<TextBoxExSimple> AllProperty_GraphicBitMeg;

        #endregion GraphicBitMeg

        #region GraphicWordMeg

        public static List<TextBoxExSimple> AllProperty_GraphicWordMeg;

        #endregion GraphicWordMeg

        #region GraphicWordMegConditions

        /// <summary>
        /// Any caller can set this field to null at any time. Code that reads the field twice may
        /// see a list the first time and null the second, while a local copy taken once keeps one
        /// reference.
        /// </summary>
        public static List<TextBoxExSimple> AllProperty_GraphicWordMegConditions;

        #endregion GraphicWordMegConditions

        #region GraphicPanelRect

        public static List<TextBoxExSimple> AllProperty_GraphicPanelRect;

        #endregion GraphicPanelRect

        #region GraphicPie

        public static List<TextBoxExSimple> AllProperty_GraphicPie;

        #endregion GraphicPie

        #region GraphicPanelCircle

        public static List<TextBoxExSimple> AllProperty_GraphicPanelCircle;

        #endregion GraphicPanelCircle

        #region GraphicStatisticsGraph

        public static List<TextBoxExSimple> AllProperty_GraphicStatisticsGraph;

        #endregion GraphicStatisticsGraph

        #region GraphicStatisticsValueinfo

        public static List<TextBoxExSimple> AllProperty_GraphicStatisticsValueinfo;

        #endregion GraphicStatisticsValueinfo

        #region GraphicRealTrend

        public static List<TextBoxExSimple> AllProperty_GraphicRealTrend;

        #endregion GraphicRealTrend

        #region GraphicRealTrendAddressInfo

        public static List<TextBoxExSimple> AllProperty_GraphicRealTrendAddressInfo;

        #endregion GraphicRealTrendAddressInfo

        #region GraphicRealTrendRefLineInfo

        public static List<TextBoxExSimple> AllProperty_GraphicRealTrendRefLineInfo;

        #endregion GraphicRealTrendRefLineInfo

        #region GraphicLoggingTrend

        /// <summary>
        /// IndexOf returns -1 when the item is missing. Using that result directly as an index
        /// without a check turns a miss into ArgumentOutOfRangeException.
        /// </summary>
        public static List<TextBoxExSimple> AllProperty_GraphicLoggingTrend;

        #endregion GraphicLoggingTrend

        #region GraphicLoggingAddressInfo

        public static List<TextBoxExSimple> AllProperty_GraphicLoggingAddressInfo;

        #endregion GraphicLoggingAddressInfo

        #region GraphicRealDistribution

        public static List<TextBoxExSimple> AllProperty_GraphicRealDistribution;

        #endregion GraphicRealDistribution

        #region GraphicRealDistributionInfo

        public static List<TextBoxExSimple> AllProperty_GraphicRealDistributionInfo;

        #endregion GraphicRealDistributionInfo

        #region GraphicLoggingDistribution

        public static List<TextBoxExSimple> AllProperty_GraphicLoggingDistribution;

        #endregion GraphicLoggingDistribution

        #region GraphicLoggingDistributionInfo

        public static List<TextBoxExSimple> AllProperty_GraphicLoggingDistributionInfo;

        #endregion GraphicLoggingDistributionInfo

        #region GraphicDigitalClock

        public static List<TextBoxExSimple> AllProperty_GraphicDigitalClock;

        #endregion GraphicDigitalClock

        #region GraphicAnalogClock

        public static List<TextBoxExSimple> AllProperty_GraphicAnalogClock;

        #endregion GraphicAnalogClock

        #region GraphicRecipeListEdit

        public static List<TextBoxExSimple> AllProperty_GraphicRecipeListEdit;

        #endregion GraphicRecipeListEdit

        #region RecipeData

        /// <summary>
        /// Add on a list with Count n places the new entry at index n, e.g. the fourth Add on a
        /// fresh list lands at index 3.
        /// </summary>
        public static List<TextBoxExSimple> AllProperty_RecipeData;

        #endregion RecipeData

        #region GraphicLogTable

        public static List<TextBoxExSimple> AllProperty_GraphicLogTable;

        #endregion GraphicLogTable

        #region LogTableSetting

        public static List<TextBoxExSimple> AllProperty_LogTableSetting;

        #endregion LogTableSetting

        #region LogTableNumberDisplay

        public static List<TextBoxExSimple> AllProperty_LogTableNumberDisplay;

        #endregion LogTableNumberDisplay

        #region GraphicSystemLoggingTable

        public static List<TextBoxExSimple> AllProperty_GraphicSystemLoggingTable;

        #endregion GraphicSystemLoggingTable

        #region SystemLogTableSetting

        public static List<TextBoxExSimple> AllProperty_SystemLogTableSetting;

        #endregion SystemLogTableSetting

        #region GraphicAlarmExplorer

        public static List<TextBoxExSimple> AllProperty_GraphicAlarmExplorer;

        #endregion GraphicAlarmExplorer

        #region AlarmExplorerTableSetting

        public static List<TextBoxExSimple> AllProperty_AlarmExplorerTableSetting;

        #endregion AlarmExplorerTableSetting

        #region GraphicLogAlarm

        public static List<TextBoxExSimple> AllProperty_GraphicLogAlarm;

        #endregion GraphicLogAlarm

        #region LogAlarmTabSetting

        /// <summary>
        /// Removing items does not reduce Capacity. A list that grew to 16 slots keeps 16 after
        /// dropping to 2 items.
        /// </summary>
        public static List<TextBoxExSimple> AllProperty_LogAlarmTabSetting;

        #endregion LogAlarmTabSetting

        #region GraphicMultimedia

        public static List<TextBoxExSimple> AllProperty_GraphicMultimedia;

        #endregion GraphicMultimedia

        #region MultimediaMovieInfo

        public static List<TextBoxExSimple> AllProperty_MultimediaMovieInfo;

        #endregion MultimediaMovieInfo

        #region MultimediaItems

        public static List<TextBoxExSimple> AllProperty_MultimediaItems;

        #endregion MultimediaItems

        #region PlayList

        public static List<TextBoxExSimple> AllProperty_PlayList;

        #endregion PlayList

        #region MultimediaVideo

        public static List<TextBoxExSimple> AllProperty_MultimediaVideo;

        #endregion MultimediaVideo

        #region MultimediaRecordInfo

        public static List<TextBoxExSimple> AllProperty_MultimediaRecordInfo;

        #endregion MultimediaRecordInfo

        #region MultimediaTitleBarInfo

        public static List<TextBoxExSimple> AllProperty_MultimediaTitleBarInfo;

        #endregion MultimediaTitleBarInfo

        #region GraphicTableList

        public static List<TextBoxExSimple> AllProperty_GraphicTableList;

        #endregion GraphicTableList

        #region GraphicTableListEditor

        /// <summary>
        /// Passing this list to a method passes the reference, so the method can add to or clear
        /// the shared list. Passing a copy leaves the shared one unchanged.
        /// </summary>
        public static List<TextBoxExSimple> AllProperty_GraphicTableListEditor;

        #endregion GraphicTableListEditor

        #region GraphicFileList

        public static List<TextBoxExSimple> AllProperty_GraphicFileList;

        #endregion GraphicFileList

        #region GraphicFileManager

        public static List<TextBoxExSimple> AllProperty_GraphicFileManager;

        #endregion GraphicFileManager

        #region GraphicOptionList

        public static List<TextBoxExSimple> AllProperty_GraphicOptionList;

        #endregion GraphicOptionList

        #region OptionListDataListInfo

        public static List<TextBoxExSimple> AllProperty_OptionListDataListInfo;

        #endregion OptionListDataListInfo

        #region GraphicPointMove

        public static List<TextBoxExSimple> AllProperty_GraphicPointMove;

        #endregion GraphicPointMove

        #region StructAddress

        public static List<TextBoxExSimple> AllProperty_StructAddress;

        #endregion StructAddress

        #region DBAddress

        public static List<TextBoxExSimple> AllProperty_DBAddress;

        #endregion DBAddress

        #region DeviceAddress

        public static List<TextBoxExSimple> AllProperty_DeviceAddress;

        #endregion DeviceAddress

        #region AddressData

        /// <summary>
        /// Exists stops at the first match, so a predicate with side effects runs on only a prefix
        /// of the list.
        /// </summary>
        public static List<TextBoxExSimple> AllProperty_AddressData;

        #endregion AddressData

        #region PLCDeviceInfo

        public static List<TextBoxExSimple> AllProperty_PLCDeviceInfo;

        #endregion PLCDeviceInfo

        #region PlcElementInfo

        public static List<TextBoxExSimple> AllProperty_PlcElementInfo;

        #endregion PlcElementInfo

        #region AddressExtend

        public static List<TextBoxExSimple> AllProperty_AddressExtend;

        #endregion AddressExtend

        #region BitmapData

        public static List<TextBoxExSimple> AllProperty_BitmapData;

        #endregion BitmapData

        #region BitmapFontDisplay

        public static List<TextBoxExSimple> AllProperty_BitmapFontDisplay;

        #endregion BitmapFontDisplay

        #region BitmapFontData

        public static List<TextBoxExSimple> AllProperty_BitmapFontData;

        #endregion BitmapFontData

        #region VectorFontDisplay

        public static List<TextBoxExSimple> AllProperty_VectorFontDisplay;

        #endregion VectorFontDisplay

        #region VectorFontData

        public static List<TextBoxExSimple> AllProperty_VectorFontData;

        #endregion VectorFontData

        #region LoggingCondition

        /// <summary>
        /// ToArray returns a separate array filled at that moment. Later Adds or Removes on this
        /// list never appear in an array obtained earlier.
        /// </summary>
        public static List<TextBoxExSimple> AllProperty_LoggingCondition;

        #endregion LoggingCondition

        #region LoggingCyclicCondition

        public static List<TextBoxExSimple> AllProperty_LoggingCyclicCondition;

        #endregion LoggingCyclicCondition

        #region LoggingCyclicDevice

        public static List<TextBoxExSimple> AllProperty_LoggingCyclicDevice;

        #endregion LoggingCyclicDevice

        #region LoggingCyclicTime

        public static List<TextBoxExSimple> AllProperty_LoggingCyclicTime;

        #endregion LoggingCyclicTime

        #region AddressTransDisplayer

        public static List<TextBoxExSimple> AllProperty_AddressTransDisplayer;

        #endregion AddressTransDisplayer

        #region AddressLineData

        public static List<TextBoxExSimple> AllProperty_AddressLineData;

        #endregion AddressLineData

        #region LinePointSetting

        public static List<TextBoxExSimple> AllProperty_LinePointSetting;

        #endregion LinePointSetting

        #region NumberAreaLineData

        public static List<TextBoxExSimple> AllProperty_NumberAreaLineData;

        #endregion NumberAreaLineData

        #region NumberAreaValue

        public static List<TextBoxExSimple> AllProperty_NumberAreaValue;

        #endregion NumberAreaValue

        #region NumberData

        /// <summary>
        /// The declared element type is TextBoxExSimple, so adding an object of another type fails
        /// to compile unless it converts to TextBoxExSimple.
        /// </summary>
        public static List<TextBoxExSimple> AllProperty_NumberData;

        #endregion NumberData

        #region NumberDisplayer

        public static List<TextBoxExSimple> AllProperty_NumberDisplayer;

        #endregion NumberDisplayer

        #region NumberExpressionType

        public static List<TextBoxExSimple> AllProperty_NumberExpressionType;

        #endregion NumberExpressionType

        #region NumberLineData

        public static List<TextBoxExSimple> AllProperty_NumberLineData;

        #endregion NumberLineData

        #region NumberTranser

        public static List<TextBoxExSimple> AllProperty_NumberTranser;

        #endregion NumberTranser

        #region SpecialFunction

        public static List<TextBoxExSimple> AllProperty_SpecialFunction;

        #endregion SpecialFunction

        #region BoolCondition

        public static List<TextBoxExSimple> AllProperty_BoolCondition;

        #endregion BoolCondition

        #region FunctionObjectSetting

        public static List<TextBoxExSimple> AllProperty_FunctionObjectSetting;

        #endregion FunctionObjectSetting

        #region BitFunction

        public static List<TextBoxExSimple> AllProperty_BitFunction;

        #endregion BitFunction

        #region SpecialButton

        /// <summary>
        /// LastIndexOf scans from the end, so with duplicates it finds the highest index. An item
        /// at indices 1 and 4 gives 1 from IndexOf and 4 from LastIndexOf.
        /// </summary>
        public static List<TextBoxExSimple> AllProperty_SpecialButton;

        #endregion SpecialButton

        #region BoolConditionList

        public static List<TextBoxExSimple> AllProperty_BoolConditionList;

        #endregion BoolConditionList

        #region CommonSetting

        public static List<TextBoxExSimple> AllProperty_CommonSetting;

        #endregion CommonSetting

        #region ObjectAuth

        public static List<TextBoxExSimple> AllProperty_ObjectAuth;

        #endregion ObjectAuth

        #region OffsetControl

        public static List<TextBoxExSimple> AllProperty_OffsetControl;

        #endregion OffsetControl

        #region PointSetting

        public static List<TextBoxExSimple> AllProperty_PointSetting;

        #endregion PointSetting

        #region VisibleControl

        public static List<TextBoxExSimple> AllProperty_VisibleControl;

        #endregion VisibleControl

        #region LineSetting

        public static List<TextBoxExSimple> AllProperty_LineSetting;

        #endregion LineSetting

        #region BlinkSetting

        public static List<TextBoxExSimple> AllProperty_BlinkSetting;

        #endregion BlinkSetting

        #region EnableControl

        public static List<TextBoxExSimple> AllProperty_EnableControl;

        #endregion EnableControl

        #region CharData

        /// <summary>
        /// TrimExcess shrinks the backing array to Count only when less than about 90 percent of
        /// capacity is in use. A list at 15 of 16 slots is left as it is.
        /// </summary>
        public static List<TextBoxExSimple> AllProperty_CharData;

        #endregion CharData

        #region CommonEffect

        public static List<TextBoxExSimple> AllProperty_CommonEffect;

        #endregion CommonEffect

        #region FillSetting

        public static List<TextBoxExSimple> AllProperty_FillSetting;

        #endregion FillSetting

        #region ClickOption

        public static List<TextBoxExSimple> AllProperty_ClickOption;

        #endregion ClickOption

        #region CharDisplay

        public static List<TextBoxExSimple> AllProperty_CharDisplay;

        #endregion CharDisplay

        #region CharSetting

        public static List<TextBoxExSimple> AllProperty_CharSetting;

        #endregion CharSetting

        #region DisplayCondition

        public static List<TextBoxExSimple> AllProperty_DisplayCondition;

        #endregion DisplayCondition

        #region GraphicsLayer

        public static List<TextBoxExSimple> AllProperty_GraphicsLayer;

        #endregion GraphicsLayer

        #region KeypadSetting

        public static List<TextBoxExSimple> AllProperty_KeypadSetting;

        #endregion KeypadSetting

        #region PatternSetting

        public static List<TextBoxExSimple> AllProperty_PatternSetting;

        #endregion PatternSetting

        #region ShadowSetting

        /// <summary>
        /// Code that locks on this list object shares that lock with any other code that locks on
        /// the same reference, since the field is public and anyone can reach the object.
        /// </summary>
        public static List<TextBoxExSimple> AllProperty_ShadowSetting;

        #endregion ShadowSetting

        #region TableLogging

        public static List<TextBoxExSimple> AllProperty_TableLogging;

        #endregion TableLogging

        #region TableSetting

        public static List<TextBoxExSimple> AllProperty_TableSetting;

        #endregion TableSetting

        #region TimeDataTableList

        public static List<TextBoxExSimple> AllProperty_TimeDataTableList;

        #endregion TimeDataTableList

        #region TimeJumpSetting

        public static List<TextBoxExSimple> AllProperty_TimeJumpSetting;

        #endregion TimeJumpSetting

        #region AngleInfo

        public static List<TextBoxExSimple> AllProperty_AngleInfo;

        #endregion AngleInfo

        #region MultiBitInfo

        public static List<TextBoxExSimple> AllProperty_MultiBitInfo;

        #endregion MultiBitInfo

        #region ScreenChangeFunction

        public static List<TextBoxExSimple> AllProperty_ScreenChangeFunction;

        #endregion ScreenChangeFunction

        #region WordFunction

        public static List<TextBoxExSimple> AllProperty_WordFunction;

        #endregion WordFunction

        #region WordWindowSetting

        public static List<TextBoxExSimple> AllProperty_WordWindowSetting;

        #endregion WordWindowSetting

        #region BitWindowSetting

        public static List<TextBoxExSimple> AllProperty_BitWindowSetting;

        #endregion BitWindowSetting

        #region RulerSetting

        public static List<TextBoxExSimple> AllProperty_RulerSetting;

        #endregion RulerSetting

        #region AnimaionLayer

        /// <summary>
        /// Contains uses EqualityComparer&lt;TextBoxExSimple&gt;.Default, so it matches by
        /// reference unless TextBoxExSimple overrides Equals or implements IEquatable.
        /// </summary>
        public static List<TextBoxExSimple> AllProperty_AnimaionLayer;

        #endregion AnimaionLayer

        #region MoveAnimation

        public static List<TextBoxExSimple> AllProperty_MoveAnimation;

        #endregion MoveAnimation

        #region AnimationMovePointInfo

        public static List<TextBoxExSimple> AllProperty_AnimationMovePointInfo;

        #endregion AnimationMovePointInfo

        #region AnimationRotateAngleinfo

        public static List<TextBoxExSimple> AllProperty_AnimationRotateAngleinfo;

        #endregion AnimationRotateAngleinfo

        #region RotateAnimation

        public static List<TextBoxExSimple> AllProperty_RotateAnimation;

        #endregion RotateAnimation

        #region AnimationConditionInfo

        public static List<TextBoxExSimple> AllProperty_AnimationConditionInfo;

        #endregion AnimationConditionInfo

        #region GraphicNumberDisplayConditions

        public static List<TextBoxExSimple> AllProperty_GraphicNumberDisplayConditions;

        #endregion GraphicNumberDisplayConditions

        #region TrendAxisInfo

        /// <summary>
        /// CopyTo writes the entries into an existing array starting at a given index. It throws
        /// ArgumentException when the array lacks room, e.g. 5 items into a 4-slot array.
        /// </summary>
        public static List<TextBoxExSimple> AllProperty_TrendAxisInfo;

        #endregion TrendAxisInfo

        #region TableHeaderSetting

        public static List<TextBoxExSimple> AllProperty_TableHeaderSetting;

        #endregion TableHeaderSetting

        #region RecipeTableSetting

        public static List<TextBoxExSimple> AllProperty_RecipeTableSetting;

        #endregion RecipeTableSetting

        #region DateTimeDisplayInfo

        public static List<TextBoxExSimple> AllProperty_DateTimeDisplayInfo;

        #endregion DateTimeDisplayInfo

        #region MaskSetting

        public static List<TextBoxExSimple> AllProperty_MaskSetting;

        #endregion MaskSetting

        #region GraphicRuler

        public static List<TextBoxExSimple> AllProperty_GraphicRuler;

        #endregion GraphicRuler

        #region GraphicDiagram

        public static List<TextBoxExSimple> AllProperty_GraphicDiagram;

        #endregion GraphicDiagram

        #region NameValueData

        public static List<TextBoxExSimple> AllProperty_NameValueData;

        #endregion NameValueData

        #region ViewOption

        public static List<TextBoxExSimple> AllProperty_ViewOption;

        #endregion ViewOption

        #region ConfigInfo

        public static List<TextBoxExSimple> AllProperty_ConfigInfo;

        #endregion ConfigInfo

        #region ObjectLibrary

        /// <summary>
        /// AsReadOnly wraps this list without copying. The wrapper reflects later Adds to the list,
        /// but its own IList methods reject changes with NotSupportedException.
        /// </summary>
        public static List<TextBoxExSimple> AllProperty_ObjectLibrary;

        #endregion ObjectLibrary

        #region ObjectLibraryInfo

        public static List<TextBoxExSimple> AllProperty_ObjectLibraryInfo;

        #endregion ObjectLibraryInfo

        #region ObjectLibraryTreeview

        public static List<TextBoxExSimple> AllProperty_ObjectLibraryTreeview;

        #endregion ObjectLibraryTreeview

        #region ObjTreeviewitem

        public static List<TextBoxExSimple> AllProperty_ObjTreeviewitem;

        #endregion ObjTreeviewitem

        #region SystemTagData
        public static List<TextBoxExSimple> AllProperty_SystemTagData;
        #endregion SystemTagData

        #region screeninfo
        /// <summary>
        /// The region label here is lowercase screeninfo while the field is named Screeninfo. C# is
        /// case-sensitive, so code must use the field's exact casing.
        /// </summary>
        public static List<TextBoxExSimple> AllProperty_Screeninfo;
        #endregion screeninfo

        #region ScreenDetailinfo
        public static List<TextBoxExSimple> AllProperty_ScreenDetailinfo;
        #endregion ScreenDetailinfo

        #region FirmwareHeader
        /// <summary>
        /// Assigning a list here populates no other field. Each of these lists has to be assigned
        /// separately before its own use.
        /// </summary>
        public static List<TextBoxExSimple> AllProperty_FirmwareHeader;
        #endregion FirmwareHeader

        #region MachineInfo

        public static List<TextBoxExSimple> AllProperty_MachineInfo;

        #endregion MachineInfo

        #region ReferenceStruct

        public static List<TextBoxExSimple> AllProperty_ReferenceStruct;

        #endregion ReferenceStruct

        #region RefComSetting

        public static List<TextBoxExSimple> AllProperty_RefComSetting;

        #endregion RefComSetting

        #region ReferenceObjectinfo

        public static List<TextBoxExSimple> AllProperty_ReferenceObjectinfo;

        #endregion ReferenceObjectinfo

        #region ReferenceScreen

        public static List<TextBoxExSimple> AllProperty_ReferenceScreen;

        #endregion ReferenceScreen

        #region BitmapFontinfo

        /// <summary>
        /// List&lt;T&gt; does not override Equals, so checking whether two lists hold the same
        /// items takes an explicit loop or comparer.
        /// </summary>
        public static List<TextBoxExSimple> AllProperty_BitmapFontinfo;

        #endregion BitmapFontinfo

        #region BitmapFontSubItem

        public static List<TextBoxExSimple> AllProperty_BitmapFontSubItem;

        #endregion BitmapFontSubItem

        #region ReferencePLC

        public static List<TextBoxExSimple> AllProperty_ReferencePLC;

        #endregion ReferencePLC

        #region RefPLCComSetting

        public static List<TextBoxExSimple> AllProperty_RefPLCComSetting;

        #endregion RefPLCComSetting

        #region SystemDeviceData

        public static List<TextBoxExSimple> AllProperty_SystemDeviceData;

        #endregion SystemDeviceData

        #region SystemDeviceDataSubitem

        public static List<TextBoxExSimple> AllProperty_SystemDeviceDataSubitem;

        #endregion SystemDeviceDataSubitem

        #region ScriptCondition

        public static List<TextBoxExSimple> AllProperty_ScriptCondition;

        #endregion ScriptCondition

        #region ScriptBitCondition

        public static List<TextBoxExSimple> AllProperty_ScriptBitCondition;

        #endregion ScriptBitCondition

        #region ScriptScheduleCondition

        /// <summary>
        /// This is the last list in the property block. A new property list field added after it
        /// follows the same pattern: public static, no initializer, and null until assigned.
        /// </summary>
        public static List<TextBoxExSimple> AllProperty_ScriptScheduleCondition;

        #endregion ScriptScheduleCondition
        #endregion

        /// <summary>
        /// Unlike the lists, an array has a fixed Length once created. Adding a type means building
        /// a new array; Array.Resize does this and updates the reference passed by ref. Unset slots
        /// hold null, and Array.IndexOf(ALLCLASS, t) returns -1 when t is absent.
        /// </summary>
        public static Type[] ALLCLASS;

        /// <summary>
        /// Holds CommCodeData items under the same rules as the property lists: null until
        /// assigned, one copy for the application domain, and no locking here. Concurrent Add calls
        /// therefore need outside coordination.
        /// </summary>
        public static List<CommCodeData> ALLCOMM;
    }
}
