/*
 * Holds the settings of a TimebaseXY graph as an EditorCommStruct, with separate X and Y keys. The
 * drawing layer, both keys, axis, and the line color, width and dash are saved under protobuf-net
 * tags; the X and Y data series, target bar and X/Y ranges are runtime-only fields. Setters store
 * any differing value and record it through SetChanged when ChangeObjectDetail allows. The line
 * color is saved as an ARGB int through a private property, and InitProperty returns everything
 * saved to its defaults with no recorded change.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using System.Drawing;
using System.Drawing.Design;

namespace sydetro.Type
{
   /// <summary>
   /// 작화 TimebaseXY 그래프 정보를 가지고 있는 클래스 입니다.
   /// </summary>
   [System.Serializable]
   [ProtoBuf.ProtoContract]
   public class BD_TimebaseXYGraph : EditorCommStruct
   {
      public BD_TimebaseXYGraph()
      {
         // StructID 725 is this type's number; the other graph types here use 700, 720 and 781.
         StructID = 725;
         ProductID = "iasm";
         StructVariable = "BD_TimebaseXYGraph";
         StructName = "그래프-TimebaseXY";
         StructDescription = "작화 TimebaseXY 그래프 정보를 가지고 있는 클래스 입니다.";

         Version = 1;

         UseDBAutomation = HwDBAutomation.KeyPropertyDB;
         TableName = "";
         UseHistory = false;
         Mode = EditorCommMode.Editing_WPFMode;
      }
      #region " Normal Member "
      /// <summary>
      /// ValueX and ValueY start null and are never serialized, so they hold data only after
      /// runtime assignment.
      /// </summary>
      [NonSerialized]
      [ProtoIgnore]
      public BD_DATA ValueX;
      [NonSerialized]
      [ProtoIgnore]
      public BD_DATA ValueY;
      [NonSerialized]
      [ProtoIgnore]
      public BD_PointBar TargetBar;
      /// <summary>
      /// The Y and X range fields start at 0 and are discarded by both serializers.
      /// </summary>
      [NonSerialized]
      [ProtoIgnore]
      public double Ymin = 0;
      [NonSerialized]
      [ProtoIgnore]
      public double Ymax = 0;
      [NonSerialized]
      [ProtoIgnore]
      public double Xmin = 0;
      [NonSerialized]
      [ProtoIgnore]
      public double Xmax = 0;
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
            // Nothing happens for an equal value. A different value is stored, and SetChanged is
            // called with the old and new values only if ChangeObjectDetail returns true.
            if (_GraphicLayer != value)
            {
               if (ChangeObjectDetail(_GraphicLayer, value)) SetChanged("GraphicLayer", _GraphicLayer, value);
               _GraphicLayer = value;
            }
         }
      }

      /// <summary>
      /// Saved under tag 20 with IsRequired, so protobuf-net writes it even at its default; the
      /// number, not the name, ties it to saved data.
      /// </summary>
      private BD_Keyinfo _KeyinfoX = null;
      /// <summary>
      /// X축 키 정보 입니다.
      /// </summary>
      [CategoryAttribute("키"), DescriptionAttribute("X축 키 정보 입니다.")]
      [LocalizableAttribute(true), BrowsableAttribute(true)]
      [ProtoMember(20, IsRequired = true)]
      public BD_Keyinfo KeyinfoX
      {
         get { return _KeyinfoX; }
         set
         {
            if (_KeyinfoX != value)
            {
               if (ChangeObjectDetail(_KeyinfoX, value)) SetChanged("KeyinfoX", _KeyinfoX, value);
               _KeyinfoX = value;
            }
         }
      }

      private BD_Keyinfo _KeyinfoY = null;
      /// <summary>
      /// Y축 키 정보 입니다.
      /// </summary>
      [CategoryAttribute("키"), DescriptionAttribute("Y축 키 정보 입니다.")]
      [LocalizableAttribute(true), BrowsableAttribute(true)]
      [ProtoMember(30, IsRequired = true)]
      public BD_Keyinfo KeyinfoY
      {
         get { return _KeyinfoY; }
         set
         {
            if (_KeyinfoY != value)
            {
               if (ChangeObjectDetail(_KeyinfoY, value)) SetChanged("KeyinfoY", _KeyinfoY, value);
               _KeyinfoY = value;
            }
         }
      }

      private BD_AxisInfo _Axis = null;
      /// <summary>
      /// X,Y 및 스케일 및 눈금 정보를 나타 냅니다.
      /// </summary>
      [CategoryAttribute("축"), DescriptionAttribute("X,Y 및 스케일 및 눈금 정보를 나타 냅니다.")]
      [LocalizableAttribute(true), BrowsableAttribute(true)]
      [ProtoMember(40, IsRequired = true)]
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
      /// This property has no ProtoMember; the color reaches protobuf only through
      /// LineColorSerialized.
      /// </summary>
      private Color _LineColor = System.Drawing.Color.Black;
      /// <summary>
      /// 선 색상 정보 입니다.
      /// </summary>
      [CategoryAttribute("서식"), DescriptionAttribute("선 색상 정보 입니다.")]
      [LocalizableAttribute(true), BrowsableAttribute(true)]
      public Color LineColor
      {
         get { return _LineColor; }
         set
         {
            if (_LineColor != value)
            {
               if (ChangeObjectDetail(_LineColor, value)) SetChanged("LineColor", _LineColor, value);
               _LineColor = value;
            }
         }
      }
      /// <summary>
      /// Tag 50 carries the ARGB int from ToArgb. On load, Color.FromArgb rebuilds an unnamed color
      /// with that value and the LineColor setter runs, so change tracking applies.
      /// </summary>
      [ProtoMember(50, IsRequired = true)]
      private int LineColorSerialized
      {
         get { return LineColor.ToArgb(); }
         set { LineColor = Color.FromArgb(value); }
      }

      /// <summary>
      /// Defaults to 1, which InitProperty restores; the setter accepts any double, including zero
      /// or negative values.
      /// </summary>
      private double _LineWidth = 1;
      /// <summary>
      /// 선 두께 정보 입니다.
      /// </summary>
      [CategoryAttribute("서식"), DescriptionAttribute("선 두께 정보 입니다.")]
      [LocalizableAttribute(true), BrowsableAttribute(true)]
      [ProtoMember(60, IsRequired = true)]
      public double LineWidth
      {
         get { return _LineWidth; }
         set
         {
            if (_LineWidth != value)
            {
               if (ChangeObjectDetail(_LineWidth, value)) SetChanged("LineWidth", _LineWidth, value);
               _LineWidth = value;
            }
         }
      }

      /// <summary>
      /// Solid is both the initial value and the reset value.
      /// </summary>
      private BD_LineDashTypes _LineDash = BD_LineDashTypes.Solid;
      /// <summary>
      /// 대시 스타일 정보 입니다.
      /// </summary>
      [CategoryAttribute("서식"), DescriptionAttribute("대시 스타일 정보 입니다.")]
      [LocalizableAttribute(true), BrowsableAttribute(true)]
      [ProtoMember(70, IsRequired = true)]
      public BD_LineDashTypes LineDash
      {
         get { return _LineDash; }
         set
         {
            if (_LineDash != value)
            {
               if (ChangeObjectDetail(_LineDash, value)) SetChanged("LineDash", _LineDash, value);
               _LineDash = value;
            }
         }
      }

      #endregion " Property "

      #region " Function "
      /// <summary>
      /// Writes defaults into the backing fields, skipping the setters, then calls ClearChanged so
      /// no change is left pending; ValueX, ValueY, TargetBar and the ranges are not touched.
      /// </summary>
      public override void InitProperty()
      {
         _GraphicLayer = null;
         _KeyinfoX = null;
         _KeyinfoY = null;
         _Axis = null;
         _LineColor = System.Drawing.Color.Black;
         _LineWidth = 1;
         _LineDash = BD_LineDashTypes.Solid;
         ClearChanged();
      }

      protected override void MakeProperty()
      {
         AllProperty = SystemCOMMCODEINFO.GetPropertyInfo(typeof(BD_TimebaseXYGraph));
      }
      /// <summary>
      /// Walks AllProperty, which MakeProperty builds, and returns the first entry whose Field
      /// equals the query after both pass through ToTrimLower; it returns null when nothing
      /// matches.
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
      /// Returns the matching entry's Unit, or an empty string when none matches.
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
