/*
 * Defines four protobuf-serializable structures derived from HwCommStruct. ObjectLibrary holds a
 * list of GraphicsCommStruct items with a file path, width and height, and ObjectLibraryInfo holds
 * a list of ObjectList items and a key. ObjectLibraryTreeview holds a list of ObjTreeviewitem
 * nodes, and each node nests further nodes in its own Children list to form a tree. Scalar setters
 * use the compare, ChangeObjectDetail, SetChanged, store sequence. Lists start null; InitProperty
 * creates them with the owning structure passed in and a PropertiChange callback that reports
 * edits to their contents as a change of the list property.
 */
using System;
using System.ComponentModel;
using sydetro.Base;
using sydetro.Type;
using ProtoBuf;

//포함된 네임스페이스 없는 구조체 정보.

namespace LibrarySolution
{
   //-- HwCommStruct.
   [Serializable()]
    [ProtoContract()] //-- 프로토콜 버퍼
    public class ObjectLibrary : HwCommStruct
    {
        #region 속성
       

        /// <summary>
        /// ctor
        /// </summary>
        public ObjectLibrary()
        {
            // The StructIDs in these files run from 43438 to 43444 without repeats; this file uses
            // 43440 to 43443, one per class.
            StructID = 43440;
          
            ProductID = "SmartDesigner";
            StructVariable = "ObjectLibrary";
            StructName = "라이브러리 정보";
            StructDescription = "오브젝트 및 파츠 관리";
            Version = 1;
            UseDBAutomation = (HwDBAutomation)2;
            TableName = "";
            UseHistory = false;
        }
        #endregion

        //-- 필드
        private HwCommList<GraphicsCommStruct> _Infos = null;
        /// <summary>
        /// _Infos above stays null until InitProperty replaces it with an owned list; FilePath
        /// starts null and the size values start at zero.
        /// </summary>
        private String _FilePath = null;
        private Double _Width = 0;
        private Double _Height = 0;

