/*
 * Holds the data carriers for keyed points. BD_COMMINFO describes a received message and its
 * header. BD_DATA holds one point's raw bytes, value and timing, and can write itself to a
 * ByteControl and read itself back. BD_Compressor folds a stream of BD_DATA into
 * BD_CompressorResult statistics: it keeps a running window that it snapshots and restarts when a
 * count or time threshold is passed, plus a separate total with hourly and daily counters. The
 * time fields BD_DATA writes after its bytes depend on BD_DEFINE.SystemInfo.bdHeader rather than
 * on a parameter, so writer and reader must run under the same header mode. The remaining classes
 * are result, setting and status holders passed between other parts of the program.
 */
using sydetro.Base.Extension;
using sydetro.Base.Forms;
using ProtoBuf;
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Threading;
using System.Xml.Serialization;
using System.IO.Compression;
using System.Linq;
using System.Net.NetworkInformation;
using sydetro.Base;





namespace sydetro.Type
{
    /// <summary>
    /// Describes one received message: a header object, the header mode that says which header
    /// class that object is, and the keys it carries.
    /// </summary>
    [Serializable()]
    [ProtoContract()]
    public class BD_COMMINFO
    {
        /// <summary>
        /// Header1, Header2 and Header3 each view Header through an as-cast, so each returns null
        /// unless Header is of that header class.
        /// </summary>
        public BD_HEADER1 Header1 { get { return Header as BD_HEADER1; } }
        public BD_HEADER2 Header2 { get { return Header as BD_HEADER2; } }
        public BD_HEADER3 Header3 { get { return Header as BD_HEADER3; } }
        public bool BigEndian = false;
        public BDDEF WORKTYPE;
        public BD_HEADERTYPE HEADERMODE;
        public BD_COMMDATATYPE COMMDATATYPE;
        public BD_ACKMODE ACKMODE;
        public object Header = null;
        /// <summary>
        /// Picks the message time by HEADERMODE. SimSTEP and any other mode fall back to the
        /// current clock, Time reads Header2.Time and BD reads Header3.TimeCreate. In the Time and
        /// BD modes Header must hold the matching header class, because a null Header2 or Header3
        /// would throw here.
        /// </summary>
        public DateTime dataTime { get
            {
                var rst = DateTime.Now;
                if (HEADERMODE == BD_HEADERTYPE.SimSTEP) { }
                else if (HEADERMODE == BD_HEADERTYPE.Time) rst = Header2.Time;
                else if (HEADERMODE == BD_HEADERTYPE.BD) rst = Header3.TimeCreate;
                return rst;
                    }
                }
        public BDTimeInfo TimeInfo = null;
        public string innerKey = null;
        public string[] Keys = null;
    }
    public class BD_COMMBYTES
    {
        public string Key;
        public int ByteLen = 0;
        public byte[] Bytes;
    }
    /// <summary>
    /// One point's value as received: the raw Bytes plus the decoded Value and ValueText, its alarm
    /// level and its timing. Fields marked NonSerialized and ProtoIgnore are runtime links and
    /// viewer state, and they are left out when the object is serialized.
    /// </summary>
    [Serializable()]
    [ProtoContract()]
    public class BD_DATA
    {
        public byte[] Bytes;
        public PointDataType DataType;
        /// <summary>
        /// UKey
        /// </summary>
        public string Key; //입수된 keyname
        [NonSerialized]
        [ProtoIgnore]
        public KeyInfo info;
        [NonSerialized]
        [ProtoIgnore]
        public KeySetting setting;
        [NonSerialized]
        [ProtoIgnore]
        public BD_COMMINFO comminfo = null;
        public int Alarm = 0;
        [ProtoIgnore]
        public BDTimeInfo TimeData;
        public BD_DATA() { }
        /// <summary>
        /// Starts as a copy of cdata through CopyFromBDData, with the same sharing rules.
        /// </summary>
        public BD_DATA(BD_DATA cdata)
        {
            this.CopyFromBDData(cdata);
        }
        /// <summary>
        /// Copies field by field. Bytes, Value, info, setting, comminfo and LinkStruct are shared
        /// references, so changing the array contents is seen by both objects. TimeData is rebuilt
        /// as a new BDTimeInfo from the source, and when cdata.TimeData is null the existing
        /// TimeData is kept. The TAG fields, TempData, TempData2, ValueMinMax and
        /// PointBar_CursorPos are not copied.
        /// </summary>
        public void CopyFromBDData(BD_DATA cdata)
        {
            Key = cdata.Key; //입수된 keyname
            info = cdata.info;
            setting = cdata.setting;
            comminfo = cdata.comminfo;
            Bytes = cdata.Bytes;
            DataType = cdata.DataType;
            Value = cdata.Value;
            ValueText = cdata.ValueText;
            DebugText = cdata.DebugText;
            Alarm = cdata.Alarm;
            if (cdata.TimeData != null)
                TimeData = new BDTimeInfo(cdata.TimeData);
            ColumnName = cdata.ColumnName;
            isVirtual = cdata.isVirtual;
            LinkStruct = cdata.LinkStruct;
        }
        [NonSerialized]
        [ProtoIgnore]
        public string ColumnName;
        /// <summary>
        /// Decided by DataType alone, through BD_DEFINE.isGroupDataType.
        /// </summary>
        public bool isGroupData
        {
            get
            {
                return BD_DEFINE.isGroupDataType(this.DataType);
            }
        }
        public object Value = null;
        public string ValueText;
        public string DebugText;
        public int isVirtual = 0;
        [NonSerialized]
        [ProtoIgnore]
        public HwCommStruct LinkStruct = null;
        [NonSerialized]
        [ProtoIgnore]
        public object TAG1;
        [NonSerialized]
        [ProtoIgnore]
        public object TAG2;
        [NonSerialized]
        [ProtoIgnore]
        public object TAG3;
        [NonSerialized]
        [ProtoIgnore]
        public object TAG4;
        /// <summary>
        /// BAR에서 표시할때만 선셋팅
        /// </summary>
        [NonSerialized]
        [ProtoIgnore]
        public Rect PointBar_CursorPos;
        [NonSerialized]
        [ProtoIgnore]
        public SortedList<int,MathMainMax> ValueMinMax= new SortedList<int, MathMainMax>(); //Viewer용 최대/최소

