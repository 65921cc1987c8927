/*
 * Fits project settings for link devices, flow alarms and logging to per-machine reference data.
 * Each routine fetches a sorted list of reference entries for Pdata.TargetMachine and one settings
 * category, and returns early when that list is empty. The init_ methods fill newly built objects
 * through PropertySetFunc's Init_ checks. The Trans_ methods run stored project data through the
 * TransFunc_ checks, passing enums in as integers and casting the results back. The Trans_ methods
 * also adjust lists: they trim link items to a maximum count, grow or shrink flow alarm items to
 * DeviceCount, and reset addresses whose area kind the reference data does not allow, while
 * init_LogSetting builds the logging object tree if it is absent and fills an empty buffer list.
 */
using sydetro;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace LibrarySolution
{
    public static partial class ObjectInitFunc
    {
        #region 接続ﾃﾞﾊﾞｲｽ設定

        /// <summary>
        /// 接続ﾃﾞﾊﾞｲｽ設定のInit
        /// </summary>
        /// <param name="Pdata"></param>
        /// <param name="DrawData"></param>
        public static void init_LineDeivce(ProjectData Pdata, LinkItem DrawData)
        {

            // Loads the reference entries for the target machine under the link address category.
            // Each check below looks up its own key in this list together with the current value
            // of a DrawData property, and the returned value is cast back to that property's type.
            // Enum properties go in as integers through ToInteger and come out cast to their enum.
            SortedList<string, ReferenceStruct> refData = ReferenceFileFunc.Get_CommonSetting_KeyList(Pdata.TargetMachine, RefCommSetting.LinkAddressSetting);    //対象機種

            // With no reference entries for this machine, DrawData keeps the values it was built
            // with and no property is checked.
            if (refData.Count == 0) return;
            

            //接続条件
            DrawData.LinkType = (LinkConditions)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.COMMON_LINKDEVICE_LINKTYPE, refData, (DrawData.LinkType.ToInteger()));

            //ｶﾘｳﾝﾄ
            DrawData.RepeatCount = (int)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.COMMON_LINKDEVICE_REPEATCOUNT, refData, DrawData.RepeatCount);

            //繰返し周期
            DrawData.RepeatCycle = (int)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.COMMON_LINKDEVICE_REPEATCYCLE, refData, DrawData.RepeatCycle);

            //ﾗﾝﾆﾝｸﾞ方法
            DrawData.RunType = (LinkRunningTypes)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.COMMON_LINKDEVICE_RUNTYPE, refData, (DrawData.RunType.ToInteger()));

            //通信方式
            DrawData.CommType = (LinkCommTypes)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.COMMON_LINKDEVICE_COMMTYPE, refData, (DrawData.CommType.ToInteger()));

            //長さ
            DrawData.CommLength = (int)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.COMMON_LINKDEVICE_COMMLENGTH, refData, DrawData.CommLength);

        }

        /// <summary>
        /// 接続ﾃﾞﾊﾞｲｽ設定のInit
        /// </summary>
        /// <param name="Pdata"></param>
        public static void Trans_LineDeivce(ProjectData Pdata)
        {
            // Uses the same category lookup as init_LineDeivce, but the stored project's link
            // items are checked with the TransFunc_ variants instead of the Init_ ones.
            SortedList<string, ReferenceStruct> refData = ReferenceFileFunc.Get_CommonSetting_KeyList(Pdata.TargetMachine, RefCommSetting.LinkAddressSetting);    //対象機種

            // With no reference data the link settings stay exactly as stored, item list included,
            // because the clearing and trimming below come after this return.
            if (refData.Count == 0) return;

            //接続周期ｶﾘｳﾝﾄ修正
            if (Pdata.TargetDevices.Count == 0)
            {
                //接続ﾃﾞﾊﾞｲｽ設定
                if (Pdata.LinkDevice != null && Pdata.LinkDevice.Items.Count != 0) Pdata.LinkDevice.Items.Clear();
            }

            // Pdata.LinkDevice is also checked for null above, before its items are read there.
            if (Pdata.LinkDevice != null)
            {

                // Trimming and the per-item checks run only when items exist, since an empty list
                // needs neither.
                if (Pdata.LinkDevice.Items.Count != 0)
                {
                    // The maximum item count comes from this entry's Default string. A missing
                    // entry, an empty Default or a non-numeric Default each skip the trim, so
                    // every item is kept.
                    ReferenceStruct refMax = ReferenceFileFunc.GetRefInfo(refData, ReferenceFileFunc.COMMON_LINKDEVICE_MAXCOUNTER);
                    
                    if (refMax != null)
                    {
                        if (!refMax.Default.IsNullOrEmpty())
                        {
                            if (refMax.Default.isNumber())
                            {
                                int max = refMax.Default.ToInteger();

                                // A list is cut only when it is longer than the maximum. A shorter
                                // or equal list is kept as it is, and no items are ever added
                                // here.
                                if (max < Pdata.LinkDevice.Items.Count)
                                {

                                    // n is fixed before the loop, so it removes exactly Count -
                                    // max items. With max 4 and 6 items, n is 2 and the last two
                                    // items go, leaving 4. Math.Abs does not change the value,
                                    // because max < Count already holds here.
                                    for (int i = 0, n = Math.Abs(Pdata.LinkDevice.Items.Count - max); i < n; i++)
                                    {
                                        // Keeps RemoveAt from running on an empty list. With max
                                        // -1 and 3 items, n is 4, and this guard stops the loop
                                        // after the third removal.
                                        if (Pdata.LinkDevice.Items.Count == 0) break;

                                        Pdata.LinkDevice.Items.RemoveAt(Pdata.LinkDevice.Items.Count - 1);
                                    }

                                }
                            }

                        }
                    }


                    // n is read after trimming, so only the remaining items are checked. The loop
                    // neither adds nor removes items, so n stays equal to Count throughout.
                    for(int i = 0, n = Pdata.LinkDevice.Items.Count; i < n; i++)
                    {
                        // The local variable shares its name with the LinkItem type. Inside the
                        // loop the name refers to the current list element.
                        LinkItem LinkItem = Pdata.LinkDevice.Items[i];

                        //接続条件
                        LinkItem.LinkType = (LinkConditions)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.COMMON_LINKDEVICE_LINKTYPE, refData, (LinkItem.LinkType.ToInteger()));

                        //ｶﾘｳﾝﾄ
                        LinkItem.RepeatCount = (int)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.COMMON_LINKDEVICE_REPEATCOUNT, refData, LinkItem.RepeatCount);

                        //繰返し周期
                        LinkItem.RepeatCycle = (int)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.COMMON_LINKDEVICE_REPEATCYCLE, refData, LinkItem.RepeatCycle);

                        //ﾗﾝﾆﾝｸﾞ方法
                        LinkItem.RunType = (LinkRunningTypes)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.COMMON_LINKDEVICE_RUNTYPE, refData, (LinkItem.RunType.ToInteger()));

                        //通信方式
                        LinkItem.CommType = (LinkCommTypes)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.COMMON_LINKDEVICE_COMMTYPE, refData, (LinkItem.CommType.ToInteger()));

                        //長さ
                        LinkItem.CommLength = (int)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.COMMON_LINKDEVICE_COMMLENGTH, refData, LinkItem.CommLength);

                        //入力ｴﾘｱ
                        if (LinkItem.InternalAddress != null && LinkItem.InternalAddress.Device != null)
                        {
                            // The device type entry's RangeOrList holds the allowed area kinds.
                            // Value 0 is looked for when isBitAreaOrWordArea returns true for the
                            // device, and value 1 is looked for when it returns false.
                            ReferenceStruct refDetail = ReferenceFileFunc.GetRefInfo(refData, ReferenceFileFunc.COMMON_LINKDEVICE_DEVICETYPE);
                            // When this returns true, the address is kept only if RangeOrList
                            // contains 0. For example, with RangeOrList {1} and a device for which
                            // this returns true, the address is replaced.
                            if (AddressFunc.isBitAreaOrWordArea(LinkItem.InternalAddress.Device.DevCode))
                            {
                                if (refDetail != null)
                                {
                                    // An empty RangeOrList, like a missing entry, sets no limit on
                                    // the area kind, so the address stays as it is.
                                    if (refDetail.RangeOrList.Count != 0)
                                    {
                                        //等しくないとき資料が存在しない場合初期化
                                        if (refDetail.RangeOrList.Exists(data => data == 0) == false)
                                        {
                                            //限られた条件でしか確認していないため全てを初期化
                                            LinkItem.InternalAddress = new AddressData();
                                            // The replacement address is set to the DeviceAddress
                                            // type and given nothing else. The item ends up with
                                            // an empty address of that type instead of its old
                                            // one.
                                            LinkItem.InternalAddress.AddressType = AddressTargetType.DeviceAddress;
                                            
                                        }

                                    }
                                }

                            }
                            else
                            {
                                // Applies the same rule as the branch above, except that the kind
                                // accepted for these devices is 1.
                                if (refDetail != null)
                                {
                                    if (refDetail.RangeOrList.Count != 0)
                                    {
                                        //等しくないとき資料が存在しない場合初期化
                                        if (refDetail.RangeOrList.Exists(data => data == 1) == false)
                                        {
                                            //限られた条件でしか確認していないため全てを初期化
                                            LinkItem.InternalAddress = new AddressData();
                                            // Resets the address the same way as the true branch
                                            // does, leaving only the DeviceAddress type set.
                                            LinkItem.InternalAddress.AddressType = AddressTargetType.DeviceAddress;

                                        }

                                    }
                                }

                            }
                        }


                        //先局機器入力ｱﾄﾞﾚｽ
                        if (LinkItem.ConnectedDeviceAddress != null && LinkItem.ConnectedDeviceAddress.Device != null)
                        {
                            // The connected device address follows the same rule as the internal
                            // address, using a fresh lookup of the same device type entry.
                            ReferenceStruct refDetail = ReferenceFileFunc.GetRefInfo(refData, ReferenceFileFunc.COMMON_LINKDEVICE_DEVICETYPE);
                            // A true result requires 0 in RangeOrList and a false result requires
                            // 1. A missing entry or an empty list leaves the connected address
                            // unchanged.
                            if (AddressFunc.isBitAreaOrWordArea(LinkItem.ConnectedDeviceAddress.Device.DevCode))
                            {
                                if (refDetail != null)
                                {
                                    if (refDetail.RangeOrList.Count != 0)
                                    {
                                        //等しくないとき資料が存在しない場合初期化
                                        if (refDetail.RangeOrList.Exists(data => data == 0) == false)
                                        {
                                            //限られた条件でしか確認していないため全てを初期化
                                            LinkItem.ConnectedDeviceAddress = new AddressData();
                                            // As with the internal address, the replacement has
                                            // only its type set to DeviceAddress.
                                            LinkItem.ConnectedDeviceAddress.AddressType = AddressTargetType.DeviceAddress;
                                            
                                        }

                                    }
                                }

                            }
                            else
                            {
                                // Handles devices for which isBitAreaOrWordArea returns false.
                                // Their connected address is kept only if RangeOrList contains 1.
                                if (refDetail != null)
                                {
                                    if (refDetail.RangeOrList.Count != 0)
                                    {
                                        //等しくないとき資料が存在しない場合初期化
                                        if (refDetail.RangeOrList.Exists(data => data == 1) == false)
                                        {
                                            //限られた条件でしか確認していないため全てを初期化
                                            LinkItem.ConnectedDeviceAddress = new AddressData();
                                            LinkItem.ConnectedDeviceAddress.AddressType = AddressTargetType.DeviceAddress;

                                        }

                                    }
                                }

                            }
                        }

                    }

                }

            }
        }
        #endregion

        #region ﾌﾛｰｱﾗｰﾑ設定
        //ﾌﾛｰｱﾗｰﾑ
        public static void init_FlowAlarm(ProjectData Pdata, FlowAlarmSetting DrawData)
        {

            // Looks up the flow alarm category for the target machine. The fields below go through
            // the Init_ checks with DrawData's current values.
            SortedList<string, ReferenceStruct> refData = ReferenceFileFunc.Get_CommonSetting_KeyList(Pdata.TargetMachine, RefCommSetting.FlowAlarmSetting);    //対象機種

            // Without reference data no items are created, so DrawData.Items and every field stay
            // as built.
            if (refData.Count == 0) return;

            //ﾃﾞﾊﾞｲｽ種類
            DrawData.DeviceType = (AlarmDataType)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.COMMON_FLOWALARM_DEVICETYPE, refData, (DrawData.DeviceType.ToInteger()));

            //ﾃﾞﾊﾞｲｽ符号
            DrawData.DeviceSigntype = (DeviceSignType)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.COMMON_FLOWALARM_DEVICESIGNTYPEDEVICESIGNTYPE, refData, (DrawData.DeviceSigntype.ToInteger()));

            //伝言種類
            DrawData.FlowMegType = (FlowMegTypes)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.COMMON_FLOWALARM_FLOWMEGTYPE, refData, (DrawData.FlowMegType.ToInteger()));

            //ﾃﾞﾊﾞｲｽ数
            DrawData.DeviceCount = (int)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.COMMON_FLOWALARM_DEVICECOUNT, refData, DrawData.DeviceCount);

            // The loop uses DeviceCount after its check above, so the number of items created
            // follows the reference data. Items are appended to whatever Items already holds, and
            // a count of zero or less adds none.
            for (int i = 0; i < DrawData.DeviceCount; i++)
            {
                FlowAlarmItem FlowAlarmItem = new FlowAlarmItem();

                //ﾃﾞﾊﾞｲｽ
                switch (DrawData.DeviceType)
                {
                    // A bit alarm gets a Device address holding an empty DeviceAddress, with its
                    // type set to DeviceAddress. Condition is left unset.
                    case AlarmDataType.Bit:
                        FlowAlarmItem.Device = new AddressData();
                        FlowAlarmItem.Device.Device = new DeviceAddress();
                        FlowAlarmItem.Device.AddressType = AddressTargetType.DeviceAddress;
                        break;
                    // A word alarm gets a NumberTranser Condition and no Device, and any other
                    // DeviceType gets neither. DeviceType was checked before the loop, so this
                    // switch sees the checked value.
                    case AlarmDataType.Word:
                        FlowAlarmItem.Condition = new NumberTranser();
                        break;
                }

                //文字色
                FlowAlarmItem.TextForeColor = PropertySetFunc.Init_ColorCheck(Pdata, refData, ReferenceFileFunc.COMMON_FLOWALARM_ITEM_TEXTFORECOLOR, FlowAlarmItem.TextForeColor);
                //背景色
                FlowAlarmItem.TextBackColor = PropertySetFunc.Init_ColorCheck(Pdata, refData, ReferenceFileFunc.COMMON_FLOWALARM_ITEM_TEXTBACKCOLOR, FlowAlarmItem.TextBackColor);
                // Sound is on by default. It can be turned off only by a sound setting entry whose
                // Default is non-empty, through ToBool on that string.
                bool isSound = true;

                // The same entry is looked up again for every item and always gives the same
                // answer, so all items share one sound decision.
                ReferenceStruct soundSetting = ReferenceFileFunc.GetRefInfo(refData, ReferenceFileFunc.COMMON_FLOWALARM_SOUNDSETTING);

                if (soundSetting != null)
                {
                    if (!soundSetting.Default.IsNullOrEmpty())
                    {
                        isSound = soundSetting.Default.ToBool();
                    }
                }

                // When sound is off, no FlowAlarmSound is assigned here. When sound is on, a new
                // one is filled through the Init_ checks.
                if (isSound)
                {
                    FlowAlarmItem.SoundInfo = new FlowAlarmSound();

                    //警報音type
                    FlowAlarmItem.SoundInfo.Type = (AlramSoundType)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.COMMON_FLOWALARM_SOUNDSETTING_TYPE, refData, (FlowAlarmItem.SoundInfo.Type.ToInteger()));

                    //警報音ｲﾝﾃﾞｯｸｽﾀｲﾌﾟ
                    FlowAlarmItem.SoundInfo.SoundIndexType = (AlramSoundIndexTypes)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.COMMON_FLOWALARM_SOUNDSETTING_SOUNDINDEXTYPE, refData, FlowAlarmItem.SoundInfo.SoundIndexType.ToInteger());

                    //警報音回数
                    FlowAlarmItem.SoundInfo.RepeatCount = (int)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.COMMON_FLOWALARM_SOUNDSETTING_REPEATCOUNT, refData, FlowAlarmItem.SoundInfo.RepeatCount);

                }

                // Each item is added only after its device, colours and sound settings are in
                // place.
                DrawData.Items.Add(FlowAlarmItem);
            }


            //ﾃﾞﾊﾞｲｽ更新
            DrawData.isDeviceContinue = (ContinueTypes)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.COMMON_FLOWALARM_ISDEVICECONTINUE, refData, (DrawData.isDeviceContinue.ToInteger()));

            //表示文更新
            DrawData.isLangTableContinue = (ContinueTypes)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.COMMON_FLOWALARM_ISLANGTABLECONTINUE, refData, (DrawData.isLangTableContinue.ToInteger()));

            //ﾌﾛｰｱﾗｰﾑ保存設定
            DrawData.FlowAlarmUseSave = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.COMMON_FLOWALARM_FLOWALARMUSESAVE, refData, DrawData.FlowAlarmUseSave);
            //流れ方向
            DrawData.FlowDirect = (FlowDirects)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.COMMON_FLOWALARM_FLOWDIRECT, refData, (DrawData.FlowDirect.ToInteger()));

            //ｽﾋﾟｰﾄﾞ
            DrawData.FlowSpeed = (int)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.COMMON_FLOWALARM_FLOWSPEED, refData, DrawData.FlowSpeed);

            //ﾋﾟｸｾﾙ
            DrawData.FlowPixel = (int)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.COMMON_FLOWALARM_FLOWPIXEL, refData, DrawData.FlowPixel);

            //ﾌｫﾝﾄ種類
            DrawData.FontType = (FontTypes)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.COMMON_FLOWALARM_FONTTYPE, refData, (DrawData.FontType.ToInteger()));

            //ﾍﾞｸﾀﾌｫﾝﾄｻｲｽﾞ
            DrawData.VectorFontSize = PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.COMMON_FLOWALARM_VECTORFONTSIZE, refData, DrawData.VectorFontSize);

            //ﾍﾞｸﾀﾌｫﾝﾄ太字
            DrawData.VectorFontBold = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.COMMON_FLOWALARM_VECTORFONTBOLD, refData, DrawData.VectorFontBold);

            //ﾍﾞｸﾀﾌｫﾝﾄ斜体
            DrawData.VectorFontItalic = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.COMMON_FLOWALARM_VECTORFONTITALIC, refData, DrawData.VectorFontItalic);

            //ﾍﾞｸﾀﾌｫﾝﾄ打消線
            DrawData.VectorFontStrikeThought = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.COMMON_FLOWALARM_VECTORFONTSTRIKETHOUGHT, refData, DrawData.VectorFontStrikeThought);

            //ﾍﾞｸﾀﾌｫﾝﾄ下線
            DrawData.VectorFontUnderLine = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.COMMON_FLOWALARM_VECTORFONTUNDERLINE, refData, DrawData.VectorFontUnderLine);

            //ﾋﾞｯﾄﾏｯﾌﾟﾌｫﾝﾄｻｲｽﾞX
            DrawData.BitmapFontSizeX = (float)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.COMMON_FLOWALARM_ITEM_BITMAPFONTSIZEX, refData, DrawData.BitmapFontSizeX);

            //ﾋﾞｯﾄﾏｯﾌﾟﾌｫﾝﾄｻｲｽﾞY
            DrawData.BitmapFontSizeY = (float)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.COMMON_FLOWALARM_ITEM_BITMAPFONTSIZEY, refData, DrawData.BitmapFontSizeY);


            // WordArea is checked last, and nothing in this method reads it, so its place in the
            // order does not affect the items built above.
            DrawData.WordArea = (AlarmDeviceType)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.COMMON_FLOWALARM_WORDAREA, refData, DrawData.WordArea.ToInteger());
        }

        /// <summary>
        /// ﾌﾛｰｱﾗｰﾑ変換(Main)
        /// </summary>
        /// <param name="Pdata"></param>
        public static void Trans_FlowAlarm(ProjectData Pdata)
        {
            // Looks up the flow alarm category for the stored project. DeviceType and DeviceCount
            // are checked before the count adjustment, because the adjustment reads both of them.
            SortedList<string, ReferenceStruct> refData = ReferenceFileFunc.Get_CommonSetting_KeyList(Pdata.TargetMachine, RefCommSetting.FlowAlarmSetting);    //対象機種

            // With no reference data, FlowAlarm and its items stay as stored.
            if (refData.Count == 0) return;

            // If the project has no flow alarm, it stays null, because nothing is created here.
            if (Pdata.FlowAlarm != null)
            {
                //ﾃﾞﾊﾞｲｽ種類
                Pdata.FlowAlarm.DeviceType = (AlarmDataType)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.COMMON_FLOWALARM_DEVICETYPE, refData, (Pdata.FlowAlarm.DeviceType.ToInteger()));

                //ﾃﾞﾊﾞｲｽ符号
                Pdata.FlowAlarm.DeviceSigntype = (DeviceSignType)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.COMMON_FLOWALARM_DEVICESIGNTYPEDEVICESIGNTYPE, refData, (Pdata.FlowAlarm.DeviceSigntype.ToInteger()));

                //伝言種類
                Pdata.FlowAlarm.FlowMegType = (FlowMegTypes)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.COMMON_FLOWALARM_FLOWMEGTYPE, refData, (Pdata.FlowAlarm.FlowMegType.ToInteger()));

                //ﾃﾞﾊﾞｲｽ数
                Pdata.FlowAlarm.DeviceCount = (int)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.COMMON_FLOWALARM_DEVICECOUNT, refData, Pdata.FlowAlarm.DeviceCount);


                #region ｱﾗｰﾑ件数の調整
                ///件数が合わない場合件数を変更する必要が有る
                if (Pdata.FlowAlarm.DeviceCount != Pdata.FlowAlarm.Items.Count)
                {
                    // ErrCount is the number of items to add when positive, or to remove when
                    // negative. DeviceCount 5 with 3 items gives 2 to add, while DeviceCount 2
                    // with 5 items gives -3, so the last three items are removed.
                    int ErrCount = Pdata.FlowAlarm.DeviceCount - Pdata.FlowAlarm.Items.Count;

                    // ErrCount cannot be zero here because of the enclosing inequality, so the
                    // else branch always sees a negative count.
                    if (ErrCount > 0)
                    {
                        /*Plus*/
                        for (int add = 0, NowErrCount = Math.Abs(ErrCount); add < NowErrCount; add++)
                        {
                            // New items are built the way init_FlowAlarm builds them, using the
                            // Init_ checks. They start from reference defaults, not from copies of
                            // existing items.
                            FlowAlarmItem NewItem = new FlowAlarmItem();
                            //ﾃﾞﾊﾞｲｽ
                            switch (Pdata.FlowAlarm.DeviceType)
                            {
                                case AlarmDataType.Bit:
                                    NewItem.Device = new AddressData();
                                    NewItem.Device.Device = new DeviceAddress();
                                    NewItem.Device.AddressType = AddressTargetType.DeviceAddress;
                                    break;
                                case AlarmDataType.Word:
                                    NewItem.Condition = new NumberTranser();
                                    break;
                            }

                            //文字色
                            NewItem.TextForeColor = PropertySetFunc.Init_ColorCheck(Pdata, refData, ReferenceFileFunc.COMMON_FLOWALARM_ITEM_TEXTFORECOLOR, NewItem.TextForeColor);
                            //背景色
                            NewItem.TextBackColor = PropertySetFunc.Init_ColorCheck(Pdata, refData, ReferenceFileFunc.COMMON_FLOWALARM_ITEM_TEXTBACKCOLOR, NewItem.TextBackColor);
                            // Makes the same sound decision as in init_FlowAlarm, looking up the
                            // entry once for each new item.
                            bool isSound = true;

                            ReferenceStruct soundSetting = ReferenceFileFunc.GetRefInfo(refData, ReferenceFileFunc.COMMON_FLOWALARM_SOUNDSETTING);

                            if (soundSetting != null)
                            {
                                if (!soundSetting.Default.IsNullOrEmpty())
                                {
                                    isSound = soundSetting.Default.ToBool();
                                }
                            }

                            if (isSound)
                            {
                                NewItem.SoundInfo = new FlowAlarmSound();

                                //警報音type
                                NewItem.SoundInfo.Type = (AlramSoundType)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.COMMON_FLOWALARM_SOUNDSETTING_TYPE, refData, (NewItem.SoundInfo.Type.ToInteger()));

                                //警報音ｲﾝﾃﾞｯｸｽﾀｲﾌﾟ
                                NewItem.SoundInfo.SoundIndexType = (AlramSoundIndexTypes)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.COMMON_FLOWALARM_SOUNDSETTING_SOUNDINDEXTYPE, refData, NewItem.SoundInfo.SoundIndexType.ToInteger());

                                //警報音回数
                                NewItem.SoundInfo.RepeatCount = (int)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.COMMON_FLOWALARM_SOUNDSETTING_REPEATCOUNT, refData, NewItem.SoundInfo.RepeatCount);

                            }

                            // New items are appended after the stored ones. They then also pass
                            // through the per-item TransFunc_ loop below, where their existing
                            // SoundInfo takes the TransFunc_ path.
                            Pdata.FlowAlarm.Items.Add(NewItem);

                        }
                    }
                    else
                    {
                        /*Minus*/
                        for (int sub = 0, NowErrCount = Math.Abs(ErrCount); sub < NowErrCount; sub++)
                        {
                            // Stops the loop when the list runs out. A DeviceCount of -2 with 3
                            // items gives 5 removals, and this guard ends the loop after the
                            // third.
                            if (Pdata.FlowAlarm.Items.Count == 0) break;

                            // Items are removed from the end, so the first DeviceCount items keep
                            // their order and settings.
                            Pdata.FlowAlarm.Items.RemoveAt(Pdata.FlowAlarm.Items.Count - 1);
                        }

                    }
                }
                #endregion


                /*他の存在するｱﾗｰﾑの設定の基本を取得する*/
                for (int i = 0; i < Pdata.FlowAlarm.Items.Count; i++)
                {

                    // Every item, whether stored or just added, has its colours checked with
                    // TransFunc_ColorCheck, which also receives Pdata.
                    FlowAlarmItem FlowAlarmItem = Pdata.FlowAlarm.Items[i];

                    //文字色
                    FlowAlarmItem.TextForeColor = PropertySetFunc.TransFunc_ColorCheck(Pdata, refData, ReferenceFileFunc.COMMON_FLOWALARM_ITEM_TEXTFORECOLOR, FlowAlarmItem.TextForeColor);

                    //背景色
                    FlowAlarmItem.TextBackColor = PropertySetFunc.TransFunc_ColorCheck(Pdata, refData, ReferenceFileFunc.COMMON_FLOWALARM_ITEM_TEXTBACKCOLOR, FlowAlarmItem.TextBackColor);


                    // Sound stays on unless the sound setting entry has a non-empty Default that
                    // ToBool reads as off. The result is the same for every item.
                    bool isSound = true;

                    ReferenceStruct soundSetting = ReferenceFileFunc.GetRefInfo(refData, ReferenceFileFunc.COMMON_FLOWALARM_SOUNDSETTING);

                    if (soundSetting != null)
                    {
                        if (!soundSetting.Default.IsNullOrEmpty())
                        {
                            isSound = soundSetting.Default.ToBool();
                        }
                    }

                    if (isSound)
                    {
                        // An item without sound info gets a new FlowAlarmSound filled through the
                        // Init_ checks, just as a new item would. An existing one is kept, and its
                        // values go through the TransFunc_ checks.
                        if (FlowAlarmItem.SoundInfo == null)
                        {
                            FlowAlarmItem.SoundInfo = new FlowAlarmSound();

                            //警報音type
                            FlowAlarmItem.SoundInfo.Type = (AlramSoundType)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.COMMON_FLOWALARM_SOUNDSETTING_TYPE, refData, (FlowAlarmItem.SoundInfo.Type.ToInteger()));

                            //警報音ｲﾝﾃﾞｯｸｽﾀｲﾌﾟ
                            FlowAlarmItem.SoundInfo.SoundIndexType = (AlramSoundIndexTypes)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.COMMON_FLOWALARM_SOUNDSETTING_SOUNDINDEXTYPE, refData, FlowAlarmItem.SoundInfo.SoundIndexType.ToInteger());

                            //警報音回数
                            FlowAlarmItem.SoundInfo.RepeatCount = (int)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.COMMON_FLOWALARM_SOUNDSETTING_REPEATCOUNT, refData, FlowAlarmItem.SoundInfo.RepeatCount);
                        }
                        else
                        {
                            //警報音type
                            FlowAlarmItem.SoundInfo.Type = (AlramSoundType)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.COMMON_FLOWALARM_SOUNDSETTING_TYPE, refData, (FlowAlarmItem.SoundInfo.Type.ToInteger()));

                            //警報音ｲﾝﾃﾞｯｸｽﾀｲﾌﾟ
                            FlowAlarmItem.SoundInfo.SoundIndexType = (AlramSoundIndexTypes)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.COMMON_FLOWALARM_SOUNDSETTING_SOUNDINDEXTYPE, refData, FlowAlarmItem.SoundInfo.SoundIndexType.ToInteger());

                            //警報音回数
                            FlowAlarmItem.SoundInfo.RepeatCount = (int)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.COMMON_FLOWALARM_SOUNDSETTING_REPEATCOUNT, refData, FlowAlarmItem.SoundInfo.RepeatCount);

                        }
                    }
                    else
                    {
                        // When sound is off, every item's sound info is set to null, even if the
                        // item had one before.
                        FlowAlarmItem.SoundInfo = null; //そもそも保存しておかなくてもいい
                    }
                }

                //ﾃﾞﾊﾞｲｽ更新
                Pdata.FlowAlarm.isDeviceContinue = (ContinueTypes)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.COMMON_FLOWALARM_ISDEVICECONTINUE, refData, (Pdata.FlowAlarm.isDeviceContinue.ToInteger()));

                //表示文更新
                Pdata.FlowAlarm.isLangTableContinue = (ContinueTypes)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.COMMON_FLOWALARM_ISLANGTABLECONTINUE, refData, (Pdata.FlowAlarm.isLangTableContinue.ToInteger()));

                //ﾌﾛｰｱﾗｰﾑ保存設定
                Pdata.FlowAlarm.FlowAlarmUseSave = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.COMMON_FLOWALARM_FLOWALARMUSESAVE, refData, Pdata.FlowAlarm.FlowAlarmUseSave);
                //流れ方向
                Pdata.FlowAlarm.FlowDirect = (FlowDirects)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.COMMON_FLOWALARM_FLOWDIRECT, refData, (Pdata.FlowAlarm.FlowDirect.ToInteger()));

                //ｽﾋﾟｰﾄﾞ
                Pdata.FlowAlarm.FlowSpeed = (int)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.COMMON_FLOWALARM_FLOWSPEED, refData, Pdata.FlowAlarm.FlowSpeed);

                //ﾋﾟｸｾﾙ
                Pdata.FlowAlarm.FlowPixel = (int)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.COMMON_FLOWALARM_FLOWPIXEL, refData, Pdata.FlowAlarm.FlowPixel);

                //ﾌｫﾝﾄ種類
                Pdata.FlowAlarm.FontType = (FontTypes)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.COMMON_FLOWALARM_FONTTYPE, refData, (Pdata.FlowAlarm.FontType.ToInteger()));

                //ﾍﾞｸﾀﾌｫﾝﾄｻｲｽﾞ
                Pdata.FlowAlarm.VectorFontSize = PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.COMMON_FLOWALARM_VECTORFONTSIZE, refData, Pdata.FlowAlarm.VectorFontSize);

                //ﾍﾞｸﾀﾌｫﾝﾄ太字
                Pdata.FlowAlarm.VectorFontBold = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.COMMON_FLOWALARM_VECTORFONTBOLD, refData, Pdata.FlowAlarm.VectorFontBold);

                //ﾍﾞｸﾀﾌｫﾝﾄ斜体
                Pdata.FlowAlarm.VectorFontItalic = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.COMMON_FLOWALARM_VECTORFONTITALIC, refData, Pdata.FlowAlarm.VectorFontItalic);

                //ﾍﾞｸﾀﾌｫﾝﾄ打消線
                Pdata.FlowAlarm.VectorFontStrikeThought = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.COMMON_FLOWALARM_VECTORFONTSTRIKETHOUGHT, refData, Pdata.FlowAlarm.VectorFontStrikeThought);

                //ﾍﾞｸﾀﾌｫﾝﾄ下線
                Pdata.FlowAlarm.VectorFontUnderLine = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.COMMON_FLOWALARM_VECTORFONTUNDERLINE, refData, Pdata.FlowAlarm.VectorFontUnderLine);

                //ﾋﾞｯﾄﾏｯﾌﾟﾌｫﾝﾄｻｲｽﾞX
                Pdata.FlowAlarm.BitmapFontSizeX = (float)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.COMMON_FLOWALARM_ITEM_BITMAPFONTSIZEX, refData, Pdata.FlowAlarm.BitmapFontSizeX);

                //ﾋﾞｯﾄﾏｯﾌﾟﾌｫﾝﾄｻｲｽﾞY
                Pdata.FlowAlarm.BitmapFontSizeY = (float)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.COMMON_FLOWALARM_ITEM_BITMAPFONTSIZEY, refData, Pdata.FlowAlarm.BitmapFontSizeY);

                // This is the last FlowAlarm-level check and runs after the items are done. None
                // of the item handling reads it.
                Pdata.FlowAlarm.WordArea = (AlarmDeviceType)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.COMMON_FLOWALARM_WORDAREA, refData, (Pdata.FlowAlarm.WordArea.ToInteger()));
            }
        }
        #endregion

        #region ﾛｸﾞ設定
        //ﾛｸﾞ設定
        public static void init_LogSetting(ProjectData Pdata)
        {
            //ﾛｸﾞの初期設定はNothingで初期化されるため、共通設定で初期化する。
            if (Pdata.Logging == null)
            {
                // Builds the whole chain down to BufferSetting, because the code below reads
                // Pdata.Logging.Setting.BufferSetting.Bufferinfos without null checks. This runs
                // before the reference lookup, so a machine without log reference data still gets
                // the object tree.
                Pdata.Logging = new LogSetting();
                Pdata.Logging.Setting = new LoggingSetting();
                Pdata.Logging.Setting.BufferSetting = new LoggingBufferSetting();
                Pdata.Logging.Setting.BackupSetting = new LoggingBackSetting();
            }

            // Looks up the log category for the target machine.
            SortedList<string, ReferenceStruct> refData = ReferenceFileFunc.Get_CommonSetting_KeyList(Pdata.TargetMachine, RefCommSetting.LogSetting);    //対象機種

            // With no reference data, the logging tree stays as it is, possibly just created, and
            // no buffers are added.
            if (refData.Count == 0) return;

            //ﾛｸﾞ初期化
            if (Pdata.Logging.Setting.BufferSetting.Bufferinfos.Count == 0)
            {

                //以下を注目しログバッファ個数の初期化

                //ﾛｸﾞﾊﾞｯﾌｧ数
                string maxCount = ReferenceFileFunc.GetRefDefalut(refData, ReferenceFileFunc.COMMON_LOGGING_MAXCOUNTER);

                // Buffers are created only when the list is empty and the max counter Default is
                // both non-empty and numeric. Otherwise the list stays empty.
                if (!maxCount.IsNullOrEmpty())
                {
                    if (maxCount.isNumber())
                    {
                        // This is the number of buffers to create, and all of them get the same
                        // size.
                        int Count = maxCount.ToInteger();

                        string bufferSizeStr = ReferenceFileFunc.GetRefDefalut(refData, ReferenceFileFunc.COMMON_LOGGING_BUFFERSIZE);

                        // The buffer size Default is converted with ToUInteger and later
                        // multiplied by 1024 for each buffer.
                        UInt32 bufferSize = bufferSizeStr.ToUInteger();

                        // A Count of zero or less adds no buffers.
                        for (int i = 0; i < Count; i++)
                        {
                            LoggingBufferInfo LoggingBufferInfo = new LoggingBufferInfo();
                            // With a count of "8" and a size of "64", eight entries of 65536 each
                            // are added.
                            LoggingBufferInfo.BufferSize = bufferSize * 1024;
                            Pdata.Logging.Setting.BufferSetting.Bufferinfos.Add(LoggingBufferInfo);
                        }
                    }
                }


            }
        }
        #endregion
    }
}
