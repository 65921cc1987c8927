/*
 * Holds the settings of a radar (radial) graph as an EditorCommStruct. The drawing layer, ruler,
 * number format, scale, key list, axis, ShowAmpRuler flag, and the value outline and fill styles
 * are saved under protobuf-net tags. The value and label lists, target bar and Min/Max range are
 * runtime-only. Setters record changes through ChangeObjectDetail and SetChanged, and the two
 * colors are saved as ARGB ints through private properties. InitProperty restores defaults, hooks
 * the key list so edits inside it are reported, and clears the change record.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using System.Drawing;
using System.Drawing.Design;

namespace sydetro.Type
{
   /// <summary>
   /// 작화 방사형 그래프 정보를 가지고 있는 클래스 입니다.
   /// </summary>
   [System.Serializable]
   [ProtoBuf.ProtoContract]
   public class BD_RadarGraph : EditorCommStruct
   {
      public BD_RadarGraph()
      {
         // StructID 781 separates this type from the line, orbit and TimebaseXY graphs, which use
         // 700, 720 and 725.
         StructID = 781;
         ProductID = "iasm";
         StructVariable = "BD_RadarGraph";
         StructName = "그래프-RadarGraph";
         StructDescription = "작화 방사형 그래프 정보를 가지고 있는 클래스 입니다.";

         Version = 1;

         UseDBAutomation = HwDBAutomation.KeyPropertyDB;
         TableName = "";
         UseHistory = false;
         Mode = EditorCommMode.Editing_WPFMode;
      }
      #region " Normal Member "
      /// <summary>
      /// ValueData and ValueDisplay have no initializer, so they are null until assigned, unlike a
      /// list created inline.
      /// </summary>
      [NonSerialized]
      [ProtoIgnore]
      public List<double> ValueData;
      [NonSerialized]
      [ProtoIgnore]
      public List<string> ValueDisplay;

      [NonSerialized]
      [ProtoIgnore]
      public BD_PointBar TargetBar;
      /// <summary>
      /// Min and Max start at 0 and are never saved, so their values are lost on every save and
      /// load.
      /// </summary>
      [NonSerialized]
      [ProtoIgnore]
      public double Min = 0;
      [NonSerialized]
      [ProtoIgnore]
      public double Max = 0;
      /// <summary>
      /// Like the rest of this region, this field is excluded from both binary and protobuf
      /// serialization.
      /// </summary>
      [NonSerialized]
      [ProtoIgnore]
      public bool isSampleData = false;
      #endregion " Normal Member "

      #region " Property " 
      private BD_GraphicsLayer _GraphicLayer = null;
      /// <summary>
      /// 그리기 정보를 가지고 있는 정보 입니다.
      /// </summary>
      [CategoryAttribute("기본"), DescriptionAttribute("그리기 정보를 가지고 있는 정보 입니다.")]
      [LocalizableAttribute(true), BrowsableAttribute(true)]
      [ProtoMember(10, IsRequired = true)]
      public BD_GraphicsLayer GraphicLayer
      {
         get { return _GraphicLayer; }
         set
         {
            // Equal values are ignored. A different value is always stored, but SetChanged gets
            // the old and new values only when ChangeObjectDetail returns true.
            if (_GraphicLayer != value)
            {
               if (ChangeObjectDetail(_GraphicLayer, value)) SetChanged("GraphicLayer", _GraphicLayer, value);
               _GraphicLayer = value;
            }
         }
      }

      /// <summary>
      /// Saved under tag 20; changing tag numbers would leave existing saved data unreadable for
      /// this member.
      /// </summary>
      private BD_PiePanelRuler _RulerInfo = null;
      /// <summary>
      /// 눈금 정보 입니다.
      /// </summary>
      [CategoryAttribute("눈금"), DescriptionAttribute("눈금 정보 입니다.")]
      [LocalizableAttribute(true), BrowsableAttribute(true)]
      [ProtoMember(20, IsRequired = true)]
      public BD_PiePanelRuler RulerInfo
      {
         get { return _RulerInfo; }
         set
         {
            if (_RulerInfo != value)
            {
               if (ChangeObjectDetail(_RulerInfo, value)) SetChanged("RulerInfo", _RulerInfo, value);
               _RulerInfo = value;
            }
         }
      }

      private BD_NumberFormat _Format = null;
      /// <summary>
      /// 눈금 표시 포맷 정보 입니다.
      /// </summary>
      [CategoryAttribute("표시"), DescriptionAttribute("눈금 표시 포맷 정보 입니다.")]
      [LocalizableAttribute(true), BrowsableAttribute(true)]
      [ProtoMember(30, IsRequired = true)]
      public BD_NumberFormat Format
      {
         get { return _Format; }
         set
         {
            if (_Format != value)
            {
               if (ChangeObjectDetail(_Format, value)) SetChanged("Format", _Format, value);
               _Format = value;
            }
         }
      }

      private BD_AxisScale _Scale = null;
      /// <summary>
      /// 데이터 스케일 정보 입니다.
      /// </summary>
      [CategoryAttribute("스케일"), DescriptionAttribute("데이터 스케일 정보 입니다.")]
      [LocalizableAttribute(true), BrowsableAttribute(true)]
      [ProtoMember(40, IsRequired = true)]
      public BD_AxisScale Scale
      {
         get { return _Scale; }
         set
         {
            if (_Scale != value)
            {
               if (ChangeObjectDetail(_Scale, value)) SetChanged("Scale", _Scale, value);
               _Scale = value;
            }
         }
      }

      /// <summary>
      /// The key list is saved under tag 50. Tag 60 is unused in this type, since tags need not be
      /// consecutive.
      /// </summary>
      private HwCommList<BD_GraphKeys> _Keyinfo = null;
      /// <summary>
      /// 표시 될 키 정보 목록 입니다.
      /// </summary>
      [CategoryAttribute("키"), DescriptionAttribute("표시 될 키 정보 목록 입니다.")]
      [LocalizableAttribute(true), BrowsableAttribute(true)]
      [ProtoMember(50, IsRequired = true)]
      public HwCommList<BD_GraphKeys> Keyinfo
      {
         get { return _Keyinfo; }
         set
         {
            if (_Keyinfo != value)
            {
               // Replacing the whole list reports Keyinfo as changed here, but the replacement
               // list is not hooked for inner edits the way the InitProperty list is.
               if (ChangeObjectDetail(_Keyinfo, value)) SetChanged("Keyinfo", _Keyinfo, value);
               _Keyinfo = value;
            }
         }
      }

      private BD_AxisInfo _Axis = null;
      /// <summary>
      /// 스케일 및 눈금 정보 입니다.
      /// </summary>
      [CategoryAttribute("축"), DescriptionAttribute("스케일 및 눈금 정보 입니다.")]
      [LocalizableAttribute(true), BrowsableAttribute(true)]
      [ProtoMember(70, IsRequired = true)]
      public BD_AxisInfo Axis
      {
         get { return _Axis; }
         set
         {
            if (_Axis != value)
            {
               if (ChangeObjectDetail(_Axis, value)) SetChanged("Axis", _Axis, value);
               _Axis = value;
            }
         }
      }

      /// <summary>
      /// IsRequired makes protobuf-net write false as well, so the flag is always present in saved
      /// data.
      /// </summary>
      private bool _ShowAmpRuler = false;
      /// <summary>
      /// 크기 눈금 표시 정보 입니다.
      /// </summary>
      [CategoryAttribute("크기"), DescriptionAttribute("크기 눈금 표시 정보 입니다.")]
      [LocalizableAttribute(true), BrowsableAttribute(true)]
      [ProtoMember(80, IsRequired = true)]
      public bool ShowAmpRuler
      {
         get { return _ShowAmpRuler; }
         set
         {
            if (_ShowAmpRuler != value)
            {
               if (ChangeObjectDetail(_ShowAmpRuler, value)) SetChanged("ShowAmpRuler", _ShowAmpRuler, value);
               _ShowAmpRuler = value;
            }
         }
      }

      /// <summary>
      /// Saved through ValueColorSerialized under tag 160, because this property has no
      /// ProtoMember.
      /// </summary>
      private Color _ValueColor = System.Drawing.Color.Black;
      /// <summary>
      /// 데이터 색상 정보 입니다.
      /// </summary>
      [CategoryAttribute("기본"), DescriptionAttribute("데이터 색상 정보 입니다.")]
      [LocalizableAttribute(true), BrowsableAttribute(true)]
      public Color ValueColor
      {
         get { return _ValueColor; }
         set
         {
            if (_ValueColor != value)
            {
               if (ChangeObjectDetail(_ValueColor, value)) SetChanged("ValueColor", _ValueColor, value);
               _ValueColor = value;
            }
         }
      }
      /// <summary>
      /// Converts to and from a packed ARGB int; the setter goes through ValueColor, so loading
      /// also passes through the change check.
      /// </summary>
      [ProtoMember(160, IsRequired = true)]
      private int ValueColorSerialized
      {
         get { return ValueColor.ToArgb(); }
         set { ValueColor = Color.FromArgb(value); }
      }

      /// <summary>
      /// A float with a default of 0, which InitProperty also restores.
      /// </summary>
      private float _ValueThickness = 0;
      /// <summary>
      /// 데이터 테두리 두께 정보 입니다.
      /// </summary>
      [CategoryAttribute("기본"), DescriptionAttribute("데이터 테두리 두께 정보 입니다.")]
      [LocalizableAttribute(true), BrowsableAttribute(true)]
      [ProtoMember(170, IsRequired = true)]
      public float ValueThickness
      {
         get { return _ValueThickness; }
         set
         {
            if (_ValueThickness != value)
            {
               if (ChangeObjectDetail(_ValueThickness, value)) SetChanged("ValueThickness", _ValueThickness, value);
               _ValueThickness = value;
            }
         }
      }

      /// <summary>
      /// Defaults to Black like ValueColor, and is saved as ARGB through ValueFillColorSerialized
      /// under tag 180.
      /// </summary>
      private Color _ValueFillColor = System.Drawing.Color.Black;
      /// <summary>
      /// 데이터 채우기 색상 정보 입니다.
      /// </summary>
      [CategoryAttribute("기본"), DescriptionAttribute("데이터 채우기 색상 정보 입니다.")]
      [LocalizableAttribute(true), BrowsableAttribute(true)]
      public Color ValueFillColor
      {
         get { return _ValueFillColor; }
         set
         {
            if (_ValueFillColor != value)
            {
               if (ChangeObjectDetail(_ValueFillColor, value)) SetChanged("ValueFillColor", _ValueFillColor, value);
               _ValueFillColor = value;
            }
         }
      }
      [ProtoMember(180, IsRequired = true)]
      private int ValueFillColorSerialized
      {
         get { return ValueFillColor.ToArgb(); }
         set { ValueFillColor = Color.FromArgb(value); }
      }

      #endregion " Property "

      #region " Function "
      /// <summary>
      /// Sets backing fields directly, bypassing change tracking, then calls ClearChanged so the
      /// reset object reports nothing pending. The object-valued settings end up null, and only the
      /// key list is created.
      /// </summary>
      public override void InitProperty()
      {
         _GraphicLayer = null;
         _RulerInfo = null;
         _Format = null;
         _Scale = null;
         _Keyinfo = new HwCommList<BD_GraphKeys>();
         // Edits inside the new list report Keyinfo as changed, with the list given as both the
         // old and the new value.
         _Keyinfo.PropertiChange = (ex) =>
         {
            SetChanged("Keyinfo", _Keyinfo, _Keyinfo);
         };
         _Axis = null;
         _ShowAmpRuler = false;
         _ValueColor = System.Drawing.Color.Black;
         _ValueThickness = 0;
         _ValueFillColor = System.Drawing.Color.Black;
         ClearChanged();
      }

      protected override void MakeProperty()
      {
         AllProperty = SystemCOMMCODEINFO.GetPropertyInfo(typeof(BD_RadarGraph));
      }
      /// <summary>
      /// Scans AllProperty in order, comparing ToTrimLower of the query with ToTrimLower of each
      /// Field. The first equal entry is returned, or null if none matches; AllProperty comes from
      /// MakeProperty.
      /// </summary>
      public TextBoxExSimple GetPropertyInfo(string propertyName)
      {
         propertyName = propertyName.ToTrimLower();
         for (int a = 0; a < AllProperty.Count; a++)
         {
            if (AllProperty[a].Field.ToTrimLower() == propertyName) return AllProperty[a];
         }
         return null;
      }
      /// <summary>
      /// Runs the same lookup but returns the Unit text, and an empty string instead of null on a
      /// miss.
      /// </summary>
      public string GetPropertyUnit(string propertyName)
      {
         propertyName = propertyName.ToTrimLower();
         for (int a = 0; a < AllProperty.Count; a++)
         {
            if (AllProperty[a].Field.ToTrimLower() == propertyName) return AllProperty[a].Unit;
         }
         return "";
      }
      #endregion " Function "
   }
}