        [NonSerialized]
        [ProtoIgnore]
        public object TempData;
        [NonSerialized]
        [ProtoIgnore]
        public object TempData2;
        [NonSerialized]
        [ProtoIgnore]
        public bool usedTempData = false;
        /// <summary>
        /// Returns the text BD_DEFINE builds from DataType alone; Value is not used.
        /// </summary>
        public string ToText()
        {
            var rst = BD_DEFINE.ToText(DataType, true);
            return rst;
        }

        /// <summary>
        /// Range에서 사용
        /// </summary>
        /// <param name="m_setting"></param>
        public void ChangeKey(KeySetting m_setting)
        {
            // Acts only when a setting is already attached: on an object with no setting the call
            // leaves Key, info and setting unchanged. Otherwise the new setting replaces the old
            // one, and Key and info follow it. In that case m_setting must not be null, because
            // its info is read straight away.
            if (setting != null)
            {
                setting = m_setting;
                info = setting.info;
                Key = setting.UKey;
            }
        }
        /// <summary>
        /// 최신 입력인지 확인
        /// </summary>
        [XmlIgnore]
        [ProtoIgnore]
        public bool isNewData { get { return (DateTime.Now.Subtract(this.TimeData.SystemTime).TotalSeconds <= BD_DEFINE.RecentTimeSec); } }

        /// <summary>
        /// [DATA BYTE] + [TimeInfo]
        /// </summary>
        /// <param name="bb"></param>
        public void Encode(ByteControl bb)
        {
           

            // Wire layout is one alarm byte, then Bytes, then the time fields the current header
            // mode needs. The byte cast keeps only the low 8 bits, so an Alarm of 300 is written
            // as 44 and reads back as 44.
            bb.Add((byte)Alarm);

            // Decode reads this part back through BD_DEFINE.ReadBDData, using the key's setting.
            bb.Add(Bytes);
            // The branch is chosen by the shared system setting, not by this object, and Decode
            // takes the same branch. Both ends must therefore run with the same bdHeader, or the
            // fields that follow are misread. SimSTEP writes two doubles, Time writes Step and
            // TimeCreate, and BD adds three more DateTimes. A mode outside these three writes no
            // time fields.
            if (BD_DEFINE.SystemInfo.bdHeader == BD_HEADERTYPE.SimSTEP)
            {
                // TimeData must be set before encoding in each of the three modes, since it is
                // dereferenced without a check.
                bb.Add(this.TimeData.CurrentTime);
                bb.Add(this.TimeData.DeltaTime);
            }
            else if (BD_DEFINE.SystemInfo.bdHeader == BD_HEADERTYPE.Time)
            {
                bb.Add(this.TimeData.Step);
                bb.AddDateTime(this.TimeData.TimeCreate);
            }
            else if (BD_DEFINE.SystemInfo.bdHeader == BD_HEADERTYPE.BD)
            {
                bb.Add(this.TimeData.Step);
                bb.AddDateTime(this.TimeData.TimeCreate);
                bb.AddDateTime(this.TimeData.TimeRemote);
                bb.AddDateTime(this.TimeData.TimeServer);
                bb.AddDateTime(this.TimeData.TimeReceive);
            }
        }
        /// <summary>
        /// Reads what Encode wrote, in the same order: the alarm byte, the data through
        /// BD_DEFINE.ReadBDData, then the time fields for the current header mode. CopyFromBDData
        /// runs first because it overwrites Key, setting, Alarm and TimeData. Those fields are then
        /// set afterwards from the arguments and the stream.
        /// </summary>
        public bool Decode(ByteControl bb, KeySetting setting)
        {
            bool rst = false;
            // The alarm byte is read first because Encode wrote it first. It is held in nAlarm
            // until the copy below has finished overwriting Alarm.
            int nAlarm = bb.ReadByte();

            var rsdata = BD_DEFINE.ReadBDData(bb, setting);
            this.CopyFromBDData(rsdata.Result);

            Key = setting.UKey;
            this.setting = setting;
            Alarm = nAlarm;
            // A fresh BDTimeInfo replaces whatever the copy brought in, so only the fields of the
            // current header mode carry decoded values.
            TimeData = new BDTimeInfo();
            if (BD_DEFINE.SystemInfo.bdHeader == BD_HEADERTYPE.SimSTEP)
            {
                TimeData.CurrentTime = bb.ReadDouble();
                TimeData.DeltaTime = bb.ReadDouble();
            }
            else if (BD_DEFINE.SystemInfo.bdHeader == BD_HEADERTYPE.Time)
            {
                TimeData.Step = bb.ReadLong();
                TimeData.TimeCreate = bb.ReadDateTime();
            }
            else if (BD_DEFINE.SystemInfo.bdHeader == BD_HEADERTYPE.BD)
            {
                TimeData.Step = bb.ReadLong();
                TimeData.TimeCreate = bb.ReadDateTime();
                TimeData.TimeRemote = bb.ReadDateTime();
                TimeData.TimeServer = bb.ReadDateTime();
                TimeData.TimeReceive = bb.ReadDateTime();
            }
            // SystemTime and DataTime are both stamped with the local clock at decode. So
            // isNewData measures the age since this object was decoded, and BD_Compressor's hour
            // buckets and time windows use the decode time.
            TimeData.SystemTime = TimeData.DataTime = DateTime.Now;
            return rst;
        }
    }
    public class BD_RecentChecker
    {
        public DateTime StartTime;
    }

