/*
 * Looks up the class Type for a StructIDEnum identifier, and turns an enum type into lists of
 * display entries built from its distinct values. GetClassTypeByStructID is a single switch that
 * returns the Type of the class spelled like the enum member, or null when no case matches.
 * GetCommCodeListNameValue and GetCommCodeListNameValueDesc both walk Enum.GetValues, skip
 * repeated values, and build each entry from names and descriptions that the class's
 * GetCommCodeNameFromObject and GetCommCodeDescFromObject produce. All three methods are static
 * and read no fields, so they share no state and can be called in any order.
 */
using sydetro;
using sydetro.Type;
using System;
using System.Collections.Generic;

namespace LibrarySolution
{
    public static partial class COMMCODEINFO
    {
        /// <summary>
        /// Returns the System.Type of the class whose name matches the given identifier, such as
        /// typeof(LinkItem) for StructIDEnum.LinkItem. It only looks the type up and never creates
        /// an object. A caller that needs an instance must build one from the returned Type, and
        /// must handle null, which comes back for any value that has no case below.
        /// </summary>
        public static Type GetClassTypeByStructID(StructIDEnum structid)
        {
            // The null set here is the result when no case matches, because the switch has no
            // default branch. An enum member added without a case, or an integer cast to
            // StructIDEnum that equals no listed member, reaches the return with this null still
            // in place.
            Type result = null;

            // Every case label is a distinct constant, because C# rejects two case labels with the
            // same value. The members listed here therefore all have different numeric values, and
            // adding an alias that shares a value with a listed member as its own case will not
            // compile. Each case sets the result and breaks, so the order of cases never changes
            // which type is returned.
            switch (structid)
            {
                // The first two identifiers map straight to OffsetInfo and OtherSetting. Being at
                // the top gives them no priority over the other cases, because the switch matches
                // on the value, not on the position.
                case StructIDEnum.OffsetInfo:
                    {
                        result = typeof(OffsetInfo);
                        break;
                    }    

                case StructIDEnum.OtherSetting:
                    {
                        result = typeof(OtherSetting);
                        break;
                    }    

                // The Comm_ identifiers resolve to types spelled exactly like the members,
                // including the Complte spelling and the mixed HW/Hw and SW/Sw/Sw casing. C# names
                // are case-sensitive, so Comm_HW_DownloadStartResponse and
                // Comm_Hw_OneFileReceiveComplete are matched only by these exact spellings.
                case StructIDEnum.Comm_FileReceiveComplte:
                    {
                        result = typeof(Comm_FileReceiveComplte);
                        break;
                    }    

                // Comm_FileSendComplte and Comm_FileReceiveComplte are separate cases with
                // separate result types, so the two completion identifiers never resolve to the
                // same class.
                case StructIDEnum.Comm_FileSendComplte:
                    {
                        result = typeof(Comm_FileSendComplte);
                        break;
                    }    

                case StructIDEnum.Comm_HW_DownloadStartResponse:
                    {
                        result = typeof(Comm_HW_DownloadStartResponse);
                        break;
                    }    

                case StructIDEnum.Comm_Hw_OneFileReceiveComplete:
                    {
                        result = typeof(Comm_Hw_OneFileReceiveComplete);
                        break;
                    }    

                // Comm_Hw_ReadyToReceive resolves only to its own type. The identifier with the
                // _Ack suffix is a separate case further down with its own class, so a lookup of
                // one never yields the other.
                case StructIDEnum.Comm_Hw_ReadyToReceive:
                    {
                        result = typeof(Comm_Hw_ReadyToReceive);
                        break;
                    }    

                // Comm_Hw_RequestPassword, Comm_PasswordValid and Comm_SendPassword each map to a
                // separate class. Looking up one of them returns only that one type, even though
                // they are listed next to each other.
                case StructIDEnum.Comm_Hw_RequestPassword:
                    {
                        result = typeof(Comm_Hw_RequestPassword);
                        break;
                    }    

                case StructIDEnum.Comm_HW_SendFileAck:
                    {
                        result = typeof(Comm_HW_SendFileAck);
                        break;
                    }    

                case StructIDEnum.Comm_PasswordValid:
                    {
                        result = typeof(Comm_PasswordValid);
                        break;
                    }    

                case StructIDEnum.Comm_ReadyToSend:
                    {
                        result = typeof(Comm_ReadyToSend);
                        break;
                    }    

                case StructIDEnum.Comm_SendPassword:
                    {
                        result = typeof(Comm_SendPassword);
                        break;
                    }    

                case StructIDEnum.Comm_Sw_FileSendStart:
                    {
                        result = typeof(Comm_Sw_FileSendStart);
                        break;
                    }    

                case StructIDEnum.Comm_SW_SendFilePacket:
                    {
                        result = typeof(Comm_SW_SendFilePacket);
                        break;
                    }    

                // CommandResult maps to a class with no Comm_ prefix. The lookup goes only by the
                // enum member, so a prefix on the identifier has no effect on the matching.
                case StructIDEnum.CommandResult:
                    {
                        result = typeof(CommandResult);
                        break;
                    }

                // Comm_SW_DownloadStart appears after CommandResult and away from its response
                // type near the top. Because labels are distinct constants, where a case sits in
                // the list does not affect the result, and a new identifier can be added anywhere
                // in the switch.
                case StructIDEnum.Comm_SW_DownloadStart:
                    {
                        result = typeof(Comm_SW_DownloadStart);
                        break;
                    }

                case StructIDEnum.Comm_SW_OneFileSendComplete:
                    {
                        result = typeof(Comm_SW_OneFileSendComplete);
                        break;
                    }    

                // This is the _Ack counterpart of Comm_Hw_ReadyToReceive. It returns
                // Comm_Hw_ReadyToReceive_Ack, a class separate from the one returned at the
                // earlier case.
                case StructIDEnum.Comm_Hw_ReadyToReceive_Ack:
                    {
                        result = typeof(Comm_Hw_ReadyToReceive_Ack);
                        break;
                    }

                // TestData resolves like every other identifier, to the class of the same name.
                // Nothing in this method treats it differently from the communication types around
                // it.
                case StructIDEnum.TestData:
                    {
                        result = typeof(TestData);
                        break;
                    }

                // The upload and device-info identifiers come in Sw/HW pairs, such as
                // Comm_Sw_ReadDeviceInfo and Comm_HW_ReadDeviceInfoResponse. Each member of a pair
                // maps to its own class, so a request identifier never returns the response type.
                case StructIDEnum.Comm_Sw_UploadStart:
                    {
                        result = typeof(Comm_Sw_UploadStart);
                        break;
                    }

                case StructIDEnum.Comm_HW_UploadStartResponse:
                    {
                        result = typeof(Comm_HW_UploadStartResponse);
                        break;
                    }    

                case StructIDEnum.Comm_Sw_RequestFile:
                    {
                        result = typeof(Comm_Sw_RequestFile);
                        break;
                    }    

                case StructIDEnum.Comm_Sw_ReadDeviceInfo:
                    {
                        result = typeof(Comm_Sw_ReadDeviceInfo);
                        break;
                    }    

                case StructIDEnum.Comm_HW_ReadDeviceInfoResponse:
                    {
                        result = typeof(Comm_HW_ReadDeviceInfoResponse);
                        break;
                    }    

                case StructIDEnum.Comm_Sw_WriteDeviceInfo:
                    {
                        result = typeof(Comm_Sw_WriteDeviceInfo);
                        break;
                    }    

                case StructIDEnum.Comm_HW_WriteDeviceInfoResponse:
                    {
                        result = typeof(Comm_HW_WriteDeviceInfoResponse);
                        break;
                    }  
                
                // PLCData starts the identifiers whose names carry no Comm_ prefix. They go
                // through the same switch and come back the same way, as the Type of the
                // same-named class.
                case StructIDEnum.PLCData:
                    {
                        result = typeof(PLCData);
                        break;
                    }
                // VersionRoot, VersionParent and VersionTest are three independent cases. A lookup
                // of VersionRoot returns only VersionRoot, and the other two types need their own
                // identifiers.
                case StructIDEnum.VersionRoot:
                    {
                        result = typeof(VersionRoot);
                        break;
                    }
                case StructIDEnum.VersionParent:
                    {
                        result = typeof(VersionParent);
                        break;
                    }
                case StructIDEnum.VersionTest:
                    {
                        result = typeof(VersionTest);
                        break;
                    }
                // ProjectData resolves to a single class. The ProjectDataComm, ProjectInfo and
                // ProjectScreen identifiers further down are separate cases, not results of this
                // one.
                case StructIDEnum.ProjectData:
                    {
                        result = typeof(ProjectData);
                        break;
                    }
                // DeviceCommInfo and DeviceCommconf, a few cases below, differ in name and casing
                // and map to different classes. The exact identifier passed in decides which of
                // them is returned.
                case StructIDEnum.DeviceCommInfo:
                    {
                        result = typeof(DeviceCommInfo);
                        break;
                    }
                case StructIDEnum.DeviceDetailInfo:
                    {
                        result = typeof(DeviceDetailInfo);
                        break;
                    }
                case StructIDEnum.ModelSetting:
                    {
                        result = typeof(ModelSetting);
                        break;
                    }
                // DeviceCommconf is a case of its own. Passing StructIDEnum.DeviceCommInfo never
                // reaches it, because each label matches only its own constant value.
                case StructIDEnum.DeviceCommconf:
                    {
                        result = typeof(DeviceCommconf);
                        break;
                    }
                case StructIDEnum.DeviceSetting:
                    {
                        result = typeof(DeviceSetting);
                        break;
                    }
                // DeviceSettingCommInfo resolves to its own class, not to DeviceSetting or
                // DeviceCommInfo. The similar names do not link the cases in any way.
                case StructIDEnum.DeviceSettingCommInfo:
                    {
                        result = typeof(DeviceSettingCommInfo);
                        break;
                    }
                case StructIDEnum.SerialSetting:
                    {
                        result = typeof(SerialSetting);
                        break;
                    }
                case StructIDEnum.CommSetting:
                    {
                        result = typeof(CommSetting);
                        break;
                    }
                case StructIDEnum.DeviceSerialSetting:
                    {
                        result = typeof(DeviceSerialSetting);
                        break;
                    }
                // DeviceEthernetSetting and DeviceEthernetMirrorSetting are separate cases. A
                // lookup of either returns only its matching class.
                case StructIDEnum.DeviceEthernetSetting:
                    {
                        result = typeof(DeviceEthernetSetting);
                        break;
                    }
                case StructIDEnum.DeviceEthernetMirrorSetting:
                    {
                        result = typeof(DeviceEthernetMirrorSetting);
                        break;
                    }
                // LinkAddressSetting and LinkItem map one-to-one. Getting the Type of the first
                // gives no information about the second, so each needs its own lookup.
                case StructIDEnum.LinkAddressSetting:
                    {
                        result = typeof(LinkAddressSetting);
                        break;
                    }
                case StructIDEnum.LinkItem:
                    {
                        result = typeof(LinkItem);
                        break;
                    }
                // The three FlowAlarm identifiers give FlowAlarmSetting, FlowAlarmItem and
                // FlowAlarmSound in turn. Each has to be resolved on its own, because one call
                // returns exactly one Type.
                case StructIDEnum.FlowAlarmSetting:
                    {
                        result = typeof(FlowAlarmSetting);
                        break;
                    }
                case StructIDEnum.FlowAlarmItem:
                    {
                        result = typeof(FlowAlarmItem);
                        break;
                    }
                case StructIDEnum.FlowAlarmSound:
                    {
                        result = typeof(FlowAlarmSound);
                        break;
                    }
                // The four HistoryAlarm identifiers each resolve to the class spelled the same
                // way. HistoryAlarmList and HistoryAlarmGroup are distinct results even though
                // both are listed under the same prefix.
                case StructIDEnum.HistoryAlarmGroup:
                    {
                        result = typeof(HistoryAlarmGroup);
                        break;
                    }
                case StructIDEnum.HistoryAlarmItem:
                    {
                        result = typeof(HistoryAlarmItem);
                        break;
                    }
                case StructIDEnum.HistoryAlarmList:
                    {
                        result = typeof(HistoryAlarmList);
                        break;
                    }
                case StructIDEnum.HistoryAlarmSetting:
                    {
                        result = typeof(HistoryAlarmSetting);
                        break;
                    }
                // Scheduler, SchedulerItem and SchedulerRun are three separate mappings. There is
                // no fallback from an item identifier to its parent type.
                case StructIDEnum.Scheduler:
                    {
                        result = typeof(Scheduler);
                        break;
                    }
                case StructIDEnum.SchedulerItem:
                    {
                        result = typeof(SchedulerItem);
                        break;
                    }
                case StructIDEnum.SchedulerRun:
                    {
                        result = typeof(SchedulerRun);
                        break;
                    }
                // RecipeSetting and RecipeItem are resolved here. RecipeData and
                // RecipeTableSetting are cases further down, so their position in the switch is
                // not related to these two.
                case StructIDEnum.RecipeSetting:
                    {
                        result = typeof(RecipeSetting);
                        break;
                    }
                case StructIDEnum.RecipeItem:
                    {
                        result = typeof(RecipeItem);
                        break;
                    }
                // The logging identifiers, from LogSetting through LoggingItemBackup, each return
                // their own class. LoggingItem and LoggingItemBackup are separate results.
                case StructIDEnum.LogSetting:
                    {
                        result = typeof(LogSetting);
                        break;
                    }
                case StructIDEnum.LoggingDefaultSetting:
                    {
                        result = typeof(LoggingDefaultSetting);
                        break;
                    }
                case StructIDEnum.LoggingSetting:
                    {
                        result = typeof(LoggingSetting);
                        break;
                    }
                case StructIDEnum.LoggingBackSetting:
                    {
                        result = typeof(LoggingBackSetting);
                        break;
                    }
                case StructIDEnum.LoggingBufferInfo:
                    {
                        result = typeof(LoggingBufferInfo);
                        break;
                    }
                case StructIDEnum.LoggingBufferSetting:
                    {
                        result = typeof(LoggingBufferSetting);
                        break;
                    }
                case StructIDEnum.LoggingItem:
                    {
                        result = typeof(LoggingItem);
                        break;
                    }
                case StructIDEnum.LoggingItemBackup:
                    {
                        result = typeof(LoggingItemBackup);
                        break;
                    }
                // SystemLogSetting is separate from the LogSetting case above. Each identifier
                // resolves only to its exact same-named class.
                case StructIDEnum.SystemLogSetting:
                    {
                        result = typeof(SystemLogSetting);
                        break;
                    }
                // TagDataList, TagData and TagDataSubItem map to three types. A caller rebuilding
                // a nested structure has to look up each level with its own identifier.
                case StructIDEnum.TagDataList:
                    {
                        result = typeof(TagDataList);
                        break;
                    }
                case StructIDEnum.TagData:
                    {
                        result = typeof(TagData);
                        break;
                    }
                case StructIDEnum.TagDataSubItem:
                    {
                        result = typeof(TagDataSubItem);
                        break;
                    }
                case StructIDEnum.SoundInfo:
                    {
                        result = typeof(SoundInfo);
                        break;
                    }
                case StructIDEnum.SoundInfoItem:
                    {
                        result = typeof(SoundInfoItem);
                        break;
                    }
                // ScriptDataInfos and ScriptDatainfo differ only in a trailing s and in casing,
                // and they return different classes. For example, StructIDEnum.ScriptDatainfo
                // yields typeof(ScriptDatainfo), never typeof(ScriptDataInfos).
                case StructIDEnum.ScriptData:
                    {
                        result = typeof(ScriptData);
                        break;
                    }
                case StructIDEnum.ScriptDataInfos:
                    {
                        result = typeof(ScriptDataInfos);
                        break;
                    }
                case StructIDEnum.ScriptDatainfo:
                    {
                        result = typeof(ScriptDatainfo);
                        break;
                    }
                // ResouceTable is matched only by this exact spelling and returns the class of the
                // same spelling. ResourceTableSetting, further down, is a different case with a
                // different result.
                case StructIDEnum.ResouceTable:
                    {
                        result = typeof(ResouceTable);
                        break;
                    }
                case StructIDEnum.ResourceSetting:
                    {
                        result = typeof(ResourceSetting);
                        break;
                    }
                case StructIDEnum.ResourceItem:
                    {
                        result = typeof(ResourceItem);
                        break;
                    }
                case StructIDEnum.ResourceItemSub:
                    {
                        result = typeof(ResourceItemSub);
                        break;
                    }
                // LanguageInfo and SystemLangInfo, further down, are separate identifiers with
                // separate result types.
                case StructIDEnum.LanguageInfo:
                    {
                        result = typeof(LanguageInfo);
                        break;
                    }
                // ProjectDataComm, ProjectInfo and ProjectScreen return their own classes and are
                // independent of the ProjectData case above.
                case StructIDEnum.ProjectDataComm:
                    {
                        result = typeof(ProjectDataComm);
                        break;
                    }
                case StructIDEnum.ProjectInfo:
                    {
                        result = typeof(ProjectInfo);
                        break;
                    }
                case StructIDEnum.ProjectScreen:
                    {
                        result = typeof(ProjectScreen);
                        break;
                    }
                // AuthSetting, AuthDatas, UserData and SystemAuthRank each map one-to-one. Nothing
                // here groups them, so a caller gets back only the single type it asked for.
                case StructIDEnum.AuthSetting:
                    {
                        result = typeof(AuthSetting);
                        break;
                    }
                case StructIDEnum.AuthDatas:
                    {
                        result = typeof(AuthDatas);
                        break;
                    }
                case StructIDEnum.UserData:
                    {
                        result = typeof(UserData);
                        break;
                    }
                case StructIDEnum.SystemAuthRank:
                    {
                        result = typeof(SystemAuthRank);
                        break;
                    }
                // The setting identifiers from KeyWindowSetting to HttpSetting are plain
                // one-to-one mappings with no shared handling.
                case StructIDEnum.KeyWindowSetting:
                    {
                        result = typeof(KeyWindowSetting);
                        break;
                    }
                case StructIDEnum.ResourceTableSetting:
                    {
                        result = typeof(ResourceTableSetting);
                        break;
                    }
                case StructIDEnum.DeviceSaveSetting:
                    {
                        result = typeof(DeviceSaveSetting);
                        break;
                    }
                case StructIDEnum.GlobalScriptSetting:
                    {
                        result = typeof(GlobalScriptSetting);
                        break;
                    }
                case StructIDEnum.FTPSetting:
                    {
                        result = typeof(FTPSetting);
                        break;
                    }
                case StructIDEnum.MailSetting:
                    {
                        result = typeof(MailSetting);
                        break;
                    }
                case StructIDEnum.HttpSetting:
                    {
                        result = typeof(HttpSetting);
                        break;
                    }
                // BarCodeSetting, SerialBarCodeSetting and USBBarCodeSetting give three distinct
                // classes. The switch does not return a common type for them.
                case StructIDEnum.BarCodeSetting:
                    {
                        result = typeof(BarCodeSetting);
                        break;
                    }
                case StructIDEnum.SerialBarCodeSetting:
                    {
                        result = typeof(SerialBarCodeSetting);
                        break;
                    }
                case StructIDEnum.USBBarCodeSetting:
                    {
                        result = typeof(USBBarCodeSetting);
                        break;
                    }
                case StructIDEnum.AuxiliarySetting:
                    {
                        result = typeof(AuxiliarySetting);
                        break;
                    }
                case StructIDEnum.SystemLangInfo:
                    {
                        result = typeof(SystemLangInfo);
                        break;
                    }
                // ScreenData is separate from the Screeninfo and ScreenDetailinfo cases near the
                // end. A lookup of one of them never yields the others.
                case StructIDEnum.ScreenData:
                    {
                        result = typeof(ScreenData);
                        break;
                    }
                // The Draw identifiers, DrawLine through DrawText, each resolve to the class of
                // the same name. DrawRectRuler and DrawEllipseHalfRuler are distinct results, as
                // are DrawRectangle and DrawRoundRectangle.
                case StructIDEnum.DrawLine:
                    {
                        result = typeof(DrawLine);
                        break;
                    }
                case StructIDEnum.DrawMultiLine:
                    {
                        result = typeof(DrawMultiLine);
                        break;
                    }
                case StructIDEnum.DrawRectangle:
                    {
                        result = typeof(DrawRectangle);
                        break;
                    }
                case StructIDEnum.DrawRoundRectangle:
                    {
                        result = typeof(DrawRoundRectangle);
                        break;
                    }
                case StructIDEnum.DrawPolygon:
                    {
                        result = typeof(DrawPolygon);
                        break;
                    }
                case StructIDEnum.DrawCircle:
                    {
                        result = typeof(DrawCircle);
                        break;
                    }
                case StructIDEnum.DrawFan:
                    {
                        result = typeof(DrawFan);
                        break;
                    }
                case StructIDEnum.DrawChord:
                    {
                        result = typeof(DrawChord);
                        break;
                    }
                case StructIDEnum.DrawArc:
                    {
                        result = typeof(DrawArc);
                        break;
                    }
                case StructIDEnum.DrawRectRuler:
                    {
                        result = typeof(DrawRectRuler);
                        break;
                    }
                case StructIDEnum.DrawEllipseRuler:
                    {
                        result = typeof(DrawEllipseRuler);
                        break;
                    }
                case StructIDEnum.DrawEllipseHalfRuler:
                    {
                        result = typeof(DrawEllipseHalfRuler);
                        break;
                    }
                case StructIDEnum.DrawImage:
                    {
                        result = typeof(DrawImage);
                        break;
                    }
                case StructIDEnum.DrawText:
                    {
                        result = typeof(DrawText);
                        break;
                    }
                // The Graphic identifiers begin here. Each returns the class spelled exactly like
                // the enum member, so GraphicBitLamp and GraphicWordLamp, for example, come back
                // as different types.
                case StructIDEnum.GraphicBitLamp:
                    {
                        result = typeof(GraphicBitLamp);
                        break;
                    }
                case StructIDEnum.GraphicWordLamp:
                    {
                        result = typeof(GraphicWordLamp);
                        break;
                    }
                case StructIDEnum.GraphicNLamp:
                    {
                        result = typeof(GraphicNLamp);
                        break;
                    }
                // NLampCondtion sits next to GraphicNLamp but is a lookup of its own. Resolving
                // GraphicNLamp returns only that class, so a caller has to query this identifier
                // separately to get the condition type.
                case StructIDEnum.NLampCondtion:
                    {
                        result = typeof(NLampCondtion);
                        break;
                    }
                case StructIDEnum.GraphicBitSwitch:
                    {
                        result = typeof(GraphicBitSwitch);
                        break;
                    }
                case StructIDEnum.GraphicWordSwitch:
                    {
                        result = typeof(GraphicWordSwitch);
                        break;
                    }
                case StructIDEnum.GraphicScreenChangeSw:
                    {
                        result = typeof(GraphicScreenChangeSw);
                        break;
                    }
                case StructIDEnum.GraphicSpecial:
                    {
                        result = typeof(GraphicSpecial);
                        break;
                    }
                case StructIDEnum.GraphicMultiSwitch:
                    {
                        result = typeof(GraphicMultiSwitch);
                        break;
                    }
                // GraphicNumberInput and GraphicNumberDisplay are separate cases.
                // GraphicNumberDisplayConditions is resolved much further down, independently of
                // both.
                case StructIDEnum.GraphicNumberInput:
                    {
                        result = typeof(GraphicNumberInput);
                        break;
                    }
                case StructIDEnum.GraphicNumberDisplay:
                    {
                        result = typeof(GraphicNumberDisplay);
                        break;
                    }
                case StructIDEnum.GraphicASCIIInput:
                    {
                        result = typeof(GraphicASCIIInput);
                        break;
                    }
                case StructIDEnum.GraphicASCIIDisplay:
                    {
                        result = typeof(GraphicASCIIDisplay);
                        break;
                    }
                // GraphicBitWindows and GraphicWordWindows are distinct. WordWindowsConditionInfo,
                // the next case, returns its own class and is not reached by asking for
                // GraphicWordWindows.
                case StructIDEnum.GraphicBitWindows:
                    {
                        result = typeof(GraphicBitWindows);
                        break;
                    }
                case StructIDEnum.GraphicWordWindows:
                    {
                        result = typeof(GraphicWordWindows);
                        break;
                    }
                case StructIDEnum.WordWindowsConditionInfo:
                    {
                        result = typeof(WordWindowsConditionInfo);
                        break;
                    }
                // GraphicBitMeg, GraphicWordMeg and GraphicWordMegConditions map one-to-one. The
                // conditions class needs its own identifier, in the same way as the other
                // condition types in this switch.
                case StructIDEnum.GraphicBitMeg:
                    {
                        result = typeof(GraphicBitMeg);
                        break;
                    }
                case StructIDEnum.GraphicWordMeg:
                    {
                        result = typeof(GraphicWordMeg);
                        break;
                    }
                case StructIDEnum.GraphicWordMegConditions:
                    {
                        result = typeof(GraphicWordMegConditions);
                        break;
                    }
                case StructIDEnum.GraphicPanelRect:
                    {
                        result = typeof(GraphicPanelRect);
                        break;
                    }
                case StructIDEnum.GraphicPie:
                    {
                        result = typeof(GraphicPie);
                        break;
                    }
                case StructIDEnum.GraphicPanelCircle:
                    {
                        result = typeof(GraphicPanelCircle);
                        break;
                    }
                // GraphicStatisticsGraph and GraphicStatisticsValueinfo are two lookups. The
                // lowercase i in Valueinfo has to match the enum member exactly.
                case StructIDEnum.GraphicStatisticsGraph:
                    {
                        result = typeof(GraphicStatisticsGraph);
                        break;
                    }
                case StructIDEnum.GraphicStatisticsValueinfo:
                    {
                        result = typeof(GraphicStatisticsValueinfo);
                        break;
                    }
                // The real-time trend identifier and its two info identifiers return three
                // separate types. The same split applies to the logging trend and to both
                // distribution groups that follow.
                case StructIDEnum.GraphicRealTrend:
                    {
                        result = typeof(GraphicRealTrend);
                        break;
                    }
                case StructIDEnum.GraphicRealTrendAddressInfo:
                    {
                        result = typeof(GraphicRealTrendAddressInfo);
                        break;
                    }
                case StructIDEnum.GraphicRealTrendRefLineInfo:
                    {
                        result = typeof(GraphicRealTrendRefLineInfo);
                        break;
                    }
                case StructIDEnum.GraphicLoggingTrend:
                    {
                        result = typeof(GraphicLoggingTrend);
                        break;
                    }
                case StructIDEnum.GraphicLoggingAddressInfo:
                    {
                        result = typeof(GraphicLoggingAddressInfo);
                        break;
                    }
                case StructIDEnum.GraphicRealDistribution:
                    {
                        result = typeof(GraphicRealDistribution);
                        break;
                    }
                case StructIDEnum.GraphicRealDistributionInfo:
                    {
                        result = typeof(GraphicRealDistributionInfo);
                        break;
                    }
                case StructIDEnum.GraphicLoggingDistribution:
                    {
                        result = typeof(GraphicLoggingDistribution);
                        break;
                    }
                case StructIDEnum.GraphicLoggingDistributionInfo:
                    {
                        result = typeof(GraphicLoggingDistributionInfo);
                        break;
                    }
                // GraphicDigitalClock and GraphicAnalogClock are separate cases with separate
                // result classes.
                case StructIDEnum.GraphicDigitalClock:
                    {
                        result = typeof(GraphicDigitalClock);
                        break;
                    }
                case StructIDEnum.GraphicAnalogClock:
                    {
                        result = typeof(GraphicAnalogClock);
                        break;
                    }
                case StructIDEnum.GraphicRecipeListEdit:
                    {
                        result = typeof(GraphicRecipeListEdit);
                        break;
                    }
                // RecipeData sits among the Graphic cases, after GraphicRecipeListEdit, yet
                // resolves like any other identifier. Its position has no effect, because the
                // labels are distinct constant values.
                case StructIDEnum.RecipeData:
                    {
                        result = typeof(RecipeData);
                        break;
                    }
                // Log table, system logging table, alarm explorer and log alarm identifiers each
                // come in pairs of a Graphic class and a setting class. Each half of a pair is
                // returned only for its own identifier.
                case StructIDEnum.GraphicLogTable:
                    {
                        result = typeof(GraphicLogTable);
                        break;
                    }
                case StructIDEnum.LogTableSetting:
                    {
                        result = typeof(LogTableSetting);
                        break;
                    }
                case StructIDEnum.LogTableNumberDisplay:
                    {
                        result = typeof(LogTableNumberDisplay);
                        break;
                    }
                case StructIDEnum.GraphicSystemLoggingTable:
                    {
                        result = typeof(GraphicSystemLoggingTable);
                        break;
                    }
                case StructIDEnum.SystemLogTableSetting:
                    {
                        result = typeof(SystemLogTableSetting);
                        break;
                    }
                case StructIDEnum.GraphicAlarmExplorer:
                    {
                        result = typeof(GraphicAlarmExplorer);
                        break;
                    }
                case StructIDEnum.AlarmExplorerTableSetting:
                    {
                        result = typeof(AlarmExplorerTableSetting);
                        break;
                    }
                case StructIDEnum.GraphicLogAlarm:
                    {
                        result = typeof(GraphicLogAlarm);
                        break;
                    }
                case StructIDEnum.LogAlarmTabSetting:
                    {
                        result = typeof(LogAlarmTabSetting);
                        break;
                    }
                // The multimedia identifiers, GraphicMultimedia through MultimediaTitleBarInfo,
                // include PlayList with no common prefix. PlayList still resolves only through its
                // own exact identifier.
                case StructIDEnum.GraphicMultimedia:
                    {
                        result = typeof(GraphicMultimedia);
                        break;
                    }
                case StructIDEnum.MultimediaMovieInfo:
                    {
                        result = typeof(MultimediaMovieInfo);
                        break;
                    }
                case StructIDEnum.MultimediaItems:
                    {
                        result = typeof(MultimediaItems);
                        break;
                    }
                case StructIDEnum.PlayList:
                    {
                        result = typeof(PlayList);
                        break;
                    }
                case StructIDEnum.MultimediaVideo:
                    {
                        result = typeof(MultimediaVideo);
                        break;
                    }
                case StructIDEnum.MultimediaRecordInfo:
                    {
                        result = typeof(MultimediaRecordInfo);
                        break;
                    }
                case StructIDEnum.MultimediaTitleBarInfo:
                    {
                        result = typeof(MultimediaTitleBarInfo);
                        break;
                    }
                // GraphicTableList and GraphicTableListEditor differ by a suffix and map to
                // different classes. The same holds for GraphicFileList and GraphicFileManager.
                case StructIDEnum.GraphicTableList:
                    {
                        result = typeof(GraphicTableList);
                        break;
                    }
                case StructIDEnum.GraphicTableListEditor:
                    {
                        result = typeof(GraphicTableListEditor);
                        break;
                    }
                case StructIDEnum.GraphicFileList:
                    {
                        result = typeof(GraphicFileList);
                        break;
                    }
                case StructIDEnum.GraphicFileManager:
                    {
                        result = typeof(GraphicFileManager);
                        break;
                    }
                case StructIDEnum.GraphicOptionList:
                    {
                        result = typeof(GraphicOptionList);
                        break;
                    }
                case StructIDEnum.OptionListDataListInfo:
                    {
                        result = typeof(OptionListDataListInfo);
                        break;
                    }
                // GraphicPointMove is the last Graphic-prefixed case in this group. GraphicRuler
                // and GraphicDiagram are resolved further down.
                case StructIDEnum.GraphicPointMove:
                    {
                        result = typeof(GraphicPointMove);
                        break;
                    }
                // The address identifiers, StructAddress through AddressExtend, map to their own
                // classes. StructAddress, DBAddress and DeviceAddress are three different results,
                // not variants of one type.
                case StructIDEnum.StructAddress:
                    {
                        result = typeof(StructAddress);
                        break;
                    }
                case StructIDEnum.DBAddress:
                    {
                        result = typeof(DBAddress);
                        break;
                    }
                case StructIDEnum.DeviceAddress:
                    {
                        result = typeof(DeviceAddress);
                        break;
                    }
                case StructIDEnum.AddressData:
                    {
                        result = typeof(AddressData);
                        break;
                    }
                case StructIDEnum.PLCDeviceInfo:
                    {
                        result = typeof(PLCDeviceInfo);
                        break;
                    }
                case StructIDEnum.PlcElementInfo:
                    {
                        result = typeof(PlcElementInfo);
                        break;
                    }
                case StructIDEnum.AddressExtend:
                    {
                        result = typeof(AddressExtend);
                        break;
                    }
                // BitmapData, BitmapFontDisplay and BitmapFontData are distinct. BitmapFontinfo
                // and BitmapFontSubItem, near the end, are further separate cases.
                case StructIDEnum.BitmapData:
                    {
                        result = typeof(BitmapData);
                        break;
                    }
                case StructIDEnum.BitmapFontDisplay:
                    {
                        result = typeof(BitmapFontDisplay);
                        break;
                    }
                case StructIDEnum.BitmapFontData:
                    {
                        result = typeof(BitmapFontData);
                        break;
                    }
                case StructIDEnum.VectorFontDisplay:
                    {
                        result = typeof(VectorFontDisplay);
                        break;
                    }
                case StructIDEnum.VectorFontData:
                    {
                        result = typeof(VectorFontData);
                        break;
                    }
                // LoggingCondition and the three LoggingCyclic identifiers each return their own
                // class. A cyclic identifier does not fall back to LoggingCondition.
                case StructIDEnum.LoggingCondition:
                    {
                        result = typeof(LoggingCondition);
                        break;
                    }
                case StructIDEnum.LoggingCyclicCondition:
                    {
                        result = typeof(LoggingCyclicCondition);
                        break;
                    }
                case StructIDEnum.LoggingCyclicDevice:
                    {
                        result = typeof(LoggingCyclicDevice);
                        break;
                    }
                case StructIDEnum.LoggingCyclicTime:
                    {
                        result = typeof(LoggingCyclicTime);
                        break;
                    }
                // The number-related identifiers, from AddressTransDisplayer to NumberTranser, are
                // plain one-to-one mappings. NumberData and NumberDisplayer, for example, return
                // different types.
                case StructIDEnum.AddressTransDisplayer:
                    {
                        result = typeof(AddressTransDisplayer);
                        break;
                    }
                case StructIDEnum.AddressLineData:
                    {
                        result = typeof(AddressLineData);
                        break;
                    }
                case StructIDEnum.LinePointSetting:
                    {
                        result = typeof(LinePointSetting);
                        break;
                    }
                case StructIDEnum.NumberAreaLineData:
                    {
                        result = typeof(NumberAreaLineData);
                        break;
                    }
                case StructIDEnum.NumberAreaValue:
                    {
                        result = typeof(NumberAreaValue);
                        break;
                    }
                case StructIDEnum.NumberData:
                    {
                        result = typeof(NumberData);
                        break;
                    }
                case StructIDEnum.NumberDisplayer:
                    {
                        result = typeof(NumberDisplayer);
                        break;
                    }
                case StructIDEnum.NumberExpressionType:
                    {
                        result = typeof(NumberExpressionType);
                        break;
                    }
                case StructIDEnum.NumberLineData:
                    {
                        result = typeof(NumberLineData);
                        break;
                    }
                case StructIDEnum.NumberTranser:
                    {
                        result = typeof(NumberTranser);
                        break;
                    }
                // The function and condition identifiers, including BoolCondition and
                // BoolConditionList, resolve separately. Asking for the list identifier returns
                // only BoolConditionList.
                case StructIDEnum.SpecialFunction:
                    {
                        result = typeof(SpecialFunction);
                        break;
                    }
                case StructIDEnum.BoolCondition:
                    {
                        result = typeof(BoolCondition);
                        break;
                    }
                case StructIDEnum.FunctionObjectSetting:
                    {
                        result = typeof(FunctionObjectSetting);
                        break;
                    }
                case StructIDEnum.BitFunction:
                    {
                        result = typeof(BitFunction);
                        break;
                    }
                case StructIDEnum.SpecialButton:
                    {
                        result = typeof(SpecialButton);
                        break;
                    }
                case StructIDEnum.BoolConditionList:
                    {
                        result = typeof(BoolConditionList);
                        break;
                    }
                // The shared setting identifiers from CommonSetting to ShadowSetting are looked up
                // like every other case, each to its exactly named class.
                case StructIDEnum.CommonSetting:
                    {
                        result = typeof(CommonSetting);
                        break;
                    }
                case StructIDEnum.ObjectAuth:
                    {
                        result = typeof(ObjectAuth);
                        break;
                    }
                case StructIDEnum.OffsetControl:
                    {
                        result = typeof(OffsetControl);
                        break;
                    }
                case StructIDEnum.PointSetting:
                    {
                        result = typeof(PointSetting);
                        break;
                    }
                case StructIDEnum.VisibleControl:
                    {
                        result = typeof(VisibleControl);
                        break;
                    }
                case StructIDEnum.LineSetting:
                    {
                        result = typeof(LineSetting);
                        break;
                    }
                case StructIDEnum.BlinkSetting:
                    {
                        result = typeof(BlinkSetting);
                        break;
                    }
                case StructIDEnum.EnableControl:
                    {
                        result = typeof(EnableControl);
                        break;
                    }
                case StructIDEnum.CharData:
                    {
                        result = typeof(CharData);
                        break;
                    }
                case StructIDEnum.CommonEffect:
                    {
                        result = typeof(CommonEffect);
                        break;
                    }
                case StructIDEnum.FillSetting:
                    {
                        result = typeof(FillSetting);
                        break;
                    }
                case StructIDEnum.ClickOption:
                    {
                        result = typeof(ClickOption);
                        break;
                    }
                case StructIDEnum.CharDisplay:
                    {
                        result = typeof(CharDisplay);
                        break;
                    }
                case StructIDEnum.CharSetting:
                    {
                        result = typeof(CharSetting);
                        break;
                    }
                case StructIDEnum.DisplayCondition:
                    {
                        result = typeof(DisplayCondition);
                        break;
                    }
                case StructIDEnum.GraphicsLayer:
                    {
                        result = typeof(GraphicsLayer);
                        break;
                    }
                case StructIDEnum.KeypadSetting:
                    {
                        result = typeof(KeypadSetting);
                        break;
                    }
                case StructIDEnum.PatternSetting:
                    {
                        result = typeof(PatternSetting);
                        break;
                    }
                case StructIDEnum.ShadowSetting:
                    {
                        result = typeof(ShadowSetting);
                        break;
                    }
                // TableLogging, TableSetting and TableHeaderSetting, further down, are independent
                // cases, as are TimeDataTableList and TimeJumpSetting.
                case StructIDEnum.TableLogging:
                    {
                        result = typeof(TableLogging);
                        break;
                    }
                case StructIDEnum.TableSetting:
                    {
                        result = typeof(TableSetting);
                        break;
                    }
                case StructIDEnum.TimeDataTableList:
                    {
                        result = typeof(TimeDataTableList);
                        break;
                    }
                case StructIDEnum.TimeJumpSetting:
                    {
                        result = typeof(TimeJumpSetting);
                        break;
                    }
                case StructIDEnum.AngleInfo:
                    {
                        result = typeof(AngleInfo);
                        break;
                    }
                case StructIDEnum.MultiBitInfo:
                    {
                        result = typeof(MultiBitInfo);
                        break;
                    }
                case StructIDEnum.ScreenChangeFunction:
                    {
                        result = typeof(ScreenChangeFunction);
                        break;
                    }
                case StructIDEnum.WordFunction:
                    {
                        result = typeof(WordFunction);
                        break;
                    }
                case StructIDEnum.WordWindowSetting:
                    {
                        result = typeof(WordWindowSetting);
                        break;
                    }
                case StructIDEnum.BitWindowSetting:
                    {
                        result = typeof(BitWindowSetting);
                        break;
                    }
                case StructIDEnum.RulerSetting:
                    {
                        result = typeof(RulerSetting);
                        break;
                    }
                // AnimaionLayer is matched only by that exact spelling. The move and rotate
                // animation identifiers and their info and condition identifiers each resolve to
                // their own class.
                case StructIDEnum.AnimaionLayer:
                    {
                        result = typeof(AnimaionLayer);
                        break;
                    }
                case StructIDEnum.MoveAnimation:
                    {
                        result = typeof(MoveAnimation);
                        break;
                    }
                case StructIDEnum.AnimationMovePointInfo:
                    {
                        result = typeof(AnimationMovePointInfo);
                        break;
                    }
                case StructIDEnum.AnimationRotateAngleinfo:
                    {
                        result = typeof(AnimationRotateAngleinfo);
                        break;
                    }
                case StructIDEnum.RotateAnimation:
                    {
                        result = typeof(RotateAnimation);
                        break;
                    }
                case StructIDEnum.AnimationConditionInfo:
                    {
                        result = typeof(AnimationConditionInfo);
                        break;
                    }
                // GraphicNumberDisplayConditions returns its own class even though
                // GraphicNumberDisplay was resolved much earlier. The distance between related
                // cases plays no part in the lookup.
                case StructIDEnum.GraphicNumberDisplayConditions:
                    {
                        result = typeof(GraphicNumberDisplayConditions);
                        break;
                    }
                case StructIDEnum.TrendAxisInfo:
                    {
                        result = typeof(TrendAxisInfo);
                        break;
                    }
                case StructIDEnum.TableHeaderSetting:
                    {
                        result = typeof(TableHeaderSetting);
                        break;
                    }
                case StructIDEnum.RecipeTableSetting:
                    {
                        result = typeof(RecipeTableSetting);
                        break;
                    }
                case StructIDEnum.DateTimeDisplayInfo:
                    {
                        result = typeof(DateTimeDisplayInfo);
                        break;
                    }
                case StructIDEnum.MaskSetting:
                    {
                        result = typeof(MaskSetting);
                        break;
                    }
                // GraphicRuler is separate from the RulerSetting case above and from the
                // DrawRectRuler-style cases. Each returns only its own class.
                case StructIDEnum.GraphicRuler:
                    {
                        result = typeof(GraphicRuler);
                        break;
                    }
                case StructIDEnum.GraphicDiagram:
                    {
                        result = typeof(GraphicDiagram);
                        break;
                    }
                case StructIDEnum.NameValueData:
                    {
                        result = typeof(NameValueData);
                        break;
                    }
                case StructIDEnum.ViewOption:
                    {
                        result = typeof(ViewOption);
                        break;
                    }
                case StructIDEnum.ConfigInfo:
                    {
                        result = typeof(ConfigInfo);
                        break;
                    }
                // ObjectLibrary, ObjectLibraryInfo, ObjectLibraryTreeview and ObjTreeviewitem map
                // one-to-one. The shorter Obj prefix on the last one has to be used exactly as it
                // stands.
                case StructIDEnum.ObjectLibrary:
                    {
                        result = typeof(ObjectLibrary);
                        break;
                    }
                case StructIDEnum.ObjectLibraryInfo:
                    {
                        result = typeof(ObjectLibraryInfo);
                        break;
                    }
                case StructIDEnum.ObjectLibraryTreeview:
                    {
                        result = typeof(ObjectLibraryTreeview);
                        break;
                    }
                case StructIDEnum.ObjTreeviewitem:
                    {
                        result = typeof(ObjTreeviewitem);
                        break;
                    }
                case StructIDEnum.SystemTagData:
                    {
                        result = typeof(SystemTagData);
                        break;
                    }
                // Screeninfo and ScreenDetailinfo use a lowercase i and return classes that are
                // separate from ScreenData.
                case StructIDEnum.Screeninfo:
                    {
                        result = typeof(Screeninfo);
                        break;
                    }
                case StructIDEnum.ScreenDetailinfo:
                    {
                        result = typeof(ScreenDetailinfo);
                        break;
                    }
                // FirmwareHeader and MachineInfo are ordinary cases. Like every other identifier,
                // they resolve to a Type without creating an object.
                case StructIDEnum.FirmwareHeader:
                    {
                        result = typeof(FirmwareHeader);
                        break;
                    }
                case StructIDEnum.MachineInfo:
                    {
                        result = typeof(MachineInfo);
                        break;
                    }
                // The Reference identifiers, such as ReferenceStruct, ReferenceScreen and
                // ReferencePLC, and the RefComSetting and RefPLCComSetting identifiers each return
                // their own class.
                case StructIDEnum.ReferenceStruct:
                    {
                        result = typeof(ReferenceStruct);
                        break;
                    }
                case StructIDEnum.RefComSetting:
                    {
                        result = typeof(RefComSetting);
                        break;
                    }
                case StructIDEnum.ReferenceObjectinfo:
                    {
                        result = typeof(ReferenceObjectinfo);
                        break;
                    }
                case StructIDEnum.ReferenceScreen:
                    {
                        result = typeof(ReferenceScreen);
                        break;
                    }
                case StructIDEnum.BitmapFontinfo:
                    {
                        result = typeof(BitmapFontinfo);
                        break;
                    }
                case StructIDEnum.BitmapFontSubItem:
                    {
                        result = typeof(BitmapFontSubItem);
                        break;
                    }
                case StructIDEnum.ReferencePLC:
                    {
                        result = typeof(ReferencePLC);
                        break;
                    }
                case StructIDEnum.RefPLCComSetting:
                    {
                        result = typeof(RefPLCComSetting);
                        break;
                    }
                // SystemDeviceData and SystemDeviceDataSubitem are two separate lookups. The
                // sub-item type is not returned by asking for the parent.
                case StructIDEnum.SystemDeviceData:
                    {
                        result = typeof(SystemDeviceData);
                        break;
                    }
                case StructIDEnum.SystemDeviceDataSubitem:
                    {
                        result = typeof(SystemDeviceDataSubitem);
                        break;
                    }
                // The three script condition identifiers are the last cases. After any of them, or
                // after no match at all, control reaches the single return below.
                case StructIDEnum.ScriptCondition:
                    {
                        result = typeof(ScriptCondition);
                        break;
                    }
                case StructIDEnum.ScriptBitCondition:
                    {
                        result = typeof(ScriptBitCondition);
                        break;
                    }
                case StructIDEnum.ScriptScheduleCondition:
                    {
                        result = typeof(ScriptScheduleCondition);
                        break;
                    }
            }

            // The result is either the one Type chosen by the matching case or null. No value is
            // ever returned for an identifier that has no case.
            return result;
        }

