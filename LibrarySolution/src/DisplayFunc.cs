using sydetro.Type;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace LibrarySolution
{
    /// <summary>
    /// Text forms of the model's numbers and dates: fixed number values (NumberData.StaticValue,
    /// little-endian bytes of StaticValueType), date/time displays and number format samples.
    /// </summary>
    public static class DisplayFunc
    {
        public static void Init()
        {

        }

        /// <summary>
        /// Byte count of one value of the given type; None holds no bytes.
        /// </summary>
        public static int ByteDataTypeSize(ByteDataType Type)
        {
            switch (Type)
            {
                case ByteDataType.Tbyte:
                case ByteDataType.TUbyte:
                    return 1;
                case ByteDataType.TShort:
                case ByteDataType.TUShort:
                    return 2;
                case ByteDataType.Tint:
                case ByteDataType.Tuint:
                    return 4;
                case ByteDataType.TLong:
                case ByteDataType.TUlong:
                    return 8;
            }
            return 0;
        }

        /// <summary>
        /// Reads the value held in Bytes as Type and returns it as text. Missing bytes read as 0,
        /// so a null or short list gives "0" rather than failing.
        /// </summary>
        public static string BytesToStringNumberData(ByteDataType Type, IList<byte> Bytes)
        {
            byte[] b = new byte[8];
            if (Bytes != null)
                for (int i = 0; i < Bytes.Count && i < ByteDataTypeSize(Type); i++) b[i] = Bytes[i];

            switch (Type)
            {
                case ByteDataType.Tbyte: return ((sbyte)b[0]).ToString();
                case ByteDataType.TUbyte: return b[0].ToString();
                case ByteDataType.TShort: return BitConverter.ToInt16(b, 0).ToString();
                case ByteDataType.TUShort: return BitConverter.ToUInt16(b, 0).ToString();
                case ByteDataType.Tint: return BitConverter.ToInt32(b, 0).ToString();
                case ByteDataType.Tuint: return BitConverter.ToUInt32(b, 0).ToString();
                case ByteDataType.TLong: return BitConverter.ToInt64(b, 0).ToString();
                case ByteDataType.TUlong: return BitConverter.ToUInt64(b, 0).ToString();
            }
            return "0";
        }

        public static string BytesToStringNumberData(NumberData Data)
        {
            return BytesToStringNumberData(Data.StaticValueType, Data.StaticValue);
        }

        /// <summary>
        /// Writes Text as a value of Type. Text that is no number gives 0, and a number outside the
        /// type's range is held to its nearest limit (300 as Tbyte gives 127).
        /// </summary>
        public static HwCommList<byte> StringNumberDataToBytes(ByteDataType Type, string Text)
        {
            double Value = 0;
            if (!double.TryParse(Text, NumberStyles.Float, CultureInfo.InvariantCulture, out Value)) Value = 0;
            Value = Math.Truncate(Value);

            byte[] b = null;
            switch (Type)
            {
                case ByteDataType.Tbyte: b = new byte[] { (byte)(sbyte)Limit(Value, sbyte.MinValue, sbyte.MaxValue) }; break;
                case ByteDataType.TUbyte: b = new byte[] { (byte)Limit(Value, byte.MinValue, byte.MaxValue) }; break;
                case ByteDataType.TShort: b = BitConverter.GetBytes((short)Limit(Value, short.MinValue, short.MaxValue)); break;
                case ByteDataType.TUShort: b = BitConverter.GetBytes((ushort)Limit(Value, ushort.MinValue, ushort.MaxValue)); break;
                case ByteDataType.Tint: b = BitConverter.GetBytes((int)Limit(Value, int.MinValue, int.MaxValue)); break;
                case ByteDataType.Tuint: b = BitConverter.GetBytes((uint)Limit(Value, uint.MinValue, uint.MaxValue)); break;
                case ByteDataType.TLong: b = BitConverter.GetBytes(Value >= long.MaxValue ? long.MaxValue : Value <= long.MinValue ? long.MinValue : (long)Value); break;
                case ByteDataType.TUlong: b = BitConverter.GetBytes(Value >= ulong.MaxValue ? ulong.MaxValue : Value <= 0 ? 0UL : (ulong)Value); break;
                default: b = new byte[0]; break;
            }

            HwCommList<byte> Result = new HwCommList<byte>();
            Result.AddRange(b);
            return Result;
        }

        private static double Limit(double Value, double Min, double Max)
        {
            if (Value < Min) return Min;
            if (Value > Max) return Max;
            return Value;
        }

        /// <summary>
        /// Rewrites the fixed value of Data for its current StaticValueType, so a value kept from
        /// an earlier, wider type is held to the new type's range and byte count. The old value is
        /// read with the width of the bytes it was kept in (as a signed number where that width is
        /// not the new type's).
        /// </summary>
        public static void NumberDataValueCheck(NumberData Data)
        {
            if (Data == null) return;
            ByteDataType OldType = Data.StaticValue == null ? ByteDataType.None : Data.StaticValueType;
            if (Data.StaticValue != null && Data.StaticValue.Count != ByteDataTypeSize(Data.StaticValueType))
            {
                switch (Data.StaticValue.Count)
                {
                    case 1: OldType = ByteDataType.Tbyte; break;
                    case 2: OldType = ByteDataType.TShort; break;
                    case 4: OldType = ByteDataType.Tint; break;
                    case 8: OldType = ByteDataType.TLong; break;
                }
            }
            Data.StaticValue = StringNumberDataToBytes(Data.StaticValueType, BytesToStringNumberData(OldType, Data.StaticValue));
        }

        /// <summary>
        /// As above, and also sets the number kind of Data to the given one.
        /// </summary>
        public static void NumberDataValueCheck(NumberData Data, NumberDataType Type, byte DeviceSize)
        {
            if (Data == null) return;
            Data.NumberDataType = Type;
            NumberDataValueCheck(Data);
        }

        /// <summary>
        /// Returns an empty string for a null info; isTwoLine puts the time on a new line.
        /// </summary>
        public static string DisplayDateTime(DateTime Value, DateTimeDisplayInfo info, bool isTwoLine = false)
        {
            return DisplayDateTime(Value, info, isTwoLine, info != null && info.isZeroFill);
        }

        /// <summary>
        /// The widest text of the format: always zero-filled, so it suits sizing a column.
        /// </summary>
        public static string DisplayDateTimeFullWidth(DateTime Value, DateTimeDisplayInfo info, bool isTwoLine = false)
        {
            return DisplayDateTime(Value, info, isTwoLine, true);
        }

        private static string DisplayDateTime(DateTime Value, DateTimeDisplayInfo info, bool isTwoLine, bool isZeroFill)
        {
            string r = "";
            if (info == null) return r;

            switch (info.DateTimeType)
            {
                case DisplayDateTimeType.DateandTime:
                    r = DisplayDate(Value, info.DisplayDateType, info.isDay, isZeroFill) + (isTwoLine ? "\r\n" : " ") + DisplayTime(Value, info.DisplayTimeType, isZeroFill);
                    break;
                case DisplayDateTimeType.Date:
                    r = DisplayDate(Value, info.DisplayDateType, info.isDay, isZeroFill);
                    break;
                case DisplayDateTimeType.Time:
                    r = DisplayTime(Value, info.DisplayTimeType, isZeroFill);
                    break;
            }
            return r;
        }

        public static string DisplayDate(DateTime Value, DisplayDateType Type, bool isDay, bool isZeroFill)
        {
            string str = "";
            switch (Type)
            {
                case DisplayDateType.YYYYMMDD:
                    str = Value.ToString(isZeroFill ? "yyyy/MM/dd" : "yyyy/M/d", CultureInfo.InvariantCulture);
                    break;
                case DisplayDateType.YYMMDD:
                    str = Value.ToString(isZeroFill ? "yy/MM/dd" : "yy/M/d", CultureInfo.InvariantCulture);
                    break;
                case DisplayDateType.MMDDYYYY:
                    str = Value.ToString(isZeroFill ? "MM/dd/yyyy" : "M/d/yyyy", CultureInfo.InvariantCulture);
                    break;
                case DisplayDateType.MMDDYY:
                    str = Value.ToString(isZeroFill ? "MM/dd/yy" : "M/d/yy", CultureInfo.InvariantCulture);
                    break;
                case DisplayDateType.MMDD:
                    str = Value.ToString(isZeroFill ? "MM/dd" : "M/d", CultureInfo.InvariantCulture);
                    break;
            }

            if (isDay) str += " " + Value.ToString("ddd", new CultureInfo("en-us"));
            return str;
        }

        public static string DisplayTime(DateTime Value, DisplayTimeType Type, bool isZeroFill)
        {
            switch (Type)
            {
                case DisplayTimeType.HHMM:
                    return Value.ToString(isZeroFill ? "HH:mm" : "H:m", CultureInfo.InvariantCulture);
                case DisplayTimeType.HHMMSS:
                    return Value.ToString(isZeroFill ? "HH:mm:ss" : "H:m:s", CultureInfo.InvariantCulture);
            }
            return "";
        }

        /// <summary>
        /// The sample the recipe table sizes its columns by (RecipeListEditFunc.NumberSampleData);
        /// "0" without a format.
        /// </summary>
        public static string NumberSampleData(NumberExpressionType Info)
        {
            if (Info == null) return "0";
            return RecipeListEditFunc.NumberSampleData(Info);
        }
    }
}