    /// <summary>
    /// Running statistics for one compression window or for a whole total. Min, Max and Sum start
    /// as NaN to mean no value yet, and ApplyData replaces them with the first value it adds.
    /// </summary>
    public class BD_CompressorResult
    {
        public int DataCount = 0;
        public double Min = double.NaN;
        public double Max = double.NaN;
        public double Sum = double.NaN;
        /// <summary>
        /// 누적 시간
        /// </summary>
        public string LastTimeH = "";
        /// <summary>
        /// Holds one counter per distinct hour key in arrival order, with LastTimeH holding the key
        /// of the newest bucket; ApplyData trims it to the latest 24 entries. TimeDCount and
        /// LastTimeD do the same by day, up to 31 entries.
        /// </summary>
        public List<int> TimeHCount = new List<int>();
        public string LastTimeD = "";
        public List<int> TimeDCount = new List<int>();
        public int Alarm = 0;
        public int AlarmCount = 0;
        /// <summary>
        /// The numeric fields start at their lowest values, so the first Math.Max in ApplyData
        /// takes the incoming value. The DateTime fields start at Var.unixDef, which ApplyData
        /// treats as unset and replaces outright.
        /// </summary>
        public BDTimeInfo MaxDate = new BDTimeInfo()
        {

            CurrentTime = double.MinValue,
            DeltaTime = double.MinValue,
            Step = long.MinValue,
            TimeCreate = Var.unixDef,
            TimeRemote = Var.unixDef,
            TimeServer = Var.unixDef,
            TimeReceive = Var.unixDef,
            DataTime = Var.unixDef,
        };
        /// <summary>
        /// Mirror of MaxDate: the numeric fields start at their highest values, so the first
        /// Math.Min takes the incoming value.
        /// </summary>
        public BDTimeInfo MinDate = new BDTimeInfo()
        {

            CurrentTime = double.MaxValue,
            DeltaTime = double.MaxValue,
            Step = long.MaxValue,
            TimeCreate = Var.unixDef,
            TimeRemote = Var.unixDef,
            TimeServer = Var.unixDef,
            TimeReceive = Var.unixDef,
            DataTime = Var.unixDef,
        };
        public BD_CompressorResult() { }
        /// <summary>
        /// Snapshot used when a window closes. DataCount, Min, Max and Sum are assigned, and the
        /// two date ranges go through BD_DEFINE.CopyValueOfSameBDData. Alarm, AlarmCount and the
        /// hour and day counters are not assigned, so the copy keeps their defaults.
        /// </summary>
        public BD_CompressorResult(BD_CompressorResult from)
        {
            DataCount = from.DataCount;
            Min = from.Min;
            Max = from.Max;
            Sum = from.Sum;
            BD_DEFINE.CopyValueOfSameBDData(MinDate, from.MinDate);
            BD_DEFINE.CopyValueOfSameBDData(MaxDate, from.MaxDate);
        }


        /// <summary>
        /// Mean of the values added; for example, Sum 30 over DataCount 3 gives 10. With no data it
        /// returns 0.0 instead of dividing by zero.
        /// </summary>
        public double AVG
        {
            get
            {
                if (DataCount > 0) return Sum / DataCount;
                else return 0.0;
            }
        }

        /// <summary>
        /// 적어도 1개 이상의 결과가 있을 경우 true
        /// </summary>
        public bool HaveData { get { if (DataCount > 0) return true; else return false; } }
    }

    public class SendCompressorData
    {
        /// <summary>
        /// 전송처리한 팩킷 ID
        /// </summary>
        public int index;
        /// <summary>
        /// 전송 설정
        /// </summary>
        public SendDataSetting senddata;
        public BD_CompressorResult result;
    }

