/*
 * Saves and loads a model's reference settings as a protobuf file at the given path plus ".RRR".
 * ProBufFunc converts each ReferenceStruct list in ModelSetting's ReferenceComm and
 * PLCReferenceComm into RefComSettingEx lists, packs the eight lists into one RefComSettingExs,
 * and serializes it with protobuf-net; loading reverses these steps. After writing, SaveRefFile
 * empties those lists in the model, so the data is back in the model only after LoadRefFile. The
 * converters turn null input into empty objects or lists rather than null.
 */
using ProtoBuf;
using System.Collections.Generic;
using System.IO;
using sydetro;
using sydetro.Type;
using System.Windows;

namespace LibrarySolution
{
    /// <summary>
    /// Root message of the file. Each list keeps its field number, so the numbers must stay
    /// unchanged for existing files to load.
    /// </summary>
    [ProtoContract]
    [ProtoInclude(1, typeof(List<RefComSettingEx>))]
    public class RefComSettingExs
    {
        [ProtoMember(1)]
        public List<RefComSettingEx> ShapeReference { get; set; }
        [ProtoMember(2)]
        public List<RefComSettingEx> ObjectReference { get; set; }
        [ProtoMember(3)]
        public List<RefComSettingEx> CommomReference { get; set; }
        [ProtoMember(4)]
        public List<RefComSettingEx> ProjectReference { get; set; }
        [ProtoMember(5)]
        public List<RefComSettingEx> OtherReference { get; set; }

        [ProtoMember(6)]
        public List<RefComSettingEx> PLCBaseReference { get; set; }
        [ProtoMember(7)]
        public List<RefComSettingEx> PLCUIReference { get; set; }
        [ProtoMember(8)]
        public List<RefComSettingEx> PLCOtherReference { get; set; }
    }

    /// <summary>
    /// Wire form of ReferenceStruct. Both converters copy all twelve members, so a member added
    /// here must also be added to each converter.
    /// </summary>
    [ProtoContract]
    public class RefComSettingEx
    {
        [ProtoMember(1)]
        public string Key { get; set; }

        [ProtoMember(2)]
        public string Value1 { get; set; }

        [ProtoMember(3)]
        public string Value2 { get; set; }

        [ProtoMember(4)]
        public string Value3 { get; set; }

        [ProtoMember(5)]
        public bool IsEnable { get; set; }      //사용설정

        [ProtoMember(6)]
        public bool IsVisble { get; set; }      //화면 표시(On/Off)

        [ProtoMember(7)]
        public string Default { get; set; }     //기본값

        [ProtoMember(8)]
        public HwCommList<AuthUser> UserAuth { get; set; }              //사용자 권한

        [ProtoMember(9)]
        public HwCommList<int> RangeOrList { get; set; }            //범위 또는리스트

        [ProtoMember(10)]
        public HwCommList<string> ValueArray1 { get; set; }

        [ProtoMember(11)]
        public HwCommList<string> ValueArray2 { get; set; }

        [ProtoMember(12)]
        public HwCommList<string> ValueArray3 { get; set; }
    }

    public static class ProBufFunc
    {
        public static void Init()
        {
        }

