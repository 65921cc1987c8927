/*
 * Evaluates trigger conditions on a simulated screen, and routes device reads and writes through
 * one instance. Load stores the project data and simulation mode, and WriteDevice encodes a value
 * into bytes before branching on that mode. The NumberData, AddressExtend and DeviceRWinfo
 * overloads of ReadDevice each call the address-based overload, passing a number format only where
 * the caller carries one. isNumberTranser reads or decodes two or three operands and compares
 * them. isBoolCondition picks a single-bit test, a multi-bit AND/OR test, or a list of numeric
 * comparisons that are OR-ed through isNumberTranser.
 */
using System;
using System.Collections.Generic;
using sydetro;
using System.Windows;
using System.Windows.Controls;


namespace LibrarySolution
{
    public class SimulationFunc
    {
        ProjectData PData;
        SimModes Mode;
        /// <summary>
        /// Must run before WriteDevice, whose branch reads Mode; until then Mode holds the enum's
        /// default value and PData is null.
        /// </summary>
        public void Load(ProjectData m_PData, SimModes m_Mode)
        {
            PData = m_PData;
            Mode = m_Mode;
        }
        #region Write,Read
       /// <summary>
       /// Builds the byte form of info.Value. A bit device becomes a single byte taken from its
       /// integer value, while a word device is converted according to info.NumberType, so the byte
       /// count follows that type.
       /// </summary>
       public void WriteDevice(DeviceRWinfo info)
        {
            List<byte> ByteData = new List<byte>();
            if(info.isBitDevice)
            {
                ByteData.Add((byte)info.Value.ToInteger());
            }
            else
            {
                ByteData = DisplayFunc.StringNumberDataToBytes(info.NumberType, info.Value);
            }


            switch (Mode)
            {
                case SimModes.REMOTE:
                    break;
                case SimModes.ONLYSW:
                    break;
            }
        }
        /// <summary>
        /// Core overload that the other three call; DevCount is the number of device units to read.
        /// Type is set from NumberDataType only by the AddressExtend overload, and the other
        /// callers leave it at Normal.
        /// </summary>
        public string ReadDevice(AddressData Value,int DevCount, ReadDeviceNumberType Type = ReadDeviceNumberType.Normal)
        {
            string Result = "0";
            ByteDataType dataType = AddressFunc.DevCodeAddressSize(Value.Device.DevCode,DevCount);


            switch (Type)
            {
                case ReadDeviceNumberType.Normal:
                    break;
                case ReadDeviceNumberType.Decimal:     //10진수
                case ReadDeviceNumberType.BCD:
                    break;
                case ReadDeviceNumberType.UnDecimal:
                    break;
            }
            return Result;
        }
        /// <summary>
        /// Reads with the Normal format; DeviceCount is narrowed to int for the core overload.
        /// </summary>
        public string ReadDevice(NumberData Value)
        {
            return ReadDevice(Value.ValueAddress, (int)Value.DeviceCount);
        }
        /// <summary>
        /// Returns an empty string before any read when the address or its device is missing, so
        /// callers must handle an empty result as well as a number.
        /// </summary>
        public string ReadDevice(AddressExtend Value)
        {
            if (Value.Address == null)
                return "";
            if (Value.Address.Device == null)
                return "";

            // NumberDataType values other than Decimal, UnDecimal and BCD keep the Normal format.
            ReadDeviceNumberType tp = ReadDeviceNumberType.Normal;
            switch (Value.NumberDataType)
            {
                case NumberDataType.Decimal:
                    tp = ReadDeviceNumberType.Decimal;
                    break;
                case NumberDataType.UnDecimal:
                    tp = ReadDeviceNumberType.UnDecimal;
                    break;
                case NumberDataType.BCD:
                    tp = ReadDeviceNumberType.BCD;
                    break;
            }
            return ReadDevice(Value.Address, (int)Value.DeviceCount, tp);
        }
        /// <summary>
        /// Uses the record's own address and count with the Normal format, matching the NumberData
        /// overload.
        /// </summary>
        public string ReadDevice(DeviceRWinfo Value)
        {
            return ReadDevice(Value.ValueAddress, Value.DevCount);
        }
        #endregion

        #region function

