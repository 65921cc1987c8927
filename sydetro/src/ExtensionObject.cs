using Microsoft.VisualBasic;
using System;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Security.Cryptography;
using System.Windows;
using System.Windows.Forms;

namespace sydetro
{
    /// <summary>
    /// 오브젝트 형변환 확장
    /// </summary>
    public static class ExtensionObject
    {

        /// <summary>
        /// 범용 코드 타입에 상관없이 문자화 시켜줌
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        /// <example>
        /// 
        /// double dd =123.2;
        /// string temp = dd.Validate();
        /// </example>
        public static string Validate(this object source)
        {
            return iasm.Convert.Validate(source);
        }
        /// <summary>
        /// 범용 코드 타입에 상관없이 숫자화 시켜줌
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        /// <example>
        /// 
        /// string temp = str.ToInteger();
        /// </example>
        public static int ToInteger(this object str)
        {
            return iasm.Convert.ToInteger(str);
        }
        /// <summary>
        /// 범용 코드 타입에 상관없이 숫자화 시켜줌
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        /// <example>
        /// 
        /// string temp = str.ToInteger();
        /// </example>
        public static uint ToUInteger(this object str)
        {
            return iasm.Convert.ToUInteger(str);
        }
        /// <summary>
        /// 범용 코드 타입에 상관없이 숫자화 시켜줌
        /// </summary>
        /// <param name="inputArg"></param>
        /// <returns></returns>
        /// <example>
        /// 
        /// string temp = str.ToInteger();
        /// </example>
        public static Int16 ToShort(this object inputArg)
        {
            return iasm.Convert.ToShort(inputArg);
        }
        /// <summary>
        /// 범용 코드 타입에 상관없이 숫자화 시켜줌
        /// </summary>
        /// <param name="inputArg"></param>
        /// <returns></returns>
        /// <example>
        /// 
        /// string temp = str.ToInteger();
        /// </example>
        public static UInt16 ToUShort(this object inputArg)
        {
            return iasm.Convert.ToUShort(inputArg);
        }
        /// <summary>
        /// 범용 코드 타입에 상관없이 숫자화 시켜줌
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        /// <example>
        /// 
        /// string temp = str.ToInteger();
        /// </example>
        public static long ToLong(this object str)
        {
            return iasm.Convert.ToLong(str);
        }
        /// <summary>
        /// 범용 코드 타입에 상관없이 숫자화 시켜줌
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        /// <example>
        /// 
        /// string temp = str.ToInteger();
        /// </example>
        public static ulong ToULong(this object str)
        {
            return iasm.Convert.ToULong(str);
        }
        /// <summary>
        /// 범용 코드 타입에 상관없이 실수로 바꿔줌
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static float ToFloat(this object str)
        {
            return iasm.Convert.ToFloat(str);
        }
        /// <summary>
        /// Database 값을 바이트값으로 변환
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static byte[] DBToBytes(this object data)
        {
            byte[] rtnbyte = null;
            // A null input returns null.
            if (data == null) return rtnbyte;
            System.Type dataType = data.GetType();
            // Database null values return null instead of failing the cast.
            if (dataType == typeof(System.DBNull)) return rtnbyte;
            try
            {
                // Any value that is not a byte array fails the cast and null is returned.
                rtnbyte = (byte[])data;
            }
            catch (System.Exception ex)
            {
                System.Exception e = ex;
            }
            return rtnbyte;
        }
        /// <summary>
        /// 범용 코드 타입에 상관없이 접수로 바꿔줌
        /// </summary>
        /// <param name="inputArg"></param>
        /// <returns></returns>
        /// <example>
        /// 
        /// string temp = str.ToDouble();
        /// </example>
        public static double ToDouble(this object inputArg)
        {
            return iasm.Convert.ToDouble(inputArg);
        }
        /// <summary>
        /// 범용 코드 타입에 상관없이 접수로 바꿔줌
        /// </summary>
        /// <param name="inputArg"></param>
        /// <returns></returns>
        /// <example>
        /// 
        /// string temp = str.ToDouble();
        /// </example>
        public static decimal ToDecimal(this object inputArg)
        {
            return iasm.Convert.ToDecimal(inputArg);
        }
        /// <summary>
        /// 구조체를 Marshal 파싱 Byte형으로 변환
        /// 
        /// 구조체가 사용됨
        /// </summary>
        /// <param name="structs"></param>
        /// <returns></returns>
        public static byte[] ToMarshalBytes(this object structs)
        {
            return iasm.Convert.StructToMarshalBytes(structs);
        }
        /// <summary>
        /// 객체를 Formatter로 직렬화(Serialize) 하여 Bytes로 만듬 수신후 객체로 변환해야함
        /// 
        /// Serializable 형식으로 Class를 만들어줘야함
        /// 
        /// Cls.ObjectToBytes(BinaryFormatter)로도 만들수 있음
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static byte[] ToFormmatterBytes(this object data)
        {
            return iasm.Convert.ObjectToBytes(data);
        }
        /// <summary>
        /// 개체를 XML 문자로 변환하여 반환
        /// </summary>
        /// <param name="data"></param>
        /// <param name="ShowErrorMessage">에러발생시 메세지 표시 여</param>
        /// <returns></returns>
        public static byte[] ToXMLBytes(this object data, bool ShowErrorMessage = false)
        {
            return iasm.Convert.ObjectToXMLBytes(data, ShowErrorMessage);
        }
        /// <summary>
        /// 객체를 Protobuf로 변환하여 바이트를 반환
        /// </summary>
        /// <typeparam name="T">타입</typeparam>
        /// <param name="data"></param>
        /// <returns></returns>
        public static byte[] ToProtobufBytes<T>(this T data)
        {
            // The stream is not disposed; a MemoryStream holds no unmanaged resources.
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            // protobuf-net serializes by the static type T; the type needs protobuf contract
            // attributes.
            ProtoBuf.Serializer.Serialize(ms, data);
            byte[] data1 = ms.ToArray();
            return data1;
        }
        /// <summary>
        /// 변환한 됭일한 바이트값에서 객체로 다시반환
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="packet"></param>
        /// <returns></returns>
        public static T FromProtobufBytes<T>(this byte[] packet)
        {
            // A null packet throws in the MemoryStream constructor.
            System.IO.MemoryStream ms = new System.IO.MemoryStream(packet);
            T data = ProtoBuf.Serializer.Deserialize<T>(ms);
            return data;
        }
        public static T CloneUseProtobuf<T>(this object target)
        {
            //using do not use binary formatter but proto buffer.
            // The object is written by its runtime type (a static object type has no contract).
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            ProtoBuf.Serializer.NonGeneric.Serialize(ms, target);
            byte[] bytes = ms.ToArray();
            System.IO.MemoryStream stream = new System.IO.MemoryStream(bytes);
            // The clone is read as T, so T must match the contract of the serialized object.
            T cloned = ProtoBuf.Serializer.Deserialize<T>(stream);
            return cloned;
        }
        /// <summary>
        /// 같은 타입으로 복제 (타입 인자 생략용)
        /// </summary>
        public static T CloneUseProtobuf<T>(this T target)
        {
            return ((object)target).CloneUseProtobuf<T>();
        }
        /// <summary>
        /// 객체를 XML 문자열에서 변환후 반환
        /// </summary>
        /// <param name="data"></param>
        /// <param name="showMessage">에러표시 여부</param>
        /// <returns></returns>
        public static string ToXMLString(this object data, bool showMessage = true)
        {
            return iasm.Convert.ObjectToXMLString(data, showMessage);
        }
        public static byte[] SubString(this byte[] source, int Start, int Len)
        {
            // Same call as SubByte; both names return a byte range.
            return iasm.Convert.ByteSubString(source, Start, Len);
        }
        public static byte[] SubByte(this byte[] source, int Start, int Len)
        {
            return iasm.Convert.ByteSubString(source, Start, Len);
        }
        /// <summary>
        /// Object에 등록되어 있는 속성을 가져옴
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="PropertyName"></param>
        /// <param name="Value"></param>
        /// <returns></returns>
        /// <example>
        /// 동적 속성값 구하기
        /// FrmBase frmb= new FrmBase();
        /// MessageBox.Show(frmb.GetProperty("ProgramID").ToString());
        /// MessageBox.Show(frmb.ProgramID.ToString());
        ///  
        /// </example>
        public static bool SetProperty(this object obj, string PropertyName, object Value)
        {
            return iasm.Delegate.SetProperty(obj, PropertyName, Value);
        }
        /// <summary>
        /// Object에 등록되어 있는 속성을 가져옴
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="PropertyName"></param>
        /// <param name="Value"></param>
        /// <returns></returns>
        /// <example>
        /// 동적 속성값 구하기
        /// FrmBase frmb= new FrmBase();
        /// MessageBox.Show(frmb.GetProperty("ProgramID").ToString());
        /// MessageBox.Show(frmb.ProgramID.ToString());
        ///  
        /// </example>
        public static bool SetField(this object obj, string PropertyName, object Value)
        {
            return iasm.Delegate.SetField(obj, PropertyName, Value);
        }
            /// <summary>
            /// Object에 등록되어 있는 속성을 가져옴
            /// </summary>
            /// <param name="obj"></param>
            /// <param name="PropertyName"></param>
            /// <returns></returns>
            /// <example>
            /// 동적 속성값 구하기
            /// FrmBase frmb= new FrmBase();
            /// MessageBox.Show(frmb.GetProperty("ProgramID").ToString());
            /// MessageBox.Show(frmb.ProgramID.ToString());
            ///  
            /// </example>
        public static object GetProperty(this object obj, string PropertyName)
        {
            return iasm.Delegate.GetProperty(obj, PropertyName);
        }
        /// <summary>
        /// Object에 등록되어 있는 속성에 값을 넣음
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="PropertyName"></param>
        /// <param name="Value"></param>
        /// <returns></returns>
        /// <example>
        /// 동적 속성값 설정하기
        /// FrmBase frmb= new FrmBase();
        /// MessageBox.Show(frmb.GetProperty("ProgramID").ToString());
        /// MessageBox.Show(frmb.ProgramID.ToString());
        ///  
        /// </example>
        public static bool SetPropertyValue(this object obj, string PropertyName, object Value)
        {
            return iasm.Delegate.SetProperty(obj, PropertyName, Value);
        }
        /// <summary>
        /// Object에 등록되어 있는 속성에 값을 넣음
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="PropertyName"></param>
        /// <param name="Value"></param>
        /// <returns></returns>
        /// <example>
        /// 동적 속성값 설정하기
        /// FrmBase frmb= new FrmBase();
        /// MessageBox.Show(frmb.GetProperty("ProgramID").ToString());
        /// MessageBox.Show(frmb.ProgramID.ToString());
        ///  
        /// </example>
        public static bool SetPropertyValue(this object obj, System.Reflection.PropertyInfo fInfo, object Value)
        {
            return iasm.Delegate.SetProperty(obj, fInfo, Value);
        }
        /// <summary>
        /// Object에 등록되어 있는 필드에 값을 넣음
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="PropertyName"></param>
        /// <param name="Value"></param>
        /// <returns></returns>
        /// <example>
        /// 동적 필드값 설정하기
        /// FrmBase frmb= new FrmBase();
        /// MessageBox.Show(frmb.GetProperty("ProgramID").ToString());
        /// MessageBox.Show(frmb.ProgramID.ToString());
        ///  
        /// </example>
        public static bool SetFieldValue(this object obj, string PropertyName, object Value)
        {
            return iasm.Delegate.SetField(obj, PropertyName, Value);
        }
        /// <summary>
        /// Object에 등록되어 있는 속성을 가져옴
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="PropertyName"></param>
        /// <param name="Value"></param>
        /// <returns></returns>
        /// <example>
        /// 동적 속성값 구하기
        /// FrmBase frmb= new FrmBase();
        /// MessageBox.Show(frmb.GetProperty("ProgramID").ToString());
        /// MessageBox.Show(frmb.ProgramID.ToString());
        ///  
        /// </example>
        public static object GetPropertyValue(this object obj, string PropertyName)
        {
            return iasm.Delegate.GetProperty(obj, PropertyName);
        }
        /// <summary>
        /// Object에 등록되어 있는 속성을 가져옴
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="PropertyName"></param>
        /// <param name="Value"></param>
        /// <returns></returns>
        /// <example>
        /// 동적 속성값 구하기
        /// FrmBase frmb= new FrmBase();
        /// MessageBox.Show(frmb.GetProperty("ProgramID").ToString());
        /// MessageBox.Show(frmb.ProgramID.ToString());
        ///  
        /// </example>
        public static object GetPropertyValue(this object obj, System.Reflection.PropertyInfo fInfo)
        {
            return iasm.Delegate.GetProperty(obj, fInfo);
        }
            /// <summary>
            /// 함수 등록되어 있는 Object에 함수로 등록되어 있는 메소드를 실행 시킴
            /// </summary>
            /// <param name="obj"></param>
            /// <param name="MethodName"></param>
            /// <returns></returns>
            /// <example>
            /// frmb.InvokeMethod("RunSettings");
            /// frmb.InvokeMethod("ActivateApplication",
            ///                   new object[] {ProgID, appID, ngInterfaceKind.ppLowDevice, new frmADepthSetting() });
            ///  
            /// </example>
        public static bool InvokeMethod(this object obj, string MethodName)
        {
            return iasm.Delegate.InvokeMethod(obj, MethodName);
        }
        /// <summary>
        /// 함수 등록되어 있는 Object에 함수로 등록되어 있는 메소드를 실행 시킴
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="MethodName"></param>
        /// <returns></returns>
        /// <example>
        /// frmb.InvokeMethod("ActivateApplication",
        ///                   new object[] {ProgID, appID, ngInterfaceKind.ppLowDevice, new frmADepthSetting() });
        ///  
        /// </example>
        public static bool InvokeMethod(this object obj, string MethodName, params object[] Params)
        {
            return iasm.Delegate.InvokeMethod(obj, MethodName,Params);
        }
        public static string ToTrim(this object str, string FormatStr="")
        {
            // Null input returns an empty string.
            if (str == null) return "";
            return iasm.Convert.TypeConvertTrim(str, FormatStr);
        }
        /// <summary>
        /// 범용 코드 타입에 상관없이 문자화 양쪽 띄어쓰기 제거하고 소문자 처리
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        /// <example>
        /// 
        /// string temp = str.ToTrimLower();
        /// </example>
        public static string ToTrimLower(this object str)
        {
            return str.ToTrim().ToLower();
        }
        /// <summary>
        /// 범용 코드 타입에 상관없이 문자화 양쪽 띄어쓰기 제거하고 대문자 처리
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        /// <example>
        /// 
        /// string temp = str.ToTrimUpper()
        /// </example>
        public static string ToTrimUpper(this object str)
        {
            return str.ToTrim().ToUpper();
        }
        /// <summary>
        /// 범용 코드 타입에 상관없이 문자화 양쪽 띄어쓰기 제거하고
        /// 단어 시작마다 대문자 처리
        /// 
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        /// <example>
        /// 
        /// string temp = str.ToTrimUpperOne()
        /// </example>
        public static string ToTrimUpperOne(this object str)
        {
            // Lowercases first so only the first letter of each word ends up uppercase.
            string rtnStr = str.ToTrim().ToTrimLower();
            System.IO.StringWriter sw = new System.IO.StringWriter();
            bool blnnext = true;
            for (int i = 0; i < rtnStr.Length; i++)
            {
                string chkstr = rtnStr.Substring(i, 1);
                // Only a plain space starts a new word; tabs and other separators do not.
                if (chkstr == " ")
                {
                    blnnext = true;
                    sw.Write(chkstr);
                    continue;
                }
                if (blnnext == true)
                {
                    sw.Write(chkstr.ToUpper());
                    blnnext = false;
                    continue;
                }
                sw.Write(chkstr);
            }
            return sw.ToString();
        }
        /// <summary>
        /// 범용 코드 타입에 상관없이 Bool화 시켜줌
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        /// <example>
        /// 
        /// 
        /// </example>
        public static Boolean ToBool(this object str)
        {
            return iasm.Convert.ToBool(str);
        }
        /// <summary>
        /// 범용 코드가 No 인지 검증
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        /// <example>
        /// 
        /// string temp = str.isNaNOrInfinity();
        /// </example>
        public static bool isNaNOrInfinity(this float str)
        {
            // Both NaN and positive or negative infinity count as invalid.
            if (float.IsNaN(str) || float.IsInfinity(str))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 범용 코드가 No 인지 검증
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        /// <example>
        /// 
        /// string temp = str.isNaNOrInfinity();
        /// </example>
        public static bool isNaNOrInfinity(this double str)
        {
            if (double.IsNaN(str) || double.IsInfinity(str))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 범용 코드가 No 인지 검증
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        /// <example>
        /// 
        /// string temp = str.isNaNOrInfinity();
        /// </example>
        public static bool isNaNOrInfinity(this PointF str)
        {
            // The point is invalid if either coordinate is invalid.
            if (float.IsNaN(str.X) || float.IsInfinity(str.X) || float.IsNaN(str.Y) || float.IsInfinity(str.Y))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 범용 코드가 No 인지 검증
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        /// <example>
        /// 
        /// string temp = str.isNaNOrInfinity();
        /// </example>
        public static bool isNaNOrInfinity(this Type.SimplePointData str)
        {
            if (double.IsNaN(str.X) || double.IsInfinity(str.X) || double.IsNaN(str.Y) || double.IsInfinity(str.Y))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 범용 코드가 No 인지 검증
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        /// <example>
        /// 
        /// string temp = str.isNaNOrInfinity();
        /// </example>
        public static bool isNaNOrInfinity(this System.Windows.Point str)
        {
            if (double.IsNaN(str.X) || double.IsInfinity(str.X) || double.IsNaN(str.Y) || double.IsInfinity(str.Y))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 값이 NaN 이나 무한대이면 대신할 값을, 아니면 그 값을 반환
        /// </summary>
        public static double isNaNOrInfinity(this double str, double defaultValue)
        {
            return str.isNaNOrInfinity() ? defaultValue : str;
        }
        /// <summary>
        /// null 인지 식별
        /// </summary>
        public static bool IsNull(this object source)
        {
            return source == null;
        }
        /// <summary>
        /// null 이 아닌지 식별
        /// </summary>
        public static bool IsNotNull(this object source)
        {
            return source != null;
        }
        /// <summary>
        /// 값을 문자로 (배열은 AppendData 로 이어붙임, iasm.Convert.ToStringValue)
        /// </summary>
        public static string ToStringValue(this object Value, string AppendData = ",", string enterData = "\r\n")
        {
            return iasm.Convert.ToStringValue(Value, AppendData, enterData);
        }
        /// <summary>
        /// HwCommStruct 복사본 (iasm.Convert.CopyHwCommStruct)
        /// </summary>
        public static T CopyHwCommStruct<T>(this T source) where T : Type.HwCommStruct
        {
            return iasm.Convert.CopyHwCommStruct<T>(source);
        }
    }
}