        /// <summary>
        /// Builds one NameValue per distinct numeric value of the given enum type, in the order
        /// Enum.GetValues returns them. The value part is the decimal text of the integer, and the
        /// name part comes from GetCommCodeNameFromObject. For an enum with no members, the loop
        /// does not run and the empty list is returned.
        /// </summary>
        public static List<NameValue> GetCommCodeListNameValue(Type enumtp)
        {
            // A new list is made on every call, so callers each get their own list and may change
            // it without affecting other callers.
            List<NameValue> result = new List<NameValue>();

            // GetNewObject receives the same Type that is enumerated below. The cast on the next
            // line succeeds only for a boxed enum value or null, and throws InvalidCastException
            // for any other object before any entry is built.
            object testobj = sydetro.iasm.Convert.GetNewObject(enumtp);
            System.Enum testem = (System.Enum)testobj;
            // Enum.GetValues returns the members sorted by the unsigned size of their values, not
            // in declaration order. The list therefore comes out in that order, and a negative
            // member sorts after the positive ones. Members that share a value (another spelling
            // of a member) stand next to each other and are listed once.
            var temp = System.Enum.GetValues(enumtp);
            // Each pass handles one entry of the array that Enum.GetValues returns. That call
            // throws ArgumentException when enumtp is not an enum type, if execution gets that
            // far.
            for (int i = 0; i < temp.Length; i++)
            {
                // Unboxing an enum value straight to int works only when the enum's underlying
                // type is int. An enum based on long, byte or another type throws
                // InvalidCastException here.
                var val = (int)temp.GetValue(i);
                // The value is compared only with the previous entry, which is enough because
                // GetValues returns the entries sorted. For example, for the values 0, 1, 1 and 5,
                // the third entry is skipped and the list gets the three values "0", "1" and "5".
                if (i > 0 && (int)temp.GetValue(i - 1) == val) continue;
                // The member is rebuilt from its integer value before it is passed on, so a value
                // gets the name derived from that value.
                var name = GetCommCodeNameFromObject(System.Enum.ToObject(enumtp, val));
                // Int32.ToString uses the current culture, so a value such as 12 becomes "12",
                // while the minus sign of a negative value follows the current culture's setting.
                result.Add(new NameValue(name, val.ToString()));
            }

            // The returned list has one entry for each distinct value, and it is never null.
            return result;
        }

