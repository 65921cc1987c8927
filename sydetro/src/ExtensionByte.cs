using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using System.Collections.Concurrent;
using System.Drawing;
using sydetro.Type;

namespace sydetro
{
    public static class ExtensionByte
    {
        /// <summary>
        /// 구조체를 바이트배열로 변경합니다.
        /// </summary>
        /// <param name="rawdatas"></param>
        /// <param name="structstype"></param>
        /// <returns></returns>
        public static object ToMarshalStruct(this byte[] rawdatas, System.Type structstype)
        {
            return iasm.Convert.BytesToMarshalStruct(rawdatas, structstype);
        }

        /// <summary>
        /// 바이트 배열을 구조체로 변경합니다.<para/>primitive, SimpleCSV 및 유사한 단순한 방법.
        /// <para/>varByte = Bit.StructureToBytes(structProtocol_1); 
        /// <para/>Source = varByte.BytesToMarshalStruct&lt;structProtocol_1 >();
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="source"></param>
	    /// <param name="dataSize">제외시키려는 사이즈(Result의 사이즈를 의미)바이트단위</param>
        /// <returns></returns>
        public static T ToMarshalStruct<T>(this byte[] rawdatas, int dataSize = -1)
        {
            return iasm.Convert.BytesToMarshalStruct<T>(rawdatas, dataSize);
        }

        /// <summary>
        /// 바이트 배열을 구조체로 변경합니다.<para/>primitive, SimpleCSV 및 유사한 단순한 방법.
        /// <para/>varByte = Bit.StructureToBytes(structProtocol_1); 
        /// <para/>Source = varByte.BytesToMarshalStruct&lt;structProtocol_1 >();
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="source"></param>
	    /// <param name="dataSize">제외시키려는 사이즈(Result의 사이즈를 의미)바이트단위</param>
        /// <param name="sourceSrcIndex">읽어 드릴 시작 인덱스</param>
        /// <returns></returns>
        public static T ToMarshalStruct<T>(this byte[] rawdatas, int sourceSrcIndex, int dataSize)
        {
            return iasm.Convert.BytesToMarshalStruct<T>(rawdatas, sourceSrcIndex, dataSize);
        }
        /// <summary>
        /// 숫자가  - 일때 반점은 -16진수 반점에 -1을 더한 숫자 이므로 실제 숫자와는 차이가 있습니다.
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public static string ToStringDebug(this byte[] source)
        {
            return iasm.Convert.ByteToHexDisplay(source);
        }
        /// <summary>
        /// 앞에 100g를 붙여 스트링으로 변경합니다.
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public static string ToStringDB(this byte[] source)
        {
            return iasm.Convert.ToStringDB(source);
        }
        /// <summary>
        /// 바이트 정보를 이쁘게 다시 변경합니다.
        /// </summary>
        /// <param name="source"></param>
        /// <param name="enterLength"></param>
        /// <param name="enterTitle"></param>
        /// <param name="addRight"></param>
        /// <returns></returns>
        public static string ToStringDebug(this byte[] source,int[] enterLength,string[] enterTitle, string[] addRight)
        {
            return iasm.Convert.ByteToHexDisplay(source, enterLength, enterTitle, addRight, true);
        }
        public static int ToInteger(this byte[] source, bool isBigEndian = false)
        {
            return iasm.Convert.ToInteger(source, isBigEndian);
        }
        public static uint ToUInteger(this byte[] source)
        {
            return iasm.Convert.ToUInteger(source);
        }
        public static short ToShort(this byte[] source, bool isBigEndian = false)
        {
            return iasm.Convert.ToShort(source,isBigEndian);
        }
        public static ushort ToUShort(this byte[] source)
        {
            return iasm.Convert.ToUShort(source);
        }
        /// <summary>
        /// 바이트 배열을 DataTable 배열로 변환합니다. <para/>
        /// byte[] To DataTable.<para/>
        /// Var.spDataTableColumn, Var.spRecordFile,Var.spRecordField 사용
        /// </summary>
        /// <param name="data">The data.</param>
        /// <returns></returns>
        public static DataTable ToDataTable(this byte[] data)
        {
            return iasm.Convert.DataTableFromBytes(data,1);
        }
        /// <summary>
        /// 바이트 배열을 Format 배열로 변환합니다. <para/>
        /// 필요한 변수는 iasm.Convert.AddFormatterType입니다.
        /// </summary>
        /// <param name="Data"></param>
        /// <returns></returns>
        public static object ToFormatterStruct(this byte[] data)
        {
            return iasm.Convert.BytesToObject(data);
        }
        /// <summary>
        /// Xml 구조체를 바이트 배열로 변경합니다.<para/>
        /// StructType ConfigTask =(StructType)XMLBytesToStruct(LocalDBBBS,ConfigTask.GetType());
        /// </summary>
        /// <param name="data"></param>
        /// <param name="StructType"></param>
        /// <returns></returns>
        public static object ToXMLStruct(this byte[] data, System.Type StructType)
        {
            return iasm.Convert.XMLBytesToObject(data, StructType, true);
        }
        public static object ToObject(this byte[] data)
        {
            return iasm.Convert.BytesToObject(data);
        }

