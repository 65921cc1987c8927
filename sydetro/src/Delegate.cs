/*
 * Reflection helpers that set fields and properties, read properties and call methods on any
 * object, either by member name or through an already resolved FieldInfo or PropertyInfo. A null
 * target gives false or null. So do a member the lookup cannot find and an exception thrown inside
 * the try blocks around the reflective calls. Name lookups try public members first. Fields and
 * methods then fall back to non-public instance members, but properties do not. The class keeps no
 * state, so every call resolves its member again.
 */
using System;
using System.Diagnostics;
using System.Reflection;

namespace sydetro {
    /// <summary>
    ///   리플렉션을 이용한 Object 제어 클래스 이들은 줄여서 델리게이트라는 표현을 쓴다. Reflection CompactFramework에
    ///   없는 기능이 있음.
    /// </summary>
    public class Delegate {
        /// <summary>
        /// 속성 변경
        /// </summary>
        public bool SetField(object obj, string PropertyName, object Value) {
            var result = false;
            if (obj is null) return result;

            System.Type m_Type = obj.GetType();
            // GetField(name) finds only public fields. The retry below adds private and protected
            // instance fields, but it still skips non-public static fields and private fields
            // declared in base classes.
            FieldInfo fi = m_Type.GetField(PropertyName);
            if (fi == null) {
                fi = m_Type.GetField(PropertyName, BindingFlags.NonPublic | BindingFlags.Instance);
            }

            if (fi != null) {
                try {
                    fi.SetValue(obj, Value);
                    result = true;
                } catch (Exception F) {
                    // A type mismatch or other SetValue failure is written to Trace, and the
                    // method returns false.
                    Trace.WriteLine(F.ToString());
                }
            }
            return result;
        }

        /// <summary>
        /// 필드 변경
        /// </summary>
        /// <param name="obj">개체</param>
        /// <param name="fInfo"></param>
        /// <param name="Value"></param>
        /// <returns></returns>
        public bool SetField(object obj, FieldInfo fInfo, object Value) {
            // The lookup is skipped here, so fInfo must come from obj's type. Otherwise SetValue
            // throws ArgumentException, which is traced and gives false.
            var result = false;
            if (obj is null) return result;
            if (fInfo != null) {
                try {
                    fInfo.SetValue(obj, Value);
                    result = true;
                } catch (Exception F) {
                    Trace.WriteLine(F.ToString());
                }
            }
            return result;
        }



        /// <summary>
        /// 속성 변경
        /// </summary>
        public bool SetProperty(object obj, string PropertyName, object Value) {
            var result = false;
            if (obj is null) return result;

            System.Type m_Type = obj.GetType();
            // Only public properties are searched here. Unlike SetField, there is no non-public
            // fallback, so a private property yields false.
            PropertyInfo fi = m_Type.GetProperty(PropertyName);
            if (fi != null) {
                #region 예외 처리




                // SetValue does not convert a short to a ushort property, or an int to a uint
                // property, and would throw. These branches convert first, so int 5 is stored as
                // 5u. A negative value makes Convert throw OverflowException outside any try, so
                // it reaches the caller instead of returning false.
                if (Value != null) {
                    if (fi.PropertyType == typeof(ushort) && Value.GetType() == typeof(short)) {
                        fi.SetValue(obj, Convert.ToUInt16(Value), null);
                        result = true;
                        return result;
                    }
                    if (fi.PropertyType == typeof(uint) && Value.GetType() == typeof(int)) {
                        fi.SetValue(obj, Convert.ToUInt32(Value), null);
                        result = true;
                        return result;
                    }
                    if (fi.PropertyType == typeof(ulong) && Value.GetType() == typeof(long)) {
                        fi.SetValue(obj, Convert.ToUInt64(Value), null);
                        result = true;
                        return result;
                    }
                }
                #endregion

                // Any other mismatch, or an exception from the setter, is swallowed without a
                // trace and leaves the result false.
                try {
                    fi.SetValue(obj, Value, null);
                    result = true;
                } catch (Exception) {
                }
            }
            return result;
        }

        /// <summary>
        /// 속성 변경
        /// </summary>
        public bool SetProperty(object obj, PropertyInfo fInfo, object Value) {
            var result = false;
            if (obj is null) return result;
            if (fInfo != null) {
                try {
                    fInfo.SetValue(obj, Value, null);
                    result = true;
                } catch (Exception) {
                }
            }
            return result;
        }




        /// <summary>
        /// 속성 가져오기, 가져오지 못하면 null을 반환 함
        /// </summary>
        /// <param name="obj">개체</param>
        /// <param name="PropertyName">이름</param>
        /// <returns></returns>
        public object GetProperty(object obj, string PropertyName) {
            object result = null;
            if (obj is null) return result;

            System.Type m_Type = obj.GetType();
            PropertyInfo fi = m_Type.GetProperty(PropertyName);
            if (fi != null) {
                try {
                    // A null result can mean a missing property, a failing getter or a property
                    // whose value really is null.
                    result = fi.GetValue(obj, null);
                } catch {
                }
            }
            return result;
        }

        /// <summary>
        /// 속성 가져오기, 가져오지 못하면 null을 반환 함
        /// </summary>
        /// <param name="obj">개체</param>
        /// <param name="fInfo">PropertyInfo</param>
        /// <returns></returns>
        public object GetProperty(object obj, PropertyInfo fInfo) {
            object result = null;
            if (obj is null) return result;

            if (fInfo != null) {
                try {
                    result = fInfo.GetValue(obj, null);
                } catch {
                }
            }
            return result;
        }

        /// <summary>
        /// 함수 실행
        /// </summary>
        /// <param name="obj">변경할 Class</param>
        /// <param name="MethodName">실행할 메서드명</param>
        /// <returns></returns>
        public bool InvokeMethod(object obj, string MethodName) {
            // Null arguments suit a method that takes no parameters.
            return InvokeMethod(obj, MethodName, null);
        }

        /// <summary>
        /// 함수 실행
        /// </summary>
        /// <param name="obj">변경할 Class</param>
        /// <param name="MethodName">실행할 메서드명</param>
        /// <returns></returns>
        public bool InvokeMethod(object obj, string MethodName, object[] Params) {
            var result = false;
            if (obj is null) return result;
            System.Type m_Type = obj.GetType();
            // This lookup uses the name alone, so an overloaded public method name throws
            // AmbiguousMatchException here, outside the try.
            MethodInfo fi = m_Type.GetMethod(MethodName);
            var isFailGetMathodPerPublic = false;
            // The loop runs at most twice. A failed public lookup triggers one non-public instance
            // lookup, and continue re-enters the loop only when that lookup succeeded, so the
            // second pass invokes the method.
            while (true) {
                if (fi != null) {
                    try {
                        // The method's return value is discarded, so true only means the call
                        // finished without an exception. Wrong argument counts and exceptions
                        // thrown inside the target are caught, and they are written to Debug only
                        // when Type.Var.DiagnosticsWrite is set.
                        fi.Invoke(obj, Params);
                        result = true;
                    } catch (Exception ex) {
                        if (Type.Var.DiagnosticsWrite) System.Diagnostics.Debug.WriteLine(MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                    }
                } else {
                    if (!isFailGetMathodPerPublic) {
                        fi = m_Type.GetMethod(MethodName, BindingFlags.NonPublic | BindingFlags.Instance);
                        isFailGetMathodPerPublic = true;
                        if (fi != null) {
                            continue;
                        }
                    }
                }
                break;
            }

            return result;
        }







    }

}
