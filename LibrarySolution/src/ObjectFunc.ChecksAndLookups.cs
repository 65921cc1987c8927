/*
 * Maps each runtime graphics class to its ObjectList value and uses that value for most per-object
 * work on a screen. Given the screen's type, it enforces count limits and supported-type lists
 * read from Pdata.TargetMachine.ReferenceComm, returns localized display names, runs the per-type
 * ObjectInitFunc conversion and lists the device addresses an object's settings hold.
 * GetObjectObjectList is the hub: the limit checks, support checks, name lookup, conversion and
 * address listing all switch on its result. Objects are told apart by the ObjectKey and GroupID in
 * their GraphicLayer property, which drive number allocation and the find-by-key and find-by-group
 * searches. The removal helpers change ScreenData.AllObjects in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using sydetro.Type;
using sydetro;
using static sydetro.iasm;

namespace LibrarySolution
{
    public static partial class ObjectFunc
    {
        /// <summary>
        /// 객체 제한 초과 검사
        /// </summary>
        /// <param name="Pdata"></param>
        /// <param name="Sdata"></param>
        /// <param name="CopyData"></param>
        /// <param name="isMeg"></param>
        /// <returns></returns>
        public static bool CheckFullObjectData_NoAddObject(ProjectData Pdata, ScreenData Sdata, GraphicsCommStruct CopyData, bool isMeg = false)
        {
            // Result starts false, so a null screen means "not over the limit" and no message is
            // shown. Pdata and its TargetMachine.ReferenceComm chain are dereferenced below
            // without checks, so they must be set whenever Sdata is.
            bool rtn = false;
            if (Sdata == null)
                return rtn;

            // The limit tables are keyed by ObjectList, so the object's runtime class is first
            // mapped to its enum value.
            ObjectList CheckObject = GetObjectObjectList(CopyData);
            // Counts objects of exactly the same runtime class already on the screen, so instances
            // of derived classes are not counted. When CopyData is itself in AllObjects it is part
            // of this count, which is what lets ObjectLibarayMaxCounterRemove_NoAddObject run this
            // check on objects that are already placed.
            int CheckValue = Sdata.AllObjects.Count(data => data.GetType() == CopyData.GetType());
            // Stays 0 when the screen type has no reference table, when its table has no entry for
            // this ObjectList, or when the screen type is none of the four handled below. In those
            // cases any existing object of the type puts the screen over the limit.
            int CurrentMaxValue = 0;
            // Each screen type reads its own ReferenceObjectinfo table. The four branches differ
            // only in which ReferenceComm property they read.
            if (Sdata.Type == ScreenType.BaseWindow)
            {
                // A null table for the screen type leaves the limit at 0 rather than meaning
                // "unlimited".
                if (Pdata.TargetMachine.ReferenceComm.BaseScreenInfo != null)
                {
                    // Find returns the first entry for this ObjectList, and that entry's
                    // ObjectCount becomes the limit. Any later entries for the same type are
                    // ignored.
                    ReferenceObjectinfo Finditem = Pdata.TargetMachine.ReferenceComm.BaseScreenInfo.ObjectListinfo.Find(data => data.ObjectList == CheckObject);
                    if (Finditem != null)
                        CurrentMaxValue = Finditem.ObjectCount;
                }
            }
            else if (Sdata.Type == ScreenType.KeyWindows)
            {
                if (Pdata.TargetMachine.ReferenceComm.KeyScreenInfo != null)
                {
                    ReferenceObjectinfo Finditem = Pdata.TargetMachine.ReferenceComm.KeyScreenInfo.ObjectListinfo.Find(data => data.ObjectList == CheckObject);
                    if (Finditem != null)
                        CurrentMaxValue = Finditem.ObjectCount;
                }
            }
            else if (Sdata.Type == ScreenType.OpenWindows)
            {
                // OpenWindows reads WindowsScreenInfo and OverlapWindows reads OverlabScreenInfo.
                // The property names do not follow the enum names, so keep these pairs matched
                // when editing any of the four branches.
                if (Pdata.TargetMachine.ReferenceComm.WindowsScreenInfo != null)
                {
                    ReferenceObjectinfo Finditem = Pdata.TargetMachine.ReferenceComm.WindowsScreenInfo.ObjectListinfo.Find(data => data.ObjectList == CheckObject);
                    if (Finditem != null)
                        CurrentMaxValue = Finditem.ObjectCount;
                }
            }
            else if (Sdata.Type == ScreenType.OverlapWindows)
            {
                if (Pdata.TargetMachine.ReferenceComm.OverlabScreenInfo != null)
                {
                    ReferenceObjectinfo Finditem = Pdata.TargetMachine.ReferenceComm.OverlabScreenInfo.ObjectListinfo.Find(data => data.ObjectList == CheckObject);
                    if (Finditem != null)
                        CurrentMaxValue = Finditem.ObjectCount;
                }
            }

            //기준 커버값 0(강제지정)
            if (CheckValue  > CurrentMaxValue)
                rtn = true;
            else
                rtn = false;

            // rtn was set just above by a strict comparison, so the limit itself is allowed. With
            // ObjectCount 5, five same-class objects give false and a sixth gives true. Contrast
            // CheckFullObjectData, which already reports full at five.
            if (isMeg)
            {
                if (rtn)
                {
                    // The message is the resource text followed, in parentheses, by the object's
                    // display name, a slash, the limit and the unit resource text, for example
                    // "(name / 5 unit)". It is shown only when the limit is exceeded and the
                    // caller asked for it.
                    MessageBoxEx.Show(Module.GetAppResource("__SYS_0040","추가 할 수 있는 최대 개수를 초과 하였습니다.") + "(" + ObjectFunc.GetObjectType(CopyData) + " / " + CurrentMaxValue.ToString() + Module.GetAppResource("__SYS_0041", "개")+")");
                }
            }
            // True only when the count is strictly above the limit. If a message was requested, it
            // has already been shown modally before returning.
            return rtn;
        }

        /// <summary>
        /// 객체 제한 초과 검사
        /// </summary>
        /// <param name="Pdata"></param>
        /// <param name="Sdata"></param>
        /// <param name="CopyData"></param>
        /// <param name="isMeg"></param>
        /// <returns></returns>
        public static bool CheckFullObjectData(ProjectData Pdata, ScreenData Sdata, GraphicsCommStruct CopyData, bool isMeg = false)
        {
            // Same lookup as CheckFullObjectData_NoAddObject; only the final comparison differs. A
            // null screen returns false, meaning "not full", and no message is shown.
            bool rtn = false;
            if (Sdata == null)
                return rtn;

            // Limit tables are keyed by ObjectList, so the runtime class is mapped first.
            ObjectList CheckObject = GetObjectObjectList(CopyData);
            // CopyData need not be on the screen yet. The count covers same-class objects already
            // in AllObjects, so the method asks whether one more may still be added.
            int CheckValue = Sdata.AllObjects.Count(data => data.GetType() == CopyData.GetType());
            // A missing table or entry leaves the limit at 0. Because a count is never negative,
            // the method then reports full even for an empty screen, so a type the target does not
            // list can never be added.
            int CurrentMaxValue = 0;
            // The four screen types each read their own ReferenceComm table. Any other ScreenType
            // value keeps the limit at 0.
            if (Sdata.Type == ScreenType.BaseWindow)
            {
                if (Pdata.TargetMachine.ReferenceComm.BaseScreenInfo != null)
                {
                    ReferenceObjectinfo Finditem = Pdata.TargetMachine.ReferenceComm.BaseScreenInfo.ObjectListinfo.Find(data => data.ObjectList == CheckObject);
                    if (Finditem != null)
                        CurrentMaxValue = Finditem.ObjectCount;
                }
            }
            else if (Sdata.Type == ScreenType.KeyWindows)
            {
                if (Pdata.TargetMachine.ReferenceComm.KeyScreenInfo != null)
                {
                    ReferenceObjectinfo Finditem = Pdata.TargetMachine.ReferenceComm.KeyScreenInfo.ObjectListinfo.Find(data => data.ObjectList == CheckObject);
                    if (Finditem != null)
                        CurrentMaxValue = Finditem.ObjectCount;
                }
            }
            else if (Sdata.Type == ScreenType.OpenWindows)
            {
                // As in the other check, OpenWindows pairs with WindowsScreenInfo and
                // OverlapWindows with OverlabScreenInfo.
                if (Pdata.TargetMachine.ReferenceComm.WindowsScreenInfo != null)
                {
                    ReferenceObjectinfo Finditem = Pdata.TargetMachine.ReferenceComm.WindowsScreenInfo.ObjectListinfo.Find(data => data.ObjectList == CheckObject);
                    if (Finditem != null)
                        CurrentMaxValue = Finditem.ObjectCount;
                }
            }
            else if (Sdata.Type == ScreenType.OverlapWindows)
            {
                if (Pdata.TargetMachine.ReferenceComm.OverlabScreenInfo != null)
                {
                    ReferenceObjectinfo Finditem = Pdata.TargetMachine.ReferenceComm.OverlabScreenInfo.ObjectListinfo.Find(data => data.ObjectList == CheckObject);
                    if (Finditem != null)
                        CurrentMaxValue = Finditem.ObjectCount;
                }
            }

            //기준 커버값 0(강제지정)
            if (CheckValue < CurrentMaxValue)
                rtn = false;
            else
                rtn = true;

            // rtn is true when count >= limit. With ObjectCount 5, four existing objects give
            // false (one more fits) and five give true, whereas the strict test in
            // CheckFullObjectData_NoAddObject still lets five pass.
            if (isMeg)
            {
                if (rtn)
                {
                    // Same message format as the other check: the display name and the limit with
                    // its unit, shown only when full and requested.
                    MessageBoxEx.Show(Module.GetAppResource("__SYS_0040", "추가 할 수 있는 최대 개수를 초과 하였습니다.") + "(" +ObjectFunc.GetObjectType(CopyData) + " / " + CurrentMaxValue.ToString() + Module.GetAppResource("__SYS_0041", "개") + ")");
                }
            }

            // True means the screen is full for this class. ObjectLibarayMaxCounterRemove treats
            // true as "remove this object".
            return rtn;
        }
        /// <summary>
        /// 삭제해야할 객체 확인
        /// </summary>
        /// <param name="PData"></param>
        /// <param name="ScData"></param>
        /// <param name="Checkitem"></param>
        /// <param name="ContainName"></param>
        /// <returns></returns>
        public static bool ObjectLibaraySupportCheck(ProjectData PData, ScreenData ScData, GraphicsCommStruct Checkitem, ref string ContainName)
        {
            // Defaults to supported. A screen type with no reference table, or one not named in
            // the switch, leaves rtn true and ContainName untouched. ScData and the PData chain
            // are dereferenced without null checks, so both must be set.
            bool rtn = true;
            // Support tables list ObjectList values, so the object's runtime class is mapped
            // first.
            ObjectList CurType = GetObjectObjectList(Checkitem);
            switch (ScData.Type)
            {
                case ScreenType.BaseWindow:
                    // Unlike the limit checks, where a null table means a limit of 0, a null table
                    // here means every type is accepted on this screen type.
                    if (PData.TargetMachine.ReferenceComm.BaseScreenInfo != null)
                    {
                        // Exists only asks whether any entry for the type is present. Its
                        // ObjectCount is not read here, so an entry with a count of 0 still makes
                        // the type supported.
                        if (!PData.TargetMachine.ReferenceComm.BaseScreenInfo.ObjectListinfo.Exists(data => (data.ObjectList == CurType)))
                        {
                            rtn = false;
                            // ContainName is written only on failure, using the localized display
                            // name, so the caller can name the rejected type. On success it keeps
                            // whatever value the caller passed in.
                            ContainName = GetObjectType(Checkitem);
                        }
                    }
                    break;
                case ScreenType.OpenWindows:
                    if (PData.TargetMachine.ReferenceComm.WindowsScreenInfo != null)
                    {
                        if (!PData.TargetMachine.ReferenceComm.WindowsScreenInfo.ObjectListinfo.Exists(data => (data.ObjectList == CurType)))
                        {
                            rtn = false;
                            ContainName = GetObjectType(Checkitem);
                        }
                    }
                    break;
                case ScreenType.OverlapWindows:
                    if (PData.TargetMachine.ReferenceComm.OverlabScreenInfo != null)
                    {
                        if (!PData.TargetMachine.ReferenceComm.OverlabScreenInfo.ObjectListinfo.Exists(data => (data.ObjectList == CurType)))
                        {
                            rtn = false;
                            ContainName = GetObjectType(Checkitem);
                        }
                    }
                    break;
                case ScreenType.KeyWindows:
                    if (PData.TargetMachine.ReferenceComm.KeyScreenInfo != null)
                    {
                        if (!PData.TargetMachine.ReferenceComm.KeyScreenInfo.ObjectListinfo.Exists(data => (data.ObjectList == CurType)))
                        {
                            rtn = false;
                            ContainName = GetObjectType(Checkitem);
                        }
                    }
                    break;
            }
            // True means the type is allowed on this screen type; false means it is absent from an
            // existing table.
            return rtn;
        }
        /// <summary>
        /// 삭제해야할 객체 확인
        /// </summary>
        /// <param name="PData"></param>
        /// <param name="ScData"></param>
        /// <param name="CurType"></param>
        /// <param name="ContainName"></param>
        /// <returns></returns>
        public static bool ObjectLibaraySupportCheck(ProjectData PData, ScreenData ScData, ObjectList CurType, ref string ContainName)
        {
            // Same rules as the GraphicsCommStruct overload, for callers that hold only an
            // ObjectList value. A null table or an unlisted screen type keeps rtn true.
            bool rtn = true;
            switch (ScData.Type)
            {
                case ScreenType.BaseWindow:
                    if (PData.TargetMachine.ReferenceComm.BaseScreenInfo != null)
                    {
                        if (!PData.TargetMachine.ReferenceComm.BaseScreenInfo.ObjectListinfo.Exists(data => (data.ObjectList == CurType)))
                        {
                            rtn = false;
                            // GetObjectName gives the same text that GetObjectType gives for an
                            // object of this type, so both overloads report rejected types alike.
                            ContainName = GetObjectName(CurType);
                        }
                    }
                    break;
                case ScreenType.OpenWindows:
                    if (PData.TargetMachine.ReferenceComm.WindowsScreenInfo != null)
                    {
                        if (!PData.TargetMachine.ReferenceComm.WindowsScreenInfo.ObjectListinfo.Exists(data => (data.ObjectList == CurType)))
                        {
                            rtn = false;
                            ContainName = GetObjectName(CurType);
                        }
                    }
                    break;
                case ScreenType.OverlapWindows:
                    if (PData.TargetMachine.ReferenceComm.OverlabScreenInfo != null)
                    {
                        if (!PData.TargetMachine.ReferenceComm.OverlabScreenInfo.ObjectListinfo.Exists(data => (data.ObjectList == CurType)))
                        {
                            rtn = false;
                            ContainName = GetObjectName(CurType);
                        }
                    }
                    break;
                case ScreenType.KeyWindows:
                    if (PData.TargetMachine.ReferenceComm.KeyScreenInfo != null)
                    {
                        if (!PData.TargetMachine.ReferenceComm.KeyScreenInfo.ObjectListinfo.Exists(data => (data.ObjectList == CurType)))
                        {
                            rtn = false;
                            ContainName = GetObjectName(CurType);
                        }
                    }
                    break;
            }
            return rtn;
        }
        /// <summary>
        /// 화면에 키값이 객체에 존재하는지 확인
        /// </summary>
        /// <param name="Screen"></param>
        /// <param name="Key"></param>
        /// <returns></returns>
        public static bool ObjectScreenExist(ScreenData Screen, int Key)
        {
            // Linear scan over AllObjects that stops at the first layer whose ObjectKey equals
            // Key. Objects with no GraphicsLayer are skipped rather than failing the scan. Screen
            // itself must not be null.
            bool rtn = false;
            if (Screen.AllObjects.Count != 0)
            {
                foreach (GraphicsCommStruct ScreenItem in Screen.AllObjects)
                {
                    GraphicsLayer ModelStates = ObjectFunc.GetGraphicsLayerItem(ScreenItem);
                    if (ModelStates != null)
                    {
                        if (ModelStates.ObjectKey == Key)
                        {
                            rtn = true;
                            break;
                        }
                    }
                }
            }
            // False for an empty screen or when no layer carries the key.
            return rtn;
        }
        /// <summary>
        /// 지원하지 않는 객체 삭제
        /// </summary>
        /// <param name="PData"></param>
        /// <param name="ScData"></param>
        public static void ObjectLibarayNotSupportRemove(ProjectData PData, ScreenData ScData)
        {
            // Removes, in place, every object whose type the screen type's reference table does
            // not list. The list changes while it is walked, so an index loop is used rather than
            // foreach, which would throw on modification.
            if (ScData.AllObjects.Count != 0)
            {
                for (int i = 0; i < ScData.AllObjects.Count; i++)
                {
                    string Trash = "";
                    // Trash receives the rejected type's name, which this method does not use. The
                    // ref parameter still has to be supplied.
                    if (!ObjectFunc.ObjectLibaraySupportCheck(PData, ScData, ScData.AllObjects[i], ref Trash))
                    {
                        ScData.AllObjects.RemoveAt(i);
                        // After RemoveAt, the next object shifts into index i, so i is stepped
                        // back before the loop's i++. For example, with [A, B, C] and B
                        // unsupported, index 1 is removed and then checked again, now holding C.
                        i--;
                    }
                }
            }
        }
        /// <summary>
        /// 최대 카운터 객체 삭제
        /// </summary>
        /// <param name="PData"></param>
        /// <param name="ScData"></param>
        public static void ObjectLibarayMaxCounterRemove(ProjectData PData, ScreenData ScData)
        {
            // Trims objects against the screen type's per-class limit using CheckFullObjectData.
            // The scan runs from the front, so the earliest objects of an over-limit class are
            // removed first.
            if (ScData.AllObjects.Count != 0)
            {
                for (int i = 0; i < ScData.AllObjects.Count; i++)
                {
                    // Each call recounts the current list, so every removal changes later results.
                    // Removal of a class continues while its count is at or above the limit. A
                    // class with no table entry has limit 0, so all of its objects go.
                    if (ObjectFunc.CheckFullObjectData(PData, ScData, ScData.AllObjects[i], false))
                    {
                        ScData.AllObjects.RemoveAt(i);
                        // Step back so the object that shifted into index i is checked as well.
                        i--;
                    }
                }
            }
        }
        /// <summary>
        /// 최대 카운터 객체 삭제
        /// </summary>
        /// <param name="PData"></param>
        /// <param name="ScData"></param>
        public static void ObjectLibarayMaxCounterRemove_NoAddObject(ProjectData PData, ScreenData ScData)
        {
            // Same in-place trim but with the strict test, so a class keeps objects up to the
            // limit itself. With limit 2 and three objects, the first is removed (3 > 2), after
            // which the count of 2 passes and the last two stay.
            if (ScData.AllObjects.Count != 0)
            {
                for (int i = 0; i < ScData.AllObjects.Count; i++)
                {
                    // Classes absent from the table still have limit 0, so every one of their
                    // objects is removed here too.
                    if (ObjectFunc.CheckFullObjectData_NoAddObject(PData, ScData, ScData.AllObjects[i], false))
                    {
                        ScData.AllObjects.RemoveAt(i);
                        // Step back so the shifted object at index i is not skipped.
                        i--;
                    }
                }
            }
        }

        #region 객체 타입 체크
        #region 객체이름얻기
        /// <summary>
        /// 객체 리스트 타입으로 객체이름 얻기
        /// </summary>
        /// <param name="Type"></param>
        /// <returns></returns>
        public static string GetObjectName(ObjectList Type)
        {
            // Empty string is the result for any ObjectList value the switch does not name.
            string rtn = "";
            // Each case passes a __SYS_ resource key together with default Korean text to
            // Module.GetAppResource. The 51 values named here are the same 51 that ObjectListMenu
            // holds and TransObjectConvert handles.
            switch (Type)
            {
                case ObjectList.DrawLine:
                    rtn = Module.GetAppResource("__SYS_0042", "직선");
                    break;
                case ObjectList.DrawRectangle:
                    rtn = Module.GetAppResource("__SYS_0043", "사각형");
                    break;
                case ObjectList.DrawRoundRectangle:
                    rtn = Module.GetAppResource("__SYS_0044", "둥근사각형");
                    break;
                case ObjectList.DrawCircle:
                    rtn = Module.GetAppResource("__SYS_0045", "원");
                    break;
                case ObjectList.DrawImage:
                    rtn = Module.GetAppResource("__SYS_0046", "이미지");
                    break;
                case ObjectList.DrawText:
                    rtn = Module.GetAppResource("__SYS_0047", "텍스트");
                    break;
                case ObjectList.DrawPolygon:
                    rtn = Module.GetAppResource("__SYS_0048", "다각형");
                    break;
                case ObjectList.DrawMultiLine:
                    rtn = Module.GetAppResource("__SYS_0049", "다중선");
                    break;
                case ObjectList.DrawArc:
                    rtn = Module.GetAppResource("__SYS_0050", "호");
                    break;
                case ObjectList.DrawChord:
                    rtn = Module.GetAppResource("__SYS_0051", "현");
                    break;
                case ObjectList.DrawFan:
                    rtn = Module.GetAppResource("__SYS_0052", "부채꼴");
                    break;
                case ObjectList.DrawRectRuler:
                    rtn = Module.GetAppResource("__SYS_0053", "사각눈금");
                    break;
                case ObjectList.DrawEllipseRuler:
                    rtn = Module.GetAppResource("__SYS_0054", "원눈금");
                    break;
                case ObjectList.DrawEllipseHalfRuler:
                    rtn = Module.GetAppResource("__SYS_0055", "반원눈금");
                    break;
                case ObjectList.GraphicBitLamp:
                    rtn = Module.GetAppResource("__SYS_0056", "비트램프");
                    break;
                case ObjectList.GraphicNLamp:
                    rtn = Module.GetAppResource("__SYS_0057", "N상램프");
                    break;
                case ObjectList.GraphicWordLamp:
                    rtn = Module.GetAppResource("__SYS_0058", "워드램프");
                    break;
                case ObjectList.GraphicBitSwitch:
                    rtn = Module.GetAppResource("__SYS_0059", "비트스위치");
                    break;
                case ObjectList.GraphicWordSwitch:
                    rtn = Module.GetAppResource("__SYS_0060", "워드스위치");
                    break;
                case ObjectList.GraphicScreenChangeSw:
                    rtn = Module.GetAppResource("__SYS_0061", "화면전환스위치");
                    break;
                case ObjectList.GraphicSpecial:
                    rtn = Module.GetAppResource("__SYS_0062", "특수스위치");
                    break;
                case ObjectList.GraphicMultiSwitch:
                    rtn = Module.GetAppResource("__SYS_0063", "다중스위치");
                    break;
                case ObjectList.GraphicNumberInput:
                    rtn = Module.GetAppResource("__SYS_0064", "수치입력");
                    break;
                case ObjectList.GraphicNumberDisplay:
                    rtn = Module.GetAppResource("__SYS_0065", "수치표시");
                    break;
                case ObjectList.GraphicASCIIInput:
                    rtn = Module.GetAppResource("__SYS_0066", "문자입력");
                    break;
                case ObjectList.GraphicASCIIDisplay:
                    rtn = Module.GetAppResource("__SYS_0067", "문자표시");
                    break;
                case ObjectList.GraphicAlarmExplorer:
                    rtn = Module.GetAppResource("__SYS_0068", "알람탐색기");
                    break;
                case ObjectList.GraphicLogAlarm:
                    rtn = Module.GetAppResource("__SYS_0069", "이력알람기");
                    break;
                case ObjectList.GraphicRecipeListEdit:
                    rtn = Module.GetAppResource("__SYS_0070", "레시피편집기");
                    break;
                case ObjectList.GraphicBitWindows:
                    rtn = Module.GetAppResource("__SYS_0071", "비트 윈도우 호출");
                    break;
                case ObjectList.GraphicWordWindows:
                    rtn = Module.GetAppResource("__SYS_0072", "워드 윈도우 호출");
                    break;
                case ObjectList.GraphicBitMeg:
                    rtn = Module.GetAppResource("__SYS_0073", "비트메세지");
                    break;
                case ObjectList.GraphicWordMeg:
                    rtn = Module.GetAppResource("__SYS_0074", "워드메세지");
                    break;
                case ObjectList.GraphicPanelRect:
                    rtn = Module.GetAppResource("__SYS_0075", "막대그래프");
                    break;
                case ObjectList.GraphicPie:
                    rtn = Module.GetAppResource("__SYS_0076", "파이그래프");
                    break;
                case ObjectList.GraphicStatisticsGraph:
                    rtn = Module.GetAppResource("__SYS_0077", "통계그래프");
                    break;
                case ObjectList.GraphicRealTrend:
                    rtn = Module.GetAppResource("__SYS_0078", "실시간트랜드");
                    break;
                case ObjectList.GraphicLoggingTrend:
                    rtn = Module.GetAppResource("__SYS_0079", "로깅트랜드");
                    break;
                case ObjectList.GraphicRealDistribution:
                    rtn = Module.GetAppResource("__SYS_0080", "실시간분포도");
                    break;
                case ObjectList.GraphicPanelCircle:
                    rtn = Module.GetAppResource("__SYS_0081", "판넬미터그래프");
                    break;
                case ObjectList.GraphicLoggingDistribution:
                    rtn = Module.GetAppResource("__SYS_0082", "로깅분포도");
                    break;
                case ObjectList.GraphicDigitalClock:
                    rtn = Module.GetAppResource("__SYS_0083", "디지털시계");
                    break;
                case ObjectList.GraphicTableList:
                    rtn = Module.GetAppResource("__SYS_0084", "데이터 목록 보기");
                    break;
                case ObjectList.GraphicTableListEditor:
                    rtn = Module.GetAppResource("__SYS_0085", "데이터 목록 편집기");
                    break;
                case ObjectList.GraphicFileManager:
                    rtn = Module.GetAppResource("__SYS_0086", "파일매니저");
                    break;
                case ObjectList.GraphicFileList:
                    rtn = Module.GetAppResource("__SYS_0087", "파일리스트");
                    break;
                case ObjectList.GraphicOptionList:
                    rtn = Module.GetAppResource("__SYS_0088", "옵션리스트");
                    break;
                case ObjectList.GraphicMultimedia:
                    rtn = Module.GetAppResource("__SYS_0089", "멀티미디어");
                    break;
                case ObjectList.GraphicLogTable:
                    rtn = Module.GetAppResource("__SYS_0090", "로깅테이블");
                    break;
                case ObjectList.GraphicSystemLoggingTable:
                    rtn = Module.GetAppResource("__SYS_0091", "시스템로깅테이블");
                    break;
                case ObjectList.GraphicPointMove:
                    rtn = Module.GetAppResource("__SYS_0092", "좌표이동");
                    break;
            }

            // The name is localized through the resource lookup, so it depends on the current
            // application resources rather than being fixed text.
            return rtn;
        }
        /// <summary>
        /// 객체 이름 얻기
        /// </summary>
        /// <param name="Type"></param>
        /// <returns></returns>
        public static string GetObjectType(this GraphicsCommStruct Type)
        {          
            // Extension on the object that goes from runtime class to ObjectList to display name.
            // A class that GetObjectObjectList does not match gets the name of its fallback value.
            return GetObjectName(GetObjectObjectList(Type));
        }
        /// <summary>
        /// 객체 타입 얻어오기
        /// </summary>
        /// <param name="Type"></param>
        /// <returns></returns>
        public static ObjectList GetObjectObjectList(this GraphicsCommStruct Type)
        {
            // Fallback result: a runtime class matched by none of the branches below is reported
            // as DrawArc. Type must be non-null, because GetType on a null reference throws
            // NullReferenceException.
            ObjectList CheckObject = ObjectList.DrawArc;
            // Each test compares the exact runtime type rather than using is, so an instance of a
            // class derived from a listed class matches no branch and falls back.
            if (Type.GetType() == typeof(DrawLine))
            {
                CheckObject = ObjectList.DrawLine;
            }
            else if ( Type.GetType() == typeof(DrawRectangle))
            {
                CheckObject = ObjectList.DrawRectangle;
            }
            else if (Type.GetType() == typeof(DrawRoundRectangle))
            {
                CheckObject = ObjectList.DrawRoundRectangle;
            }
            else if ( Type.GetType() == typeof(DrawCircle))
            {
                CheckObject = ObjectList.DrawCircle;
            }
            else if (Type.GetType() == typeof(DrawImage))
            {
                CheckObject = ObjectList.DrawImage;
            }
            else if (Type.GetType() == typeof(DrawText))
            {
                CheckObject = ObjectList.DrawText;
            }
            else if ( Type.GetType() == typeof(DrawPolygon))
            {
                CheckObject = ObjectList.DrawPolygon;
            }
            else if (Type.GetType() == typeof(DrawMultiLine))
            {
                CheckObject = ObjectList.DrawMultiLine;
            }
            else if (Type.GetType() == typeof(DrawArc))
            {
                CheckObject = ObjectList.DrawArc;
            }
            else if (Type.GetType() == typeof(DrawChord))
            {
                CheckObject = ObjectList.DrawChord;
            }
            else if (Type.GetType() == typeof(DrawFan))
            {
                CheckObject = ObjectList.DrawFan;
            }
            else if ( Type.GetType() == typeof(DrawRectRuler))
            {
                CheckObject = ObjectList.DrawRectRuler;
            }
            else if (Type.GetType() == typeof(DrawEllipseRuler))
            {
                CheckObject = ObjectList.DrawEllipseRuler;
            }
            else if (Type.GetType() == typeof(DrawEllipseHalfRuler))
            {
                CheckObject = ObjectList.DrawEllipseHalfRuler;
            }
            else if (Type.GetType() == typeof(GraphicBitLamp))
            {
                CheckObject = ObjectList.GraphicBitLamp;
            }
            else if ( Type.GetType() == typeof(GraphicWordLamp))
            {
                CheckObject = ObjectList.GraphicWordLamp;
            }
            else if (Type.GetType() == typeof(GraphicNLamp))
            {
                CheckObject = ObjectList.GraphicNLamp;
            }
            else if (Type.GetType() == typeof(GraphicBitSwitch))
            {
                CheckObject = ObjectList.GraphicBitSwitch;
            }
            else if (Type.GetType() == typeof(GraphicWordSwitch))
            {
                CheckObject = ObjectList.GraphicWordSwitch;
            }
            else if (Type.GetType() == typeof(GraphicScreenChangeSw))
            {
                CheckObject = ObjectList.GraphicScreenChangeSw;
            }
            else if (Type.GetType() == typeof(GraphicSpecial))
            {
                CheckObject = ObjectList.GraphicSpecial;
            }
            else if ( Type.GetType() == typeof(GraphicMultiSwitch))
            {
                CheckObject = ObjectList.GraphicMultiSwitch;
            }
            else if (Type.GetType() == typeof(GraphicNumberInput))
            {
                CheckObject = ObjectList.GraphicNumberInput;
            }
            else if (Type.GetType() == typeof(GraphicNumberDisplay))
            {
                CheckObject = ObjectList.GraphicNumberDisplay;
            }
            else if (Type.GetType() == typeof(GraphicASCIIInput))
            {
                CheckObject = ObjectList.GraphicASCIIInput;
            }
            else if (Type.GetType() == typeof(GraphicASCIIDisplay))
            {
                CheckObject = ObjectList.GraphicASCIIDisplay;
            }
            else if ( Type.GetType() == typeof(GraphicBitWindows))
            {
                CheckObject = ObjectList.GraphicBitWindows;
            }
            else if (Type.GetType() == typeof(GraphicWordWindows))
            {
                CheckObject = ObjectList.GraphicWordWindows;
            }
            else if (Type.GetType() == typeof(GraphicBitMeg))
            {
                CheckObject = ObjectList.GraphicBitMeg;
            }
            else if (Type.GetType() == typeof(GraphicWordMeg))
            {
                CheckObject = ObjectList.GraphicWordMeg;
            }
            else if ( Type.GetType() == typeof(GraphicPanelRect))
            {
                CheckObject = ObjectList.GraphicPanelRect;
            }
            else if (Type.GetType() == typeof(GraphicStatisticsGraph))
            {
                CheckObject = ObjectList.GraphicStatisticsGraph;
            }
            else if (Type.GetType() == typeof(GraphicRealTrend))
            {
                CheckObject = ObjectList.GraphicRealTrend;
            }
            else if (Type.GetType() == typeof(GraphicLoggingTrend))
            {
                CheckObject = ObjectList.GraphicLoggingTrend;
            }
            else if (Type.GetType() == typeof(GraphicRealDistribution))
            {
                CheckObject = ObjectList.GraphicRealDistribution;
            }
            else if (Type.GetType() == typeof(GraphicLoggingDistribution))
            {
                CheckObject = ObjectList.GraphicLoggingDistribution;
            }
            else if ( Type.GetType() == typeof(GraphicPie))
            {
                CheckObject = ObjectList.GraphicPie;
            }
            else if (Type.GetType() == typeof(GraphicPanelCircle))
            {
                CheckObject = ObjectList.GraphicPanelCircle;
            }
            else if (Type.GetType() == typeof(GraphicDigitalClock))
            {
                CheckObject = ObjectList.GraphicDigitalClock;
            }
            else if (Type.GetType() == typeof(GraphicAnalogClock))
            {
             
            }
            else if (Type.GetType() == typeof(GraphicLogTable))
            {
                CheckObject = ObjectList.GraphicLogTable;
            }
            else if (Type.GetType() == typeof(GraphicSystemLoggingTable))
            {
                CheckObject = ObjectList.GraphicSystemLoggingTable;
            }
            else if (Type.GetType() == typeof(GraphicTableList))
            {
                CheckObject = ObjectList.GraphicTableList;
            }
            else if ( Type.GetType() == typeof(GraphicTableListEditor))
            {
                CheckObject = ObjectList.GraphicTableListEditor;
            }
            else if (Type.GetType() == typeof(GraphicAlarmExplorer))
            {
                CheckObject = ObjectList.GraphicAlarmExplorer;
            }
            else if (Type.GetType() == typeof(GraphicLogAlarm))
            {
                CheckObject = ObjectList.GraphicLogAlarm;
            }
            else if (Type.GetType() == typeof(GraphicRecipeListEdit))
            {
                CheckObject = ObjectList.GraphicRecipeListEdit;
            }
            else if (Type.GetType() == typeof(GraphicMultimedia))
            {
                CheckObject = ObjectList.GraphicMultimedia;
            }
            else if (Type.GetType() == typeof(GraphicFileList))
            {
                CheckObject = ObjectList.GraphicFileList;
            }
            else if (Type.GetType() == typeof(GraphicFileManager))
            {
                CheckObject = ObjectList.GraphicFileManager;
            }
            else if (Type.GetType() == typeof(GraphicOptionList))
            {
                CheckObject = ObjectList.GraphicOptionList;
            }
            else if (Type.GetType() == typeof(GraphicPointMove))
            {
                CheckObject = ObjectList.GraphicPointMove;
            }
            
            // Every other dispatch in this class switches on this value, so a new object class
            // needs a branch here before its limits, name, conversion and addresses apply.
            return CheckObject;
        }
        /// <summary>
        /// 도형 타입 객체인지 구분
        /// </summary>
        /// <param name="CurType"></param>
        /// <returns></returns>
        public static bool isShape(this ObjectList CurType)
        {
            // True only for the 14 Draw* values: line, rectangle, rounded rectangle, circle,
            // image, text, polygon, multiline, arc, chord, fan and the three rulers. Every
            // Graphic* value gives false. GetObjectAddressList treats these 14 as having no
            // addresses, together with five Graphic* types.
            bool rtn = false;
            //도형 타입 확인
            switch (CurType)
            {
                case ObjectList.DrawLine:
                case ObjectList.DrawRectangle:
                case ObjectList.DrawRoundRectangle:
                case ObjectList.DrawCircle:
                case ObjectList.DrawImage:
                case ObjectList.DrawText:
                case ObjectList.DrawPolygon:
                case ObjectList.DrawMultiLine:
                case ObjectList.DrawArc:
                case ObjectList.DrawChord:
                case ObjectList.DrawFan:
                case ObjectList.DrawRectRuler:
                case ObjectList.DrawEllipseRuler:
                case ObjectList.DrawEllipseHalfRuler:
                    rtn = true;
                    break;
            }
            return rtn;
        }
        /// <summary>
        /// 객체 변환 (ValueData.TransObjectConvert(PData) 형태)
        /// </summary>
        public static void TransObjectConvert(this GraphicsCommStruct ValueData, ProjectData PData)
        {
            // Only reorders the arguments for the static overload; no other work is done here.
            TransObjectConvert(PData, ValueData);
        }
        /// <summary>
        /// 객체 변환
        /// </summary>
        /// <param name="PData"></param>
        /// <param name="ValueData"></param>
        public static void TransObjectConvert(ProjectData PData, GraphicsCommStruct ValueData)
        {
            // The ObjectList value selects both the ObjectInitFunc routine and the key list that
            // ReferenceFileFunc.GetKeyList returns for that type on PData.TargetMachine. All 51
            // values have a case, so every mapped object reaches a routine.
            ObjectList Check = ObjectFunc.GetObjectObjectList(ValueData);

            switch (Check)
            {
                case ObjectList.DrawLine:
                    // Each case downcasts with as into a local and passes that local by ref.
                    // Changes the routine makes to the object's members reach ValueData, but if it
                    // assigns a new instance to the ref parameter, only the local changes and the
                    // caller keeps the original object.
                    DrawLine NewDrawLine = ValueData as DrawLine;
                    ObjectInitFunc.Trans_DrawLine(PData,
                        ReferenceFileFunc.GetKeyList(PData.TargetMachine, Check), ref NewDrawLine);
                    break;
                case ObjectList.DrawRectangle:
                    DrawRectangle NewDrawRectangle = ValueData as DrawRectangle;
                    ObjectInitFunc.Trans_DrawRectangle(PData,
                        ReferenceFileFunc.GetKeyList(PData.TargetMachine, Check), ref NewDrawRectangle);
                    break;
                case ObjectList.DrawRoundRectangle:
                    DrawRoundRectangle NewDrawRoundRectangle = ValueData as DrawRoundRectangle;
                    ObjectInitFunc.Trans_DrawRoundRectangle(PData,
                        ReferenceFileFunc.GetKeyList(PData.TargetMachine, Check), ref NewDrawRoundRectangle);
                    break;
                case ObjectList.DrawCircle:
                    DrawCircle NewDrawCircle = ValueData as DrawCircle;
                    ObjectInitFunc.Trans_DrawCircle(PData,
                        ReferenceFileFunc.GetKeyList(PData.TargetMachine, Check), ref NewDrawCircle);
                    break;
                case ObjectList.DrawImage:
                    DrawImage NewDrawImage = ValueData as DrawImage;
                    ObjectInitFunc.Trans_DrawImage(PData,
                        ReferenceFileFunc.GetKeyList(PData.TargetMachine, Check), ref NewDrawImage);
                    break;
                case ObjectList.DrawText:
                    DrawText NewDrawText = ValueData as DrawText;
                    ObjectInitFunc.Trans_DrawText(PData,
                        ReferenceFileFunc.GetKeyList(PData.TargetMachine, Check), ref NewDrawText);
                    break;
                case ObjectList.DrawPolygon:
                    DrawPolygon NewDrawPolygon = ValueData as DrawPolygon;
                    ObjectInitFunc.Trans_DrawPolygon(PData,
                        ReferenceFileFunc.GetKeyList(PData.TargetMachine, Check), ref NewDrawPolygon);
                    break;
                case ObjectList.DrawMultiLine:
                    DrawMultiLine NewDrawMultiLine = ValueData as DrawMultiLine;
                    ObjectInitFunc.Trans_DrawMultiLine(PData,
                        ReferenceFileFunc.GetKeyList(PData.TargetMachine, Check), ref NewDrawMultiLine);
                    break;
                case ObjectList.DrawArc:
                    DrawArc NewDrawArc = ValueData as DrawArc;
                    ObjectInitFunc.Trans_DrawArc(PData,
                        ReferenceFileFunc.GetKeyList(PData.TargetMachine, Check), ref NewDrawArc);
                    break;
                case ObjectList.DrawChord:
                    DrawChord NewDrawChord = ValueData as DrawChord;
                    ObjectInitFunc.Trans_DrawChord(PData,
                        ReferenceFileFunc.GetKeyList(PData.TargetMachine, Check), ref NewDrawChord);
                    break;
                case ObjectList.DrawFan:
                    DrawFan NewDrawFan = ValueData as DrawFan;
                    ObjectInitFunc.Trans_DrawFan(PData,
                        ReferenceFileFunc.GetKeyList(PData.TargetMachine, Check), ref NewDrawFan);
                    break;
                case ObjectList.DrawRectRuler:
                    DrawRectRuler NewDrawRectRuler = ValueData as DrawRectRuler;
                    ObjectInitFunc.Trans_DrawRectRuler(PData,
                        ReferenceFileFunc.GetKeyList(PData.TargetMachine, Check), ref NewDrawRectRuler);
                    break;
                case ObjectList.DrawEllipseRuler:
                    DrawEllipseRuler NewDrawEllipseRuler = ValueData as DrawEllipseRuler;
                    ObjectInitFunc.Trans_DrawEllipseRuler(PData,
                        ReferenceFileFunc.GetKeyList(PData.TargetMachine, Check), ref NewDrawEllipseRuler);
                    break;
                case ObjectList.DrawEllipseHalfRuler:
                    DrawEllipseHalfRuler NewDrawEllipseHalfRuler = ValueData as DrawEllipseHalfRuler;
                    ObjectInitFunc.Trans_DrawEllipseHalfRuler(PData,
                        ReferenceFileFunc.GetKeyList(PData.TargetMachine, Check), ref NewDrawEllipseHalfRuler);
                    break;
                case ObjectList.GraphicBitLamp:
                    GraphicBitLamp NewGraphicBitLamp = ValueData as GraphicBitLamp;
                    ObjectInitFunc.Trans_GraphicBitLamp(PData,
                        ReferenceFileFunc.GetKeyList(PData.TargetMachine, Check), ref NewGraphicBitLamp);
                    break;
                case ObjectList.GraphicNLamp:
                    GraphicNLamp NewGraphicNLamp = ValueData as GraphicNLamp;
                    ObjectInitFunc.Trans_GraphicNLamp(PData,
                        ReferenceFileFunc.GetKeyList(PData.TargetMachine, Check), ref NewGraphicNLamp);
                    break;
                case ObjectList.GraphicWordLamp:
                    GraphicWordLamp NewGraphicWordLamp = ValueData as GraphicWordLamp;
                    ObjectInitFunc.Trans_GraphicWordLamp(PData,
                        ReferenceFileFunc.GetKeyList(PData.TargetMachine, Check), ref NewGraphicWordLamp);
                    break;
                case ObjectList.GraphicBitSwitch:
                    GraphicBitSwitch NewGraphicBitSwitch = ValueData as GraphicBitSwitch;
                    ObjectInitFunc.Trans_GraphicBitSwitch(PData,
                        ReferenceFileFunc.GetKeyList(PData.TargetMachine, Check), ref NewGraphicBitSwitch);
                    break;
                case ObjectList.GraphicWordSwitch:
                    GraphicWordSwitch NewGraphicWordSwitch = ValueData as GraphicWordSwitch;
                    ObjectInitFunc.Trans_GraphicWordSwitch(PData,
                        ReferenceFileFunc.GetKeyList(PData.TargetMachine, Check), ref NewGraphicWordSwitch);
                    break;
                case ObjectList.GraphicScreenChangeSw:
                    GraphicScreenChangeSw NewGraphicScreenChangeSw = ValueData as GraphicScreenChangeSw;
                    ObjectInitFunc.Trans_GraphicScreenChangeSw(PData,
                        ReferenceFileFunc.GetKeyList(PData.TargetMachine, Check), ref NewGraphicScreenChangeSw);
                    break;
                case ObjectList.GraphicSpecial:
                    GraphicSpecial NewGraphicSpecial = ValueData as GraphicSpecial;
                    ObjectInitFunc.Trans_GraphicSpecial(PData,
                        ReferenceFileFunc.GetKeyList(PData.TargetMachine, Check), ref NewGraphicSpecial);
                    break;
                case ObjectList.GraphicMultiSwitch:
                    GraphicMultiSwitch NewGraphicMultiSwitch = ValueData as GraphicMultiSwitch;
                    ObjectInitFunc.Trans_GraphicMultiSwitch(PData,
                        ReferenceFileFunc.GetKeyList(PData.TargetMachine, Check), ref NewGraphicMultiSwitch);
                    break;
                case ObjectList.GraphicNumberInput:
                    GraphicNumberInput NewGraphicNumberInput = ValueData as GraphicNumberInput;
                    ObjectInitFunc.Trans_GraphicNumberInput(PData,
                        ReferenceFileFunc.GetKeyList(PData.TargetMachine, Check), ref NewGraphicNumberInput);
                    break;
                case ObjectList.GraphicNumberDisplay:
                    GraphicNumberDisplay NewGraphicNumberDisplay = ValueData as GraphicNumberDisplay;
                    ObjectInitFunc.Trans_GraphicNumberDisplay(PData,
                        ReferenceFileFunc.GetKeyList(PData.TargetMachine, Check), ref NewGraphicNumberDisplay);
                    break;
                case ObjectList.GraphicASCIIInput:
                    GraphicASCIIInput NewGraphicASCIIInput = ValueData as GraphicASCIIInput;
                    ObjectInitFunc.Trans_GraphicASCIIInput(PData,
                        ReferenceFileFunc.GetKeyList(PData.TargetMachine, Check), ref NewGraphicASCIIInput);
                    break;
                case ObjectList.GraphicASCIIDisplay:
                    GraphicASCIIDisplay NewGraphicASCIIDisplay = ValueData as GraphicASCIIDisplay;
                    ObjectInitFunc.Trans_GraphicASCIIDisplay(PData,
                        ReferenceFileFunc.GetKeyList(PData.TargetMachine, Check), ref NewGraphicASCIIDisplay);
                    break;
                case ObjectList.GraphicAlarmExplorer:
                    GraphicAlarmExplorer NewGraphicAlarmExplorer = ValueData as GraphicAlarmExplorer;
                    ObjectInitFunc.Trans_GraphicAlarmExplorer(PData,
                        ReferenceFileFunc.GetKeyList(PData.TargetMachine, Check), ref NewGraphicAlarmExplorer);
                    break;
                case ObjectList.GraphicLogAlarm:
                    GraphicLogAlarm NewGraphicLogAlarm = ValueData as GraphicLogAlarm;
                    ObjectInitFunc.Trans_GraphicLogAlarm(PData,
                        ReferenceFileFunc.GetKeyList(PData.TargetMachine, Check), ref NewGraphicLogAlarm);
                    break;
                case ObjectList.GraphicRecipeListEdit:
                    GraphicRecipeListEdit NewGraphicRecipeListEdit = ValueData as GraphicRecipeListEdit;
                    ObjectInitFunc.Trans_GraphicRecipeListEdit(PData,
                        ReferenceFileFunc.GetKeyList(PData.TargetMachine, Check), ref NewGraphicRecipeListEdit);
                    break;
                case ObjectList.GraphicBitWindows:
                    GraphicBitWindows NewGraphicBitWindows = ValueData as GraphicBitWindows;
                    ObjectInitFunc.Trans_GraphicBitWindows(PData,
                        ReferenceFileFunc.GetKeyList(PData.TargetMachine, Check), ref NewGraphicBitWindows);
                    break;
                case ObjectList.GraphicWordWindows:
                    GraphicWordWindows NewGraphicWordWindows = ValueData as GraphicWordWindows;
                    ObjectInitFunc.Trans_GraphicWordWindows(PData,
                        ReferenceFileFunc.GetKeyList(PData.TargetMachine, Check), ref NewGraphicWordWindows);
                    break;
                case ObjectList.GraphicBitMeg:
                    GraphicBitMeg NewGraphicBitMeg = ValueData as GraphicBitMeg;
                    ObjectInitFunc.Trans_GraphicBitMeg(PData,
                        ReferenceFileFunc.GetKeyList(PData.TargetMachine, Check), ref NewGraphicBitMeg);
                    break;
                case ObjectList.GraphicWordMeg:
                    GraphicWordMeg NewGraphicWordMeg = ValueData as GraphicWordMeg;
                    ObjectInitFunc.Trans_GraphicWordMeg(PData,
                        ReferenceFileFunc.GetKeyList(PData.TargetMachine, Check), ref NewGraphicWordMeg);
                    break;
                case ObjectList.GraphicPanelRect:
                    GraphicPanelRect NewGraphicPanelRect = ValueData as GraphicPanelRect;
                    ObjectInitFunc.Trans_GraphicPanelRect(PData,
                        ReferenceFileFunc.GetKeyList(PData.TargetMachine, Check), ref NewGraphicPanelRect);
                    break;
                case ObjectList.GraphicPie:
                    GraphicPie NewGraphicPie = ValueData as GraphicPie;
                    ObjectInitFunc.Trans_GraphicPie(PData,
                        ReferenceFileFunc.GetKeyList(PData.TargetMachine, Check), ref NewGraphicPie);
                    break;
                case ObjectList.GraphicStatisticsGraph:
                    GraphicStatisticsGraph NewGraphicStatisticsGraph = ValueData as GraphicStatisticsGraph;
                    ObjectInitFunc.Trans_GraphicStatisticsGraph(PData,
                        ReferenceFileFunc.GetKeyList(PData.TargetMachine, Check), ref NewGraphicStatisticsGraph);
                    break;
                case ObjectList.GraphicRealTrend:
                    GraphicRealTrend NewGraphicRealTrend = ValueData as GraphicRealTrend;
                    ObjectInitFunc.Trans_GraphicRealTrend(PData,
                        ReferenceFileFunc.GetKeyList(PData.TargetMachine, Check), ref NewGraphicRealTrend);
                    break;
                case ObjectList.GraphicLoggingTrend:
                    GraphicLoggingTrend NewGraphicLoggingTrend = ValueData as GraphicLoggingTrend;
                    ObjectInitFunc.Trans_GraphicLoggingTrend(PData,
                        ReferenceFileFunc.GetKeyList(PData.TargetMachine, Check), ref NewGraphicLoggingTrend);
                    break;
                case ObjectList.GraphicRealDistribution:
                    GraphicRealDistribution NewGraphicRealDistribution = ValueData as GraphicRealDistribution;
                    ObjectInitFunc.Trans_GraphicRealDistribution(PData,
                        ReferenceFileFunc.GetKeyList(PData.TargetMachine, Check), ref NewGraphicRealDistribution);
                    break;
                case ObjectList.GraphicPanelCircle:
                    GraphicPanelCircle NewGraphicPanelCircle = ValueData as GraphicPanelCircle;
                    ObjectInitFunc.Trans_GraphicPanelCircle(PData,
                        ReferenceFileFunc.GetKeyList(PData.TargetMachine, Check), ref NewGraphicPanelCircle);
                    break;
                case ObjectList.GraphicLoggingDistribution:
                    GraphicLoggingDistribution NewGraphicLoggingDistribution = ValueData as GraphicLoggingDistribution;
                    ObjectInitFunc.Trans_GraphicLoggingDistribution(PData,
                        ReferenceFileFunc.GetKeyList(PData.TargetMachine, Check), ref NewGraphicLoggingDistribution);
                    break;
                case ObjectList.GraphicDigitalClock:
                    GraphicDigitalClock NewGraphicDigitalClock = ValueData as GraphicDigitalClock;
                    ObjectInitFunc.Trans_GraphicDigitalClock(PData,
                        ReferenceFileFunc.GetKeyList(PData.TargetMachine, Check), ref NewGraphicDigitalClock);
                    break;
                case ObjectList.GraphicTableList:
                    GraphicTableList NewGraphicTableList = ValueData as GraphicTableList;
                    ObjectInitFunc.Trans_GraphicTableList(PData,
                        ReferenceFileFunc.GetKeyList(PData.TargetMachine, Check), ref NewGraphicTableList);
                    break;
                case ObjectList.GraphicTableListEditor:
                    GraphicTableListEditor NewGraphicTableListEditor = ValueData as GraphicTableListEditor;
                    ObjectInitFunc.Trans_GraphicTableListEditor(PData,
                        ReferenceFileFunc.GetKeyList(PData.TargetMachine, Check), ref NewGraphicTableListEditor);
                    break;
                case ObjectList.GraphicFileManager:
                    GraphicFileManager NewGraphicFileManager = ValueData as GraphicFileManager;
                    ObjectInitFunc.Trans_GraphicFileManager(PData,
                        ReferenceFileFunc.GetKeyList(PData.TargetMachine, Check), ref NewGraphicFileManager);
                    break;
                case ObjectList.GraphicFileList:
                    GraphicFileList NewGraphicFileList = ValueData as GraphicFileList;
                    ObjectInitFunc.Trans_GraphicFileList(PData,
                        ReferenceFileFunc.GetKeyList(PData.TargetMachine, Check), ref NewGraphicFileList);
                    break;
                case ObjectList.GraphicOptionList:
                    GraphicOptionList NewGraphicOptionList = ValueData as GraphicOptionList;
                    ObjectInitFunc.Trans_GraphicOptionList(PData,
                        ReferenceFileFunc.GetKeyList(PData.TargetMachine, Check), ref NewGraphicOptionList);
                    break;
                case ObjectList.GraphicMultimedia:
                    GraphicMultimedia NewGraphicMultimedia = ValueData as GraphicMultimedia;
                    ObjectInitFunc.Trans_GraphicMultimedia(PData,
                        ReferenceFileFunc.GetKeyList(PData.TargetMachine, Check), ref NewGraphicMultimedia);
                    break;
                case ObjectList.GraphicLogTable:
                    GraphicLogTable NewGraphicLogTable = ValueData as GraphicLogTable;
                    ObjectInitFunc.Trans_GraphicLogTable(PData,
                        ReferenceFileFunc.GetKeyList(PData.TargetMachine, Check), ref NewGraphicLogTable);
                    break;
                case ObjectList.GraphicSystemLoggingTable:
                    GraphicSystemLoggingTable NewGraphicSystemLoggingTable = ValueData as GraphicSystemLoggingTable;
                    ObjectInitFunc.Trans_GraphicSystemLoggingTable(PData,
                        ReferenceFileFunc.GetKeyList(PData.TargetMachine, Check), ref NewGraphicSystemLoggingTable);
                    break;
                case ObjectList.GraphicPointMove:
                    GraphicPointMove NewGraphicPointMove = ValueData as GraphicPointMove;
                    ObjectInitFunc.Trans_GraphicPointMove(PData,
                        ReferenceFileFunc.GetKeyList(PData.TargetMachine, Check), ref NewGraphicPointMove);
                    break;
            }
        }
        #endregion

        #endregion

        #region 객체 번지 리스트를 얻어옴
        /// <summary>
        /// 객체 번지 정보 반환
        /// </summary>
        /// <param name="Item"></param>
        public static List<string> GetObjectAddressList(ProjectData Pdata, GraphicsCommStruct Item)
        {
            // Collects display strings, formatted by AddressFunc.GetAddressDisplay, for the device
            // addresses held in an object's settings, in the order the fields are visited below. A
            // null Item returns the empty list. Pdata is dereferenced by the logging branches.
            List<string> Datas = new List<string>();
            if (Item != null)
            {
                ObjectList CheckType = ObjectFunc.GetObjectObjectList(Item);
                // Dispatches on the object's ObjectList. Each branch downcasts with as and reads
                // that type's own address fields.
                switch (CheckType)
                {
                    // These types add nothing. GraphicSpecial, GraphicAlarmExplorer,
                    // GraphicLogAlarm and GraphicRecipeListEdit below also add nothing, since
                    // their branches only cast.
                    case ObjectList.DrawLine:
                    case ObjectList.DrawRectangle:
                    case ObjectList.DrawRoundRectangle:
                    case ObjectList.DrawCircle:
                    case ObjectList.DrawImage:
                    case ObjectList.DrawText:
                    case ObjectList.DrawPolygon:
                    case ObjectList.DrawMultiLine:
                    case ObjectList.DrawArc:
                    case ObjectList.DrawChord:
                    case ObjectList.DrawFan:
                    case ObjectList.DrawRectRuler:
                    case ObjectList.DrawEllipseRuler:
                    case ObjectList.DrawEllipseHalfRuler:
                    case ObjectList.GraphicDigitalClock:
                    case ObjectList.GraphicFileList:
                    case ObjectList.GraphicFileManager:
                    case ObjectList.GraphicMultimedia:
                    case ObjectList.GraphicSystemLoggingTable:
                        break;
                    case ObjectList.GraphicBitLamp:
                        GraphicBitLamp TempGraphicBitLamp = Item as GraphicBitLamp;
                        // Null or empty display strings are skipped throughout, so an object with
                        // unset addresses adds no blank entries. The logging-trend branch is the
                        // one exception.
                        string temp_GraphicBitLamp1 = AddressFunc.GetAddressDisplay(Pdata, TempGraphicBitLamp.Address, true);
                        if (!temp_GraphicBitLamp1.IsNullOrEmpty())
                            Datas.Add(temp_GraphicBitLamp1);
                        break;
                    case ObjectList.GraphicWordLamp:
                        GraphicWordLamp TempGraphicWordLamp = Item as GraphicWordLamp;
                        string temp_GraphicWordLamp1 = AddressFunc.GetAddressDisplay(Pdata, TempGraphicWordLamp.AddressTrans.Address, true);
                        if (!temp_GraphicWordLamp1.IsNullOrEmpty())
                            Datas.Add(temp_GraphicWordLamp1);
                        break;
                    case ObjectList.GraphicNLamp:
                        GraphicNLamp TempGraphicNLamp = Item as GraphicNLamp;

                        // An N-state lamp adds up to four entries, Device1 to Device4 in that
                        // order, each skipped when its display string is empty.
                        string temp_GraphicNLamp1 = AddressFunc.GetAddressDisplay(Pdata, TempGraphicNLamp.Device1, true);
                        if (!temp_GraphicNLamp1.IsNullOrEmpty())
                            Datas.Add(temp_GraphicNLamp1);

                        string temp_GraphicNLamp2 = AddressFunc.GetAddressDisplay(Pdata, TempGraphicNLamp.Device2, true);
                        if (!temp_GraphicNLamp2.IsNullOrEmpty())
                            Datas.Add(temp_GraphicNLamp2);

                        string temp_GraphicNLamp3 = AddressFunc.GetAddressDisplay(Pdata, TempGraphicNLamp.Device3, true);
                        if (!temp_GraphicNLamp3.IsNullOrEmpty())
                            Datas.Add(temp_GraphicNLamp3);

                        string temp_GraphicNLamp4 = AddressFunc.GetAddressDisplay(Pdata, TempGraphicNLamp.Device4, true);
                        if (!temp_GraphicNLamp4.IsNullOrEmpty())
                            Datas.Add(temp_GraphicNLamp4);
                        break;
                    case ObjectList.GraphicBitSwitch:
                        GraphicBitSwitch TempGraphicBitSwitch = Item as GraphicBitSwitch;
                        string temp_GraphicBitSwitch1 = AddressFunc.GetAddressDisplay(Pdata, TempGraphicBitSwitch.FunctionSetting.Bit.Address, true);
                        
                        if (!temp_GraphicBitSwitch1.IsNullOrEmpty())
                            Datas.Add(temp_GraphicBitSwitch1);
                        break;
                    case ObjectList.GraphicWordSwitch:
                        GraphicWordSwitch TempGraphicWordSwitch = Item as GraphicWordSwitch;
                        string temp_GraphicWordSwitch1 = AddressFunc.GetAddressDisplay(Pdata, TempGraphicWordSwitch.FunctionSetting.Word.NumberAddress.Address, true);
                        if (!temp_GraphicWordSwitch1.IsNullOrEmpty())
                            Datas.Add(temp_GraphicWordSwitch1);
                        break;
                    case ObjectList.GraphicScreenChangeSw:
                        GraphicScreenChangeSw TempGraphicScreenChangeSw = Item as GraphicScreenChangeSw;
                        // A screen-change switch lists its address only when its target screen is
                        // chosen by device. Other screen functions add nothing.
                        if (TempGraphicScreenChangeSw.FunctionSetting.ScreenChange.ScreenFunction == ScreenFunctionType.Device)
                        {
                            string temp_GraphicScreenChangeSw1 = AddressFunc.GetAddressDisplay(Pdata, TempGraphicScreenChangeSw.FunctionSetting.ScreenChange.Address, true);
                            if (!temp_GraphicScreenChangeSw1.IsNullOrEmpty())
                                Datas.Add(temp_GraphicScreenChangeSw1);
                        }
                        break;
                    case ObjectList.GraphicSpecial:
                        GraphicSpecial TempGraphicSpecial = Item as GraphicSpecial;
                        break;
                    case ObjectList.GraphicMultiSwitch:
                        GraphicMultiSwitch TempGraphicMultiSwitch = Item as GraphicMultiSwitch;
                        // Each function setting of a multi-switch is examined in order: bit and
                        // word actions add their address, screen moves add one only when
                        // device-driven, and special actions add none. Nothing is deduplicated, so
                        // two actions on the same address give two equal entries.
                        foreach (FunctionObjectSetting item in TempGraphicMultiSwitch.FunctionSetting)
                        {
                            switch (item.FunctionType)
                            {
                                case FunctionObjectType.BitAction:
                                    string temp_GraphicMultiSwitchItem1 = AddressFunc.GetAddressDisplay(Pdata, item.Bit.Address, true);
                                    if (!temp_GraphicMultiSwitchItem1.IsNullOrEmpty())
                                        Datas.Add(temp_GraphicMultiSwitchItem1);
                                    break;
                                case FunctionObjectType.WordAction:
                                    string temp_GraphicMultiSwitchItem2 = AddressFunc.GetAddressDisplay(Pdata, item.Word.NumberAddress.Address, true);
                                    if (!temp_GraphicMultiSwitchItem2.IsNullOrEmpty())
                                        Datas.Add(temp_GraphicMultiSwitchItem2);
                                    break;
                                case FunctionObjectType.ScreenMove:
                                    if (item.ScreenChange.ScreenFunction == ScreenFunctionType.Device)
                                    {
                                        string temp_GraphicMultiSwitchItem3 = AddressFunc.GetAddressDisplay(Pdata, item.ScreenChange.Address, true);
                                        if (!temp_GraphicMultiSwitchItem3.IsNullOrEmpty())
                                            Datas.Add(temp_GraphicMultiSwitchItem3);
                                    }
                                    break;
                                case FunctionObjectType.SpecialAction:
                                    break;
                            }
                        }
                        break;
                    case ObjectList.GraphicNumberInput:
                        GraphicNumberInput TempGraphicNumberInput = Item as GraphicNumberInput;

                        string temp_GraphicNumberInput2 = AddressFunc.GetAddressDisplay(Pdata, TempGraphicNumberInput.Address, true);
                        if (!temp_GraphicNumberInput2.IsNullOrEmpty())
                            Datas.Add(temp_GraphicNumberInput2);

                        break;
                    case ObjectList.GraphicNumberDisplay:
                        GraphicNumberDisplay TempGraphicNumberDisplay = Item as GraphicNumberDisplay;
                        string temp_TempGraphicNumberDisplay2 = AddressFunc.GetAddressDisplay(Pdata, TempGraphicNumberDisplay.Address, true);
                        if (!temp_TempGraphicNumberDisplay2.IsNullOrEmpty())
                            Datas.Add(temp_TempGraphicNumberDisplay2);
                        break;
                    case ObjectList.GraphicASCIIInput:
                        GraphicASCIIInput TempGraphicASCIIInput = Item as GraphicASCIIInput;
                        string temp_GraphicASCIIInput1 = AddressFunc.GetAddressDisplay(Pdata, TempGraphicASCIIInput.Address, true);
                        if (!temp_GraphicASCIIInput1.IsNullOrEmpty())
                            Datas.Add(temp_GraphicASCIIInput1);
                        break;
                    case ObjectList.GraphicASCIIDisplay:
                        GraphicASCIIDisplay TempGraphicASCIIDisplay = Item as GraphicASCIIDisplay;
                        string temp_GraphicASCIIDisplay1 = AddressFunc.GetAddressDisplay(Pdata, TempGraphicASCIIDisplay.Address, true);
                        if (!temp_GraphicASCIIDisplay1.IsNullOrEmpty())
                            Datas.Add(temp_GraphicASCIIDisplay1);
                        break;

                    case ObjectList.GraphicAlarmExplorer:
                        GraphicAlarmExplorer TempGraphicAlarmExplorer = Item as GraphicAlarmExplorer;
                        break;
               
                    case ObjectList.GraphicLogAlarm:
                        GraphicLogAlarm TempGraphicLogAlarm = Item as GraphicLogAlarm;
                        break;
                    case ObjectList.GraphicRecipeListEdit:
                        GraphicRecipeListEdit TempGraphicRecipeListEdit = Item as GraphicRecipeListEdit;
                        break;
                    case ObjectList.GraphicBitWindows:
                        GraphicBitWindows TempGraphicBitWindows = Item as GraphicBitWindows;
                        string temp_GraphicBitWindows1 = AddressFunc.GetAddressDisplay(Pdata, TempGraphicBitWindows.FunctionSetting.BitWindow.Address, true);
                        
                        if (!temp_GraphicBitWindows1.IsNullOrEmpty())
                            Datas.Add(temp_GraphicBitWindows1);
                        break;
                    case ObjectList.GraphicWordWindows:
                        GraphicWordWindows TempGraphicWordWindows = Item as GraphicWordWindows;
                        string temp_GraphicWordWindows1 = AddressFunc.GetAddressDisplay(Pdata, TempGraphicWordWindows.FunctionSetting.WordWindow.Address.AddressInfo.Address, true);
                        
                        if (!temp_GraphicWordWindows1.IsNullOrEmpty())
                            Datas.Add(temp_GraphicWordWindows1);
                        break;
                    case ObjectList.GraphicBitMeg:
                        GraphicBitMeg TempGraphicBitMeg = Item as GraphicBitMeg;
                        
                        string temp_GraphicBitMeg1 = AddressFunc.GetAddressDisplay(Pdata, TempGraphicBitMeg.Address, true);
                        
                        if (!temp_GraphicBitMeg1.IsNullOrEmpty())
                            Datas.Add(temp_GraphicBitMeg1);
                        break;
                    case ObjectList.GraphicWordMeg:
                        GraphicWordMeg TempGraphicWordMeg = Item as GraphicWordMeg;
                        
                        string temp_GraphicWordMeg1 = AddressFunc.GetAddressDisplay(Pdata, TempGraphicWordMeg.Address.Address, true);
                        
                        if (!temp_GraphicWordMeg1.IsNullOrEmpty())
                            Datas.Add(temp_GraphicWordMeg1);
                        break;
                    case ObjectList.GraphicPanelRect:
                        GraphicPanelRect TempGraphicPanelRect = Item as GraphicPanelRect;
                        // The AddressInfo null check guards the chained access, so a bar graph
                        // without AddressInfo adds nothing. The pie and panel-meter branches below
                        // follow the same rule.
                        if (TempGraphicPanelRect.Address.AddressInfo != null)
                        {
                            string temp_GraphicPanelRect1 = AddressFunc.GetAddressDisplay(Pdata, TempGraphicPanelRect.Address.AddressInfo.Address, true);
                            
                            if (!temp_GraphicPanelRect1.IsNullOrEmpty())
                                Datas.Add(temp_GraphicPanelRect1);
                        }
                        break;
                    case ObjectList.GraphicPie:
                        GraphicPie TempGraphicPie = Item as GraphicPie;
                        if (TempGraphicPie.Address.AddressInfo != null)
                        {
                            string temp_GraphicPie1 = AddressFunc.GetAddressDisplay(Pdata, TempGraphicPie.Address.AddressInfo.Address, true);
                            if (!temp_GraphicPie1.IsNullOrEmpty())
                                Datas.Add(temp_GraphicPie1);
                        }
                        break;
                    case ObjectList.GraphicStatisticsGraph:
                        GraphicStatisticsGraph TempGraphicStatisticsGraph = Item as GraphicStatisticsGraph;
                        string temp_GraphicStatisticsGraph1 = AddressFunc.GetAddressDisplay(Pdata, TempGraphicStatisticsGraph.Address.Address, true);
                        if (!temp_GraphicStatisticsGraph1.IsNullOrEmpty())
                            Datas.Add(temp_GraphicStatisticsGraph1);
                        break;
                    case ObjectList.GraphicRealTrend:
                        GraphicRealTrend TempGraphicRealTrend = Item as GraphicRealTrend;
                        // A real-time trend adds one entry per AddressInfos element whose
                        // AddressEx yields a non-empty display string.
                        foreach (GraphicRealTrendAddressInfo addresitem in TempGraphicRealTrend.AddressInfos)
                        {
                            string temp_GraphicRealTrendItem1 = AddressFunc.GetAddressDisplay(Pdata, addresitem.AddressEx, true);
                            if (!temp_GraphicRealTrendItem1.IsNullOrEmpty())
                                Datas.Add(temp_GraphicRealTrendItem1);
                        }
                        break;
                    case ObjectList.GraphicLoggingTrend:
                        GraphicLoggingTrend TempGraphicLoggingTrend = Item as GraphicLoggingTrend;
                        foreach (GraphicLoggingAddressInfo additem in TempGraphicLoggingTrend.AddressInfos)
                        {
                            // Logging trends store no addresses directly. Each entry's
                            // LoggingIndex is resolved against Pdata.Logging.LogItems and the
                            // matched item's DefaultSetting.Device is listed. Null entries,
                            // missing logging data and an empty log list are skipped entry by
                            // entry.
                            if (additem == null)
                                continue;
                            else if (Pdata.Logging == null)
                                continue;

                            if (Pdata.Logging.LogItems.Count == 0)
                                continue;

                            LoggingItem Finditem = Pdata.Logging.LogItems.Find(data => data.LoggingIndex == additem.LoggingIndex);
                            if (Finditem == null)
                            {
                                // An index with no matching log item adds an empty string, the
                                // only place a blank entry is added. A found item whose display
                                // string is empty adds nothing.
                                Datas.Add("");
                            }
                            else
                            {
                                string temp_GraphicLoggingTrendItem1 = AddressFunc.GetAddressDisplay(Pdata, Finditem.DefaultSetting.Device, true);
                                if (!temp_GraphicLoggingTrendItem1.IsNullOrEmpty())
                                    Datas.Add(temp_GraphicLoggingTrendItem1);
                            }
                        }
                        break;
                    case ObjectList.GraphicRealDistribution:
                        GraphicRealDistribution TempGraphicRealDistribution = Item as GraphicRealDistribution;
                        foreach (GraphicRealDistributionInfo addresitem in TempGraphicRealDistribution.Infos)
                        {
                            string temp_GraphicRealDistributionItem1 = AddressFunc.GetAddressDisplay(Pdata, addresitem.WatchAddressEx, true);
                            if (!temp_GraphicRealDistributionItem1.IsNullOrEmpty())
                                Datas.Add(temp_GraphicRealDistributionItem1);
                        }
                        break;
                    case ObjectList.GraphicPanelCircle:
                        GraphicPanelCircle TempGraphicPanelCircle = Item as GraphicPanelCircle;
                        if (TempGraphicPanelCircle.Address.AddressInfo != null)
                        {
                            string temp_GraphicPanelCircle1 = AddressFunc.GetAddressDisplay(Pdata, TempGraphicPanelCircle.Address.AddressInfo.Address, true);
                            if (!temp_GraphicPanelCircle1.IsNullOrEmpty())
                                Datas.Add(temp_GraphicPanelCircle1);
                        }
                        break;
                    case ObjectList.GraphicLoggingDistribution:
                        GraphicLoggingDistribution TempGraphicLoggingDistribution = Item as GraphicLoggingDistribution;
                        // Unlike the trend branch, missing logging data or an empty log list ends
                        // the whole case at once, and unresolved indexes are skipped instead of
                        // adding a blank.
                        if (Pdata.Logging == null)
                            break;

                        if (Pdata.Logging.LogItems.Count == 0)
                            break;
                        
                        foreach (GraphicLoggingDistributionInfo additem in TempGraphicLoggingDistribution.Infos)
                        {                         
                            if (additem == null)
                                continue;

                            LoggingItem Finditem = Pdata.Logging.LogItems.Find(data => data.LoggingIndex == additem.LoggingIndex);
                            if (Finditem == null)
                                continue;

                            string temp_GraphicLoggingDistributionItem1 = AddressFunc.GetAddressDisplay(Pdata, Finditem.DefaultSetting.Device, true);
                            if (!temp_GraphicLoggingDistributionItem1.IsNullOrEmpty())
                                Datas.Add(temp_GraphicLoggingDistributionItem1);
                        }
                        break;
                    case ObjectList.GraphicTableList:
                        GraphicTableList TempGraphicTableList = Item as GraphicTableList;
                        string temp_GraphicTableList1 = AddressFunc.GetAddressDisplay(Pdata, TempGraphicTableList.Address, true);
                        
                        if (!temp_GraphicTableList1.IsNullOrEmpty())
                            Datas.Add(temp_GraphicTableList1);
                        break;
                    case ObjectList.GraphicTableListEditor:
                        GraphicTableListEditor TempGraphicTableListEditor = Item as GraphicTableListEditor;
                        string temp_GraphicTableListEditor1 = AddressFunc.GetAddressDisplay(Pdata, TempGraphicTableListEditor.Address, true);
                        
                        if (!temp_GraphicTableListEditor1.IsNullOrEmpty())
                            Datas.Add(temp_GraphicTableListEditor1);
                        break;
                    case ObjectList.GraphicOptionList:
                        GraphicOptionList TempGraphicOptionList = Item as GraphicOptionList;
                        string temp_GraphicOptionList1 = AddressFunc.GetAddressDisplay(Pdata, TempGraphicOptionList.StaticSelectedAddress, true);
                        if (!temp_GraphicOptionList1.IsNullOrEmpty())
                            Datas.Add(temp_GraphicOptionList1);
                        break;
                    case ObjectList.GraphicLogTable:
                        GraphicLogTable TempGraphicLogTable = Item as GraphicLogTable;
                        if (Pdata.Logging == null)
                            break;

                        if (Pdata.Logging.LogItems.Count == 0)
                            break;
                        // A log table has a single LoggingIndex, and its device is listed only
                        // when that index resolves to a log item.
                        LoggingItem Finditem1 = Pdata.Logging.LogItems.Find(data => data.LoggingIndex == TempGraphicLogTable.LoggingIndex);
                        if (Finditem1 == null)
                            break;

                        string temp_GraphicLogTable1 = AddressFunc.GetAddressDisplay(Pdata, Finditem1.DefaultSetting.Device, true);
                        if (!temp_GraphicLogTable1.IsNullOrEmpty())
                            Datas.Add(temp_GraphicLogTable1);
                        
                        break;
                    case ObjectList.GraphicPointMove:
                        GraphicPointMove TempGraphicPointMove = Item as GraphicPointMove;
                        string temp_GraphicPointMove1 = AddressFunc.GetAddressDisplay(Pdata, TempGraphicPointMove.ControlDevice.Address, true);
                        if (!temp_GraphicPointMove1.IsNullOrEmpty())
                            Datas.Add(temp_GraphicPointMove1);
                        break;
                }
                
            }
            // A new list is built on each call, with no deduplication across entries or branches.
            return Datas;
        }
        #endregion

        #region 객체의 Setting값 얻어옴
        /// <summary>
        /// Finds the property described as "GraphicLayer" with GetProperty and reads its value
        /// through the object's indexer using that property's Field. Returns null when the property
        /// is missing or its value is not a GraphicsLayer.
        /// </summary>
        public static GraphicsLayer GetGraphicsLayerItem(this GraphicsCommStruct Data)
        {
            TextBoxExSimple findtype = Data.GetProperty("GraphicLayer", false);
            if (findtype == null)
                return null;

            return Data[findtype.Field] as GraphicsLayer;
        }
        /// <summary>
        /// Same lookup for the "Common" property, returning null when it is missing or not a
        /// CommonSetting. Unlike its two neighbours, it is not an extension method.
        /// </summary>
        public static CommonSetting GetCommonSettingItem(GraphicsCommStruct Data)
        {
            TextBoxExSimple findtype = Data.GetProperty("Common", false);
            if (findtype == null)
                return null;

            return Data[findtype.Field] as CommonSetting;
        }
        /// <summary>
        /// Same lookup for the "Animation" property, returning null when it is missing or not an
        /// AnimaionLayer.
        /// </summary>
        public static AnimaionLayer GetAnimaionLayerItem(this GraphicsCommStruct Data)
        {
            TextBoxExSimple findtype = Data.GetProperty("Animation", false);
            if (findtype == null)
                return null;

            return Data[findtype.Field] as AnimaionLayer;
        }
        #endregion

        #region 객체의 호출번호 생성 및 그룹번호 생성

        /// <summary>
        /// Returns the smallest positive number that is neither an ObjectKey on the screen nor in
        /// NotContain. For example, keys {1, 2, 4} with NotContain {3} give 5, and an empty screen
        /// with no exclusions gives 1. NotContain lets numbers not yet present on the screen be
        /// excluded as well.
        /// </summary>
        public static int CreateScreenObjectNo(this ScreenData Screen,List<int> NotContain = null)
        {
            int rtn = 1;

            // Counting starts at 1, so keys of 0 or -1 (what GetObjectKey returns for a
            // non-GraphicsLayer value) never block a number.
            int StartNo = 1;
           
            //호출번호 생성
            SortedList<int, int> findkeys = new SortedList<int, int>();
            // Keys are gathered once into a SortedList. GetObjectKey does not check that the
            // property exists, so every object must have a GraphicLayer property.
            for (int i = 0; i < Screen.AllObjects.Count; i++)
            {
                int Key = ObjectFunc.GetObjectKey(Screen.AllObjects[i]);
                // Repeated keys are added only once, because SortedList.Add throws
                // ArgumentException on a key it already holds.
                if (!findkeys.Keys.Contains(Key))
                    findkeys.Add(Key, Key);
            }
          
            // The loop ends because only finitely many numbers are excluded. Each pass tests one
            // candidate against both the screen keys and NotContain.
            while (true)
            {
                bool isNext = false;
                if (findkeys.ContainsKey(StartNo))
                    isNext = true;

                if (NotContain != null)
                {
                    if (NotContain.Exists(data => data == StartNo))
                        isNext = true;
                }

                if (!isNext)
                {
                    rtn = StartNo;
                    break;
                }

                StartNo++;
            }
           
            return rtn;
        }

        /// <summary>
        /// Returns the smallest positive GroupID that no object on the screen uses. For example,
        /// group IDs {0, 1, 2, 5} give 3. Unlike CreateScreenObjectNo, it rescans AllObjects for
        /// every candidate and has no exclusion list.
        /// </summary>
        public static int CreateScreenGroupNo(this ScreenData Screen)
        {
            int rtn = 1;
          
            int StartNo = 1;
          
            //그룹번호 생성
            while (true)
            {
                bool isnext = false;
                // GetGroupKeyDrawitem does no null checks, so every object here must have a
                // GraphicLayer property holding a GraphicsLayer.
                for (int i = 0; i < Screen.AllObjects.Count; i++)
                {
                    if (ObjectFunc.GetGroupKeyDrawitem(Screen.AllObjects[i]) == StartNo)
                    {
                        isnext = true;
                        break;
                    }
                }
                if (!isnext)
                {
                    rtn = StartNo;
                    break;
                }
                StartNo++;
            }
            
            return rtn;
        }

        /// <summary>
        /// Returns the ObjectKey from the GraphicLayer property, or -1 when that property's value
        /// is not a GraphicsLayer. The GetProperty result is not checked, so the property itself
        /// must exist.
        /// </summary>
        public static int GetObjectKey(this GraphicsCommStruct Data)
        {
            TextBoxExSimple findtype = Data.GetProperty("GraphicLayer", false);
            GraphicsLayer ModelStates = Data[findtype.Field] as GraphicsLayer;
            
            if (ModelStates == null)
                return -1;
            return ModelStates.ObjectKey;
        }


        /// <summary>
        /// Returns GroupID with no fallback: both the GraphicLayer property and a GraphicsLayer
        /// value must be present.
        /// </summary>
        public static int GetGroupKeyDrawitem(GraphicsCommStruct Data)
        {
            TextBoxExSimple findtype = Data.GetProperty("GraphicLayer", false);
            GraphicsLayer ModelStates = Data[findtype.Field] as GraphicsLayer;
            return ModelStates.GroupID;
        }
        #endregion

        #region 객체 선택 후 키값으로 다시 찾아옴

        /// <summary>
        /// Looks up, by ObjectKey, the instance now held in the screen's list that matches Data,
        /// and returns that list instance, which may be a different object than Data. Returns null
        /// when no object carries the key.
        /// </summary>
        public static object UpdateDrawItem(ScreenData items, object Data)
        {
            // Data is read through the string indexer with "GraphicLayer" rather than through
            // GetProperty. It must be a GraphicsCommStruct whose layer is set, or this line
            // throws.
            GraphicsLayer Findst = (Data as GraphicsCommStruct)["GraphicLayer"] as GraphicsLayer;
            int Key = Findst.ObjectKey;
            for (int i = 0; i < items.AllObjects.Count; i++)
            {
                GraphicsCommStruct item1 = items.AllObjects[i];
                int Key2 = ObjectFunc.GetObjectKey(item1);

                // The first object with the same key wins, and it is returned as it appears in
                // AllObjects.
                if (Key == Key2)
                {
                    return item1;
                }
            }
            return null;
        }
        #endregion

        #region 그룹키 컨테이너 얻어옴

        /// <summary>
        /// Returns the objects in items whose GroupID equals GroupKey, in list order. When isRemove
        /// is true, which is the default, they are also taken out of the caller's list, so the
        /// argument is mutated.
        /// </summary>
        public static List<GraphicsCommStruct> FindGroupKeyitems(List<GraphicsCommStruct> items, int GroupKey, bool isRemove = true)
        {
            List<GraphicsCommStruct> rtn = new List<GraphicsCommStruct>();
            // Indexes are gathered before any removal, so they all still point at the right
            // elements while rtn is filled.
            List<int> FindIndexs = FinditemGroupindex(items, GroupKey);
            foreach (int index in FindIndexs)
            {
                rtn.Add(items[index]);
            }
            if (isRemove)
            {
                foreach (GraphicsCommStruct rtnitem in rtn)
                {
                    // Removal goes by element rather than by index, so earlier removals do not
                    // shift the targets of later ones.
                    items.Remove(rtnitem);
                }
            }
                  
            return rtn;
        }

        /// <summary>
        /// Indexes of every item whose layer GroupID equals GroupKey, in ascending order. Each item
        /// must have a GraphicsLayer, since the lookup result is used without a null check.
        /// </summary>
        public static List<int> FinditemGroupindex(List<GraphicsCommStruct> items, int GroupKey)
        {
            List<int> rtn = new List<int>();
            for (int i = 0; i < items.Count; i++)
            {
                GraphicsLayer Findst = ObjectFunc.GetGraphicsLayerItem(items[i]);
                if (Findst.GroupID == GroupKey)
                    rtn.Add(i);
            }
            return rtn;
        }
        #endregion

        #region 키값으로 선택된 항목찾기

        /// <summary>
        /// Linear search that returns the first item whose ObjectKey equals Key, or null if none
        /// does. Like GetObjectKey, it expects every item to have a GraphicLayer property holding a
        /// GraphicsLayer.
        /// </summary>
        public static GraphicsCommStruct FindKeyItem(List<GraphicsCommStruct> items, int Key)
        {
            GraphicsCommStruct rtn = null;
            for (int i = 0; i < items.Count; i++)
            {
                TextBoxExSimple findtype = items[i].GetProperty("GraphicLayer", false);
                GraphicsLayer ModelStates = items[i][findtype.Field] as GraphicsLayer;
                if (ModelStates.ObjectKey == Key)
                {
                    rtn = items[i];
                    break;
                }
            }
            return rtn;
        }
        /// <summary>
        /// Same search, but returns the position of the first match, or -1 when no item matches.
        /// The same GraphicLayer precondition applies.
        /// </summary>
        public static int FindKeyIndex(List<GraphicsCommStruct> items, int Key)
        {
            int rtn = -1;
            for (int i = 0; i < items.Count; i++)
            {
                TextBoxExSimple findtype = items[i].GetProperty("GraphicLayer", false);
                GraphicsLayer ModelStates = items[i][findtype.Field] as GraphicsLayer;
                if (ModelStates.ObjectKey == Key)
                {
                    rtn = i;
                    break;
                }
            }
            return rtn;
        }
        #endregion

        #region 객체 좌표복사

        /// <summary>
        /// Offsets every point for a copied object and converts the result with
        /// PointFunc.PointTrans; the input list is not modified. With grid alignment on, each point
        /// moves by the snap width and height, so (10, 20) with a 10 by 10 snap becomes (20, 30).
        /// Otherwise each point moves by 6 on both axes, giving (16, 26).
        /// </summary>
        public static HwCommList<double> CopyObjectPointPlus(HwCommList<Point> pts, ViewOption CurrentOption)
        {
            HwCommList<Point> Result = new HwCommList<Point>(null);
            // Fixed offset used when grid alignment is off; X and Y both use it.
            int Value = 6;
            foreach (Point pt in pts)
            {
                if (CurrentOption.isGridLineAlign)
                    Result.Add(new Point(pt.X + CurrentOption.SnapSizeWidth, pt.Y + CurrentOption.SnapSizeHeight));
                else
                    Result.Add(new Point(pt.X + Value, pt.Y + Value));
            }

            // The HwCommList<double> returned comes from PointTrans applied to the offset points.
            return PointFunc.PointTrans(Result);
        }
        #endregion
       

    }
}
