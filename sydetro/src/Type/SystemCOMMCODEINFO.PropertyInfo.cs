using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using ProtoBuf;

namespace sydetro.Type
{
    public static partial class SystemCOMMCODEINFO
    {
        #region Property 정보 생성

        /// <summary>
        /// SW 형식(FullName)별 기본 변환 종류. 배열/List는 요소 형식의 배열로 찾는다.
        /// </summary>
        private static readonly Dictionary<string, HwTransID> DefaultTransIDs = new Dictionary<string, HwTransID> {
            { "System.Byte", HwTransID.BYTE_TO_BYTE }, { "System.Byte[]", HwTransID.BYTES_TO_BYTES },
            { "System.Boolean", HwTransID.BOOL_TO_BYTE }, { "System.Boolean[]", HwTransID.BOOLARRAY_TO_BYTE },
            { "System.String", HwTransID.STRING_TO_STRING }, { "System.String[]", HwTransID.STRINGARRAY_TO_STRINGARRAY },
            { "System.Int16", HwTransID.SHORT_TO_SHORT }, { "System.Int16[]", HwTransID.SHORTARRRAY_TO_SHORTARRAY },
            { "System.UInt16", HwTransID.USHORT_TO_USHORT }, { "System.UInt16[]", HwTransID.USHORTARRRAY_TO_USHORTARRAY },
            { "System.Int32", HwTransID.INT_TO_INT }, { "System.Int32[]", HwTransID.INTARRAY_TO_INTARRAY },
            { "System.UInt32", HwTransID.UINT_TO_UINT }, { "System.UInt32[]", HwTransID.UINTARRAY_TO_UINTARRAY },
            { "System.UInt64", HwTransID.ULONG_TO_ULONG },
            { "System.Single", HwTransID.FLOAT_TO_FLOAT }, { "System.Single[]", HwTransID.FLOATARRAY_TO_FLOATARRAY },
            { "System.Double", HwTransID.DOUBLE_TO_DOUBLE }, { "System.Double[]", HwTransID.DOUBLEARRAY_TO_DOUBLEARRAY },
            { "System.DateTime", HwTransID.DATETIME_TO_LONG },
            { "System.Drawing.Color", HwTransID.COLOR_TO_INT }, { "System.Drawing.Color[]", HwTransID.COLORARRAY_TO_INTARRAY },
            { "System.Windows.Thickness", HwTransID.TICKNESS_TO_DOUBLE4 },
            { "System.Windows.Media.Media3D.Point3D", HwTransID.POINT3D_TO_DOUBLE3 }, { "System.Windows.Media.Media3D.Point3D[]", HwTransID.POINT3DARRAY_TO_DOUBLE3ARRAY },
            { "System.Windows.Media.Media3D.Vector3D", HwTransID.VECTOR3D_TO_DOUBLE3 },
            { "sydetro.Type.NameValue[]", HwTransID.NAMEVALUEARRAY_TO_BYTES }, { "sydetro.Type.NameBytes[]", HwTransID.NAMEBYTESARRAY_TO_BYTES } };

        /// <summary>
        /// Holder의 "AllProperty_" + 클래스명 목록이 비어 있으면 처음 요청될 때 만든다.
        /// </summary>
        public static void FillPropertyInfo(System.Type Holder, System.Type ClassType)
        {
            // The field name is "AllProperty_" plus the class's short name, so a ClassType named
            // Foo looks for "AllProperty_Foo". GetField(string) finds only public fields, and when
            // none matches the call does nothing. GetValue(null) reads the field as static.
            FieldInfo field = Holder.GetField("AllProperty_" + ClassType.Name);
            // The list is built only while the field is null. Once it is set, later calls keep it
            // and never rebuild it.
            if (field != null && field.GetValue(null) == null) field.SetValue(null, MakePropertyInfo(ClassType));
        }

