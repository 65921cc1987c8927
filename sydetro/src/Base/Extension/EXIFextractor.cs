using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.Serialization;
using System.Text;
using sydetro.Type;

namespace sydetro.Base.Extension
{
    /// <summary>
    /// 이미지의 PropertyItem(EXIF 태그)을 읽어 ExifInfo 목록으로 만들고, 태그를 기록합니다.
    /// 값이 여러 개인 태그는 spLine 으로 이어 붙입니다.
    /// </summary>
    public class EXIFextractor
    {
        public List<ExifInfo> PropertiesList = new List<ExifInfo>();

        public EXIFextractor(ref Bitmap bmp, string spLine) : this(bmp, spLine)
        {
        }

        public EXIFextractor(ref Image img, string spLine) : this(img, spLine)
        {
        }

        private EXIFextractor(Image img, string spLine)
        {
            foreach (PropertyItem p in img.PropertyItems)
            {
                ExifInfo info = new ExifInfo();
                info.ID = p.Id;
                // The cast also succeeds for ids that ExIFID does not define, so FLAG can hold an
                // undefined value.
                info.FLAG = (ExIFID)p.Id;
                // Ids without a name are shown in hex; id 4660 gives "0x1234".
                info.Name = Enum.IsDefined(typeof(ExIFID), p.Id) ? ((ExIFID)p.Id).ToString() : "0x" + p.Id.ToString("X4");
                info.Value = ToValueString(p, spLine);
                info.p = p;
                info.HaveData = p.Value != null && p.Value.Length > 0;
                PropertiesList.Add(info);
            }
        }

        private static string ToValueString(PropertyItem p, string spLine)
        {
            // A missing value is treated as empty, which yields an empty string.
            byte[] v = p.Value ?? new byte[0];
            List<string> values = new List<string>();
            switch (p.Type)
            {
                case 1: // BYTE
                    foreach (byte b in v) values.Add(b.ToString());
                    break;
                case 2: // ASCII
                    // The stored ASCII text ends in a NUL, which is trimmed here.
                    return Encoding.ASCII.GetString(v).TrimEnd('\0');
                case 3: // SHORT
                    // Values are read in machine byte order. An incomplete trailing element is
                    // dropped, so 5 bytes give 2 shorts.
                    for (int i = 0; i + 2 <= v.Length; i += 2) values.Add(BitConverter.ToUInt16(v, i).ToString());
                    break;
                case 4: // LONG
                    for (int i = 0; i + 4 <= v.Length; i += 4) values.Add(BitConverter.ToUInt32(v, i).ToString());
                    break;
                case 5: // RATIONAL
                    // Numerator and denominator are kept as text and never divided, so a zero
                    // denominator does no harm; "72/1" stays "72/1".
                    for (int i = 0; i + 8 <= v.Length; i += 8) values.Add(BitConverter.ToUInt32(v, i) + "/" + BitConverter.ToUInt32(v, i + 4));
                    break;
                case 9: // SLONG
                    for (int i = 0; i + 4 <= v.Length; i += 4) values.Add(BitConverter.ToInt32(v, i).ToString());
                    break;
                case 10: // SRATIONAL
                    for (int i = 0; i + 8 <= v.Length; i += 8) values.Add(BitConverter.ToInt32(v, i) + "/" + BitConverter.ToInt32(v, i + 4));
                    break;
                default: // UNDEFINED
                    // Any other type is shown as dashed hex bytes, e.g. "01-0A".
                    return BitConverter.ToString(v);
            }
            return string.Join(spLine, values);
        }

        /// <summary>
        /// 문자열(ASCII) 태그를 기록합니다.
        /// </summary>
        public static void setTag(Image img, ExIFID id, string data)
        {
            // A NUL terminator is appended and counted, so "ab" is stored as 3 bytes.
            setTag(img, id, 2, Encoding.ASCII.GetBytes((data ?? "") + "\0"));
        }

        /// <summary>
        /// 바이트(BYTE) 태그를 기록합니다.
        /// </summary>
        public static void setTag(Image img, ExIFID id, byte[] data)
        {
            setTag(img, id, 1, data);
        }

        private static void setTag(Image img, ExIFID id, short type, byte[] data)
        {
            // PropertyItem has no public constructor.
            PropertyItem p = (PropertyItem)FormatterServices.GetUninitializedObject(typeof(PropertyItem));
            p.Id = (int)id;
            p.Type = type;
            p.Value = data;
            // Len has to match the length of Value. A null byte array throws here.
            p.Len = data.Length;
            // This replaces any item with the same id on the image in memory; it is not written to
            // a file until the image is saved.
            img.SetPropertyItem(p);
        }
    }
}