        /// <summary>
        /// 해당 바이트에서 해당 No의 Bit가 On인지를 파악합니다.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <param name="No">입력 Bit표시 Msb On Left</param>
        /// <returns></returns>
        public static bool GetBit(this byte source, int No)
        {
            return iasm.BitOperation.GetBit(source, No);
        }

        /// <summary>
        /// 해당 바이트에서 해당 No의 Bit의 On Off 수정합니다.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <param name="No">입력 Bit표시 Msb On Left</param>
        /// <returns></returns>
        public static byte SetBit(this byte source, int No, bool BitOn)
        {
            return iasm.BitOperation.SetBit(source, No, BitOn);
        }

        /// <summary>
        /// 해당 바이트에서 해당 No의 Bit가 On인지를 파악합니다.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <param name="No">입력 Bit표시 Msb On High</param>
        /// <returns></returns>
        public static bool GetBitH(this byte source, int No)
        {
            return iasm.BitOperation.GetBitH(source, No);
        }

        /// <summary>
        /// 해당 바이트에서 해당 No의 Bit의 On Off 수정합니다.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <param name="No">입력 Bit표시 Msb On High</param>
        /// <returns></returns>
        public static byte SetBitH(this byte source, int No, bool BitOn)
        {
            return iasm.BitOperation.SetBitH(source, No, BitOn);
        }


