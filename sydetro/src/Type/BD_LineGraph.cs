/*
 * Holds the settings of a straight-line graph as an EditorCommStruct. The key list, drawing layer
 * and axis are saved under protobuf-net tags, while plotted values, pen styles and X/Y ranges sit
 * in fields excluded from both serializers. Each setter records a change through
 * ChangeObjectDetail and SetChanged before storing the value. InitProperty resets saved state and
 * hooks the key list, and the two lookups search the AllProperty table that MakeProperty builds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using System.Drawing.Design;

namespace sydetro.Type
{
   /// <summary>
   /// 작화 직선 그래프 정보를 가지고 있는 클래스 입니다.
   /// </summary>
   [System.Serializable]
   [ProtoBuf.ProtoContract]
   public class BD_LineGraph : EditorCommStruct
   {
      public BD_LineGraph()
      {
         // StructID 700 differs from the other graph types here, which use 720, 781 and 725.
         StructID = 700;
         ProductID = "iasm";
         StructVariable = "BD_LineGraph";
         StructName = "그래프-직선그래프";
         StructDescription = "작화 직선 그래프 정보를 가지고 있는 클래스 입니다.";

         Version = 1;

         UseDBAutomation = HwDBAutomation.KeyPropertyDB;
         TableName = "";
         UseHistory = false;
         Mode = EditorCommMode.Editing_WPFMode;
      }
      #region " Normal Member "
      /// <summary>
      /// Every field in this region carries both [NonSerialized] and [ProtoIgnore], so both
      /// serializers drop it and it must be refilled at runtime.
      /// </summary>
      [NonSerialized]
      [ProtoIgnore]
      public BD_PointBar TargetBar;

      /// <summary>
      /// Starts as an empty list, so callers can add to it without a null check; the object element
      /// type enforces no value type.
      /// </summary>
      [NonSerialized]
      [ProtoIgnore]
      public List<object> Value = new List<object>();
      [NonSerialized]
      [ProtoIgnore]
      public List<GraphPenStyle> DataLineStyles = new List<GraphPenStyle>();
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
      /// <summary>
      /// Saved under tag 1 with IsRequired, so protobuf-net writes the value even when it is the
      /// default; the tag, not the name, identifies it in saved data.
      /// </summary>
      private HwCommList<BD_GraphKeys> _Keyinfos = null;
      /// <summary>
      /// 데이터를 표시 할 키 정보 목록 입니다.
      /// </summary>
      [CategoryAttribute("키"), DescriptionAttribute("데이터를 표시 할 키 정보 목록 입니다.")]
      [LocalizableAttribute(true), BrowsableAttribute(true)]
      [ProtoMember(1, IsRequired = true)]
      public HwCommList<BD_GraphKeys> Keyinfos
      {
         get { return _Keyinfos; }
         set
         {
            // An equal value is ignored; otherwise SetChanged runs only when ChangeObjectDetail
            // returns true, yet the field is stored either way.
            if (_Keyinfos != value)
            {
               if (ChangeObjectDetail(_Keyinfos, value)) SetChanged("Keyinfos", _Keyinfos, value);
               _Keyinfos = value;
            }
         }
      }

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
            if (_GraphicLayer != value)
            {
               if (ChangeObjectDetail(_GraphicLayer, value)) SetChanged("GraphicLayer", _GraphicLayer, value);
               _GraphicLayer = value;
            }
         }
      }

      private BD_AxisInfo _Axis = null;
      /// <summary>
      /// X , Y축에 표시 할 눈금 및 스케일 정보 입니다.
      /// </summary>
      [CategoryAttribute("서식"), DescriptionAttribute("X , Y축에 표시 할 눈금 및 스케일 정보 입니다.")]
      [LocalizableAttribute(true), BrowsableAttribute(true)]
      [ProtoMember(20, IsRequired = true)]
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

      #endregion " Property "

      #region " Function "
      /// <summary>
      /// Assigns backing fields directly, bypassing the setters, then calls ClearChanged, so a
      /// reset object reports no pending change; GraphicLayer and Axis are left null.
      /// </summary>
      public override void InitProperty()
      {
         _Keyinfos = new HwCommList<BD_GraphKeys>();
         // Edits inside the list report Keyinfos as changed, passing the same list as both old and
         // new value; a list assigned later through the setter is not hooked here.
         _Keyinfos.PropertiChange = (ex) =>
         {
            SetChanged("Keyinfos", _Keyinfos, _Keyinfos);
         };
         _GraphicLayer = null;
         _Axis = null;
         ClearChanged();
      }

      protected override void MakeProperty()
      {
         AllProperty = SystemCOMMCODEINFO.GetPropertyInfo(typeof(BD_LineGraph));
      }
      public TextBoxExSimple GetPropertyInfo(string propertyName)
      {
         // Both the query and each Field pass through ToTrimLower, and the first equal entry is
         // returned; with no match the method returns null.
         propertyName = propertyName.ToTrimLower();
         for (int a = 0; a < AllProperty.Count; a++)
         {
            if (AllProperty[a].Field.ToTrimLower() == propertyName) return AllProperty[a];
         }
         return null;
      }
      public string GetPropertyUnit(string propertyName)
      {
         propertyName = propertyName.ToTrimLower();
         for (int a = 0; a < AllProperty.Count; a++)
         {
            // Unlike GetPropertyInfo, a miss returns an empty string rather than null.
            if (AllProperty[a].Field.ToTrimLower() == propertyName) return AllProperty[a].Unit;
         }
         return "";
      }
      #endregion " Function "
   }
}