    /// <summary>
    /// Aggregates BD_DATA for one setting. The non-total path fills CurrentResult and, when the
    /// setting's count or time threshold is passed, freezes it into LastResult and starts a new
    /// CurrentResult. The total path adds to TotalResult, which nothing in this class resets.
    /// </summary>
    public class BD_Compressor
    {
        [NonSerialized]
        public DataCompressorSetting Setting;
        public BD_CompressorResult TotalResult = new BD_CompressorResult();
        /// <summary>
        /// Counts every ApplyData call, total or not, over the compressor's lifetime.
        /// </summary>
        public int TotalDataCount = 0;
        /// <summary>
        /// Starts at construction time, so the first time-based window is measured from when the
        /// compressor was created.
        /// </summary>
        public DateTime LastSaveTime = DateTime.Now;
        public double LastValue = 0.0;
        /// <summary>
        /// Guards the hour and day counter lists of TotalResult inside ApplyData.
        /// </summary>
        public object TotalResultLock = new object();
        private BD_CompressorResult CurrentResult = new BD_CompressorResult();
        private BD_CompressorResult LastResult = null;

        [NonSerialized]
        public object TagData = null;
        /// <summary>
        /// 전체 산출용
        /// </summary>
        public object LockComp = new object();
        public BD_Compressor(DataCompressorSetting _Setting)
        {
            this.Setting = _Setting;
        }