        /// <summary>
        /// Evaluates one numeric comparison. The start and middle operands are compared with
        /// StartOperator, and when OperFunc reports three operands the middle and end operands are
        /// also compared with EndOperator. Returns false without reading anything when the area,
        /// its start value or the middle value is null.
        /// </summary>
        public bool isNumberTranser(NumberTranser Value)
        {
            bool isTrue = false;

            if (Value.NumberArea == null)
                return isTrue;


            double StData = 0;
            double MdData = 0;
            double EdData = 0;

            // The operand count is decided up front from the whole condition, so EndValue is read
            // only in the three-operand case.
            OperFunc.OperTypes opt = OperFunc.isCheckOperType(Value);

            if (Value.NumberArea.StartValue == null)
                return isTrue;
            if (Value.MiddleValue == null)
                return isTrue;


            #region StartData
            // Each operand is obtained the same way. A Device value is read from its own address
            // and stays 0 when that address is null, a DefalutDevice value is read from the
            // condition's AddressInfo, and any other kind is decoded from its stored bytes.
            if (Value.NumberArea.StartValue.ValueType == NumberValueType.Device)
            {
                if (Value.NumberArea.StartValue.ValueAddress != null)
                    StData = ReadDevice(Value.NumberArea.StartValue).ToDouble();
            }
            else if (Value.NumberArea.StartValue.ValueType == NumberValueType.DefalutDevice)
            {
                StData = ReadDevice(Value.AddressInfo).ToDouble();
            }
            else
            {
                StData = DisplayFunc.BytesToStringNumberData(Value.NumberArea.StartValue).ToDouble();
            }
            #endregion
            #region MiddleData
            if (Value.MiddleValue != null)
            {
                if (Value.MiddleValue.ValueType == NumberValueType.Device)
                {
                    if (Value.MiddleValue.ValueAddress != null)
                        MdData = ReadDevice(Value.MiddleValue).ToDouble();
                }
                else if (Value.MiddleValue.ValueType == NumberValueType.DefalutDevice)
                {
                    MdData = ReadDevice(Value.AddressInfo).ToDouble();
                }
                else
                {
                    MdData = DisplayFunc.BytesToStringNumberData(Value.MiddleValue).ToDouble();
                }
            }
            #endregion
            #region EndData
            // For two-operand conditions EdData stays 0 and plays no part in the result.
            if (opt == OperFunc.OperTypes.ThreeOper)
            {
                if (Value.NumberArea.EndValue.ValueType == NumberValueType.Device)
                {
                    if (Value.NumberArea.EndValue.ValueAddress != null)
                        EdData = ReadDevice(Value.NumberArea.EndValue).ToDouble();
                }
                else if (Value.NumberArea.EndValue.ValueType == NumberValueType.DefalutDevice)
                {
                    EdData = ReadDevice(Value.AddressInfo).ToDouble();
                }
                else
                {
                    EdData = DisplayFunc.BytesToStringNumberData(Value.NumberArea.EndValue).ToDouble();
                }
            
            }
            #endregion
 
            // An operand type other than TwoOper or ThreeOper leaves the result false.
            switch(opt)
            {
                case OperFunc.OperTypes.TwoOper:
                    isTrue = OperFunc.OperCheck(StData, Value.NumberArea.StartOperator, MdData);
                    break;

                case OperFunc.OperTypes.ThreeOper:
                    // The non-short-circuit & evaluates both comparisons, and the result is true
                    // only if both hold; for example, a false first comparison gives false
                    // whatever the second returns.
                    isTrue = (OperFunc.OperCheck(StData, Value.NumberArea.StartOperator, MdData)
                        &OperFunc.OperCheck(MdData, Value.NumberArea.EndOperator, EdData));
                    break;
            }
            return isTrue;
        }
        /// <summary>
        /// Returns whether a bit or word condition is met; a TransType not handled below yields
        /// false.
        /// </summary>
        public bool isBoolCondition(BoolConditionList Value)
        {
            bool isTrue = false;
            int Data;
            switch (Value.TransType)
            {
                case TranslateType.BitOn:

                    // Reads one bit unit; only a value of exactly 1 counts as on, so any other
                    // value gives false.
                    Data = ReadDevice(Value.BitAddress, 1).ToInteger();

                    if (Data == 1)
                        isTrue = true;
                    else
                        isTrue = false;


                    break;
                case TranslateType.BitOff:

                    // Only a value of exactly 0 counts as off; any other value gives false.
                    Data = ReadDevice(Value.BitAddress, 1).ToInteger();

                    if (Data == 0)
                        isTrue = true;
                    else
                        isTrue = false;

                    break;
                case TranslateType.MultiBit:

                    // An empty list is false in both AND and OR mode.
                    if (Value.MultiBitaddress.Count == 0)
                    {
                        isTrue = false;
                    }
                    else
                    {
                        // AND mode starts true and turns false at the first bit not in its
                        // expected state, while OR mode turns true at the first bit that is.
                        // Entries with no address or device are skipped, so a list made only of
                        // such entries is true in AND mode and false in OR mode.
                        bool And_isTrue = true;
                        for (int i = 0; i < Value.MultiBitaddress.Count; i++)
                        {
                            if (Value.MultiBitaddress[i].Address == null)
                                continue;

                            if (Value.MultiBitaddress[i].Address.Device == null)
                                continue;

                            int MultiBitData = ReadDevice(Value.MultiBitaddress[i].Address, 1).ToInteger();

                            // Example in AND mode: entries (on, reads 1) and (off, reads 1) pass
                            // the first entry, then fail at the second, which sets And_isTrue to
                            // false and stops the loop.
                            if (Value.MultiBitaddress[i].isBiton)
                            {
                                if (Value.isAnd)
                                {
                                    if (MultiBitData == 1)
                                        continue;
                                    else
                                    {
                                        And_isTrue = false;
                                        break;
                                    }
                                }
                                else
                                {
                                    if (MultiBitData == 1)
                                    {
                                        isTrue = true;
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                if (Value.isAnd)
                                {
                                    if (MultiBitData == 0)
                                        continue;
                                    else
                                    {
                                        And_isTrue = false;
                                        break;
                                    }
                                }
                                else
                                {
                                    if (MultiBitData == 0)
                                    {
                                        isTrue = true;
                                        break;
                                    }

                                }

                            }
                        }

                        // In OR mode isTrue was already set inside the loop, so only AND mode
                        // copies its flag here.
                        if (Value.isAnd)
                            isTrue = And_isTrue;
                    }
                    break;
                case TranslateType.Word:

                    // Numeric conditions are OR-ed: the first one that isNumberTranser reports
                    // true ends the search, and a null or empty list gives false.
                    if (Value.NumberCondition == null||Value.NumberCondition.Count==0)
                    {
                        isTrue = false;
                    }
                    else
                    {
                        for(int i=0;i<Value.NumberCondition.Count;i++)
                        {
                            if(isNumberTranser(Value.NumberCondition[i]))
                            {
                                isTrue = true;
                                break;
                            }
                        }
                    }


                    break;

            }


            return isTrue;
        }
        #endregion
    }



}
