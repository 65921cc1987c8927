/*
 * XAML markup extension that builds a list of EnumItem entries from Enum.GetValues, so a control
 * can bind to an enum's values. The EnumType setter accepts only an enum or a Nullable of one, and
 * ProvideValue, called by the XAML reader, builds the list. Each item's text comes from
 * COMMCODEINFO.GetCommCodeNameFromObject. For a nullable type, an entry with empty text and a null
 * value comes first.
 */
using System;
using System.Collections.Generic;
using System.Windows.Markup;

namespace LibrarySolution.MarkupExtensions
{
    public class EnumBindingSourceExtension : MarkupExtension
    {
        #region  Field,Properti // ---------------------------------------------------------------------------------------------------

        private Type _enumType;
        public Type EnumType
        {
            get { return _enumType; }
            set
            {
                if (value != _enumType)
                {
                    // Null is stored without a check; ProvideValue then rejects it.
                    if (null != value)
                    {
                        // GetUnderlyingType returns null for a non-nullable type, so ?? falls back
                        // to the type itself; typeof(int?) throws below, while typeof(EndianType?)
                        // passes.
                        Type enumType = Nullable.GetUnderlyingType(value) ?? value;

                        if (enumType.IsEnum == false)
                            throw new ArgumentException("Type must be for an Enum.");
                    }
                    _enumType = value;
                }

            }
        }
        #endregion

        #region  Constructor // ---------------------------------------------------------------------------------------------------
        public EnumBindingSourceExtension() { }
        public EnumBindingSourceExtension(Type enumType)
        {
            this.EnumType = enumType;
        }
        #endregion

        #region  Implement Override // ---------------------------------------------------------------------------------------------------
        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            if (null == _enumType)
                throw new InvalidOperationException("The EnumType must be specified.");

            Type actualEnumType = Nullable.GetUnderlyingType(_enumType) ?? _enumType;
            
            //Enum 값들
            Array enumValues = Enum.GetValues(actualEnumType);
            List<EnumItem> returnItems = new List<EnumItem>();

            //Enum타입과 EnumType이 같으면..
            if (actualEnumType == _enumType)
            {
                //enum에 정의된 값들을 Comboitem형태에 추가한다.
                foreach (object val in enumValues)
                {
                    // Enum.GetValues returns one entry per declared member, ordered by value, so
                    // aliases repeat a value; CommInterface yields 0 four times, for Serial_232C,
                    // RS232, RS232c and Serial.
                    returnItems.Add(new EnumItem { Text = COMMCODEINFO.GetCommCodeNameFromObject(val), Value = val });
                }
                return returnItems;
            }

            // Nullable request: the array gets one extra slot at the front and values are copied
            // from index 1. Slot 0 is left out; an empty choice with a null value is listed first.
            Array tempArray = Array.CreateInstance(actualEnumType, enumValues.Length + 1);
            enumValues.CopyTo(tempArray, 1);
            // Like the plain branch, this returns EnumItem entries with readable names.
            returnItems.Add(new EnumItem { Text = string.Empty, Value = null });
            // For an enum with five members, tempArray has six slots and this loop reads indexes 1
            // to 5.
            for (int i = 1; i < tempArray.Length; i++)
            {
                object val = tempArray.GetValue(i);
                returnItems.Add(new EnumItem { Text = COMMCODEINFO.GetCommCodeNameFromObject(val), Value = val });
            }
            return returnItems;

        }
        #endregion


    }
}