        /// <summary>
        /// Returns the latest closed window once one exists, and the still-open window before that.
        /// </summary>
        public BD_CompressorResult Result
        {
            get
            {
                if (LastResult != null) return LastResult;
                else return this.CurrentResult;
            }
        }
        /// <summary>
        /// 데이터를 누적한다. 누적 시점이 되었을 경우 True
        /// </summary>
        /// <param name="isTotal"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool ApplyData(bool isTotal, BD_DATA data)
        {
            BD_CompressorResult ret = null;
            // isTotal selects which result is updated. Only the total path keeps hour and day
            // counters, and only the other path can return true.
            if (isTotal)
            {
                ret = TotalResult;
                lock (TotalResultLock)
                {
                    // Worked example: items timed 10:05, 10:40 and 11:02 leave TimeHCount ending
                    // in [2, 1]. A bucket is opened whenever the key differs from the last one. So
                    // an item that falls in an earlier hour after a later one opens another bucket
                    // rather than adding to the old one.
                    var ckey = ExtensionDateTime.ToStringYMDH(data.TimeData.DataTime);
                    if (ret.LastTimeH != ckey)
                    {
                        ret.LastTimeH = ckey;
                        ret.TimeHCount.Add(0);
                    }
                    ret.TimeHCount[ret.TimeHCount.Count - 1] = ret.TimeHCount[ret.TimeHCount.Count - 1] + 1;
                    var ckeyD = ExtensionDateTime.ToStringYMD(data.TimeData.DataTime);
                    if (ret.LastTimeD != ckeyD)
                    {
                        ret.LastTimeD = ckeyD;
                        ret.TimeDCount.Add(0);
                    }
                    ret.TimeDCount[ret.TimeDCount.Count - 1] = ret.TimeDCount[ret.TimeDCount.Count - 1] + 1;
                    while (ret.TimeHCount.Count > 24) ret.TimeHCount.RemoveAt(0);
                    while (ret.TimeDCount.Count > 31) ret.TimeDCount.RemoveAt(0);
                }
                

            }
            else
            {
                ret = CurrentResult;
            }
            
            var isSave = false;
            this.TotalDataCount++;
            ret.DataCount++;

            var dbl = 0.0;
            // data.setting must be attached. Values whose setting is not numeric count as 0.0, and
            // numeric values that convert to NaN or infinity are also taken as 0.0. Such items
            // still raise DataCount and can pull Min down to 0.
            if (data.setting.isCanNumber)
            {
                dbl = data.Value.ToDouble();
                if (dbl.isNaNOrInfinity()) dbl = 0.0;
            }

            // The NaN start value marks an empty result, so the first item seeds Min, Max and Sum
            // alike.
            if (ret.Min.isNaNOrInfinity())
            {
                ret.Min = dbl;
            }
            else
            {
                if (dbl < ret.Min)
                {
                    //최소값
                    ret.Min = dbl;
                }
            }
            if (ret.Max.isNaNOrInfinity())
            {
                ret.Max = dbl;
            }
            else
            {
                if (dbl >= ret.Max)
                {
                    //최대값
                    ret.Max = dbl;
                }
            }
            if (ret.Sum.isNaNOrInfinity())
            {
                ret.Sum = dbl;
            }
            else
            {
                ret.Sum += dbl;
            }
            //최소 최대시간

            ret.MinDate.Step = Math.Min(ret.MinDate.Step, data.TimeData.Step);
            ret.MinDate.CurrentTime = Math.Min(ret.MinDate.CurrentTime, data.TimeData.CurrentTime);
            ret.MinDate.DeltaTime = Math.Min(ret.MinDate.DeltaTime, data.TimeData.DeltaTime);
            // Each DateTime bound is taken outright while it still falls on the same day as
            // Var.unixDef, the unset marker. After that, the stored and incoming times are
            // compared as Unix milliseconds, and the smaller one is turned back into a DateTime
            // through FromUnixTimeMil.
            if (iasm.Compair.isSameDate(ret.MinDate.TimeCreate, Var.unixDef,DateCompairFlag.YEAR_MONTH_DAY))
                ret.MinDate.TimeCreate = data.TimeData.TimeCreate;
            else
                ret.MinDate.TimeCreate = ExtensionNumber.FromUnixTimeMil(ret.MinDate.TimeCreate, Math.Min(ret.MinDate.TimeCreate.ToUnixTimeMil(), data.TimeData.TimeCreate.ToUnixTimeMil()));
            if (iasm.Compair.isSameDate(ret.MinDate.TimeRemote, Var.unixDef, DateCompairFlag.YEAR_MONTH_DAY))
                ret.MinDate.TimeRemote = data.TimeData.TimeRemote;
            else
                ret.MinDate.TimeRemote = ExtensionNumber.FromUnixTimeMil(ret.MinDate.TimeRemote, Math.Min(ret.MinDate.TimeRemote.ToUnixTimeMil(), data.TimeData.TimeRemote.ToUnixTimeMil()));
            if (iasm.Compair.isSameDate(ret.MinDate.TimeServer, Var.unixDef, DateCompairFlag.YEAR_MONTH_DAY))
                ret.MinDate.TimeServer = data.TimeData.TimeServer;
            else
                ret.MinDate.TimeServer = ExtensionNumber.FromUnixTimeMil(ret.MinDate.TimeServer, Math.Min(ret.MinDate.TimeServer.ToUnixTimeMil(), data.TimeData.TimeServer.ToUnixTimeMil()));
            if (iasm.Compair.isSameDate(ret.MinDate.TimeReceive, Var.unixDef, DateCompairFlag.YEAR_MONTH_DAY))
                ret.MinDate.TimeReceive = data.TimeData.TimeReceive;
            else
                ret.MinDate.TimeReceive = ExtensionNumber.FromUnixTimeMil(ret.MinDate.TimeReceive, Math.Min(ret.MinDate.TimeReceive.ToUnixTimeMil(), data.TimeData.TimeReceive.ToUnixTimeMil()));
            if (iasm.Compair.isSameDate(ret.MinDate.DataTime, Var.unixDef, DateCompairFlag.YEAR_MONTH_DAY))
                ret.MinDate.DataTime = data.TimeData.DataTime;
            else
                ret.MinDate.DataTime = ExtensionNumber.FromUnixTimeMil(ret.MinDate.DataTime, Math.Min(ret.MinDate.DataTime.ToUnixTimeMil(), data.TimeData.DataTime.ToUnixTimeMil()));
            if (iasm.Compair.isSameDate(ret.MinDate.SystemTime, Var.unixDef, DateCompairFlag.YEAR_MONTH_DAY))
                ret.MinDate.SystemTime = data.TimeData.SystemTime;
            else
                ret.MinDate.SystemTime = ExtensionNumber.FromUnixTimeMil(ret.MinDate.SystemTime, Math.Min(ret.MinDate.SystemTime.ToUnixTimeMil(), data.TimeData.SystemTime.ToUnixTimeMil()));
            // MaxDate follows the same pattern as MinDate, with Math.Max in place of Math.Min.
            ret.MaxDate.Step = Math.Max(ret.MaxDate.Step, data.TimeData.Step);
            ret.MaxDate.CurrentTime = Math.Max(ret.MaxDate.CurrentTime, data.TimeData.CurrentTime);
            ret.MaxDate.DeltaTime = Math.Max(ret.MaxDate.DeltaTime, data.TimeData.DeltaTime);
            if (iasm.Compair.isSameDate(ret.MaxDate.TimeCreate, Var.unixDef, DateCompairFlag.YEAR_MONTH_DAY))
                ret.MaxDate.TimeCreate = data.TimeData.TimeCreate;
            else
                ret.MaxDate.TimeCreate = ExtensionNumber.FromUnixTimeMil(ret.MaxDate.TimeCreate, Math.Max(ret.MaxDate.TimeCreate.ToUnixTimeMil(), data.TimeData.TimeCreate.ToUnixTimeMil()));
            if (iasm.Compair.isSameDate(ret.MaxDate.TimeRemote, Var.unixDef, DateCompairFlag.YEAR_MONTH_DAY))
                ret.MaxDate.TimeRemote = data.TimeData.TimeRemote;
            else
                ret.MaxDate.TimeRemote = ExtensionNumber.FromUnixTimeMil(ret.MaxDate.TimeRemote, Math.Max(ret.MaxDate.TimeRemote.ToUnixTimeMil(), data.TimeData.TimeRemote.ToUnixTimeMil()));
            if (iasm.Compair.isSameDate(ret.MaxDate.TimeServer, Var.unixDef, DateCompairFlag.YEAR_MONTH_DAY))
                ret.MaxDate.TimeServer = data.TimeData.TimeServer;
            else
                ret.MaxDate.TimeServer = ExtensionNumber.FromUnixTimeMil(ret.MaxDate.TimeServer, Math.Max(ret.MaxDate.TimeServer.ToUnixTimeMil(), data.TimeData.TimeServer.ToUnixTimeMil()));
            if (iasm.Compair.isSameDate(ret.MaxDate.TimeReceive, Var.unixDef, DateCompairFlag.YEAR_MONTH_DAY))
                ret.MaxDate.TimeReceive = data.TimeData.TimeReceive;
            else
                ret.MaxDate.TimeReceive = ExtensionNumber.FromUnixTimeMil(ret.MaxDate.TimeReceive, Math.Max(ret.MaxDate.TimeReceive.ToUnixTimeMil(), data.TimeData.TimeReceive.ToUnixTimeMil()));
            if (iasm.Compair.isSameDate(ret.MaxDate.DataTime, Var.unixDef, DateCompairFlag.YEAR_MONTH_DAY))
                ret.MaxDate.DataTime = data.TimeData.DataTime;
            else
                ret.MaxDate.DataTime = ExtensionNumber.FromUnixTimeMil(ret.MaxDate.DataTime, Math.Max(ret.MaxDate.DataTime.ToUnixTimeMil(), data.TimeData.DataTime.ToUnixTimeMil()));
            if (iasm.Compair.isSameDate(ret.MaxDate.SystemTime, Var.unixDef, DateCompairFlag.YEAR_MONTH_DAY))
                ret.MaxDate.SystemTime = data.TimeData.SystemTime;
            else
                ret.MaxDate.SystemTime = ExtensionNumber.FromUnixTimeMil(ret.MaxDate.SystemTime, Math.Max(ret.MaxDate.SystemTime.ToUnixTimeMil(), data.TimeData.SystemTime.ToUnixTimeMil()));

            // Alarm keeps the highest alarm level seen, and AlarmCount counts the items whose
            // alarm is above zero.
            ret.Alarm = Math.Max(ret.Alarm, data.Alarm);
            if (data.Alarm > 0) ret.AlarmCount++;

            // Only the non-total path can close a window. A setting with neither CompressCount nor
            // CompressSec never closes one, and CurrentResult keeps growing.
            if (!isTotal)
            {
                // CompressCount closes the window on the item that makes DataCount exceed PerSec:
                // with PerSec 10, the eleventh item returns true and is part of the saved window.
                // CompressSec closes it when the item's DataTime is more than PerSec seconds after
                // LastSaveTime: with PerSec 10 and a last save at 12:00:00, an item at 12:00:10
                // does not close it, and one at 12:00:11 does.
                if (this.Setting.UseCompressor == DataCompressor.CompressCount)
                {
                    //갯수로 누적 (Count : 갯수...10개 단위 등등)
                    if (ret.DataCount > this.Setting.PerSec)
                        isSave = true;
                }
                else if (this.Setting.UseCompressor == DataCompressor.CompressSec)
                {
                    //시간으로 누적 (Sec : 범위 1초,10초, 60초)...(SPM 패킷 시간기준)
                    if (data.TimeData.DataTime.Subtract(this.LastSaveTime).TotalSeconds > this.Setting.PerSec)
                        isSave = true;
                }
                // Closing a window copies CurrentResult into LastResult, so Result now reports it,
                // and starts an empty CurrentResult. LastSaveTime moves to this item's DataTime,
                // which starts the next time window.
                if (isSave)
                {
                    LastValue = data.Value.ToDouble();
                    LastSaveTime = data.TimeData.DataTime;
                    LastResult = new BD_CompressorResult(CurrentResult);
                    CurrentResult = new BD_CompressorResult();
                }
            }
            return isSave;
        }
        

    }
    /// <summary>
    /// One message as received: its info, the raw header and body bytes, and a list of BD_DATA
    /// items.
    /// </summary>
    public class BD_COMMDATA
    {
        public BD_COMMINFO Info;
        public byte[] headerbytes;
        public byte[] bytedata;
        public List<BD_DATA> Items = new List<BD_DATA>();
    }