        /// <summary>
        /// 뒤집은 바이트 배열을 반환 합니다.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <returns></returns>
        public static byte[] Reverse(this byte[] source)
        {
            return iasm.Convert.ReverseByte(source);
        }
        /// <summary>
        /// 뒤집힌 바이트 배열을 반환 합니다.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <returns></returns>
        public static byte[] ReverseClone(this byte[] source)
        {
            return iasm.Convert.ReverseCloneByte(source);
        }
        /// <summary>
        /// 내보기 좋게 바이트 배열을 변경
        /// </summary>
        /// <param name="source">The source.</param>
        /// <param name="enterLength">The enter length.</param>
        /// <param name="enterTitle">enterLength를 초과하려는 enterTitle</param>
        /// <param name="addRight">바이트 Char Cast</param>
        /// <param name="af2Space">바이트 사이의 널 분할</param>
        /// <returns></returns>
        public static string ToHexDisplay(this byte[] source,int[] enterLength = null, string[] enterTitle = null, string[] addRight = null,bool af2Space = true)
        {
            return iasm.Convert.ByteToHexDisplay(source, enterLength, enterTitle, addRight, af2Space);

        }
        /// <summary>
        /// 내보기 좋게 바이트 배열을 변경
        /// </summary>
        /// <param name="source"></param>
        /// <param name="enterLength">배열을 몇개 단위로 엔터를 입력할 것인가?</param>
        /// <param name="addRight">바이트 Char Cast</param>
        /// <param name="DisplayHex">'True 이면 000F, 'False이면 F</param>
        /// <param name="addLeftRowNo">줄수 표시</param>
        /// <returns></returns>
        public static StringWriter ToHexDisplay(this byte[] source, int enterLength, string WriteEnterText = "\r\n", bool addLeftRowNo = false)
        {
            return iasm.Convert.ByteToHexDisplay(source, enterLength, WriteEnterText, addLeftRowNo);

        }
        /// <summary>
        /// 내보기 좋게 바이트 배열을 다만  "+,-"만 바꾸고 앞에 -1을 하여 Hex를 음수까지 표현합니다.
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public static string ToHexDisplayRev(this byte[] source)
        {
            return iasm.Convert.ByteToHexDisplayRev(source);
        }
        /// <summary>
        /// byteToHexDisplay 
        /// </summary>
        /// <param name="cByte"></param> <returns></returns> 
        public static string ToHexDisplay(this byte source)
        {
            return iasm.Convert.ByteToHexDisplay(source);

        }
        /// <summary>
        /// 네트웍 연결 주소를 반환 합니다.
        /// </summary>
        /// <param name="Net"></param>
        /// <returns></returns>
        public static string ToNetworkAddress(this byte[] Net)
        {
            return iasm.Convert.ToNetworkAddress(Net);
        }
        /// <summary>
        /// GZip 으로 바이트를 압축 합니다.
        /// </summary>
        /// <param name="Net"></param>
        /// <returns></returns>
        public static byte[] Compress(this byte[] data)
        {
            return iasm.Compress.Compress(data);
        }
        /// <summary>
        /// GZip 으로 압축된 바이트를 풉니다.
        /// </summary>
        /// <param name="Net"></param>
        /// <returns></returns>
        public static byte[] Decompress(this byte[] data)
        {
            return iasm.Compress.Decompress(data);
        }
        /// <summary>
        /// 이미지 정보로 Bitmap을 변경합니다.
        /// </summary>
        /// <param name="image"></param>
        /// <returns></returns>
        public static Bitmap ToBitmap(this byte[] bytesource)
        {
            Bitmap bmp = null;
            if (bytesource == null)
                return bmp;
            BitmapBytesType worktype = (BitmapBytesType)bytesource[0];
           
            byte[] source = new byte[bytesource.Length-1];
            System.Buffer.BlockCopy(bytesource, 1, source, 0, bytesource.Length - 1);
            
            if (worktype == BitmapBytesType.BinaryFormatter)
            {
                bmp = (Bitmap)iasm.Convert.BytesToObject(source);
            }
            else
            {
                MemoryStream ms = new MemoryStream(source);
                {
                    bmp = new Bitmap(ms);
                }
            }
            return bmp;
        }

