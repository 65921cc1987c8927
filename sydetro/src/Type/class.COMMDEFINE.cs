/*
 * Declares the EventArgs classes nested in COMMDEFINE, each carrying a product ID and usually a
 * target structure or code into a handler and an answer back out. Each constructor copies its
 * arguments into public members. The remaining members are outputs a handler writes back, such as
 * Result, isSuccess, isTransed, ValidateError or ErrorMessage. These outputs start at a default
 * value, so the code that raised the event can read them even when no handler changed them.
 */
using sydetro.Base;
using sydetro.Base.Extension;
using System;
using System.Collections.Generic;
using System.Data;
using System.Management;
using System.Windows.Forms;
using static sydetro.Type.COMMDEFINE;

namespace sydetro.Type
{
    public static partial class COMMDEFINE
    {
        public partial class CommCommandEventArgs : EventArgs
        {
            /// <summary>
            /// Stores the request and presets a failure: isSuccess is false and ErrorMessage holds
            /// a default text, so a caller that reads the result with no handler having run sees a
            /// failure with that message. m_ResultObject, m_MoreData and m_SendStruct are optional
            /// and default to null.
            /// </summary>
            public CommCommandEventArgs(string m_ProductID, HwCommStruct m_Target, HwCommType m_CommandType, ushort m_CommCode, byte[] m_SendData, ushort[] m_ReceiveCommCode, object m_ResultObject = null, object m_MoreData = null, HwCommStruct m_SendStruct = null)
            {
                ProductID = m_ProductID;
                // SendObject and Target both receive the same m_Target reference, so either name
                // reaches the same structure.
                SendObject = this.Target = m_Target;
                CommandType = m_CommandType;
                SendCommCode = m_CommCode;
                SendData = m_SendData;
                ReceiveCommCode = m_ReceiveCommCode;

                MoreData = m_MoreData;
                SendStruct = m_SendStruct;
                isSuccess = false;

                // The target's full type name is prefixed when a target exists; with a null target
                // the message begins with the space. The Korean text says the
                // COMMDEFINE_CommCommandEvent event is not implemented and an engineer must add
                // it.
                ErrorMessage = (m_Target != null ? m_Target.GetType().FullName : "") + " COMMDEFINE_CommCommandEvent 이벤트가 구현되지 않았습니다. 엔지니어가 추가해야 하는 상황입니다.";
                ResultObject = m_ResultObject;
            }
        }

        /// <summary>
        /// The field initialisers are always overwritten, because this constructor is the only one
        /// and it sets all four fields.
        /// </summary>
        public class HwSaveChangedArgs : EventArgs
        {
            public string ProductID = default;
            public HwCommStruct Target = null;
            public bool DoHistory = true;
            public int targetVersion = 0;
            public HwSaveChangedArgs(string m_ProductID, HwCommStruct m_Target, bool m_DoHistory, int m_targetVersion)
            {
                ProductID = m_ProductID;
                Target = m_Target;
                DoHistory = m_DoHistory;
                targetVersion = m_targetVersion;
            }
        }
        /// <summary>
        /// Carries a product ID and a ushort code in and a string Result out. Result starts empty,
        /// so an unanswered request yields "" rather than null.
        /// </summary>
        public class CommCodeNameArgs : EventArgs
        {
            public string ProductID = default;
            public ushort Code = default;
            public string Result = "";
            public CommCodeNameArgs(string m_ProductID, ushort m_Code)
            {
                ProductID = m_ProductID;
                Code = m_Code;
            }
        }

        /// <summary>
        /// Same shape as CommCodeNameArgs, with its own string Result that also starts empty.
        /// </summary>
        public class CommCodeDescArgs : EventArgs
        {
            public string ProductID = default;
            public ushort Code = default;
            public string Result = "";
            public CommCodeDescArgs(string m_ProductID, ushort m_Code)
            {
                ProductID = m_ProductID;
                Code = m_Code;
            }
        }

        /// <summary>
        /// Result starts false, so the answer is false unless a handler sets it to true.
        /// </summary>
        public class isErrorPacketArgs : EventArgs
        {
            public string ProductID = default;
            public ushort Code = default;
            public bool Result = false;
            public isErrorPacketArgs(string m_ProductID, ushort m_Code)
            {
                ProductID = m_ProductID;
                Code = m_Code;
            }
        }