    public class BDHanddlerResult: ActionResult
    {
        public byte[] Result;
        public string AddedSetKey = "";
        public string AddedKeyList = "";
    }
    public class AddOneDataResult : ActionResult
    {
        public byte[] bytes;
        public global::System.Type tp = null;
    }
    public class BDTableResult
    {
        public bool anyCreated = false;
        public SortedList<BD_TableNameType, BDTableCheckResult> TableResult = new SortedList<BD_TableNameType, BDTableCheckResult>();
        public bool Error;
        public string Message;
    }
    public class BDTableCheckResult
    {
        public bool anyCreated = false;
        public string DBName;
        public string TableName;
        public string CreateQuery;
        public bool ExistTable;
        public bool Error;
        public string Message;
    }
    public class ReadOneDataResult : ActionResult
    {
        public object Value;
        public string ValueText;
    }
    public class ReadBDDataResult : ActionResult
    {
       
        public BD_DATA Result;
        public string Key;
        
    }
    public class BD_SIMPLEDATA
    {
        public string MakerKey;
        public string Name;
        public int Version = 1;
        public string DescriptionAdmin = "";
        public string DescriptionDev = "";
        public PointDataType DataType = PointDataType.dGroupData;
    }
    public class BULKSETTING
    {
        public int MaxCount;
        public int MaxSeconds;
    }
    public class BULKDATA
    {
        public string BulkKey;
        public DataTable table;
        public DataTable deftable;
        public BULKSETTING Setting;
        public string TableName = "";
        public DateTime CreateTime = DateTime.Now;
        public object LockObject = new object();
        public int BulkCount = 0;
        public bool BulkTableCopying = false;
        public bool Bulking = false;
        public int BulkingCount = 0;
    }
    public class DBTypeResult
    {
        /// <summary>
        /// 실재 DB에 삽입될 Type !!
        /// </summary>
        public PointDataType DataType;
        /// <summary>
        /// Query에 삽입
        /// </summary>
        public string DBFieldTypeString;
        public BDDBFieldType DBFieldTypeMode;
        public int MaxByte = 0;

    }
    /// <summary>
    /// 결과
    /// </summary>
    public class BDSaveDBResult: ActionResult
    {

