/*
 * Pairs a VectorFontData and a BitmapFontData under one serializable HwCommStruct that tracks
 * edits. Both members start as null and go back to null in InitProperty, and nothing here requires
 * one, both or neither of them to be set. Setters pass the old and new object to
 * ChangeObjectDetail and, when it returns true, to SetChanged before replacing the field.
 */
using sydetro.Type;
using System;

namespace LibrarySolution
{
    [Serializable]
    [ProtoBuf.ProtoContract]
    public class CharData : sydetro.Type.HwCommStruct
    {
        /// <summary>
        /// 생성자
        /// </summary>
        public CharData()
        {
            this.StructID = 0x0000A987;
            this.ProductID = "SmartDesigner";
            this.StructVariable = "CharData";
            this.StructName = "주요 공통 블록 - 문자 - 문자 정보";
            this.StructDescription = "";
            this.Version = 0x00000001;
        }

        private VectorFontData _Vector = null;
        /// <summary>
        /// 벡터 폰트 설정
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired = true)]
		[System.ComponentModel.Category("")]
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Localizable(true)]
		[System.ComponentModel.Browsable(true)]
		public VectorFontData Vector
        {
            get { return this._Vector; }
            set
            {
                // Assigning the instance already held does not enter this block, so no change is
                // recorded. Edits made inside the current VectorFontData do not pass through this
                // setter either.
                if (this._Vector != value)
                {
                    if (this.ChangeObjectDetail(this._Vector, value))
                        this.SetChanged("Vector", this._Vector, value);
                    this._Vector = value;
                }
            }
        }

        private BitmapFontData _Bitmap = null;
        /// <summary>
        /// 비트맵 문자
        /// </summary>
        [ProtoBuf.ProtoMember(2, IsRequired = true)]
		[System.ComponentModel.Category("")]
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Localizable(true)]
		[System.ComponentModel.Browsable(true)]
		public BitmapFontData Bitmap
        {
            get { return this._Bitmap; }
            set
            {
                if (this._Bitmap != value)
                {
                    if (this.ChangeObjectDetail(this._Bitmap, value))
                        this.SetChanged("Bitmap", this._Bitmap, value);
                    this._Bitmap = value;
                }
            }
        }


        /// <summary>
        /// 맴버변수 초기화
        /// </summary>
        public override void InitProperty()
        {
            // InitProperty only drops the references and builds no default objects, so code
            // reading Vector or Bitmap after a reset must handle null.
            this._Vector = null;
            this._Bitmap = null;
            this.ClearChanged();
        }

        protected override void MakeProperty()
        {
            // Passing typeof(CharData) ties AllProperty to this class's own properties, so a
            // copied MakeProperty must have its type changed here.
            this.AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(CharData));
        }
    }
}