        /// <summary>
        /// Builds a ReferenceStruct from one stored entry; a null entry gives a new, unfilled
        /// ReferenceStruct. protobuf-net writes nothing for an empty list and reads such a member
        /// back as null, so the four collections below are replaced with empty lists. UserAuth is
        /// copied as it is and may stay null.
        /// </summary>
        public static ReferenceStruct TransReferenceStruct(RefComSettingEx Value)
        {
            ReferenceStruct xx = new ReferenceStruct();
            if (Value != null)
            {
                xx.Key = Value.Key;
                xx.Value1 = Value.Value1;
                xx.Value2 = Value.Value2;
                xx.Value3 = Value.Value3;
                xx.IsEnable = Value.IsEnable;
                xx.IsVisble = Value.IsVisble;
                xx.Default = Value.Default;
                xx.UserAuth = Value.UserAuth;

                xx.RangeOrList = Value.RangeOrList;
                if (xx.RangeOrList == null)
                    xx.RangeOrList = new HwCommList<int>();
                xx.ValueArray1 = Value.ValueArray1;
                if (xx.ValueArray1 == null)
                    xx.ValueArray1 = new HwCommList<string>();
                xx.ValueArray2 = Value.ValueArray2;
                if (xx.ValueArray2 == null)
                    xx.ValueArray2 = new HwCommList<string>();
                xx.ValueArray3 = Value.ValueArray3;
                if (xx.ValueArray3 == null)
                    xx.ValueArray3 = new HwCommList<string>();

            }
            return xx;
        }
        /// <summary>
        /// Converts in order. A null list gives an empty one, and null entries become unfilled
        /// ReferenceStructs.
        /// </summary>
        public static HwCommList<ReferenceStruct> TransReferenceStruct(List<RefComSettingEx> Values)
        {
            HwCommList<ReferenceStruct> xx = new HwCommList<ReferenceStruct>();
            if (Values != null)
            {
                foreach (RefComSettingEx Value in Values)
                    xx.Add(TransReferenceStruct(Value));
            }
            return xx;
        }

        /// <summary>
        /// Reverse of TransReferenceStruct with the same null handling, so collections that are
        /// null here are stored as empty lists.
        /// </summary>
        public static RefComSettingEx TransRefComSettingEx(ReferenceStruct Value)
        {
            RefComSettingEx xx = new RefComSettingEx();
            if (Value != null)
            {
                xx.Key = Value.Key;
                xx.Value1 = Value.Value1;
                xx.Value2 = Value.Value2;
                xx.Value3 = Value.Value3;
                xx.IsEnable = Value.IsEnable;
                xx.IsVisble = Value.IsVisble;
                xx.Default = Value.Default;
                xx.UserAuth = Value.UserAuth;
                xx.RangeOrList = Value.RangeOrList;
                if (xx.RangeOrList == null)
                    xx.RangeOrList = new HwCommList<int>();
                xx.ValueArray1 = Value.ValueArray1;
                if (xx.ValueArray1 == null)
                    xx.ValueArray1 = new HwCommList<string>();
                xx.ValueArray2 = Value.ValueArray2;
                if (xx.ValueArray2 == null)
                    xx.ValueArray2 = new HwCommList<string>();
                xx.ValueArray3 = Value.ValueArray3;
                if (xx.ValueArray3 == null)
                    xx.ValueArray3 = new HwCommList<string>();
            }
            return xx;
        }
        public static List<RefComSettingEx> TransRefComSettingEx(List<ReferenceStruct> Values)
        {
            // HwCommList is returned through its List type.
            List<RefComSettingEx> xx = new HwCommList<RefComSettingEx>();
            if (Values != null)
            {
                foreach (ReferenceStruct Value in Values)
                    xx.Add(TransRefComSettingEx(Value));
            }
            return xx;
        }