        public List<BDSaveEachResult> Results = new List<BDSaveEachResult>();
    }
    public class GlobalBDProcess
    {
        public List<CheckSendData> SendCheck = new List<CheckSendData>();
        public List<TextMergeResult> AllTextMerge = new List<TextMergeResult>();
        public SortedList<string, KeySetting> AllKeys = new SortedList<string, KeySetting>();
    }

    /// <summary>
    /// Collects SQL text per table. Only dbsetting and allquery carry ProtoMember tags, so
    /// StartTime is not part of the protobuf-net form.
    /// </summary>
    [Serializable()]
    [ProtoContract()]
    public class TextMergeResult
    {
        [ProtoMember(10, IsRequired = true)]
        public SaveDataSetting dbsetting = null;

        public DateTime StartTime = DateTime.Now;

        [ProtoMember(20, IsRequired = true)]
        public SortedList<string, List<string>> allquery = new SortedList<string, List<string>>();
        /// <summary>
        /// Groups sql under the table name after ToTrimLower, creating that table's list on first
        /// use. Names that differ only in what ToTrimLower changes therefore share one list, and
        /// statements keep their order of addition.
        /// </summary>
        public void AddQuery(string Table, string sql)
        {
            List<string> forTable = null;
            var tname = Table.ToTrimLower();
            if (allquery.ContainsKey(tname))
            {
                forTable = allquery[tname];
            }
            else
            {
                forTable = new List<string>();
                allquery.Add(tname,forTable);
            }
            forTable.Add(sql);
        }
    }

    /// <summary>
    /// Serialized with protobuf-net under tags 10 to 40. IsRequired makes each member be written
    /// even when it holds its default value.
    /// </summary>
    [Serializable()]
    [ProtoContract()]
    public class TextMergeResultPool
    {
        [ProtoMember(10, IsRequired = true)]
        public SaveDataSetting dbsetting = null;
        [ProtoMember(20, IsRequired = true)]
        public string TableName = "";
        [ProtoMember(30, IsRequired = true)]
        public string FileName = "";
        [ProtoMember(40, IsRequired = true)]
        public List<string> AllQuery = null;
    }
    /// <summary>
    /// 결과
    /// </summary>
    public class BDSaveEachResult
    {
        public BD_TableNameType Type;
        public DataTableType TableBDType;
        public string TableName;
        public BDTableCheckResult TableChecks;
        public string SQL;
        public string DelSQL;
    }
    public class CheckSendData
    {
        public SendDataSetting config = null;
        public BDDataHanddler hand = null;
        public BDDataHanddler skiphand = null;
        public BDMultiAlarm alarmdata3;
        public int DataCount;
        public BDMultiAlarm skipalarmdata3;
        public int SkipCount;
        public int BandSkipCount;

    }
    public class ProcessStoreBDData: ActionResult
    {
        public BD_DATA data;
        public KeySetting setting;
        public BDSaveDBResult dbresult;
    }
    public class SaveBDDataResult : ActionResult
    {

    }
    public class CheckDeadBandResult: ActionResult
    {
        /// <summary>
        /// DeadBand SETTING 에러
        /// </summary>
        public bool SettingError = false;
    }
    public class CheckCompressResult : ActionResult
    {
        public BD_Compressor comp = null;

    }
    public class BDTransferResult: ActionResult
    {
    }
    public class CheckBDNumberData
    {
        public bool CanNumber;
        public object Value;
        public string ValueText;
    }
    public class StoreConfigData
    {
        public string StoreID = "";
        public string StoreName = "";
        public string DBPoolPath = "";
        public int DBPoolCount = 10;
    }
    public class BDPoolStatus
    {
        public DateTime LastTime;
        public int TargetFileCount;
        public int PID;
        public string Key;
        public List<string> targetPath;
        public int TotalCount;
        public int SuccessCount;
        public int SkipCount;
        public int ErrorCount;
        public int DupSkipCount;
        public int NotExistCount;
        public string LastProcessFile;
        public double fps;


        /// <summary>
        /// Resets the counters to zero and the strings to empty, and stamps LastTime with the
        /// current time. targetPath gets a new list, so a list handed out earlier is not cleared.
        /// </summary>
        public void Clear()
        {
            LastTime = DateTime.Now;
            TargetFileCount = 0;
            PID = 0;
            Key = "";
            targetPath = new List<string>();
            TotalCount = 0;
            SuccessCount = 0;
            SkipCount = 0;
            ErrorCount = 0;
            DupSkipCount = 0;
            NotExistCount = 0;
            LastProcessFile = "";
            fps = 0;
        }
    }
    public class BDPoolSummary
    {
        public int PoolSum;
        public long FileSize;
        public DateTime LastTime = DateTime.Now;
    }
    public class RecentDelCheck
    {
        public object LockObject = new object();
        public DateTime LastTime = DateTime.Now;
    }
    public class BDQueryInfo
    {
        public string TableName;
        public List<KeySetting> Settings = new List<KeySetting>();
        public List<string> Keys = new List<string>();
        public string WhereDate = "";
        public StringWriter sql = new StringWriter();
        public string mysql = "";
        public FillResult fret = null;
    }

