/*
 * Defines a protobuf-contract message, struct ID 2000, whose only payload is a one-byte result
 * code. It is either built empty with ResultCode set afterwards, or built with the code passed to
 * the second constructor. InitProperty puts the code back to 0 and then clears change tracking.
 * MakeProperty fills AllProperty with this type's property metadata from COMMCODEINFO.
 */
using System;
using System.ComponentModel;

using sydetro;
using sydetro.Wpf.Tool.UI;


using sydetro.Wpf.Tool;
using System.CodeDom;




using System.Windows;
using System.Windows.Controls;
using sydetro.Base.Socket;
using sydetro.Type;
using ProtoBuf;

namespace LibrarySolution
{
    [Serializable]
    [ProtoContract]
    public class Comm_FileReceiveComplte : HwCommStruct
    {
        public Comm_FileReceiveComplte()
        {
            StructID = 2000;
            ProductID = "SmartDesigner";
            StructVariable = "Comm_FileReceiveComplte";
            StructName = "Comm_FileReceiveComplte";
            StructDescription = "";
            Version = 1;
            UseDBAutomation = HwDBAutomation.NOT_USE;
            TableName = "";
            UseHistory = false;

        }
        /// <summary>
        /// Sets the same ID, product, name, description and version as the default constructor,
        /// then writes the given code straight into the backing field.
        /// </summary>
        public Comm_FileReceiveComplte(byte m_ResultCode)
        {
            StructID = 2000;
            ProductID = "SmartDesigner";
            StructName = "Comm_FileReceiveComplte";
            StructDescription = "";
            Version = 1;
            _ResultCode = m_ResultCode;
        }



        private byte _ResultCode = 0;






        /// <summary>
        /// ProtoMember 1 with IsRequired makes protobuf-net serialize the code even when it is 0,
        /// so a zero result is still written.
        /// </summary>
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(1, IsRequired = true)]
        public byte ResultCode
        {
            get { return this._ResultCode; }
            set
            {
                if (this._ResultCode != value)
                {

                    this._ResultCode = value;

                }
            }
        }



        public override void InitProperty()
        {
            _ResultCode = 0;



            ClearChanged();
        }

        protected override void MakeProperty()
        {
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(Comm_FileReceiveComplte));
        }










    }
}