        /// <summary>
        /// Writes all eight reference lists of AddData to Path + ".RRR" and then resets them in
        /// AddData. ReferenceComm must not be null; only PLCReferenceComm is created when missing.
        /// </summary>
        public static void SaveRefFile(ModelSetting AddData, string Path)
        {
            RefComSettingExs xx = new RefComSettingExs();
            xx.ShapeReference = TransRefComSettingEx(AddData.ReferenceComm.ShapeReference);
            xx.ObjectReference = TransRefComSettingEx(AddData.ReferenceComm.ObjectReference);
            xx.CommomReference = TransRefComSettingEx(AddData.ReferenceComm.CommomReference);
            xx.ProjectReference = TransRefComSettingEx(AddData.ReferenceComm.ProjectReference);
            xx.OtherReference = TransRefComSettingEx(AddData.ReferenceComm.OtherReference);

            // A model without PLC settings gets a new one, whose lists convert as empty when they
            // are null.
            if (AddData.PLCReferenceComm == null)
                AddData.PLCReferenceComm = new RefPLCComSetting();

            xx.PLCBaseReference = TransRefComSettingEx(AddData.PLCReferenceComm.PLCBaseReference);
            xx.PLCUIReference = TransRefComSettingEx(AddData.PLCReferenceComm.PLCUIReference);
            xx.PLCOtherReference = TransRefComSettingEx(AddData.PLCReferenceComm.PLCOtherReference);

            byte[] zz = null;
            using (MemoryStream stream = new MemoryStream())
            {
                Serializer.Serialize(stream, xx);
                zz = stream.ToArray();
            }
            // The file is written before the model's lists are emptied below, so a failure while
            // serializing or saving throws before any reference data is cleared.
            iasm.File.SaveBinary(Path + ".RRR", zz);



            // From here on the model holds only empty lists; a caller that needs the references
            // again must reload them with LoadRefFile.
            AddData.ReferenceComm.ShapeReference = new HwCommList<ReferenceStruct>();
            AddData.ReferenceComm.ObjectReference = new HwCommList<ReferenceStruct>();
            AddData.ReferenceComm.CommomReference = new HwCommList<ReferenceStruct>();
            AddData.ReferenceComm.ProjectReference = new HwCommList<ReferenceStruct>();
            AddData.ReferenceComm.OtherReference = new HwCommList<ReferenceStruct>();

            AddData.PLCReferenceComm = new RefPLCComSetting();
            AddData.PLCReferenceComm.PLCBaseReference = new HwCommList<ReferenceStruct>();
            AddData.PLCReferenceComm.PLCUIReference = new HwCommList<ReferenceStruct>();
            AddData.PLCReferenceComm.PLCOtherReference = new HwCommList<ReferenceStruct>();
        }

        /// <summary>
        /// Reads Path + ".RRR" and replaces all eight reference lists in AddData with the converted
        /// contents; a list missing from the file becomes empty. If the file is missing, a message
        /// box shows the model name, the ID and the path without the extension, and AddData is left
        /// unchanged.
        /// </summary>
        public static void LoadRefFile(ModelSetting AddData, string Path)
        {
            string pPath = Path + ".RRR";
            if (iasm.File.FileExist(pPath, true))
            {
                byte[] oData = iasm.File.OpenBinary(pPath, false);
                RefComSettingExs xx = null;
                using (var ms = new MemoryStream(oData))
                {
                    xx = Serializer.Deserialize<RefComSettingExs>(ms);
                    ms.Dispose();
                    ms.Close();
                }
                // A null result leaves the model's lists as they were.
                if (xx != null)
                {
                    AddData.ReferenceComm.ShapeReference = TransReferenceStruct(xx.ShapeReference);
                    AddData.ReferenceComm.ObjectReference = TransReferenceStruct(xx.ObjectReference);
                    AddData.ReferenceComm.CommomReference = TransReferenceStruct(xx.CommomReference);
                    AddData.ReferenceComm.ProjectReference = TransReferenceStruct(xx.ProjectReference);
                    AddData.ReferenceComm.OtherReference = TransReferenceStruct(xx.OtherReference);

                    // Created on demand, as in SaveRefFile, so the PLC lists have an object to
                    // hold them.
                    if (AddData.PLCReferenceComm == null)
                        AddData.PLCReferenceComm = new RefPLCComSetting();

                    AddData.PLCReferenceComm.PLCBaseReference = TransReferenceStruct(xx.PLCBaseReference);
                    AddData.PLCReferenceComm.PLCUIReference = TransReferenceStruct(xx.PLCUIReference);
                    AddData.PLCReferenceComm.PLCOtherReference = TransReferenceStruct(xx.PLCOtherReference);

                }
            }
            else
            {
                MessageBox.Show("참조파일이 존재 하지 않습니다. 관리자에게 문의 하세요. \r\n모델명 : " + AddData.ModelName + "\r\n모델번호 : " + AddData.ModelID.ToString() + "\r\n파일경로 : " + Path);
            }


        }
    }
}