    public class BD_invalidateManagerInfo
    {
        /// <summary>
        /// UniqueKey
        /// </summary>
        public string Key;
        public global::System.Windows.Forms.Control Control;
        /// <summary>
        /// Control Thread Access의 설정 (instance,업데이트)
        /// </summary>
        public Action<List<string>> Functions;
    }
    public class BD_ClassifyData
    {
        /// <summary>
        /// Every new instance starts with a blank entry at index 0 of both lists. In Classify2NV
        /// that entry pairs the label "전체" with an empty value, so lists built from these start
        /// with it.
        /// </summary>
        public BD_ClassifyData() {
            this.Classify2.Add("");
            this.Classify2NV.Add(new NameValue("전체", ""));

        }
        public string Classify1;
        public List<string> Classify2 = new List<string>();
        public List<NameValue> Classify2NV = new List<NameValue>();
    }
    public class BDSystemWinInfo
    {
        public BD_SystemWindow winType;
        public string frmKey;
        public object Tag;
        /// <summary>
        /// Key Select,Viewer
        /// </summary>
        public List<PointDataClassify> rangeData;
    }
    public class BDSystemKeySelectWindow : BDSystemWinInfo
    {
        /// <summary>
        /// Key Select 화면의 마지막 선정상태
        /// </summary>
        public SortedList<string, KeySelectInfo> LastSelectedKey;
    }
    public class BDSystemViewerWindow: BDSystemWinInfo
    {

    }
    public class InitalizeBDData
    {
        public bool OnlyPMGSetting = false;
        public string ManagedKey = "";
    }
    public class ManageKeyCheckInput
    {
        public string Key = "";
        public KeyInfo info = null;
        public DataStoreSetting store = null;
    }
    public class ManageCheckerResult
    {
        public bool isManage = false;
        public bool isSystemErorr = false;
        public string ErrorMessage = "";
    }
    /// <summary>
    /// Settings read through BD_DEFINE.SystemInfo; bdHeader decides which time fields
    /// BD_DATA.Encode and Decode use. Only members with ProtoMember tags are written by
    /// protobuf-net, so useBDSystem, SystemInitTime, PGMID, OemID, LimitID and ManagedKey are left
    /// out of that form.
    /// </summary>
    [Serializable()]
    [ProtoContract()]
    public class BD_SystemInfo
    {
        /// <summary>
        /// velrania BD을 사용하는 Project 인지 참조 (BD를 사용하고 않는곳에서 BD 코드를 실행하는 것을 방지)
        /// </summary>
        public bool useBDSystem { get { return _useBDSystem; } set { _useBDSystem = value; } }
        
        [ProtoMember(10, IsRequired = true)]
        public string BDCompanyName = "";
        [ProtoMember(20, IsRequired = true)]
        public string BDSystemName = "";

        private bool _useBDSystem = false;
        [ProtoMember(30, IsRequired = true)]
        public string infoFile = "";
        /// <summary>
        /// Defaults to Time, so BD_DATA writes Step and TimeCreate after its bytes unless this is
        /// changed.
        /// </summary>
        [ProtoMember(40, IsRequired = true)]
        public BD_HEADERTYPE bdHeader= BD_HEADERTYPE.Time;

        /// <summary>
        /// Set when the object is created; it has no ProtoMember tag.
        /// </summary>
        public DateTime SystemInitTime = DateTime.Now;
        [ProtoMember(100, IsRequired = true)]
        public string RootDir = "";
        [ProtoMember(110, IsRequired = true)]
        public string BDSettingDir = "";
        [ProtoMember(120, IsRequired = true)]
        public string PGMSettingDir = "";
        [ProtoMember(130, IsRequired = true)]
        public string KeySettingDir = "";
        [ProtoMember(140, IsRequired = true)]
        public string LogSettingDir = "";
        [ProtoMember(150, IsRequired = true)]
        public string VarSettingDir = "";
        [ProtoMember(151, IsRequired = true)]
        public string PacketConfigDir = "";
        [ProtoMember(300, IsRequired = true)]
        public string ProjectSettingDir = "";


        [ProtoMember(500, IsRequired = true)]
        public string DataDir = "";
        [ProtoMember(510, IsRequired = true)]
        public string LogDir = "";
        [ProtoMember(520, IsRequired = true)]
        public string DBPoolDir = "";
        [ProtoMember(530, IsRequired = true)]
        public string FilePoolDir = "";

        /// <summary>
        /// PGM License ID
        /// </summary>
        public string PGMID = "";
        public string OemID = "";
        public string LimitID = "";
        /// <summary>
        /// 감시중인 경로
        /// </summary>
        public string ManagedKey = "";

    }
}