        /// <summary>
        /// Assigning a list stores the reference as given. The PropertiChange hook that reports
        /// content edits is attached only in InitProperty.
        /// </summary>
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(1, IsRequired = true)]
        public HwCommList<GraphicsCommStruct> Infos
        {
            get { return _Infos; }
            set
            {
                if (_Infos != value)
                {
                    switch (value)
                    {
                        default:
                            if (ChangeObjectDetail(_Infos, value))
                            { SetChanged("Infos", _Infos, value); }
                            _Infos = value;
                            break;
                    }
                }
            }
        }

        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(2, IsRequired = true)]
        public String FilePath
        {
            get { return _FilePath; }
            set
            {
                // String inequality compares contents, so null and an empty string are different
                // values, and switching between them goes through the change path.
                if (_FilePath != value)
                {
                    switch (value)
                    {
                        default:
                            if (ChangeObjectDetail(_FilePath, value))
                            { SetChanged("FilePath", _FilePath, value); }
                            _FilePath = value;
                            break;
                    }
                }
            }
        }

        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(3, IsRequired = true)]
        public Double Width
        {
            get { return _Width; }
            set
            {
                // Double comparison: NaN is unequal to itself, so assigning NaN when the field
                // already holds NaN still passes this check and reaches ChangeObjectDetail each
                // time.
                if (_Width != value)
                {
                    switch (value)
                    {
                        default:
                            if (ChangeObjectDetail(_Width, value))
                            { SetChanged("Width", _Width, value); }
                            _Width = value;
                            break;
                    }
                }
            }
        }

        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(4, IsRequired = true)]
        public Double Height
        {
            get { return _Height; }
            set
            {
                if (_Height != value)
                {
                    switch (value)
                    {
                        default:
                            if (ChangeObjectDetail(_Height, value))
                            { SetChanged("Height", _Height, value); }
                            _Height = value;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// 초기화 함수.
        /// </summary>
        public override void InitProperty()
        {
            // The list receives this structure as its owner. It is rebuilt empty on every reset,
            // so items held before are no longer reachable through Infos.
            _Infos = new HwCommList<GraphicsCommStruct>(this);
            // The callback passes the same list as both old and new value, because editing items
            // does not change the reference. The lambda reads _Infos when it runs, so it names
            // whichever list the field holds at that moment.
            _Infos.PropertiChange = (ex) => { SetChanged("Infos", _Infos, _Infos); };
            
            
                                       
            _FilePath = null;
            _Width = 0;
            _Height = 0;

            // ClearChanged comes after the list and its callback are in place, the same order used
            // by every InitProperty in these files.
            ClearChanged();
        }

        protected override void MakeProperty()
        {
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(ObjectLibrary));
        }
    } //-- end class ObjectLibrary.


    /// <summary>
    /// Pairs a list of ObjectList items (tag 1) with a string key (tag 2).
    /// </summary>
    [Serializable()]
    [ProtoContract()] //-- 프로토콜 버퍼
    public class ObjectLibraryInfo : HwCommStruct
    {
        #region 속성

        /// <summary>
        /// ctor
        /// </summary>
        public ObjectLibraryInfo()
        {
            StructID = 43441;
           
            ProductID = "SmartDesigner";
            StructVariable = "ObjectLibraryInfo";
            StructName = "라이브러리 보조  정보";
            StructDescription = "";
            Version = 1;
            UseDBAutomation = (HwDBAutomation)2;
            TableName = "";
            UseHistory = false;
        }
        #endregion

        //-- 필드
        private HwCommList<ObjectList> _ObjectTypeList = null;
        private String _ObjectKey = null;

        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(1, IsRequired = true)]
        public HwCommList<ObjectList> ObjectTypeList
        {
            get { return _ObjectTypeList; }
            set
            {
                if (_ObjectTypeList != value)
                {
                    switch (value)
                    {
                        default:
                            if (ChangeObjectDetail(_ObjectTypeList, value))
                            { SetChanged("ObjectTypeList", _ObjectTypeList, value); }
                            _ObjectTypeList = value;
                            break;
                    }
                }
            }
        }

      

        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(2, IsRequired = true)]
        public String ObjectKey
        {
            get { return _ObjectKey; }
            set
            {
                // String comparison here is ordinal, so keys that differ only in letter case count
                // as a change.
                if (_ObjectKey != value)
                {
                    switch (value)
                    {
                        default:
                            if (ChangeObjectDetail(_ObjectKey, value))
                            { SetChanged("ObjectKey", _ObjectKey, value); }
                            _ObjectKey = value;
                            break;
                    }
                }
            }
        }
        /// <summary>
        /// 초기화 함수.
        /// </summary>
        public override void InitProperty()
        {
            // Same owned-list pattern as ObjectLibrary.Infos: the list is created empty with this
            // structure as owner, then given a callback that reports content edits under the name
            // ObjectTypeList.
            _ObjectTypeList = new HwCommList<ObjectList>(this);
            
            _ObjectTypeList.PropertiChange = (ex) => { SetChanged("ObjectTypeList", _ObjectTypeList, _ObjectTypeList); };
                                       
            _ObjectKey = null;
                       
            ClearChanged();
        }

        protected override void MakeProperty()
        {
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(ObjectLibraryInfo));
        }
    } //-- end class ObjectLibraryInfo.

    /// <summary>
    /// Wraps the top-level list of tree nodes; each ObjTreeviewitem in it carries its own Children
    /// list.
    /// </summary>
    [Serializable()]
    [ProtoContract()] //-- 프로토콜 버퍼
    public class ObjectLibraryTreeview : HwCommStruct
    {
        #region 속성

        /// <summary>
        /// ctor
        /// </summary>
        public ObjectLibraryTreeview()
        {
            StructID = 43442;

            ProductID = "SmartDesigner";
            StructVariable = "ObjectLibraryTreeview";
            StructName = "라이브러리 분류 정보";
            StructDescription = "";
            Version = 1;
            UseDBAutomation = (HwDBAutomation)2;
            TableName = "";
            UseHistory = false;
        }
        #endregion

        //-- 필드
        private HwCommList<ObjTreeviewitem> _Info = null;

        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(1, IsRequired = true)]
        public HwCommList<ObjTreeviewitem> Info
        {
            get { return _Info; }
            set
            {
                if (_Info != value)
                {
                    switch (value)
                    {
                        default:
                            if (ChangeObjectDetail(_Info, value))
                            { SetChanged("Info", _Info, value); }
                            _Info = value;
                            break;
                    }
                }
            }
        }


       
        /// <summary>
        /// 초기화 함수.
        /// </summary>
        public override void InitProperty()
        {
            // Creates an empty root list on every reset, with the same owner and callback pattern
            // as the other lists in these files.
            _Info = new HwCommList<ObjTreeviewitem>(this);
            _Info.PropertiChange = (ex) => { SetChanged("Info", _Info, _Info); };


            ClearChanged();
        }

        protected override void MakeProperty()
        {
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(ObjectLibraryTreeview));
        }
    } //-- end class ObjectLibraryTreeview.



    /// <summary>
    /// A tree node: Key and Name under tags 1 and 2, and Children, a list of the same type, under
    /// tag 3. A serialized tree therefore nests one message per node.
    /// </summary>
    [Serializable()]
    [ProtoContract()] //-- 프로토콜 버퍼
    public class ObjTreeviewitem : HwCommStruct
    {
        #region 속성

        /// <summary>
        /// ctor
        /// </summary>
        public ObjTreeviewitem()
        {
            StructID = 43443;

            ProductID = "SmartDesigner";
            StructVariable = "ObjTreeviewitem";
            StructName = "라이브러리 분류 정보 하위";
            StructDescription = "";
            Version = 1;
            UseDBAutomation = (HwDBAutomation)2;
            TableName = "";
            UseHistory = false;
        }
        #endregion

        //-- 필드
        private String _Key = null;
        private String _Name = null;
        private HwCommList<ObjTreeviewitem> _Children = null;

        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(1, IsRequired = true)]
        public String Key
        {
            // The getter returns the result of COMMDEFINE.GetPropertyValue, with _Key passed as
            // the stored value, but the setter compares against _Key directly. Assigning back what
            // the getter returned can therefore count as a change when the two differ.
            get { return (String)COMMDEFINE.GetPropertyValue(this, this.GetProperty("Key"), _Key); }//-- 국가별 다른 값 가져오기         
            set
            {
                if (_Key != value)
                {
                    switch (value)
                    {
                        default:
                            if (ChangeObjectDetail(_Key, value))
                            { SetChanged("Key", _Key, value); }
                            _Key = value;
                            break;
                    }
                }
            }
        }

        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(2, IsRequired = true)]
        public String Name
        {
            // Name uses the same split between getter and setter as Key.
            get { return (String)COMMDEFINE.GetPropertyValue(this, this.GetProperty("Name"), _Name); }//-- 국가별 다른 값 가져오기
            set
            {
                if (_Name != value)
                {
                    switch (value)
                    {
                        default:
                            if (ChangeObjectDetail(_Name, value))
                            { SetChanged("Name", _Name, value); }
                            _Name = value;
                            break;
                    }
                }
            }
        }

        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(3, IsRequired = true)]
        public HwCommList<ObjTreeviewitem> Children
        {
            get { return _Children; }
            set
            {
                if (_Children != value)
                {
                    switch (value)
                    {
                        default:
                            if (ChangeObjectDetail(_Children, value))
                            { SetChanged("Children", _Children, value); }
                            _Children = value;
                            break;
                    }
                }
            }
        }



        /// <summary>
        /// 초기화 함수.
        /// </summary>
        public override void InitProperty()
        {
            _Key = null;
            _Name = null;
            // Each node builds its own empty child list, so after InitProperty a leaf has an empty
            // Children list rather than null. A node's callback reports edits to its direct
            // children under the name Children.
            _Children = new HwCommList<ObjTreeviewitem>(this);
            _Children.PropertiChange = (ex) => { SetChanged("Children", _Children, _Children); };
            ClearChanged();
        }

        protected override void MakeProperty()
        {
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(ObjTreeviewitem));
        }
    } //-- end class ObjTreeviewitem.
}