        /// <summary>
        /// Result is a nullable int that stays null until a handler stores a length, which lets the
        /// caller tell no answer apart from a length of 0. ShowErrorMessage starts false and is not
        /// set by the constructor.
        /// </summary>
        public class GetPropertyLengthEventArgs : EventArgs
        {
            public string ProductID;
            public TextBoxExSimple PropertyData = null;
            public int? Result = null;
            public bool ShowErrorMessage = false;
            public int targetVersion = 0;
            public ByteControl bb;
            public GetPropertyLengthEventArgs(string m_ProductID, TextBoxExSimple m_PropertyData, int m_targetVersion, ByteControl m_bb)
            {
                ProductID = m_ProductID;
                PropertyData = m_PropertyData;
                targetVersion = m_targetVersion;
                bb = m_bb;
            }
        }
        /// <summary>
        /// Default is kept apart from Result. Result stays null until a handler assigns it, and the
        /// constructor never copies Default into it.
        /// </summary>
        public class GetPropertyValueEventArgs : EventArgs
        {
            public string ProductID = default;
            public HwCommStruct Target = default;
            public TextBoxExSimple PropertyData = default;
            public object Default = default;
            public object Result = null;
            public GetPropertyValueEventArgs(string m_ProductID, HwCommStruct m_Target, TextBoxExSimple m_PropertyData, object m_Default)
            {
                ProductID = m_ProductID;
                Target = m_Target;
                PropertyData = m_PropertyData;
                Default = m_Default;
            }
        }

        public class DBWorkEventArgs : EventArgs
        {
            public string ProductID = default;
            public HwCommStruct Target = null;
            public HwCommType CommandType = HwCommType.None;
            public ushort SendCommCode = 0;
            public int targetVersion = 0;
            /// <summary>
            /// Starts as an empty list, so AddData is not null after construction. The constructor
            /// replaces it only with a non-null m_AddData, keeping the caller's list reference
            /// rather than a copy.
            /// </summary>
            public List<NameValue> AddData = new List<NameValue>();
            public string Where = "";
            public DBWorkEventArgs(string m_ProductID, HwCommStruct m_Target, HwCommType m_CommandType, ushort m_CommCode, int m_targetVersion, List<NameValue> m_AddData = null, string m_Where = "")
            {
                ProductID = m_ProductID;
                Target = m_Target;
                CommandType = m_CommandType;
                SendCommCode = m_CommCode;
                targetVersion = m_targetVersion;
                Where = m_Where;
                if (m_AddData != null) AddData = m_AddData;
            }
        }

        /// <summary>
        /// The constructor takes PropertyData first and never sets Target, which stays null unless
        /// assigned later. isTransed starts false and is the handler's output.
        /// </summary>
        public class DefaultTypeTransArgs : EventArgs
        {
            public string ProductID = default;
            public HwCommStruct Target = null;
            public TextBoxExSimple PropertyData = null;
            public ushort StructID = default;
            public int targetVersion = 0;
            public System.Type TargetType = null;

            public bool isTransed = false;
            public DefaultTypeTransArgs(TextBoxExSimple m_PropertyData, string m_ProductID, ushort m_StructID, int m_targetVersion, System.Type _TargetType)
            {
                ProductID = m_ProductID;
                PropertyData = m_PropertyData;
                StructID = m_StructID;
                targetVersion = m_targetVersion;
                TargetType = _TargetType;
            }
        }


        /// <summary>
        /// Only ProductID, Target, WorkingFlag and PassingData come from the constructor.
        /// ValidateError starts false, and ErrorMessage and GetErrorItemList start null, left for a
        /// handler to fill.
        /// </summary>
        public class ManualValidatingArgs : EventArgs
        {
            public string ProductID;
            public HwCommStruct Target;
            public int WorkingFlag;
            public object[] PassingData;
            public bool ValidateError;
            public string ErrorMessage;
            /// <summary>Error items of this target's check, kept by the handler (a list of its own item type).</summary>
            public object GetErrorItemList;
            public ManualValidatingArgs(string m_ProductID, HwCommStruct m_Target, int _WorkingFlag, object[] _PassingData)
            {
                ProductID = m_ProductID;
                Target = m_Target;
                WorkingFlag = _WorkingFlag;
                PassingData = _PassingData;
            }
        }
    }
}
