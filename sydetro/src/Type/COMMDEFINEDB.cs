/*
 * Writes the field values of a hardware packet structure (HwCommStruct) to a database table, and
 * optionally to a history table, through SqlCommander objects that a caller-supplied factory
 * returns. The two short AutoHwDBWorking overloads fill in defaults and forward to the full
 * overload. The full overload builds one command per table and fills its columns through the
 * recursive AutoHwDBAddData. Before each execute it raises the static BeforeSaveDB event, whose
 * handlers can add to the command or cancel the save. The return value counts successful executes,
 * so it is between 0 and 2.
 */
using static sydetro.iasm;
using System;
using System.Collections.Generic;
using System.Data;

namespace sydetro.Type
{
    /// <summary>
    /// 프로젝트 공용으로 사용하는 Define 정의
    /// </summary>
    public static class COMMDEFINEDB
    {
        /// <summary>
        /// DB에 기록하기 전에 호출되는 이벤트
        /// <br>사전에 필요한 데이터를 추가하거나, 취소를 시킬 수 있다.</br>
        /// </summary>
        public static event EventHandler<BeforeSaveDBArgs> BeforeSaveDB;
        /// <summary>
        ///  DB에 기록하기 전에 호출되는 이벤트
        /// </summary>
        public static void OnBeforeSaveDB(BeforeSaveDBArgs e)
        {
            // The event is static, so there is no sender object and null is passed as the sender.
            if (BeforeSaveDB != null)
                BeforeSaveDB(null, e);
        }
        /// <summary>
        /// BeforeSaveDB 이벤트 Args
        /// <br>Media DB에 저장하기 전에 동작하는 이벤트</br>
        /// </summary>
        public class BeforeSaveDBArgs : EventArgs
        {
            /// <summary>
            /// 프로젝트명
            /// </summary>
            public string ProductID;
            /// <summary>
            /// 원본데이터
            /// </summary>
            public HwCommStruct Target;
            /// <summary>
            /// 작업유형
            /// </summary>
            public HwCommType CommandType;
            /// <summary>
            /// 작업 SqlCommand
            /// <br>instance 생성에 계약해서 넘어옴, 넘어오지 않았다면 null</br>
            /// </summary>
            public SqlCommander cmd = null;
            /// <summary>
            /// 현재 작업명
            /// </summary>
            public string TableName = "";
            /// <summary>
            /// 타겟 버전
            /// </summary>
            public int targetVersion = 0;
            /// <summary>
            /// 저장 작업 취소
            /// </summary>
            public bool isCancle = false;

