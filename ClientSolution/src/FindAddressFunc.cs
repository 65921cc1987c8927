using sydetro.Type;
using LibrarySolution;
using System.Collections.Generic;

namespace ClientSolution
{
    /// <summary>
    /// 프로젝트에서 디바이스 주소가 쓰인 곳 찾기 (화면 오브젝트, 공통 설정)
    /// </summary>
    public static class FindAddressFunc
    {
        /// <summary>
        /// 화면들의 오브젝트에서 주소를 찾는다. ObjectType 0 은 모든 오브젝트, 그 외는 그 ObjectList 만
        /// </summary>
        public static void FindObjectData(FindDataInfo Info, List<ScreenData> Screens, ref List<AddressDatainfo> Datainfos, int ObjectType)
        {
            foreach (ScreenData Sc in Screens)
            {
                foreach (GraphicsCommStruct Obj in Sc.AllObjects)
                {
                    ObjectList ObjType = ObjectFunc.GetObjectObjectList(Obj);
                    // The filter compares the numeric value of the object's ObjectList, so 0 can
                    // only mean all objects and cannot name a single object type.
                    if (ObjectType != 0 && (int)ObjType != ObjectType) continue;

                    // FindAddressList has already put each returned item into Datainfos. The
                    // fields set here change those same entries, so the list carries the screen
                    // and object details.
                    foreach (AddressDatainfo Item in FindAddressList(Info, Obj, ref Datainfos))
                    {
                        Item.FindType = FindTypes.Object;
                        Item.ScreenNumber = Sc.ScreenNo;
                        Item.ScreenName = Sc.ScreenTitle;
                        Item.ObjectId = ObjectFunc.GetObjectKey(Obj);
                        Item.ObjectName = ObjectFunc.GetObjectName(ObjType);
                        Item.Desc = ObjectFunc.GetGraphicsLayerItem(Obj).Description;
                        Item.ObjectInfo = Obj;
                    }
                }
            }
        }

        /// <summary>
        /// 공통 설정 (프로젝트 설정, 링크디바이스, 알람, 스케줄러, 레시피, 로깅) 에서 주소를 찾는다
        /// </summary>
        public static void FindCommomData(ProjectData Pdata, CommomTypes CommomType, DeviceFindTypes FindDeviceType, ref List<AddressDatainfo> Datainfos, List<byte> DevCodeList, AddressData FindAddress)
        {
            HwCommStruct Source = null;
            switch (CommomType)
            {
                case CommomTypes.ProjectSetting: Source = Pdata.CommonSetting; break;
                case CommomTypes.LinkDeivce: Source = Pdata.LinkDevice; break;
                case CommomTypes.FlowAlarm: Source = Pdata.FlowAlarm; break;
                case CommomTypes.HistoryAlarm: Source = Pdata.HistoryAlarm; break;
                case CommomTypes.Scheduler: Source = Pdata.SchedulerSetting; break;
                case CommomTypes.Recipe: Source = Pdata.Recipe; break;
                case CommomTypes.Logging: Source = Pdata.Logging; break;
                case CommomTypes.SystemLogging: Source = Pdata.SystemLogging; break;
            }
            // ALL, and any value without a case above, leaves Source null, so nothing is added for
            // it.
            if (Source == null) return;

            foreach (AddressDatainfo Item in FindAddressList(new FindDataInfo(Pdata, FindDeviceType, DevCodeList, FindAddress), Source, ref Datainfos))
            {
                Item.FindType = FindTypes.Commom;
                Item.CommomType = CommomType;
                // -1 marks a hit that belongs to no screen.
                Item.ScreenNumber = -1;
            }
        }

        /// <summary>
        /// Source 안의 디바이스 주소 중 찾는 조건에 맞는 것을 Datainfos 에 더하고, 더한 것을 돌려준다.
        /// 시뮬레이션에서는 같은 주소를 한 번만 더한다
        /// </summary>
        static List<AddressDatainfo> FindAddressList(FindDataInfo Info, HwCommStruct Source, ref List<AddressDatainfo> Datainfos)
        {
            List<AddressDatainfo> Added = new List<AddressDatainfo>();
            List<PropertyTypeList> Result = new List<PropertyTypeList>();
            COMMDEFINE.GetPropertyListByType(Result, Source, typeof(AddressData), true);
            foreach (PropertyTypeList Prop in Result)
            {
                AddressData Addr = Prop?.Target as AddressData;
                // Only device addresses that carry a device are searched. Every other address kind
                // is skipped.
                if (Addr == null || Addr.AddressType != AddressTargetType.Device || Addr.Device == null) continue;

                // ForceFind has no case here, so every device address passes the filter.
                switch (Info.FindDeviceType)
                {
                    case DeviceFindTypes.DevCode:
                        if (!Info.DevCodeList.Contains(Addr.Device.DevCode)) continue;
                        break;
                    case DeviceFindTypes.Device:
                        if (!AddressFunc.DeviceAddressCompare(Addr, Info.FindAddress)) continue;
                        break;
                }
                // The duplicate check runs over all of Datainfos, including entries from earlier
                // objects and screens, so the first place an address appears is the one kept.
                if (Info.IsSimulation && Datainfos.Exists(Check => AddressFunc.DeviceAddressCompare(Check.AddressData, Addr))) continue;

                AddressDatainfo Item = new AddressDatainfo();
                Item.PData = Info.Pdata;
                // Number is one-based. With four entries already in the list, the new item gets 5.
                Item.Number = Datainfos.Count + 1;
                Item.AddressName = AddressFunc.GetAddressDisplay(Info.Pdata, Addr, false);
                if (Addr.Device.UseTag) Item.TagName = AddressFunc.GetTagName(Info.Pdata, Addr);
                // Location is the property's display text. It falls back to the field name when
                // that text is empty, and it is empty when there is no property.
                Item.Location = Prop.prop == null ? "" : (string.IsNullOrEmpty(Prop.prop.DisplayText) ? Prop.prop.Field : Prop.prop.DisplayText);
                Item.AddressType = AddressFunc.isBitAreaOrWordArea(Addr.Device.DevCode) ? "BIT" : "WORD";
                Item.RealAddressType = AddressTypes.AddressData;
                Item.RealAddressData = Item.AddressData = Addr;
                Datainfos.Add(Item);
                Added.Add(Item);
            }
            // Only items added by this call are returned, so callers fill in source fields on
            // these and leave earlier entries alone.
            return Added;
        }
    }
}