        /// <summary>
        /// Works like GetCommCodeListNameValue, but each entry also carries a description from
        /// GetCommCodeDescFromObject. The two methods use the same loop and the same duplicate
        /// skip, so for the same enum type they produce entries with the same values in the same
        /// order.
        /// </summary>
        public static List<NameValueDesc> GetCommCodeListNameValueDesc(Type enumtp)
        {
            // As in the method above, each call builds its own new list, and an enum with no
            // members gives an empty one.
            List<NameValueDesc> result = new List<NameValueDesc>();

            // The same cast requirement applies here: a boxed enum value or null passes, and any
            // other object throws InvalidCastException before the loop runs.
            object testobj = sydetro.iasm.Convert.GetNewObject(enumtp);
            System.Enum testem = (System.Enum)testobj;
            var temp = System.Enum.GetValues(enumtp);
            var nametemp = System.Enum.GetNames(enumtp);
            for (int i = 0; i < temp.Length; i++)
            {
                // As above, this unboxing needs an int-based enum and throws InvalidCastException
                // for any other underlying type.
                var val = (int)temp.GetValue(i);
                // Because GetValues returns the entries sorted, comparing with the previous entry
                // drops every repeat of a value. For example, values 2, 2, 3 give two entries, "2"
                // and "3".
                if (i > 0 && (int)temp.GetValue(i - 1) == val) continue;
                // Name and description are each looked up from an enum value rebuilt from the same
                // integer, so both describe the same value even when several members share it.
                var name = GetCommCodeNameFromObject(System.Enum.ToObject(enumtp, val));
                var desc = GetCommCodeDescFromObject(System.Enum.ToObject(enumtp, val));

                // Each entry keeps the name, the decimal text of the value and the description
                // together, in the order name, value, description that the constructor receives.
                result.Add(new NameValueDesc(name, val.ToString(), desc));
            }

            // The entries appear in the same order as the values from Enum.GetValues, one per
            // value.
            return result;
        }
    }
}
