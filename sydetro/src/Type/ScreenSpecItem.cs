/*
 * Describes one item placed on a user-designed screen: its type, key, name, description, position
 * and size, font sizes, colors, border and background, with an optional background bitmap. The
 * bitmap is left out of XML, and a companion byte-array property carries it under the "Picture"
 * element; both properties share one backing field, so writing either changes what the other
 * returns. Fonts are likewise excluded from XML and only their sizes are persisted, so a
 * deserialized item has null fonts until they are created again. GetItemTypeName turns the item's
 * type value into a Korean display label.
 */
using sydetro;

using System.IO;
using System.Drawing;
using System.ComponentModel;
using System.Xml.Serialization;

namespace sydetro.Type
{
    /// <summary>
    /// 사용자설계 화면에 대한 특정 항목
    /// </summary>
    [System.Serializable()]
    public class ScreenSpecItem
    {
        /// <summary>
        /// This property is XML-ignored, so the image reaches XML only through BgImageByteArray.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public System.Drawing.Bitmap BgImage
        {
            get
            {
                return _BgImage;
            }
            set
            {
                _BgImage = value;
            }
        }
        [System.Xml.Serialization.XmlElement("Picture")]
        public byte[] BgImageByteArray
        {
            // The getter converts the bitmap with the type converter registered for its runtime
            // type, and returns null when no image is set.
            get
            {
                if (_BgImage != null)
                {
                    TypeConverter tc = TypeDescriptor.GetConverter(_BgImage.GetType());
                    return ((byte[])tc.ConvertTo(_BgImage, typeof(byte[])));
                }
                else
                    return null;
            }
            // The MemoryStream is left open on purpose, because a Bitmap built from a stream keeps
            // reading from that stream for its whole lifetime. A null array clears the image.
            set
            {
                if (value != null)
                    _BgImage = new Bitmap(new MemoryStream(value));
                else
                    _BgImage = null;
            }
        }
        /// <summary>
        /// This overload labels the item's own ItemType by passing it to the overload below.
        /// </summary>
        public string GetItemTypeName()
        {
            return GetItemTypeName(this.ItemType);
        }
        /// <summary>
        /// Any value without a case falls through the switch and returns the empty string that
        /// _result starts with. For example, ScreenSpecItemType.Logo returns "로고".
        /// </summary>
        public string GetItemTypeName(ScreenSpecItemType spitem)
        {
            string _result = "";
            switch (spitem)
            {
                case ScreenSpecItemType.Normal:
                    _result="일반";
                    break;
                case ScreenSpecItemType.MainButton:
                    _result="메인의 일반적인 버튼";
                    break;
                case ScreenSpecItemType.MainHelpButton:
                    _result="메인의 헬프 버튼";
                    break;
                case ScreenSpecItemType.MainAboutButton:
                    _result="메인의 About 버튼";
                    break;
                case ScreenSpecItemType.MainCloseButton:
                    _result="메인의 닫기 버튼";
                    break;
                case ScreenSpecItemType.SmallCloseButton:
                    _result="메인의 작은 닫기 버튼";
                    break;
                case ScreenSpecItemType.SmallMinimizeButton:
                    _result="메인의 작은 최소화 버튼";
                    break;
                case ScreenSpecItemType.SmallRestoreButton:
                    _result="메인의 작은 활성 버튼";
                    break;
                case ScreenSpecItemType.ProgramName:
                    _result="프로그램 이름";
                    break;
                case ScreenSpecItemType.ProgramVersion:
                    _result="프로그램 버전";
                    break;
                case ScreenSpecItemType.ProgramMode:
                    _result="프로그램 모드 (개발자버전,데모버전등)";
                    break;
                case ScreenSpecItemType.Logo:
                    _result="로고";
                    break;
                case ScreenSpecItemType.Image:
                    _result="일반 이미지";
                    break;
                case ScreenSpecItemType.ImageViewer:
                    _result="이미지 뷰어";
                    break;
                case ScreenSpecItemType.Button:
                    _result="일반 버튼";
                    break;
                case ScreenSpecItemType.Icon:
                    _result="아이콘";
                    break;
                case ScreenSpecItemType.Label:
                    _result="일반 라벨";
                    break;
                case ScreenSpecItemType.StatusLabel:
                    _result="상태를 표시하는 Text";
                    break;
                case ScreenSpecItemType.TimeLabel:
                    _result="시간 표시 라벨";
                    break;
                case ScreenSpecItemType.Menu:
                    _result="메뉴";
                    break;
                case ScreenSpecItemType.TopTool:
                    _result="TopToolBar";
                    break;
                case ScreenSpecItemType.StatusBar:
                    _result="상태바";
                    break;
                case ScreenSpecItemType.Graph:
                    _result="그래프";
                    break;
                case ScreenSpecItemType.GraphList:
                    _result="그래프와 관련된 데이타 목록";
                    break;
                case ScreenSpecItemType.FormTitle:
                    _result="FormTitle 부분";
                    break;
                case ScreenSpecItemType.BatteryStatus:
                    _result="베터리 상태";
                    break;
                case ScreenSpecItemType.Bar:
                    _result="Bar";
                    break;
                case ScreenSpecItemType.LanguageButton:
                    _result="언어변경 버튼";
                    break;
                case ScreenSpecItemType.CheckBox:
                    _result="Check 버튼";
                    break;
                case ScreenSpecItemType.TextBox:
                    _result="입력 TextBox";
                    break;
                case ScreenSpecItemType.RadioButton:
                    _result="Radio 선택 버튼";
                    break;
                case ScreenSpecItemType.ComboBox:
                    _result="목록Box";
                    break;
                case ScreenSpecItemType.DateTimePeriod:
                    _result="일자 범위 선택";
                    break;
                case ScreenSpecItemType.DateTime:
                    _result="일자 시간";
                    break;
                case ScreenSpecItemType.Table:
                    _result="일반테이블";
                    break;
                case ScreenSpecItemType.CheckTable:
                    _result="테이블(체크박스)";
                    break;
                case ScreenSpecItemType.GridView:
                    _result="GridTable";
                    break;
                case ScreenSpecItemType.CalGridView:
                    _result="월별 Grid";
                    break;
                case ScreenSpecItemType.Calendar:
                    _result="달력 Grid";
                    break;
                case ScreenSpecItemType.GridButtons:
                    _result="그리드의 버튼";
                    break;
                case ScreenSpecItemType.D3DView:
                    _result="3차원 조회";
                    break;
                case ScreenSpecItemType.YahooMap:
                    _result="야후 지도";
                    break;
                case ScreenSpecItemType.GoogleMap:
                    _result="Google 지도";
                    break;
                case ScreenSpecItemType.Tree:
                    _result="TreeNode";
                    break;
                case ScreenSpecItemType.Filter:
                    _result="필터";
                    break;
                case ScreenSpecItemType.Paging:
                    _result="페이징";
                    break;
                case ScreenSpecItemType.Search:
                    _result="검색";
                    break;
                case ScreenSpecItemType.PropertyView:
                    _result="속성창";
                    break;
            }
            // A label is returned only for the listed cases; callers receive "" rather than an
            // exception for anything else.
            return _result;
        }
        /// <summary>
        /// ItemType defaults to Normal, which GetItemTypeName labels "일반".
        /// </summary>
        public ScreenSpecItemType ItemType = ScreenSpecItemType.Normal;
        public string ItemKey = "";
        public string ItemName = "";
        public string ItemDesc = "";
        /// <summary>
        /// The size and position fields all default to 100, so a new item is 100 by 100 at point
        /// (100,100).
        /// </summary>
        public int Width = 100;
        public int Height = 100;
        public int X = 100;
        public int Y = 100;
        /// <summary>
        /// ModeFont is not serialized. Only FontModeSize survives a round trip, and the same holds
        /// for SizeFont with FontSizeSize and ItemFont with FontSize.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public Font ModeFont = null;
        public float FontModeSize = 8F;
        public ColorStruct ModeColor = new ColorStruct(System.Drawing.Color.Green);
        [System.Xml.Serialization.XmlIgnore()]
        public Font SizeFont = null;
        public float FontSizeSize = 6F;
        public ColorStruct SizeColor = new ColorStruct(System.Drawing.Color.Silver);
        [System.Xml.Serialization.XmlIgnore()]
        public Font ItemFont = null;
        public float FontSize = 10F;
        /// <summary>
        /// ForerColor defaults to SteelBlue.
        /// </summary>
        public ColorStruct ForerColor = new ColorStruct(System.Drawing.Color.SteelBlue);
        /// <summary>
        /// The border defaults to 2 in Silver, and the background to Ivory.
        /// </summary>
        public int BorderSize = 2;
        public ColorStruct BorderColor = new ColorStruct(System.Drawing.Color.Silver);
        public ColorStruct BgColor = new ColorStruct(System.Drawing.Color.Ivory);
        /// <summary>
        /// Background transparency defaults to true here, while the screen-level isBgTrans in
        /// UIScreenSpec defaults to false.
        /// </summary>
        public bool isBgTrans = true;
        /// <summary>
        /// This single backing field serves both BgImage and BgImageByteArray.
        /// </summary>
        private System.Drawing.Bitmap _BgImage = null;

        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to create items during
        /// deserialization.
        /// </summary>
        public ScreenSpecItem() { }
    }
}
