/*
 * Holds the defaults that Load reads: choice lists built from the link enums, numeric ranges and
 * bit/word flags. For each setting a SET_ method lets a ReferenceStruct narrow or replace them and
 * lay out its control. Every SET_ method returns on null and swallows any exception, leaving the
 * current values in place. Load copies these fields into the controls, so the SET_ calls must come
 * first.
 */
using sydetro;
using sydetro.Type;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

using LibrarySolution;
namespace ClientSolution
{
    public partial class UserLinkDeviceSetting
    {
        /// <summary>
        /// Built once per instance from LinkConditions; RefTrans_Enum receives it by ref and may
        /// replace it.
        /// </summary>
        List<NameValue> LinkTypeListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(LinkConditions));
        public void SET_COMMON_LINKDEVICE_LINKTYPE(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;
                ReferenceFileFunc.RefTrans_Enum(data, ref LinkTypeListData);

                ReferenceFileFunc.LayoutControl(LinkType, data);
            }
            catch { }
        }
        /// <summary>
        /// Kept so Load can read IsEnable and lock RepeatCount even when a bit link would enable
        /// it.
        /// </summary>
        private ReferenceStruct RefRepeatCount;
        /// <summary>
        /// Default range 0 to 10, replaced by the reference range when one is given.
        /// </summary>
        double[] RepeatCountArea = new double[] { 0, 10 };
        public void SET_COMMON_LINKDEVICE_REPEATCOUNT(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;
                // Stored before the range call, so the enable state survives even if that call
                // throws.
                RefRepeatCount = data;

                RepeatCountArea = ReferenceFileFunc.RefTarns_Range(data, RepeatCountArea);
                ReferenceFileFunc.LayoutControl(RepeatCount, data);
            }
            catch { }
        }
        double[] RepeatCycleArea = new double[] { 0, 10 };
        public void SET_COMMON_LINKDEVICE_REPEATCYCLE(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;

                RepeatCycleArea = ReferenceFileFunc.RefTarns_Range(data, RepeatCycleArea);
                ReferenceFileFunc.LayoutControl(RepeatCycle, data);
            }
            catch { }
        }

        /// <summary>
        /// Kept so Load can lock RunType from the reference's IsEnable flag.
        /// </summary>
        private ReferenceStruct RefRunType;
        List<NameValue> RunTypeListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(LinkRunningTypes));
        public void SET_COMMON_LINKDEVICE_RUNTYPE(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;
                // Stored first for the same reason as RefRepeatCount.
                RefRunType = data;
                ReferenceFileFunc.RefTrans_Enum(data, ref RunTypeListData);

                ReferenceFileFunc.LayoutControl(RunType, data);
            }
            catch { }
        }

        List<NameValue> CommTypeListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(LinkCommTypes));
        public void SET_COMMON_LINKDEVICE_COMMTYPE(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;
                ReferenceFileFunc.RefTrans_Enum(data, ref CommTypeListData);

                ReferenceFileFunc.LayoutControl(CommType, data);
            }
            catch { }
        }

        /// <summary>
        /// Both types are allowed and word is the starting type until a reference says otherwise.
        /// </summary>
        bool isExistBit = true;
        bool isExistWord = true;
        bool isTypeBit = false;
        public void SET_COMMON_LINKDEVICE_DEVICETYPE(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;
                ReferenceFileFunc.LayoutControl(grdeviceType, data);

                //Enum에 따라 Logic 제어
                if(!data.Default.IsNullOrEmpty())
                {
                    // A Default of "0" makes bit the starting type; any other non-empty value
                    // makes it word.
                    if (data.Default == "0")
                        isTypeBit = true;
                    else
                        isTypeBit = false;
                }

                // An empty list keeps both types allowed. Otherwise 0 in the list allows bit and 1
                // allows word, so a list of {1} shows only the word option and Load checks it.
                if(data.RangeOrList.Count != 0)
                {
                    if (data.RangeOrList.Exists(CheckData => CheckData == 0)) isExistBit = true;
                    else isExistBit = false;
                    if (data.RangeOrList.Exists(CheckData => CheckData == 1)) isExistWord = true;
                    else isExistWord = false;
                }
            }
            catch { }
        }

        /// <summary>
        /// Connected Device Data Length
        /// </summary>
        double[] CommLengthNumberArea = new double[] { 0, 2147483647 };

        /// <summary>
        /// The default range spans 0 to 2147483647, the whole non-negative int range.
        /// </summary>
        public void SET_COMMON_LINKDEVICE_COMMLENGTH(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;
                CommLengthNumberArea = ReferenceFileFunc.RefTarns_Range(data, CommLengthNumberArea);
                ReferenceFileFunc.LayoutControl(CommLength, data);
            }
            catch { }
        }
    }
}