        /// <summary>
        /// jpeg, bitmap 바이트 배열로 변환 합니다.
        /// <para/>worktype=BitmapBytesType.Jpeg이면 Quality로 jpeg의 품질을 결정합니다.
        /// <para/>Quality 을 설정하지 않으면 디폴트 100 입니다.
        /// </summary>
        /// <param name="image">The image.</param>
        /// <param name="worktype">The worktype.</param>
        /// <param name="Quality">0 = 정상, 품질이 향상 되면 파일 크기가 늘어납니다. Defaults to 100.</param>
        /// <returns></returns>
        public static byte[] ToImageByte(this Bitmap bmp, BitmapBytesType worktype = BitmapBytesType.JpegMemory, int Quality=100)
        {
            byte[] bytesource = null;
            if (bmp == null)
                return bytesource;

            if (worktype == BitmapBytesType.BitmapMemory)
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    bmp.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
                    bytesource = ms.ToArray();
                }
            }
            else if (worktype == BitmapBytesType.PngMemory)
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    bmp.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                    bytesource = ms.ToArray();
                }
            }
            else if (worktype == BitmapBytesType.JpegMemory)
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    if (Quality == 0)
                    {
                        bmp.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
                    }
                    else
                    {
                        System.Drawing.Imaging.ImageCodecInfo jpgEncoder = null;
                        System.Drawing.Imaging.ImageCodecInfo[] codecs = System.Drawing.Imaging.ImageCodecInfo.GetImageEncoders();
                        for (int i = 0; i < codecs.Length; i++)
                            if ((codecs[i].MimeType == "image/jpeg"))
                            {
                                jpgEncoder = codecs[i];
                                break;
                            }

                        System.Drawing.Imaging.EncoderParameter qualityParam = new System.Drawing.Imaging.EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (long)Quality);

                        System.Drawing
                            .Imaging.EncoderParameters encoderParams = new System.Drawing.Imaging.EncoderParameters(1);

                        encoderParams.Param[0] = qualityParam;
                        bmp.Save(ms, jpgEncoder, encoderParams);
                    }
                    bytesource = ms.ToArray();
                }

            }
            else if (worktype == BitmapBytesType.JpegFile)
            {
                string tmpFile = iasm.File.MakeTempFileName("ImageToByte" + DateTime.Now.ToStringFileName(true, true) + ".jpg");
                iasm.Picture.SaveImage(tmpFile, bmp, Quality);
                bytesource = iasm.File.OpenBinary(tmpFile);
                iasm.File.DeleteFile(tmpFile);
            }
            else if (worktype == BitmapBytesType.BinaryFormatter)
            {
                bytesource = iasm.Convert.ObjectToBytes(bmp);
            }
            if (bytesource != null)
            {
                byte[] Add = new byte[bytesource.Length + 1];
                Add[0] = (byte)worktype;
                System.Buffer.BlockCopy(bytesource, 0, Add, 1, bytesource.Length);
                return Add;
            }
            return bytesource;
        }

        public static List<T[]> ReadListArray<T>(this BinaryReader br)
        {
            List<T[]> Result = new List<T[]>();
            int ss = br.ReadInt32();
            for (int i = 0; i < ss; i++)
            {
                T[] Data = ReadArray<T>(br);
                Result.Add(Data);
            }
            return Result;
        }

        public static T[] ReadArray<T>(this BinaryReader br)
        {
            T[] Data = null;
            byte[] ba = null;
            
            int count = br.ReadInt32();
            int structSize = System.Runtime.InteropServices.Marshal.SizeOf(default(T));
            Data = new T[count];
            ba = br.ReadBytes(structSize * count);

            if (typeof(T).IsPrimitive)
                System.Buffer.BlockCopy(ba, 0, Data, 0, ba.Length);
            else
            {
                IntPtr p = System.Runtime.InteropServices.Marshal.AllocHGlobal(ba.Length);
                try
                {
                    System.Runtime.InteropServices.Marshal.Copy(ba, 0, p, ba.Length);
                    for (int k = 0; k < ba.Length / structSize; k++)
                        Data[k] = (T)System.Runtime.InteropServices.Marshal.PtrToStructure(IntPtr.Add(p, k * structSize), typeof(T));
                }
                finally
                {
                    System.Runtime.InteropServices.Marshal.FreeHGlobal(p);
                }
            }
            
            return Data;
        }
        public static T ReadBytes<T>(this BinaryReader br)
        {
            T address = default(T);
            byte[] ba = null;

            System.Type tp = typeof(T);
            if (tp.IsSubclassOf(typeof(System.Enum)))
            {
                address = (T)(object)br.ReadInt32();
            }
            else
            {
                int structSize = System.Runtime.InteropServices.Marshal.SizeOf(typeof(T));
                ba = br.ReadBytes(structSize);

                IntPtr i = System.Runtime.InteropServices.Marshal.AllocHGlobal(structSize);
                System.Runtime.InteropServices.Marshal.Copy(ba, 0, i, structSize);
                address = (T)System.Runtime.InteropServices.Marshal.PtrToStructure(i, typeof(T));
                System.Runtime.InteropServices.Marshal.FreeHGlobal(i);
            }
            return address;
        }

        public static T ToMarshalStruct<T>(this byte[] _byteArray)
        {
            T address = default(T);
            System.Type tp = typeof(T);
            int structSize = System.Runtime.InteropServices.Marshal.SizeOf(typeof(T));
            IntPtr i = System.Runtime.InteropServices.Marshal.AllocHGlobal(structSize);
            System.Runtime.InteropServices.Marshal.Copy(_byteArray, 0, i, structSize);
            address = (T)System.Runtime.InteropServices.Marshal.PtrToStructure(i, typeof(T));
            System.Runtime.InteropServices.Marshal.FreeHGlobal(i);

            return address;
        }
    }
}