        /// <summary>
        /// 클래스의 [ProtoMember] Property를 Tag 순서로 통신 필드 정보로 만든다.
        /// </summary>
        public static List<TextBoxExSimple> MakePropertyInfo(System.Type ClassType)
        {
            List<TextBoxExSimple> lst = new List<TextBoxExSimple>();
            // Only public instance properties carrying [ProtoMember] are kept, and they are
            // ordered by Tag. OrderBy is stable, so properties with equal Tags keep the order
            // GetProperties returned.
            var props = ClassType.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Select(p => new { Info = p, Member = p.GetCustomAttribute<ProtoMemberAttribute>() })
                .Where(p => p.Member != null).OrderBy(p => p.Member.Tag);
            foreach (var p in props)
            {
                System.Type type = p.Info.PropertyType;
                // 배열/List 이면 요소 형식
                System.Type item = type.IsArray ? type.GetElementType() : (type.IsGenericType && typeof(IList).IsAssignableFrom(type) ? type.GetGenericArguments()[0] : null);
                // The List test requires the non-generic IList. A generic type that is not such a
                // list, for example Nullable<int>, stays as its own type, and its FullName matches
                // no DefaultTransIDs key.
                System.Type one = item ?? type;
                bool isArray = item != null;

                InputVarType varType = InputVarType.NormalData;
                HwTransID id = HwTransID.UNKNOWN;
                string hwTypeName = one.Name;
                int hwLength = 0;
                HwTypeTransCode code = null;
                // HwCommStruct is tested before the enum and table checks, and no trans code is
                // fetched for it. Such a field keeps its CLR short name, length 0 and
                // InputMode.Custom.
                if (typeof(HwCommStruct).IsAssignableFrom(one))
                {
                    varType = InputVarType.ClassData;
                    id = isArray ? HwTransID.CLASSARRAY : HwTransID.CLASS;
                }
                else if (one.IsEnum)
                {
                    varType = InputVarType.EnumData;
                    // 값의 범위에 맞는 크기 (1, 2, 4 byte)
                    long max = Enum.GetValues(one).Cast<object>().Select(v => System.Convert.ToInt64(v)).DefaultIfEmpty(0).Max();
                    // For example, a largest value of 200 gives 1 byte, 300 gives 2 bytes and
                    // 70000 gives 4 bytes.
                    hwLength = max <= byte.MaxValue ? 1 : (max <= ushort.MaxValue ? 2 : 4);
                    if (hwLength == 1) id = isArray ? HwTransID.ENUMARRAY_TO_BYTEARRAY : HwTransID.ENUM_TO_BYTE;
                    else if (hwLength == 2) id = isArray ? HwTransID.ENUMARRAY_TO_USHORTARRAY : HwTransID.ENUM_TO_USHORT;
                    else id = isArray ? HwTransID.ENUMARRAY_TO_UINTARRAY : HwTransID.ENUM_TO_UINT;
                    code = COMMDEFINE.GetTransData(id, hwLength);
                }
                else
                {
                    // The key is the element FullName plus "[]" for arrays and Lists alike. A
                    // List<int> therefore looks up "System.Int32[]" and gets INTARRAY_TO_INTARRAY.
                    // On a miss TryGetValue writes default(HwTransID) into id and code stays null.
                    // The table has no "System.UInt64[]" key, so ulong collections miss.
                    if (DefaultTransIDs.TryGetValue(one.FullName + (isArray ? "[]" : ""), out id)) code = COMMDEFINE.GetTransData(id);
                }
                if (code != null)
                {
                    hwTypeName = code.HwType;
                    // The trans code's type name and length replace the defaults. For enums this
                    // also replaces the length computed from the values.
                    hwLength = code.HwLength;
                }
                // 배열 여부는 HwTypeName의 "[]"로 판별된다 (COMMDEFINE.isArrayType)
                if (isArray && !hwTypeName.EndsWith("[]")) hwTypeName += "[]";

                CategoryAttribute category = p.Info.GetCustomAttribute<CategoryAttribute>();
                DescriptionAttribute desc = p.Info.GetCustomAttribute<DescriptionAttribute>();
                // A missing Category or Description attribute becomes the empty string.
                lst.Add(new TextBoxExSimple(category != null ? category.Category : "", p.Info.Name, 0, p.Info.Name, desc != null ? desc.Description : "", "",
                    varType, type, hwTypeName, hwLength, 0, 0,
                    code != null ? code.TextInputMode : (varType == InputVarType.ClassData ? InputMode.Custom : InputMode.Normal),
                    HwCommRW.HwReadWrite, id, "", null, true, false, code != null ? code.DefaultValue : "", null, 80, 350, p.Info));
            }
            // A class with no [ProtoMember] properties yields an empty list, not null.
            return lst;
        }

        #endregion
    }
}
