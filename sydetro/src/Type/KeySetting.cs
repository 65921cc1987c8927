/*
 * Holds the settings of one data point key together with the runtime state kept while that key's
 * readings arrive. The configuration properties share one change-tracking setter pattern and carry
 * protobuf tags for serialization. Derived flags such as isCanNumber and isArrayData classify
 * DataType through BD_DEFINE helpers. CheckDeadBand compares each reading with the previous one
 * kept in DeadBandPool. CheckCompress and ApplyTotalStatic feed BD_Compressor objects held in
 * CompressPool under string keys, and the Static_* properties and GetCompressResult read results
 * back by rebuilding those same keys. Inserts into each pool happen under that pool's own lock
 * object.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Collections.Generic;
using System.Xml.Serialization;
using ProtoBuf ;


namespace sydetro.Type
{  
    /// <summary>
    /// The class carries both the [Serializable] and [ProtoContract] markers. Members marked
    /// [XmlIgnore] are left out of XML serialization: the key lookup tables, both pools and the
    /// compress lock. The ProtoMember tags further down decide the protobuf layout.
    /// </summary>
    [Serializable]  /// 역/직렬화 가능 마크
    [ProtoContract]
    public class KeySetting : HwCommStruct
    {
        /// <summary>
        /// Before returning, the getter fills in each linked entry's Setting from ALL_KEYINFO.
        /// Reading this property therefore changes the entries of LinkKeys and returns that same
        /// list object, not a copy. When ALL_KEYINFO is null the entries are returned exactly as
        /// they are.
        /// </summary>
        public List<LinkOneKeyInfo> GroupPointKeys
        {
            get
            {
                if (ALL_KEYINFO != null)
                {                 
                    for (int i = 0; i < LinkKeys.Count; i++)
                    {
                        LinkOneKeyInfo link = LinkKeys[i];
                        // A UKey that is not in ALL_KEYINFO makes the SortedList indexer throw
                        // KeyNotFoundException. That exception, or any exception thrown by
                        // GetSetting for the link's Version, is caught and leaves this entry's
                        // Setting null, so one bad link does not stop the rest of the list.
                        try
                        {
                            link.Setting = ALL_KEYINFO[link.UKey].GetSetting(link.Version);
                        }
                        catch
                        {
                            link.Setting = null;
                        }
                    }
                }
                return LinkKeys;
            }
        }
        /// <summary>
        /// Source of DisplayKey and SystmFlagKey. DisplayKey, SystemOperFlag, SystemOperFlagText
        /// and SystemOperFlagList all dereference it without a null check. MinMax, Alarm and the
        /// Percent and Oper deadband checks reach it through SystemOperFlag. It must therefore be
        /// set before any of these are read, or a NullReferenceException follows.
        /// </summary>
        [XmlIgnore]
        public KeyInfo info = null;
        /// <summary>
        /// Lookup table keyed by UKey, used here only by GroupPointKeys to resolve linked keys.
        /// Null turns that resolution off.
        /// </summary>
        [XmlIgnore]
        public SortedList<string, KeyInfo> ALL_KEYINFO = null;

        /// <summary>
        /// Running count of readings for this key. The DataCount deadband band tests it as it
        /// stands; CheckDeadBand never increments it, and its messages print it.
        /// </summary>
        public int TotalDataCount = 0;
        public bool isSending = false;    
        public object isSendingLock = new object();
        public DateTime SendingTime = DateTime.Now;
        /// <summary>
        /// Joins UKey and Version with a colon, so UKey "A1" with Version 2 gives "A1:2".
        /// RecentList uses this string as the key into BD_DEFINE.RECENT_DATA, so changing either
        /// UKey or Version changes which recent list is found.
        /// </summary>
        public string KeyVesion
        {
            get
            {
                return UKey + ":" + Version.ToString();
            }
        }
        /// <summary>
        /// Forwards to info.DisplayKey, so it fails whenever info has not been set.
        /// </summary>
        public string DisplayKey {
            get
            {
                return info.DisplayKey;
            }
        }
        /// <summary>
        /// CheckCompress reads this to decide whether the members of a grouped reading get
        /// compressors of their own.
        /// </summary>
        public bool isGroupData     
        {
            get
            {
                return BD_DEFINE.isGroupDataType(DataType);
            }
        }
        /// <summary>
        /// Rebuilt by GetAllDataClassify on every read. CheckDataTypeClassify reads it once into a
        /// local so the list is built only once per check.
        /// </summary>
        public List<PointDataClassify> DataTypeClassify
        {
            get
            {
                return this.GetAllDataClassify();
            }
        }

        /// <summary>
        /// True when any requested classify value appears in this key's classify list, matched on
        /// the number of each value enclosed in ";".
        /// </summary>
        public bool CheckDataTypeClassify(List<PointDataClassify> allKeySelDataType)
        {
            bool OK = false;

            // Each classify value is written as its integer number followed by ";", and one ";" is
            // put in front. Values 3 and 17 thus give ";3;17;". Searching for ";7;" then cannot
            // match inside "17", because every number is fenced on both sides.
            StringWriter sw = new StringWriter();
            List<PointDataClassify> allDataType = this.DataTypeClassify;
            for (int i = 0; i < allDataType.Count; i++) sw.Write(((Int32)allDataType[i]).ToString() + ";");
            string allDataTypeStr = ";" + sw.ToTrim();
            // The first requested value found in the string ends the search. An empty request list
            // leaves OK false.
            for (int i = 0; i < allKeySelDataType.Count; i++)
            {
                string ss = ";" + ((Int32)allKeySelDataType[i]).ToString() + ";";
                if (allDataTypeStr.IndexOf(ss) >= 0)
                {
                    OK = true;
                    break;
                }
            }

            return OK;
        }
        /// <summary>
        /// Unlike CheckDataTypeClassify, this matches on what DataType can hold rather than on the
        /// classify list. A null request list means no filter and returns true, while an empty list
        /// returns false. The loop stops at the first requested category that matches. Requested
        /// classify values without a case below never match.
        /// </summary>
        public bool CheckDataTypeClassifyCustom(List<PointDataClassify> allKeySelDataType)
        {
            bool OK = false;
            if (allKeySelDataType == null)
            {
                OK = true;
                return OK;
            }

            for (int i = 0; i < allKeySelDataType.Count; i++)
            {
                switch (allKeySelDataType[i])
                {
                    case PointDataClassify.BDEditor_Number:
                        // BDEditor_Number follows isCanNumber, so it matches exactly the types
                        // that BD_DEFINE.iNumberData reports as numeric.
                        if (this.isCanNumber)
                        {
                            OK = true;
                        }
                        break;
                    case PointDataClassify.BDEditor_NumberArray:
                        // Every listed array type, including the bit, bool, enum and date-time
                        // arrays, counts as a number array here.
                        switch (this.DataType)
                        {
                            case PointDataType.dEnumArray:
                            case PointDataType.dBitArray:
                            case PointDataType.dBoolArray:
                            case PointDataType.dSmallArray:
                            case PointDataType.dShortArray:
                            case PointDataType.dIntArray:
                            case PointDataType.dLongArray:
                            case PointDataType.dFloatArray:
                            case PointDataType.dDoubleArray:
                            case PointDataType.dDateTimeArray:
                            case PointDataType.d61850_Array:
                                 OK = true;
                                break;
                        }
                        break;
                    case PointDataClassify.BDEditor_DoubleFloatArray:
                        // Only float and double arrays match, so an int array satisfies
                        // BDEditor_NumberArray but not BDEditor_DoubleFloatArray.
                        switch (this.DataType)
                        {                           
                            case PointDataType.dFloatArray:
                            case PointDataType.dDoubleArray:                                
                                OK = true;
                                break;
                        }
                        break;
                    case PointDataClassify.BDEditor_DateTime:
                        // Only the single dDateTime type matches. dDateTimeArray is matched by
                        // BDEditor_NumberArray instead.
                        switch (this.DataType)
                        {
                            case PointDataType.dDateTime:
                                OK = true;
                                break;
                        }
                        break;
                }

                if (OK) break;
            }

            return OK;

        }



        /// <summary>
        /// Passes null as the second argument to BD_DEFINE.iArrayData and keeps only the
        /// CanNumberArray flag from its result.
        /// </summary>
        public bool isArrayData      /// 배열인지 검사
        {
            get
            {
                return BD_DEFINE.iArrayData(this.DataType, null).CanNumberArray;
            }
        }
        public bool isMatrixData     /// 행열 MATRIX
        {
            get
            {
                return BD_DEFINE.isMatrixDataType(this.DataType);
            }
        }
        /// <summary>
        /// Same pattern as isArrayData: only CanNumber is taken from BD_DEFINE.iNumberData.
        /// CheckDeadBand reads this flag from the reading's setting to decide whether the Percent
        /// and Absolute bands can run.
        /// </summary>
        public bool isCanNumber      /// 계산이 가능한지 검사
        {
            get
            {
                return BD_DEFINE.iNumberData(this.DataType, null).CanNumber;
            }
        }
        public bool isCanBool
        {
            get
            {
                return BD_DEFINE.isBoolData(this.DataType);
            }
        }
        /// <summary>
        /// CheckDeadBand treats a key for which this is true as unsuitable for Percent and Absolute
        /// bands, even when isCanNumber is also true.
        /// </summary>
        public bool isCanDateTime
        {
            get
            {
                return BD_DEFINE.isTimeData(this.DataType);
            }
        }

        public string ToTypeText()
        {
            string returnstr = "";
            returnstr = this.DataType.ToText(true);
            return returnstr;
        }

        /// <summary>
        /// Recomputed from info.SystmFlagKey on every read. MinMax and Alarm each read it twice per
        /// call, and CheckDeadBand's Oper band reads it through the reading's setting.
        /// </summary>
        public int SystemOperFlag
        {
            get
            {
                return BD_DEFINE.GetSystemOperFlag(info.SystmFlagKey);
                
            }
        }

        public string SystemOperFlagText
        {
            get
            {
                // The current flag is taken once, then compared against each entry of the list for
                // the same SystmFlagKey.
                int vals = SystemOperFlag;
                string returnstr = "";
                List<NameValue> systemoperlist =SystemOperFlagList;
                if (systemoperlist != null)
                {
                    // Returns the Name of the first entry whose Value converts by ToUInteger to
                    // the current flag, and an empty string when nothing matches. For example,
                    // flag 2 with entries (Name "A", Value 1) and (Name "B", Value 2) gives "B".
                    for (int i = 0; i < systemoperlist.Count; i++)
                    {
                        NameValue nv = systemoperlist[i];
                        if (nv.Value.ToUInteger() == vals)
                        {
                            returnstr = nv.Name;
                            break;
                        }
                    }
                }
                return returnstr;
            }

        }


        public List<NameValue> SystemOperFlagList
        {
            get
            {
                // Never returns null: a null result from BD_DEFINE becomes a new empty list, so
                // SystemOperFlagText and other callers can loop over it without checking.
                List<NameValue> returnstr = BD_DEFINE.GetSystemOperFlagList(info.SystmFlagKey);
                if (returnstr == null) returnstr = new List<NameValue>();
                return returnstr;
            }
        }

        /// <summary>
        /// 최대 최소 세팅 리턴
        /// </summary>
        public MinMaxSetting MinMax
        {
            get
            {
                // The entry for the current operation flag wins, entry 0 is the fallback, and null
                // comes back when neither exists. For example, flag 3 with MinMaxConfig keys {0,
                // 1} returns entry 0. The Percent deadband band depends on this result.
                MinMaxSetting mset = null;
                if (this.MinMaxConfig.ContainsKey(SystemOperFlag))
                {
                    mset = this.MinMaxConfig[SystemOperFlag];
                }
                else if (this.MinMaxConfig.ContainsKey(0))
                {
                    mset = this.MinMaxConfig[0];
                }

                return mset;

            }

        }
        /// <summary>
        /// 알람 임계치 세팅 상황 리턴
        /// </summary>
        public AlarmSetting Alarm
        {
            get
            {
                // Same selection rule as MinMax, applied to AlarmConfig: the current flag's entry
                // first, then entry 0, otherwise null.
                AlarmSetting mset = null;
                if (this.AlarmConfig.ContainsKey(SystemOperFlag))
                {
                    mset = this.AlarmConfig[SystemOperFlag];
                }
                else if (this.AlarmConfig.ContainsKey(0))
                {
                    mset = this.AlarmConfig[0];
                }

                return mset;
            }
        }
        /// <summary>
        /// 마지막 수신 데이터
        /// </summary>
        public BD_DATA Real
        {
            get
            {
                // StoreDataType.Real.ToString() yields the enum name "Real". This returns the same
                // DeadBandPool entry that CheckDeadBand compares against when it is called with
                // that name as storeTypeStr. It is null until a reading has been stored under it.
                string dbstr = StoreDataType.Real.ToString();
                BD_DATA returnstr = null;
                lock (DeadBandPoolLock)
                {
                    if (DeadBandPool.ContainsKey(dbstr)) returnstr = DeadBandPool[dbstr];
                }
                return returnstr;
            }
        }

        /// <summary>
        /// 마지막 수신 데이터
        /// </summary>
        public BD_DATA Recent
        {
            get
            {
                // Same lookup as Real, using the "Recent" store type name as the pool key.
                string dbstr = StoreDataType.Recent.ToString() ;
                BD_DATA returnstr = null;
                lock (DeadBandPoolLock)
                {
                    if (DeadBandPool.ContainsKey(dbstr)) returnstr = DeadBandPool[dbstr];
                }
                return returnstr;
            }
        }

        /// <summary>
        /// 메모리에 보관중인 데이터
        /// </summary>
        public List<BD_DATA> RecentList
        {
            get
            {
                List<BD_DATA> returnstr = null;
                // Returns the shared list held in BD_DEFINE.RECENT_DATA itself, or null when
                // nothing is stored under KeyVesion. This getter reads that table without taking
                // any lock.
                if (BD_DEFINE.RECENT_DATA .ContainsKey(KeyVesion))
                {
                    returnstr = BD_DEFINE.RECENT_DATA[KeyVesion];
                }
                return returnstr;
            }
        }

        /// <summary>
        /// Guards DeadBandPool. Every read and write of the pool in this class takes it. When
        /// CheckDeadBand reads a related key's pool, it takes that key's lock instead.
        /// </summary>
        public object DeadBandPoolLock = new object();
        /// <summary>
        /// DeadBand을 체크할때 저장하는 용도의 Pool
        /// </summary>
        [XmlIgnore]
        public SortedList<string, BD_DATA> DeadBandPool = new SortedList<string, BD_DATA>();

        /// <summary>
        /// Adds or replaces the stored reading under a key such as a store type name, and always
        /// returns true. This is the only method here that writes the pool, so a key's deadband
        /// baseline moves only when this is called.
        /// </summary>
        public bool UpdateDeadBandPool(string DeadBandKey, BD_DATA data)
        {
            lock (DeadBandPoolLock)
            {
                if (DeadBandPool.ContainsKey(DeadBandKey))
                {
                    DeadBandPool[DeadBandKey] = data;
                }
                else
                {
                    DeadBandPool.Add(DeadBandKey, data);
                }
            }
            return true;
        }

        /// <summary>
        /// Compares a new reading with the previous one stored under storeTypeStr, one band at a
        /// time. An Or band that passes returns success at once, and one that fails is skipped. An
        /// And band that fails returns failure at once, and one that passes appends its explanation
        /// to failmsg. Setting problems in the NumberKeyValue band also return early. When the loop
        /// finishes, isSuccess is forced true only if some band used And.
        /// </summary>
        public CheckDeadBandResult CheckDeadBand(string storeTypeStr, List<DeadBandSetting> _AllBands, BD_DATA data)
        {
            CheckDeadBandResult returndata = new CheckDeadBandResult();

            // A null reading and an empty band list are both reported as SettingError and stop
            // before the pool is touched.
            if (data == null)
            {
                returndata.isSuccess = false;
                returndata.Message = "데이터가 존재하지 않습니다.";
                returndata.SettingError = true;
                return returndata;
            }
            #region 기존 사용한 방법 (Copy 하다가 주자 된 버그)

            // Every time comparison below uses the reading's own timestamp, not the clock, so
            // replayed or late readings are judged by when they were measured.
            DateTime CompareTime = data.TimeData.DataTime;
            if (_AllBands == null || _AllBands.Count == 0)
            {
                returndata.isSuccess = false;
                returndata.Message = "조건이 없어서 무조건 조건에 부합되지 않는 환경입니다";
                returndata.SettingError = true;
                return returndata;
            }
            BD_DATA checkPre = null;
            // The baseline for this store type is read under the lock.
            lock (DeadBandPoolLock)
            {
                if( DeadBandPool.ContainsKey(storeTypeStr))  checkPre = DeadBandPool[storeTypeStr];
            }

            // With no baseline yet, the first reading for a store type is stored and reported as
            // not passed, and no band is evaluated. Later calls never replace the baseline here;
            // the caller has to call UpdateDeadBandPool for that.
            if (checkPre == null)
            {
                // The store goes through data.setting, the KeySetting attached to the reading,
                // which need not be this instance.
                data.setting.UpdateDeadBandPool(storeTypeStr, data);
                returndata.isSuccess = false;
                returndata.Message = "첫 데이터이므로 조건검사를 할수 없어 지나갑니다.(Skip)";
                return returndata;
            }


            // These two flags come from the reading's setting, while the Percent band's range
            // comes from this instance's MinMax.
            bool isNumber = data.setting.isCanNumber;
            bool isTime = data.setting.isCanDateTime;
            bool isAND = false;
            StringWriter failmsg = new StringWriter();
            for (int i = 0; i < _AllBands.Count; i++)  ///DeadBandSetting 각각을 수행함
            {
                DeadBandSetting _oneband = _AllBands[i];
                // Once set, isAND stays set. Because a failing And band returns early, reaching
                // the end of the loop with isAND set means no And band failed. A band that cannot
                // be evaluated only records a message.
                if (_oneband.AfterOperator == ConditionOperation.And) isAND = true;
                /// 시간 비교 (Start) (DeadBand내  DeadBandApplyType.ApplyTime 일때만 시간이 들어간다.
                if (_oneband.StartTime != null && _oneband.StartTime.DeadBandApply == DeadBandApplyType.ApplyTime)
                {
                    // A reading earlier than StartTime.TargetDate skips an Or band and ends an And
                    // band with failure. The check applies only when the start bound's
                    // DeadBandApply is ApplyTime.
                    if (CompareTime.Subtract(_oneband.StartTime.TargetDate).TotalMilliseconds < 0)
                    {
                        if (_oneband.AfterOperator == ConditionOperation.Or)
                        {
                            continue;
                        }
                        else
                        {
                            returndata.Message = "DeadBand 적용 이전 시점(" + _oneband.StartTime.TargetDate.ToStringDBMIL(true, DataBaseType.MsSql) + ") 입니다.";
                            returndata.isSuccess = false;
                            return returndata;
                        }
                    }
                }
                /// 시간 비교 (End) (DeadBand내  DeadBandApplyType.ApplyTime 일때만 시간이 들어간다.
                if (_oneband.EndTime != null && _oneband.EndTime.DeadBandApply == DeadBandApplyType.ApplyTime)
                {
                    // Same idea for the end bound. A reading exactly at either bound stays inside
                    // the window because both comparisons are strict.
                    if (CompareTime.Subtract(_oneband.EndTime.TargetDate).TotalMilliseconds > 0)
                    {
                        if (_oneband.AfterOperator == ConditionOperation.Or)
                        {
                            continue;
                        }
                        else
                        {
                            returndata.Message = "DeadBand 적용 시점(" + _oneband.EndTime.TargetDate.ToStringDBMIL(true, DataBaseType.MsSql) + ")이 지났습니다.";
                            returndata.isSuccess = false;
                            return returndata;
                        }
                    }
                }

                double DeadValue = _oneband.DeadBandValue;
                // DeadValue is the band's threshold. Its meaning depends on UseDeadBand: a
                // difference, a percentage, a count, a time length, an alarm level, an operation
                // flag or a value to match.
                int DeadValueInt = _oneband.DeadBandValue.ToInteger();
                string deadbandexp = "";
                switch (_oneband.UseDeadBand)
                {
                    // SaveAll always passes. With Or it returns success immediately; with And it
                    // only adds its explanation and lets later bands decide.
                    case DeadBandType.SaveAll:
                        deadbandexp = "전체 저장 옵션에 따라 조건에 부합되었습니다.";
                        if (_oneband.AfterOperator == ConditionOperation.Or)
                        {
                            returndata.Message = deadbandexp;
                            returndata.isSuccess = true;
                            return returndata;
                        }
                        else
                        {
                            failmsg.WriteLine(deadbandexp);
                        }
                        break;
                    case DeadBandType.Percent:
                        // A value that is not numeric, or that is a time, records a SettingError
                        // message and the loop moves on for either operator. Neither success nor
                        // an early failure results.
                        if (!isNumber || isTime)
                        {
                            returndata.isSuccess = false;
                            returndata.Message = "숫자가 아니므로 값을 검사할수 없습니다. (무시)";
                            returndata.SettingError = true;
                            failmsg.WriteLine(returndata.Message);
                        }
                        else
                        {
                            MinMaxSetting temp = this.MinMax;
                            // The band needs a MinMax entry set to HaveMinMax. Without one the
                            // band is only recorded as a SettingError and does not stop the loop.
                            if (temp == null || temp.UseMinMax != MinMaxType.HaveMinMax)
                            {
                                returndata.isSuccess = false;
                                returndata.Message = "최대 최소 조건이 없어서 무조건 사용으로 체크되었습니다(사용자 설정 필요. 최대 최소 사용[HaveMinMax]으로 하고 값이 모두 존재해야함)";
                                returndata.SettingError = true;
                                failmsg.WriteLine(returndata.Message);
                            }
                            else
                            {
                                double poolvalue = checkPre.Value.ToDouble();
                                double recentvalue = data.Value.ToDouble();
                                double absValue = Math.Abs(poolvalue - recentvalue);
                                // The threshold is DeadValue percent of the configured range. For
                                // example, Min 0, Max 200 and DeadValue 5 give 10; a previous
                                // value of 50 and a current value of 62 differ by 12, which
                                // passes. When Max is below Min the threshold is negative, and the
                                // band never passes.
                                double MMSense = (temp.MaxSetting - temp.MinSetting) * DeadValue / 100.0;
                                string unit = "%";
                                deadbandexp = "절대 수치 차이(" + MMSense .ToString() + unit + ")가 조건(" + DeadValue.ToString() + unit + ")에 부합되었습니다(이전 데이터: " + this.TotalDataCount.FormatNumber() + unit + ", 현재 데이터: " + this.TotalDataCount.FormatNumber() + unit + ")";
                                if (MMSense >= 0 && absValue >= MMSense)
                                {
                                    if (_oneband.AfterOperator == ConditionOperation.Or)
                                    {
                                        returndata.Message = deadbandexp;
                                        returndata.isSuccess = true;
                                        return returndata;
                                    }
                                }
                                else
                                {
                                    if (_oneband.AfterOperator == ConditionOperation.Or)
                                    {
                                        continue;
                                    }
                                    else
                                    {
                                        returndata.Message = "절대 수치 차이(" + MMSense.ToString() + unit + ")가 조건("+ DeadValue.ToString() + unit + ") 보다 부족 합니다(이전 데이터: " + this.TotalDataCount.FormatNumber() + unit + ", 현재 데이터: " + this.TotalDataCount.FormatNumber() + unit + ")"; 
                                        returndata.isSuccess = false;
                                        return returndata;
                                    }
                                }
                                failmsg.WriteLine(deadbandexp);
                            }
                        }
                        break;
                    case DeadBandType.Absolute:
                        if (!isNumber || isTime)
                        {
                            returndata.isSuccess = false;
                            returndata.Message = "숫자가 아니므로 값을 검사할수 없습니다. (무시)";
                            returndata.SettingError = true;
                            failmsg.WriteLine(returndata.Message);
                        }
                        else
                        {
                            double poolvalue = checkPre.Value.ToDouble();
                            double recentvalue = data.Value.ToDouble();
                            double absValue = Math.Abs(poolvalue - recentvalue);
                            // The unit is empty when OutputUnit.ToTrim() returns null; otherwise
                            // it is a space followed by OutputUnit. It is used only in the
                            // messages.
                            string unit = (OutputUnit.ToTrim() != null) ? (" " + OutputUnit) : "";
                            deadbandexp = "절대 수치 차이(" +absValue.ToString() + unit +")가 조건(" + DeadValue.ToString() + unit + ")에 부합되었습니다(이전 데이터: " + this.TotalDataCount.FormatNumber() + unit + ", 현재 데이터: " + this.TotalDataCount.FormatNumber() + unit + ")";
                            // Passes when the change from the baseline reaches DeadValue,
                            // inclusive, and always passes when DeadValue is 0. For example, 10.0
                            // to 10.4 with DeadValue 0.5 gives 0.4, which is below the threshold:
                            // an Or band is skipped and an And band fails.
                            if (absValue >= DeadValue || DeadValue == 0)
                            {
                                if (_oneband.AfterOperator == ConditionOperation.Or)
                                {
                                    returndata.Message = deadbandexp;
                                    returndata.isSuccess = true;
                                    return returndata;
                                }
                            }
                            else
                            {
                                if (_oneband.AfterOperator == ConditionOperation.Or)
                                {
                                    continue;
                                }
                                else
                                {
                                    returndata.Message = "절대 수치 차이(" + absValue.ToString() + unit + ")가 조건(" + DeadValue.ToString() + unit + ") 보다 부족 합니다(이전 데이터: " + this.TotalDataCount.FormatNumber() + unit + ", 현재 데이터: " + this.TotalDataCount.FormatNumber() + unit + ")";
                                    returndata.isSuccess = false;
                                    return returndata;
                                }
                            }
                            failmsg.WriteLine(deadbandexp);
                        }
                        break;
                    case DeadBandType.DataCount:
                        deadbandexp = "데이터 수신 개수가 조건에 부합되었습니다(현재 전체 데이터 수신 " + this.TotalDataCount.FormatNumber() + "개,  설정상 " + DeadValue.ToString() + "개 마다 한개)";
                        // Passes when the nonzero count is a multiple of DeadValue. With DeadValue
                        // 10 the band passes at counts 10 and 20 and fails at 15. The remainder is
                        // computed in double, so DeadValue 0 yields NaN and never passes, and
                        // DeadValue 2.5 passes at 5 and 10.
                        if ((this.TotalDataCount) != 0 && ((this.TotalDataCount) % DeadValue) == 0)
                        {
                            if (_oneband.AfterOperator == ConditionOperation.Or)
                            {
                                returndata.Message = deadbandexp;
                                returndata.isSuccess = true;
                                return returndata;
                            }
                        }
                        else
                        {
                            if (_oneband.AfterOperator == ConditionOperation.Or)
                            {
                                continue;
                            }
                            else
                            {
                                returndata.Message = "데이터 수신 개수가 아직 조건에 부합되지 않았습니다. (현재 전체 데이터 수신 " + this.TotalDataCount.FormatNumber() + "개,  설정상 " + DeadValue.ToString() + "개 마다 한개)";
                                returndata.isSuccess = false;
                                return returndata;
                            }
                        }
                        failmsg.WriteLine(deadbandexp);
                        break;
                    case DeadBandType.TimeSec:
                    case DeadBandType.TimeMin:
                    case DeadBandType.TimeHour:
                    case DeadBandType.TimeDay:
                    case DeadBandType.TimeMonth:
                    case DeadBandType.TimeYear:
                        double timeCompare = 0;
                        string unitStr = "";
                        // The gap runs from the stored baseline's timestamp to this reading's. A
                        // reading older than the baseline gives a negative gap, which never
                        // reaches a positive DeadValue. For example, TimeMin with DeadValue 5 and
                        // a gap of 330 seconds gives 5.5, which passes.
                        TimeSpan sub = CompareTime.Subtract(checkPre.TimeData.DataTime);
                        switch (_oneband.UseDeadBand)
                        {
                            case DeadBandType.TimeSec:
                                timeCompare = sub.TotalSeconds;
                                unitStr = "초";
                                break;
                            case DeadBandType.TimeMin:
                                timeCompare = sub.TotalMinutes;
                                unitStr = "분";
                                break;
                            case DeadBandType.TimeHour:
                                timeCompare = sub.TotalHours;
                                unitStr = "시간";
                                break;
                            case DeadBandType.TimeDay:
                                timeCompare = sub.TotalDays;
                                unitStr = "일";
                                break;
                            case DeadBandType.TimeMonth:
                                // Months are counted in 30-day blocks. Example: 45 days gives 1.5
                                // and 1 day gives about 0.03.
                                timeCompare = sub.TotalDays / 30.0;
                                unitStr = "월";
                                break;
                            case DeadBandType.TimeYear:
                                // Years are counted in 365-day blocks, so a gap shorter than 365
                                // days counts as less than one year.
                                timeCompare = sub.TotalDays / 365.0;
                                unitStr = "년";
                                break;
                        }
                        deadbandexp = DeadValue.ToString() + unitStr + " 지남에 따라 조건에 부합되었습니다. (지난시간: " + sub.TotalSeconds.ToString() + unitStr + ")";
                        // The comparison is inclusive, so a gap of exactly DeadValue in the chosen
                        // unit passes.
                        if (timeCompare >= DeadValue)
                        {
                            if (_oneband.AfterOperator == ConditionOperation.Or)
                            {
                                returndata.Message = deadbandexp;
                                returndata.isSuccess = true;
                                return returndata;
                            }
                        }
                        else
                        {
                            if (_oneband.AfterOperator == ConditionOperation.Or)
                            {
                                continue;
                            }
                            else
                            {
                                returndata.Message = DeadValue.ToString() + unitStr + " 지나지 않아 조건에 부합되지 않았습니다. (현재: " + sub.TotalSeconds.ToString() + unitStr + ")";
                                returndata.isSuccess = false;
                                return returndata;
                            }
                        }
                        failmsg.WriteLine(deadbandexp);
                        break;
                    case DeadBandType.Alarm:
                        deadbandexp = "알람 조건에 부합되었습니다(현재 알람 " + data.Alarm.ToString() + ",  설정 " + DeadValue.ToString() + "이상)";
                        // The reading's own Alarm value is compared with DeadValue as an inclusive
                        // lower bound: alarm 3 passes with DeadValue 3 and fails with 3.5.
                        if (data.Alarm >= DeadValue)
                        {
                            if (_oneband.AfterOperator == ConditionOperation.Or)
                            {
                                returndata.Message = deadbandexp;
                                returndata.isSuccess = true;
                                return returndata;
                            }
                        }
                        else
                        {
                            if (_oneband.AfterOperator == ConditionOperation.Or)
                            {
                                continue;
                            }
                            else
                            {
                                returndata.Message = "알람 조건에 부합 되지 않았습니다(현재 알람 " + data.Alarm.ToString() + ",  설정 " + DeadValue.ToString() + "이상)";
                                returndata.isSuccess = false;
                                return returndata;
                            }
                        }
                        failmsg.WriteLine(deadbandexp);
                        break;
                    case DeadBandType.Oper:
                        deadbandexp = "Operation 조건에 부합되었습니다(현재 Operation " + data.setting.SystemOperFlagText + "(" + data.setting.SystemOperFlag.ToString() + "),  설정 " + ((int)DeadValue).ToString() + ")";
                        // The reading's setting must report an operation flag equal to DeadValue
                        // cast to int. The cast truncates toward zero, so a DeadValue of 2.9
                        // matches flag 2.
                        if (data.setting.SystemOperFlag == (int)DeadValue)
                        {
                            if (_oneband.AfterOperator == ConditionOperation.Or)
                            {
                                returndata.Message = deadbandexp;
                                returndata.isSuccess = true;
                                return returndata;
                            }
                        }
                        else
                        {
                            if (_oneband.AfterOperator == ConditionOperation.Or)
                            {
                                continue;
                            }
                            else
                            {
                                returndata.Message = "Operation 조건에 부합 되지 않았습니다(현재 Operation " + BD_DEFINE.SystemOperFlag + ",  설정 " + ((int)DeadValue).ToString() + ")";
                                returndata.isSuccess = false;
                                return returndata;
                            }
                        }
                        failmsg.WriteLine(deadbandexp);
                        break;
                    case DeadBandType.NumberKeyValue:
                        // This band tests another key, named by RelateKey and looked up at version
                        // 0. Three problems return SettingError at once, whatever the operator:
                        // the key is missing, the key is not numeric, or it has no stored reading
                        // under the same storeTypeStr.
                        string subkey = _oneband.RelateKey;
                        KeySetting subset = BD_DEFINE.GetKeySetting(subkey, 0);
                        if (subset == null)
                        {
                            returndata.isSuccess = false;
                            returndata.Message = subkey + "키가 존재하지 않습니다. 설정 문제로 DeadBand를 적용하지 않습니다.";
                            returndata.SettingError = true;
                            return returndata;
                        }
                        if (!subset.isCanNumber)
                        {
                            returndata.isSuccess = false;
                            returndata.Message = subkey + "은 숫자 종류의 값을 가지지 않습니다. (" + subset.DataType.ToText(true) + ")";
                            returndata.SettingError = true;
                            return returndata;
                        }
                        BD_DATA checkSubPre = null;
                        // Takes the related key's own lock because it reads that key's pool. This
                        // key's lock is not held at that moment, so the two locks are never
                        // nested.
                        lock (subset.DeadBandPoolLock)
                        {
                            if (subset.DeadBandPool.ContainsKey(storeTypeStr)) checkSubPre = subset.DeadBandPool[storeTypeStr];
                        }
                        if (checkSubPre == null)
                        {
                            returndata.isSuccess = false;
                            returndata.Message = subkey + "키의 값이 존재하지 않습니다. 설정 문제로 DeadBand를 적용하지 않습니다.";
                            returndata.SettingError = true;
                            return returndata;
                        }
                        deadbandexp = "대상 데이터(" + subkey + ") 의 값이 입력한 값과 일치 합니다.";
                        // Exact double equality: a stored 1.0 matches DeadValue 1, but a value
                        // computed as 0.1 + 0.2 does not equal 0.3.
                        if (checkSubPre.Value.ToDouble() == DeadValue)
                        {
                            if (_oneband.AfterOperator == ConditionOperation.Or)
                            {
                                returndata.Message = deadbandexp;
                                returndata.isSuccess = true;
                                return returndata;
                            }
                        }
                        else
                        {
                            if (_oneband.AfterOperator == ConditionOperation.Or)
                            {
                                continue;
                            }
                            else
                            {
                                returndata.Message = "대상 데이터(" + subkey + ") 의 값(" + checkSubPre.Value.ToDouble().ToString() + ")이 입력한 값(" + DeadValue.ToString() + ")과 일치 하지 않습니다.";
                                returndata.isSuccess = false;
                                return returndata;
                            }
                        }
                        failmsg.WriteLine(deadbandexp);
                        break;
                    case DeadBandType.Script:
                        break;
                }
            }
            // Reached only when no Or band returned success and no And band returned failure. If
            // any And band was present, isSuccess is forced true; otherwise it keeps whatever
            // value it already had. The message gathers the explanations of passed And bands and
            // any SettingError notes.
            if (isAND)
            {
                returndata.isSuccess = true;
            }
            returndata.Message = failmsg.ToTrim();
            return returndata;

            #endregion        
        }


        /// <summary>
        /// 압축이후 값을 리턴한다.
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public BD_CompressorResult GetCompressResult(StoreDataType type, string columnname = "", KeySetting sub = null)
        {
            // With no column, or when group members keep their own compressors, the pool key is
            // the type name plus the column as ToTrimLower returns it. This is the same form
            // CheckCompress builds. Type Real with no column reads key "Real". Otherwise the
            // result comes from sub for the type alone, and null is returned when no compressor
            // exists.
            if (columnname == "" || this.CompressUseGroupMake)
            {
                string dbstr = type + columnname.ToTrimLower();
                if (CompressPool.ContainsKey(dbstr))
                {
                    return CompressPool[dbstr].Result;
                }
            }
            else
            {
                if (sub != null ) return sub.GetCompressResult(type);
            }
            return null;

        }

        /// <summary>
        /// Guards inserts into CompressPool. The getters below read the pool without taking it.
        /// </summary>
        [XmlIgnore]
        public object CompressPoolLock = new object();
        /// <summary>
        /// 개별키의 압축설정에 의거 Compress 기능 구현
        /// </summary>
        [XmlIgnore]
        public SortedList<string, BD_Compressor> CompressPool = new SortedList<string, BD_Compressor>();
        /// <summary>
        /// When true, CheckCompress keeps one compressor per numeric group member, and
        /// GetCompressResult looks up column results in this key's own pool instead of in the sub
        /// key.
        /// </summary>
        public bool CompressUseGroupMake = false;       
        public CheckCompressResult CheckCompress(string storeTypeStr, DataCompressorSetting compresssetting, BD_DATA data, bool deadUpdated)
        {
            CheckCompressResult checksuccreturn = new CheckCompressResult();
            // Both early exits return the freshly created result object untouched. OnlyDeadBand
            // limits compression to readings that the caller marks as deadband updates.
            if (compresssetting.UseCompressor == DataCompressor.NoCompress) return checksuccreturn;
            if (compresssetting.OnlyDeadBand)
            { 
                if (!deadUpdated) return checksuccreturn;
            }
            BD_Compressor thiscompresser = null;
            lock (CompressPoolLock)
            {
                // Get-or-create under the pool lock. compresssetting is used only when the
                // compressor for this storeTypeStr is first created; later calls passing a
                // different setting keep using the existing compressor.
                if (!this.CompressPool.ContainsKey(storeTypeStr))
                {
                    thiscompresser = new BD_Compressor(compresssetting);
                    this.CompressPool.Add(storeTypeStr, thiscompresser );
                }
                else
                {
                    thiscompresser = this.CompressPool[storeTypeStr];
                }
            }
            // Both ApplyData calls run under the compressor's LockComp, so another CheckCompress
            // on the same compressor cannot slip in between them. The first call passes true and
            // the second passes false, and only the second call's result is reported as isSuccess.
            lock (thiscompresser.LockComp)
            {
                thiscompresser.ApplyData(true, data);
                checksuccreturn.isSuccess = thiscompresser.ApplyData(false, data);
                checksuccreturn.comp = thiscompresser;
            }




            #region 그룹의 경우 자신이 가진 Key Group@ColumnName에 대한 다른 값들도 가능하다.     
            if (this.isGroupData && this.CompressUseGroupMake)
            {
                // Member readings come from data.Value when it holds a List<BD_DATA>; any other
                // value skips group handling. Members are skipped when they have no setting, when
                // isVirtual is above 0, or when they are not numeric.
                List<BD_DATA> gdata = data.Value as List<BD_DATA>;
                if (gdata != null)
                {
                    for (int i = 0; i < gdata.Count; i++)
                    {
                        BD_DATA onedata = gdata[i];
                        if (onedata.setting == null ) continue;
                        if (onedata.isVirtual > 0) continue;
                        if (!onedata.setting.isCanNumber) continue;
                        // The member key is storeTypeStr plus the column name as ToTrimLower
                        // returns it, which is the key GetCompressResult rebuilds for that column.
                        // Member compressors are created with the same compresssetting as the
                        // parent.
                        string makeKey = storeTypeStr + onedata.ColumnName.ToTrimLower() ;
                        BD_Compressor thisSubcompresser = null;
                        lock (CompressPoolLock)
                        {
                            if (!this.CompressPool.ContainsKey(makeKey))
                            {
                                thisSubcompresser = new BD_Compressor(compresssetting);
                                this.CompressPool.Add(makeKey, thisSubcompresser);
                            }
                            else
                            {
                                thisSubcompresser = this.CompressPool[makeKey];
                            }
                        }
                        // The member compressor receives the member reading, and this call is
                        // made outside the compressor's lock.
                        thisSubcompresser.ApplyData(false , onedata );
                    }
                }
            }
            #endregion
            return checksuccreturn;
        }


        /// <summary>
        /// 전체 스태틱용
        /// </summary>
        /// <param name="TotalKey"></param>
        /// <returns></returns>
        public BD_CompressorResult GetTotalStatic(string TotalKey)
        {
            // Reads the TotalResult of the compressor that ApplyTotalStatic fills under "STATIC"
            // plus TotalKey, or null if nothing has been applied under that key yet.
            string dbstr = "STATIC" + TotalKey ;
            if (CompressPool.ContainsKey(dbstr))
                return CompressPool[dbstr].TotalResult;
            return null;
        }
        /// <summary>
        /// 디버깅 메세지
        /// </summary>
        /// <returns></returns>
        public string AllStaticDebug()
        { 
            // Writes one line per pool entry in SortedList key order. Each line shows the entry's
            // key and this key's TotalDataCount, so every line carries the same count.
            StringWriter sw = new StringWriter();
            for (int i = 0; i < CompressPool.Count; i++)
            {
                string key = CompressPool.Keys[i];
                BD_CompressorResult value = CompressPool.Values[i].TotalResult;
                sw.WriteLine( key + " 전체수:" + TotalDataCount.ToString());
            }
            return sw.ToTrim();
        }
        /// <summary>
        /// On first use for "STATIC" plus TotalKey, creates a compressor with a null setting;
        /// afterwards it reuses that compressor.
        /// </summary>
        public void ApplyTotalStatic(string TotalKey, BD_DATA data,object TagData=null)
        {
            string dbstr = "STATIC" + TotalKey;
            BD_Compressor thiscompresser = null;
            lock (CompressPoolLock)
            {
                if (!this.CompressPool.ContainsKey(dbstr))
                {
                    thiscompresser = new BD_Compressor(null);
                    this.CompressPool.Add(dbstr, thiscompresser);
                }
                else
                {
                    thiscompresser = this.CompressPool[dbstr];
                }
            }
            // TagData is replaced whenever a different reference is passed, so calling without
            // TagData sets it back to null. Static_Send later reads it as a SendDataSetting.
            if (thiscompresser.TagData != TagData) thiscompresser.TagData = TagData;
            // Only the ApplyData call with true is made here. Static_* readers use TotalResult,
            // not the per-call result.
            thiscompresser.ApplyData(true, data);
        }


        /// <summary>
        /// 전체 스태틱, 현재 데이터만 사용한 데이터, 최근 데이터만 사용한 댕터, 이력식 데이터 사용
        /// </summary>
        public BD_CompressorResult Static_Total
        {
            get {
                // The keys here are fixed. Static_Total reads what ApplyTotalStatic stored with an
                // empty TotalKey, Static_Real reads TotalKey "REAL", and so on. The SortedList's
                // default string comparer is case-sensitive, so "STATICREAL" and the "Real" entry
                // below are separate compressors.
                string dbstr = "STATIC" ;
                if (CompressPool.ContainsKey(dbstr)) return CompressPool[dbstr].TotalResult;
                return null;
            }
        }
        public BD_CompressorResult Static_Real
        {
            get
            {
                string dbstr = "STATICREAL";
                if (CompressPool.ContainsKey(dbstr)) return CompressPool[dbstr].TotalResult;
                return null;
            }
        }
        public BD_CompressorResult Static_Recent
        {
            get
            {
                string dbstr = "STATICRECENT";
                if (CompressPool.ContainsKey(dbstr)) return CompressPool[dbstr].TotalResult;
                return null;
            }
        }
        public BD_CompressorResult Static_History
        {
            get
            {
                string dbstr = "STATICHISTORY";
                if (CompressPool.ContainsKey(dbstr)) return CompressPool[dbstr].TotalResult;
                return null;
            }
        }
        /// 콤프레스가 걸린 데이터 사용
        public BD_CompressorResult Static_Real_Compress
        {
            get
            {
                // "Real" is the key CheckCompress creates when storeTypeStr is
                // StoreDataType.Real's name. This property therefore returns that compressor's
                // running total rather than a STATIC one.
                string dbstr = "Real";
                if (CompressPool.ContainsKey(dbstr)) return CompressPool[dbstr].TotalResult;
                return null;
            }
        }
        public BD_CompressorResult Static_Recent_Compress
        {
            get
            {
                string dbstr = "Recent";
                if (CompressPool.ContainsKey(dbstr)) return CompressPool[dbstr].TotalResult;
                return null;
            }
        }
        public BD_CompressorResult Static_History_Compress
        {
            get
            {
                string dbstr = "History";
                if (CompressPool.ContainsKey(dbstr)) return CompressPool[dbstr].TotalResult;
                return null;
            }
        }
        /// <summary>
        /// 콤프레스되어서 보내지는 전체
        /// </summary>
        public List<SendCompressorData> Static_Send
        {
            get
            {
                List<SendCompressorData> returndata = new List<SendCompressorData>();
                // Walks "STATICSEND@0", "STATICSEND@1" and so on, stopping at the first missing
                // index. With entries 0, 1 and 3 only 0 and 1 are returned, so indices must be
                // filled without gaps. senddata is null when TagData is not a SendDataSetting.
                int index = 0;
                while (true)
                {
                    string dbstr = "STATICSEND@" + index.ToString();
                    if (CompressPool.ContainsKey(dbstr))
                    {
                        BD_Compressor tp = CompressPool[dbstr];
                        SendDataSetting subSet = tp.TagData as SendDataSetting;
                        BD_CompressorResult subres =tp.TotalResult;
                        returndata.Add(new SendCompressorData() { index = index, result = subres, senddata = subSet });
                    }
                    else
                    {
                        break;
                    }
                    index++;
                }
                return returndata;
            }
        }



        public object nvTableDRCheckLock = new object();
        public bool TableNameConfigValid
        {
            get
            {
                // True only when a TableNameConfig exists and its NameType is something other than
                // NotDefined.
                bool valid = false;
                if (TableNameConfig == null) return valid;
                if (TableNameConfig.NameType == TableNameType.NotDefined) return valid;
                valid = true;
                return valid;
            }
        }








        #region Class 속성



        /// <summary>
        /// Every property in this region is a protobuf field whose ProtoMember number is its wire
        /// tag. Renumbering a tag makes that field unreadable in data serialized earlier. UKey
        /// starts null, while the name and description strings start empty.
        /// </summary>
        private string _UKey = null;
        /// <summary>
        /// 없을 수 없음. Name으로 관리할 수가 있으나 이값은 프로그램안에서 고유한 값으로 검색 키가 됨. 이름을 바꾸면 검색이 되지 않으므로 변경해선 안됨
        /// </summary>
        [ProtoMember(10, IsRequired = true)]
        [System.ComponentModel.Category("키정보")]
        [System.ComponentModel.Description("전체 Unique 키")]
        [System.ComponentModel.Localizable(true), System.ComponentModel.Browsable(true)]
        public string UKey
        {
            set
            {
                // Setter pattern shared by every property below. Nothing happens when the new
                // value equals the old one; for the List and SortedList properties that comparison
                // is by reference. Otherwise SetChanged records the old and new value when
                // ChangeObjectDetail returns true, and the field is assigned either way. Changing
                // a list's contents in place never passes through here.
                if (_UKey != value)
                {
                    if (this.ChangeObjectDetail(_UKey, value))
                        SetChanged("UKey", _UKey, value);
                    // UKey feeds KeyVesion and is the key of the ALL_KEYINFO table used by
                    // GroupPointKeys, so changing it moves the key to a different recent list
                    // entry.
                    _UKey = value;
                }
            }
            get { return _UKey; }
        }
        private string _SimpleName = "";
        /// <summary>
        /// 화면 표시이름
        /// </summary>
        [ProtoMember(20, IsRequired = true)]
        [System.ComponentModel.Category("명칭및설명")]
        [System.ComponentModel.Description("간단 표시명")]
        [System.ComponentModel.Localizable(true), System.ComponentModel.Browsable(true)]
        public string SimpleName
        {
            set
            {
                if (_SimpleName != value)
                {
                    if (this.ChangeObjectDetail(_SimpleName, value))
                        SetChanged("SimpleName", _SimpleName, value);
                    _SimpleName = value;
                }
            }
            get { return _SimpleName; }
        }
        private string _FullName = "";
        /// <summary>
        /// 세부 표시이름
        /// </summary>
        [ProtoMember(30, IsRequired = true)]
        [System.ComponentModel.Category("명칭및설명")]
        [System.ComponentModel.Description("상세 표시명")]
        [System.ComponentModel.Localizable(true), System.ComponentModel.Browsable(true)]
        public string FullName
        {
            set
            {
                if (_FullName != value)
                {
                    if (this.ChangeObjectDetail(_FullName, value))
                        SetChanged("FullName", _FullName, value);
                    _FullName = value;
                }
            }
            get { return _FullName; }
        }
        private string _DescriptionAdmin = "";
        /// <summary>
        /// 관리자용 표시
        /// </summary>
        [ProtoMember(40, IsRequired = true)]
        [System.ComponentModel.Category("명칭및설명")]
        [System.ComponentModel.Description("사용자 설명 Text")]
        [System.ComponentModel.Localizable(true), System.ComponentModel.Browsable(true)]
        public string DescriptionAdmin
        {
            set
            {
                if (_DescriptionAdmin != value)
                {
                    if (this.ChangeObjectDetail(_DescriptionAdmin, value))
                        SetChanged("DescriptionAdmin", _DescriptionAdmin, value);
                    _DescriptionAdmin = value;
                }
            }
            get { return _DescriptionAdmin; }
        }
        private string _DescriptionDev = null;
        /// <summary>
        /// 개발자용 표시
        /// </summary>
        [ProtoMember(50, IsRequired = true)]
        [System.ComponentModel.Category("명칭및설명")]
        [System.ComponentModel.Description("엔지니어 설명 text (데브존에서 작성)")]
        [System.ComponentModel.Localizable(true), System.ComponentModel.Browsable(true)]
        public string DescriptionDev
        {
            set
            {
                if (_DescriptionDev != value)
                {
                    if (this.ChangeObjectDetail(_DescriptionDev, value))
                        SetChanged("DescriptionDev", _DescriptionDev, value);
                    _DescriptionDev = value;
                }
            }
            get { return _DescriptionDev; }
        }

        /// <summary>
        /// Together with UKey this forms KeyVesion. GroupPointKeys also uses each link's own
        /// Version when it calls GetSetting.
        /// </summary>
        private int _Version = 0;
        /// <summary>
        /// 하나의 UniqueKey에 동시에 다양한 의미를 작성해야 할 경우 버젼으로 각각의 의미를 만들어 낼수 있다. 0:모두에게 적용되는 기본 버젼 이다.
        /// </summary>
        [ProtoMember(60, IsRequired = true)]
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("버젼 정보")]
        [System.ComponentModel.Localizable(true), System.ComponentModel.Browsable(true)]
        public int Version
        {
            set
            {
                if (_Version != value)
                {
                    if (this.ChangeObjectDetail(_Version, value))
                        SetChanged("Version", _Version, value);
                    _Version = value;
                }
            }
            get { return _Version; }
        }
        /// <summary>
        /// Defaults to dEnum. It drives isCanNumber, isArrayData, isMatrixData, isCanBool,
        /// isCanDateTime, isGroupData and the type switches in CheckDataTypeClassifyCustom.
        /// </summary>
        private PointDataType _DataType = PointDataType.dEnum;
        /// <summary>
        /// 데이터 형
        /// </summary>
        [ProtoMember(70, IsRequired = true)]
        [System.ComponentModel.Category("데이터종류")]
        [System.ComponentModel.Description("해당 키의 데이터 종류")]
        [System.ComponentModel.Localizable(true), System.ComponentModel.Browsable(true)]
        public PointDataType DataType
        {
            set
            {
                if (_DataType != value)
                {
                    if (this.ChangeObjectDetail(_DataType, value))
                        SetChanged("DataType", _DataType, value);
                    _DataType = value;
                }
            }
            get { return _DataType; }
        }
        private string _InputUnit = "";
        /// <summary>
        /// 표준 단위 (원본 pkt에 실리는 단위 - 계산용 - 계측기마다 다를수 있으므로 여기를 수정해서 사용자는 원하는 단위를 강제 할수 있어야 한다)
        /// </summary>
        [ProtoMember(80, IsRequired = true)]
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("원본의 단위")]
        [System.ComponentModel.Localizable(true), System.ComponentModel.Browsable(true)]
        public string InputUnit
        {
            set
            {
                if (_InputUnit != value)
                {
                    if (this.ChangeObjectDetail(_InputUnit, value))
                        SetChanged("InputUnit", _InputUnit, value);
                    _InputUnit = value;
                }
            }
            get { return _InputUnit; }
        }
        /// <summary>
        /// The Absolute deadband band appends this unit, after a space, to its messages.
        /// </summary>
        private string _OutputUnit = "";
        /// <summary>
        /// 변환된 출력 단위 (출력용 - 실입력값 보여줄 때 사용). inputUnit과 다르면 자동으로 변환됨, 2개가 같으면 입출력이 조건부 연산 없이 완전 동일해야 함.
        /// </summary>
        [ProtoMember(90, IsRequired = true)]
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("실제 보여질 단위 (inputUnit과 다르면 자동으로 변환됨, 2개가 같으면 입출력)")]
        [System.ComponentModel.Localizable(true), System.ComponentModel.Browsable(true)]
        public string OutputUnit
        {
            set
            {
                if (_OutputUnit != value)
                {
                    if (this.ChangeObjectDetail(_OutputUnit, value))
                        SetChanged("OutputUnit", _OutputUnit, value);
                    _OutputUnit = value;
                }
            }
            get { return _OutputUnit; }
        }
        private string _ValueFormat = "";
        /// <summary>
        /// keyConfig에서 관리하는 표시 형식 보고또는 write형태. 2페이지 데이터 표시방식 여기를 참조 이 형식에 맞게 코드를 작성하면 됨.  //String.Format
        /// </summary>
        [ProtoMember(100, IsRequired = true)]
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("단위 표시 (데이터 형 별로 다를수 있음. 숫자는 ToString, 일자는 iasm의 표시)")]
        [System.ComponentModel.Localizable(true), System.ComponentModel.Browsable(true)]
        public string ValueFormat
        {
            set
            {
                if (_ValueFormat != value)
                {
                    if (this.ChangeObjectDetail(_ValueFormat, value))
                        SetChanged("ValueFormat", _ValueFormat, value);
                    _ValueFormat = value;
                }
            }
            get { return _ValueFormat; }
        }
        private SortedList<int, EnumSetting> _DataEnumList = new SortedList<int, EnumSetting>();
        /// <summary>
        /// Enum일때만 각 정의 항목
        /// </summary>
        [ProtoMember(110, IsRequired = true)]
        [System.ComponentModel.Category("형별설정")]
        [System.ComponentModel.Description("Enum일때만 각 정의 항목")]
        [System.ComponentModel.Localizable(true), System.ComponentModel.Browsable(true)]
        public SortedList<int, EnumSetting> DataEnumList
        {
            set
            {
                if (_DataEnumList != value)
                {
                    if (this.ChangeObjectDetail(_DataEnumList, value))
                        SetChanged("DataEnumList", _DataEnumList, value);
                    _DataEnumList = value;
                }
            }
            get { return _DataEnumList; }
        }
        /// <summary>
        /// Null from the field initializer. InitProperty replaces it with a list created with this
        /// instance as its argument, which reports changes made to its contents.
        /// </summary>
        private HwCommList<byte> _DataSchema = null;
        /// <summary>
        /// Packet전송시 해당 항목만을 통하여 해당 데이터를 유추할 수 있는 스키마 정보
        /// </summary>
        [ProtoMember(120, IsRequired = true)]
        [System.ComponentModel.Category("형별설정")]
        [System.ComponentModel.Description("스키마 정보")]
        [System.ComponentModel.Localizable(true), System.ComponentModel.Browsable(true)]
        public HwCommList<byte> DataSchema
        {
            set
            {
                if (_DataSchema != value)
                {
                    if (this.ChangeObjectDetail(_DataSchema, value))
                        SetChanged("DataSchema", _DataSchema, value);
                    _DataSchema = value;
                }
            }
            get { return _DataSchema; }
        }
        private Int16 _ByteMax = 0;
        /// <summary>
        /// Data 형에 의거 가능할 경우 Byte수를 DataType 우선 순위대로 사용 우선순위DataType.B001 .. DataType.BigData은 Byte수는 상관없다.
        /// </summary>
        [ProtoMember(130, IsRequired = true)]
        [System.ComponentModel.Category("형별설정")]
        [System.ComponentModel.Description("가능하다면 입력(For DB)")]
        [System.ComponentModel.Localizable(true), System.ComponentModel.Browsable(true)]
        public Int16 ByteMax
        {
            set
            {
                if (_ByteMax != value)
                {
                    if (this.ChangeObjectDetail(_ByteMax, value))
                        SetChanged("ByteMax", _ByteMax, value);
                    _ByteMax = value;
                }
            }
            get { return _ByteMax; }
        }
        /// <summary>
        /// Keyed by operation flag, with key 0 as the fallback that the Alarm property uses.
        /// </summary>
        private SortedList<int, AlarmSetting> _AlarmConfig = new SortedList<int, AlarmSetting>();
        /// <summary>
        /// 알람에 대한 설정을 가진 클래스 정보 - 이 정보가 없는 경우 항상 0이 리턴된다.
        /// </summary>
        [ProtoMember(140, IsRequired = true)]
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("알람에 대한 설정을 가진 클래스 정보")]
        [System.ComponentModel.Localizable(true), System.ComponentModel.Browsable(true)]
        public SortedList<int, AlarmSetting> AlarmConfig
        {
            set
            {
                if (_AlarmConfig != value)
                {
                    if (this.ChangeObjectDetail(_AlarmConfig, value))
                        SetChanged("AlarmConfig", _AlarmConfig, value);
                    _AlarmConfig = value;
                }
            }
            get { return _AlarmConfig; }
        }
        /// <summary>
        /// Keyed by operation flag, with key 0 as the fallback. The entry MinMax selects must be
        /// HaveMinMax for the Percent band to work.
        /// </summary>
        private SortedList<int, MinMaxSetting> _MinMaxConfig = new SortedList<int, MinMaxSetting>();
        /// <summary>
        /// 최대 최소가 존재하지 않을 경우 항상 0 이 const를 통하여 사용됨.
        /// </summary>
        [ProtoMember(150, IsRequired = true)]
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("최대 최소 설정")]
        [System.ComponentModel.Localizable(true), System.ComponentModel.Browsable(true)]
        public SortedList<int, MinMaxSetting> MinMaxConfig
        {
            set
            {
                if (_MinMaxConfig != value)
                {
                    if (this.ChangeObjectDetail(_MinMaxConfig, value))
                        SetChanged("MinMaxConfig", _MinMaxConfig, value);
                    _MinMaxConfig = value;
                }
            }
            get { return _MinMaxConfig; }
        }
        private TableNameSetting _TableNameConfig = null;
        /// <summary>
        /// null 이면 테이블 이름을 만들어 주지 않고 null이 아니면 FixTableName에 정의된 이름 또는 정의된 이름에 의거 프로그램안에서 이름을 만들어 낸다.
        /// </summary>
        [ProtoMember(160, IsRequired = true)]
        [System.ComponentModel.Category("저장및통신")]
        [System.ComponentModel.Description("[공용키사용가능] 테이블 이름에 관한 클래스")]
        [System.ComponentModel.Localizable(true), System.ComponentModel.Browsable(true)]
        public TableNameSetting TableNameConfig
        {
            set
            {
                if (_TableNameConfig != value)
                {
                    if (this.ChangeObjectDetail(_TableNameConfig, value))
                        SetChanged("TableNameConfig", _TableNameConfig, value);
                    _TableNameConfig = value;
                }
            }
            get { return _TableNameConfig; }
        }
        private string _TableNameGroup = null;
        /// <summary>
        /// 그룹일때만 사용하는 것으로 확장그룹  중에 원하는 그룹에 대한 Table명을 선언한다.
        /// </summary>
        [ProtoMember(165, IsRequired = true)]
        [System.ComponentModel.Category("저장및통신")]
        [System.ComponentModel.Description("있으면 그룹 소속일 때 그룹명@TableNameConfig")]
        [System.ComponentModel.Localizable(true), System.ComponentModel.Browsable(true)]
        public string TableNameGroup
        {
            set
            {
                if (_TableNameGroup != value)
                {
                    if (this.ChangeObjectDetail(_TableNameGroup, value))
                        SetChanged("TableNameGroup", _TableNameGroup, value);
                    _TableNameGroup = value;
                }
            }
            get { return _TableNameGroup; }
        }
        private string _LinkGroupKey = null;
        /// <summary>
        /// [해당 Point키는 Group 정보 입니다]가 선언되었으므로 Group연관 데이터가 있을때 그룹키를 선언한다.
        /// </summary>
        [ProtoMember(166, IsRequired = true)]
        [System.ComponentModel.Category("그룹")]
        [System.ComponentModel.Description("그룹 소속인 경우 그룹의 키")]
        [System.ComponentModel.Localizable(true), System.ComponentModel.Browsable(true)]
        public string LinkGroupKey
        {
            set
            {
                if (_LinkGroupKey != value)
                {
                    if (this.ChangeObjectDetail(_LinkGroupKey, value))
                        SetChanged("LinkGroupKey", _LinkGroupKey, value);
                    _LinkGroupKey = value;
                }
            }
            get { return _LinkGroupKey; }
        }
        private DaLinkSetting _DaLink = null;
        /// <summary>
        /// opc와 연결된 점
        /// </summary>
        [ProtoMember(180, IsRequired = true)]
        [System.ComponentModel.Category("저장및통신")]
        [System.ComponentModel.Description("[공용 키 사용 가능] DaLink를 통해 OPC를 불러오거나 write 합니다.")]
        [System.ComponentModel.Localizable(true), System.ComponentModel.Browsable(true)]
        public DaLinkSetting DaLink
        {
            set
            {
                if (_DaLink != value)
                {
                    if (this.ChangeObjectDetail(_DaLink, value))
                        SetChanged("DaLink", _DaLink, value);
                    _DaLink = value;
                }
            }
            get { return _DaLink; }
        }
        /// <summary>
        /// GroupPointKeys fills in the Setting of each entry here every time it is read.
        /// </summary>
        private List<LinkOneKeyInfo> _LinkKeys = new List<LinkOneKeyInfo>();
        /// <summary>
        /// 그룹에 연관된 균일 데이터 (BigData등을 사용할 경우 SubKey를 통하여 생성가능)
        /// </summary>
        [ProtoMember(190, IsRequired = true)]
        [System.ComponentModel.Category("그룹")]
        [System.ComponentModel.Description("내가 그룹인경우 ListOneKeyInfo를 통해 OnePoint설정 목록 관리")]
        [System.ComponentModel.Localizable(true), System.ComponentModel.Browsable(true)]
        public List<LinkOneKeyInfo> LinkKeys
        {
            set
            {
                if (_LinkKeys != value)
                {
                    if (this.ChangeObjectDetail(_LinkKeys, value))
                        SetChanged("LinkKeys", _LinkKeys, value);
                    _LinkKeys = value;
                }
            }
            get { return _LinkKeys; }
        }
        private WatchRunSetting _PreExecute = null;
        /// <summary>
        /// Resource에 등록된 함수를 Pre 실행으로 먼저 수행할 수 있다.
        /// </summary>
        [ProtoMember(200, IsRequired = true)]
        [System.ComponentModel.Category("실행/연산")]
        [System.ComponentModel.Description("Enter조건없이 실행할 항목")]
        [System.ComponentModel.Localizable(true), System.ComponentModel.Browsable(true)]
        public WatchRunSetting PreExecute
        {
            set
            {
                if (_PreExecute != value)
                {
                    if (this.ChangeObjectDetail(_PreExecute, value))
                        SetChanged("PreExecute", _PreExecute, value);
                    _PreExecute = value;
                }
            }
            get { return _PreExecute; }
        }
        private List<WatchSetting> _WatchDog = new List<WatchSetting>();
        /// <summary>
        /// 연산 또는 경고등을 처리할 때 사용 하는 기능
        /// </summary>
        [ProtoMember(210, IsRequired = true)]
        [System.ComponentModel.Category("실행/연산")]
        [System.ComponentModel.Description("")]
        [System.ComponentModel.Localizable(true), System.ComponentModel.Browsable(true)]
        public List<WatchSetting> WatchDog
        {
            set
            {
                if (_WatchDog != value)
                {
                    if (this.ChangeObjectDetail(_WatchDog, value))
                        SetChanged("WatchDog", _WatchDog, value);
                    _WatchDog = value;
                }
            }
            get { return _WatchDog; }
        }
        private bool _isDelete = false;
        /// <summary>
        /// MasterKey삭제요청이미 처리 여기 처리되기 전에 무조건 DB 등이 삭제되어 있어야 한다.      
        /// </summary>
        [ProtoMember(220, IsRequired = true)]
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("")]
        [System.ComponentModel.Localizable(true), System.ComponentModel.Browsable(true)]
        public bool isDelete
        {
            set
            {
                if (_isDelete != value)
                {
                    if (this.ChangeObjectDetail(_isDelete, value))
                        SetChanged("isDelete", _isDelete, value);
                    _isDelete = value;
                }
            }
            get { return _isDelete; }
        }
        /// <summary>
        /// CheckCompress skips group members whose value here is above 0.
        /// </summary>
        private Int16 _isVirtual = 0;
        /// 0=일반Key, 1=통신Only데이터, 2=통신번호가상, 3=복제가상
        [ProtoMember(230, IsRequired = true)]
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("0=일반Key, 1=통신Only데이터, 2=통신번호가상, 3=복제가상")]
        [System.ComponentModel.Localizable(true), System.ComponentModel.Browsable(true)]
        public Int16 isVirtual
        {
            set
            {
                if (_isVirtual != value)
                {
                    if (this.ChangeObjectDetail(_isVirtual, value))
                        SetChanged("isVirtual", _isVirtual, value);
                    _isVirtual = value;
                }
            }
            get { return _isVirtual; }
        }
        private UInt16 _CMDNo = 0;
        /// 계측기에서 사용되는 명령어
        [ProtoMember(240, IsRequired = true)]
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("")]
        [System.ComponentModel.Localizable(true), System.ComponentModel.Browsable(true)]
        public UInt16 CMDNo
        {
            set
            {
                if (_CMDNo != value)
                {
                    if (this.ChangeObjectDetail(_CMDNo, value))
                        SetChanged("CMDNo", _CMDNo, value);
                    _CMDNo = value;
                }
            }
            get { return _CMDNo; }
        }

        private string _OneCommUniqueKey = null;
        [ProtoMember(250, IsRequired = true)]
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("통신용으로 해당 데이터만 보낼때 UniqueKey 같이 보내도록 할수 있게 하는 키")]
        [System.ComponentModel.Localizable(true), System.ComponentModel.Browsable(true)]
        public string OneCommUniqueKey
        {
            set
            {
                if (_OneCommUniqueKey != value)
                {
                    if (this.ChangeObjectDetail(_OneCommUniqueKey, value))
                        SetChanged("OneCommUniqueKey", _OneCommUniqueKey, value);
                    _OneCommUniqueKey = value;
                }
            }
            get { return _OneCommUniqueKey; }
        }
        #endregion

        /// <summary>
        /// Resets every configuration field directly through its backing field, so no change is
        /// recorded for the reset itself. ClearChanged then drops whatever was recorded before.
        /// Lists and tables get fresh instances, so references held elsewhere to the old ones no
        /// longer track this key.
        /// </summary>
        public override void InitProperty()
        {

            _UKey = null;
            _SimpleName = "";
            _FullName = "";
            _DescriptionAdmin = "";
            _DescriptionDev = null;
            _Version = 0;
            _DataType = PointDataType.dEnum;
            _InputUnit = "";
            _OutputUnit = "";
            _ValueFormat = "";
            _DataEnumList = new SortedList<int, EnumSetting>();
            // The callback passes the same list as both old and new value. A change inside
            // DataSchema is therefore still recorded, even though the setter's reference
            // comparison would not see it.
            _DataSchema = new HwCommList<byte>(this);
            _DataSchema.PropertiChange = (ex) => {
                SetChanged("DataSchema", _DataSchema, _DataSchema); //리스트가 수정된 경우 패킷을 다시 만들어야 하므로 다시 패키징 하도록 정의 한다.
            };
            _ByteMax = 0;
            _AlarmConfig = new SortedList<int, AlarmSetting>();
            _MinMaxConfig = new SortedList<int, MinMaxSetting>();
            _TableNameConfig = null;
            _TableNameGroup = null;
            _LinkGroupKey = null;
            _DaLink = null;
            _LinkKeys = new List<LinkOneKeyInfo>();
            _PreExecute = null;
            _WatchDog = new List<WatchSetting>();
            _isDelete = false;
            _isVirtual = 0;
            _CMDNo = 0;
            _OneCommUniqueKey = null;

            this.ClearChanged();
        }
        /// <summary>
        /// Fills in the structure metadata for this type. Version = 1 goes through the tracked
        /// setter declared in this class, so the key version starts at 1 rather than the field's 0,
        /// unless InitProperty runs afterwards.
        /// </summary>
        public KeySetting()
        {
            this.StructID = 200;
            this.ProductID = "iasm";
            this.StructVariable = "KeySetting";
            this.StructName = "Point Key 설정 정보";
            this.StructDescription = "기본적인 키에 대한 정보 입니다";
            this.Version = 1;
            this.UseDBAutomation = HwDBAutomation.KeyPropertyDB;
            this.TableName = "";
            this.UseHistory = false;
        }

        protected override void MakeProperty()
        {
            // Builds AllProperty from the KeySetting type. GetPropertyInfo and GetPropertyUnit
            // scan this list and fail if it has not been filled.
            AllProperty = SystemCOMMCODEINFO.GetPropertyInfo(typeof(KeySetting));
        }
        public TextBoxExSimple GetPropertyInfo(string propertyName)
        {
            // Both the requested name and each Field are passed through ToTrimLower before
            // comparing. The first match is returned, and null is returned when none matches.
            propertyName = propertyName.ToTrimLower();
            for (int i = 0; i < this.AllProperty.Count; i++)
            {
                if (this.AllProperty[i].Field.ToTrimLower() == propertyName) return this.AllProperty[i];
            }
            return null;
        }

        public string GetPropertyUnit(string propertyName)
        {
            // Uses the same search as GetPropertyInfo but returns the matching property's Unit, or
            // an empty string when no property matches.
            propertyName = propertyName.ToTrimLower();
            for (int i = 0; i < this.AllProperty.Count; i++)
            {
                if (this.AllProperty[i].Field.ToTrimLower() == propertyName) return this.AllProperty[i].Unit;
            }
            return "";
        }
    }

}