            /// <summary>
            /// BeforeSaveDB 이벤트 Args
            /// <br>Media DB에 저장하기 전에 동작하는 이벤트</br>
            /// </summary>
            public BeforeSaveDBArgs(string m_ProductID, HwCommStruct m_Target, HwCommType m_CommandType, SqlCommander m_cmd, int m_targetVersion, string m_TableName)
            {
                // Handlers get this same instance, and the caller reads isCancle back from it
                // after the event returns. Handlers can therefore cancel the save, or add columns
                // through cmd, before it runs.
                ProductID = m_ProductID;
                Target = m_Target;
                CommandType = m_CommandType;
                cmd = m_cmd;
                targetVersion = m_targetVersion;
                TableName = m_TableName;

            }
        }
        /// <summary>
        /// Hardware OutPacket를 DB에 자동으로 기록하기 위한 처리
        /// </summary>
        public static int AutoHwDBWorking(Func<string, CommanderType, SqlCommander> NewCommader, HwCommStruct Target)
        {
            // Defaults used here: command type C1, send code 0, the version taken from the target
            // itself, and no extra columns.
            return AutoHwDBWorking(NewCommader, Target, HwCommType.C1, 0, Target.Version, null);
        }
        /// <summary>
        /// Hardware OutPacket를 DB에 자동으로 기록하기 위한 처리<br/>
        /// </summary>
        public static int AutoHwDBWorking(Func<string, CommanderType, SqlCommander> NewCommader, COMMDEFINE.DBWorkEventArgs e)
        {
            // Unpacks the event args into the full overload's parameters.
            return AutoHwDBWorking(NewCommader, e.Target, e.CommandType, e.SendCommCode, e.targetVersion, e.AddData);
        }
        /// <summary>
        /// Hardware OutPacket를 DB에 자동으로 기록하기 위한 처리<br/>
        /// </summary>
        public static int AutoHwDBWorking(Func<string, CommanderType, SqlCommander> NewCommader, HwCommStruct Target, HwCommType CommandType, ushort SendCommCode, int targetVersion = 0, List<NameValue> AddData = null)
        {
            // Each successful execute (main table, history table) adds one, so 0 means nothing was
            // written.
            int re = 0;
            // When CanDBWork is false, the method returns 0 before the factory is ever called.
            if (!Target.CanDBWork)
                return re;
            int idx = 0;
            // The main table is written only when a table name is set and the automation mode is
            // not None.
            if (Target.TableName != "" && Target.UseDBAutomation != HwDBAutomation.None)
            {
                CommanderType cType = CommanderType.IUD;
                cType = CommanderType.IUD;
                SqlCommander cmd;
                // The factory is tried at most three times. If it returns null on the third try,
                // the method returns the current count.
                while (true)
                {
                    cmd = NewCommader.Invoke(Target.TableName, cType);
                    if (cmd != null) break;
                    idx++;
                    if (idx >= 3)
                        return re;
                }


                // Each top-level property is added with an empty prefix, so its column name is
                // just its Field name.
                for (int i = 0; i < Target.AllProperty.Count; i++)
                {
                    var item = Target.AllProperty[i];
                    AutoHwDBAddData(Target, cmd, item, "");
                }

                // In UseOccurTable mode the Where text is set to "count(1)" and no key fields are
                // added.
                if (Target.UseDBAutomation == HwDBAutomation.UseOccurTable)
                {
                    cmd.Where = "count(1)";
                }
                else if (Target.UseDBAutomation == HwDBAutomation.UseKeyField)
                {
                    // Blank key names are skipped. Every other name becomes a where field for the
                    // IUD command.
                    for (int i = 0; i < Target.KeyProperty.Length; i++)
                    {
                        if (Target.KeyProperty[i].ToTrim() == "")
                            continue;
                        cmd.AddWhereField(Target.KeyProperty[i]);
                    }
                }
                // Extra name/value pairs are added after all structure columns.
                if (AddData != null)
                {
                    for (int i = 0; i < AddData.Count; i++)
                        cmd.Add(AddData[i].Name, AddData[i].Value);
                }
                // The args are built after the command is fully populated, so handlers see every
                // column.
                var Args = new BeforeSaveDBArgs(Target.ProductID, Target,
                                CommandType, cmd, targetVersion, Target.TableName);
                // 저장이전 다른 작업을 할 수 있게 Event 화 시킨다.
                OnBeforeSaveDB(Args);
                if (!Args.isCancle)
                {
                    // The count goes up only when ExecuteEx reports success. A cancelled save
                    // counts as zero.
                    var rzt = cmd.ExecuteEx(true);
                    if (rzt.isSuccess)
                    {
                        re++;
                    }
                }

            }
            // The history write does not depend on the main block. It still runs when the main
            // table is skipped, cancelled, or fails.
            if (Target.UseHistory && Target.TableHistoryName != "")
            {
                SqlCommander cmd;
                while (true)
                {
                    // History rows always use an Insert command. The idx counter is shared with
                    // the loop above. For example, if the main command needed two attempts (idx
                    // 2), one more attempt is allowed here.
                    cmd = NewCommader.Invoke(Target.TableHistoryName, CommanderType.Insert);

                    if (cmd != null) break;
                    idx++;
                    if (idx >= 3)
                        return re;
                }


                // The history row gets the same flattened columns as the main table.
                for (int i = 0; i < Target.AllProperty.Count; i++)
                {
                    var item = Target.AllProperty[i];
                    AutoHwDBAddData(Target, cmd, item, "");
                }
                if (AddData != null)
                {
                    for (int i = 0; i < AddData.Count; i++)
                        if (cmd != null)
                            cmd.Add(AddData[i].Name, AddData[i].Value);
                }
                // The args carry TableHistoryName, so a handler can tell this call apart from the
                // main-table call.
                var Args = new BeforeSaveDBArgs(Target.ProductID,
                Target, CommandType, cmd, targetVersion, Target.TableHistoryName);
                // 저장이전 다른 작업을 할 수 있게 Event 화 시킨다.
                OnBeforeSaveDB(Args);
                if (!Args.isCancle)
                {
                    if (cmd != null)
                    {
                        var rzt = cmd.ExecuteEx(true);
                        if (rzt.isSuccess)
                        {
                            re++;
                        }
                    }
                }
            }

            return re;
        }
        /// <summary>
        /// HwCommStruct 구조체의 값을 DB에 기록하기 위해서 구조를 만듬
        /// </summary>
        /// <param name="Target">원본 데이터 IN</param>
        /// <param name="cmd">쿼리 정보</param>
        /// <param name="prop">비교할 필드의 텍스트 박스</param>
        /// <param name="AddLeftName">필드명이 중복할때 왼쪽에 명칭을 추가</param>
        private static void AutoHwDBAddData(HwCommStruct Target,
            SqlCommander cmd, TextBoxExSimple prop, string AddLeftName)
        {
            // This is called recursively for nested structures, building column names by
            // prefixing. For example, field Temp inside structure field Sensor becomes
            // Sensor_Temp. Inside the second element of an array field Ch it becomes Ch2_Temp.
            if (Target == null)
                return;
            if (cmd == null)
                return;
            var fieldName = AddLeftName + prop.Field;
            var type = prop.SourceType.Type;
            ///1. 원본에 값을 가져옴
            var value1 = Target.GetPropertyValue(prop.Field);
            if (prop.VarType == InputVarType.Structure)
            {
                /// CommStruct 배열 인 경우
                if (prop.SourceType.Type.IsArray)
                {
                    // If the value is not enumerable, for example null, no columns are added for
                    // this field.
                    var elements = value1 as System.Collections.IEnumerable;
                    if (elements != null)
                    {
                        int idx = 0;
                        // 배열 Loop
                        foreach (var element in elements)
                        {
                            // Every element must be an HwCommStruct; otherwise the cast throws.
                            var _item = (HwCommStruct)element;
                            for (int b1 = 0; b1 < _item.AllProperty.Count; b1++)
                            {
                                var SubItem = _item.AllProperty[b1];
                                // The element index is 1-based in the prefix, so the first element
                                // produces Name1_.
                                AutoHwDBAddData(_item, cmd, SubItem, fieldName + (idx + 1).ToString() + "_");
                            }
                            idx++;
                        }
                    }
                }
                /// CommStruct 인 경우
                else
                {
                    // The value must be a non-null HwCommStruct, because its properties are walked
                    // right after the cast.
                    var _item = (HwCommStruct)value1;
                    for (int b1 = 0; b1 < _item.AllProperty.Count; b1++)
                    {
                        var SubItem = _item.AllProperty[b1];
                        AutoHwDBAddData(_item, cmd, SubItem, fieldName + "_");
                    }
                }
            }
            else
            {
                /// 배열인 경우
                if (prop.SourceType.Type.IsArray)
                {
                    var StringSize = prop.DBArrayisStringSize;
                    var TypeCount = prop.TypeArrayCount;
                    // When neither size is set, StringSize becomes 200. This forces the
                    // joined-string path below.
                    if (StringSize == 0 && TypeCount == 0) StringSize = 200;
                    var elements = value1 as System.Collections.IEnumerable;
                    // Either all elements go into one joined column, or, when only TypeArrayCount
                    // is set, each element gets its own column. For example, int[]{1,2,3} with
                    // TypeArrayCount 3 and StringSize 0 gives Field_1, Field_2 and Field_3.
                    if (StringSize > 0 || TypeCount == 0)
                    {
                        var sw = new System.IO.StringWriter();
                        if (elements != null)
                        {
                            foreach (var element in elements)
                            {
                                // Var.spField is written after every element, including the last.
                                sw.Write(element.ToTrim(""));
                                sw.Write(Var.spField);
                            }
                        }
                        // A null array still adds this column, with an empty string. The joined
                        // text is passed through RemoveRight with the separator before it is
                        // stored.
                        cmd.Add(fieldName, sw.ToString().RemoveRight(Var.spField));
                    }
                    else
                    {
                        if (elements != null)
                        {
                            int idx = 0;
                            foreach (var element in elements)
                            {
                                // Per-element column names use an underscore and a 1-based index.
                                cmd.Add(fieldName + "_" + (idx + 1).ToString(), element.ToString());
                                idx++;
                            }
                        }
                    }
                }
                else
                {
                    // IntagerX fields are always stored through ToInteger, whatever their source
                    // type.
                    if (prop.VarType == InputVarType.IntagerX)
                    {
                        if (cmd != null)
                            cmd.Add(fieldName, value1.ToInteger());
                    }
                    else
                    {
                        // Types are checked in this order. A type that matches none of the
                        // branches adds no column.
                        if (type == typeof(DateTime))
                        {
                            cmd.Add(fieldName, value1.ToDateTime());
                        }
                        else if (type == typeof(byte))
                        {
                            // The integer is narrowed to byte and then widened back to int, so in
                            // the default unchecked context 300 is stored as 44.
                            cmd.Add(fieldName, (int)(byte)value1.ToInteger());
                        }
                        else if (type == typeof(bool))
                        {
                            cmd.Add(fieldName, value1.ToBool());
                        }
                        else if (Identify.isNumberic_Jongsu_Field(type))
                        {
                            // Types accepted by isNumberic_Jongsu_Field are stored through
                            // ToInteger.
                            cmd.Add(fieldName, value1.ToInteger());
                        }
                        else if (Identify.isNumberic_Silsu_Field(type))
                        {
                            cmd.Add(fieldName, value1.ToDouble());
                        }
                        else if (type == typeof(string))
                        {
                            // Strings are stored through ToTrim with an empty-string argument.
                            cmd.Add(fieldName, value1.ToTrim(""));
                        }
                    }
                }
            }
        }
    }
}
