/*
 * Reports whether a PointDataType holds text: the generic string type, the VisString sizes and
 * Unicode255 return true. Every other type returns false, including unknown values.
 */
using System;
using sydetro.Base.Extension;
using System.Xml.Serialization;

namespace sydetro.Type
{
    public static class DBExtension
    {
        public static bool isString(this PointDataType type)
        {
            bool result = false;
            switch (type)
            {
                case PointDataType.dString:
                case PointDataType.d61850_VisString32:
                case PointDataType.d61850_VisString64:
                case PointDataType.d61850_VisString65:
                case PointDataType.d61850_VisString129:
                case PointDataType.d61850_VisString255:
                case PointDataType.d61850_Unicode255:
                    result = true;
                    break;
            }
            return result;
        }
    }
}
