/*
 * Holds drawing helpers and shared static data for the editor's `System_Drawing` partial class.
 * `BD_StatisticsGraphDraw` works out a drawing rectangle for a statistics-graph item. Under GDI it
 * saves and then restores the render settings. In normal view it passes that rectangle back as the
 * item's geometry. The file also keeps mutable static caches and flags that every caller shares.
 * It also holds `LanguageInfomation`, a language record with a free-form sorted tag store, and a
 * fixed language table whose display names are looked up once during static initialization.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Xml.Linq;
namespace sydetro.Type
{
    public static partial class System_Drawing
    {
        #region "BD_Text"
        /// <summary>
        /// Produces no pixels itself. It works out `DrawRect`, brackets GDI render state, and in
        /// normal view reports that rectangle through the `paint.itemGeometry` callback as a single
        /// `RectangleGeometry`.
        /// </summary>
        public static void BD_StatisticsGraphDraw(ItemPaintArgs paint, Rect DrawArea, BD_StatisticsGraph item, BDEditorData Data)
        {
            BD_StatisticsGraph MyItem = item;
            // The item's own layer rectangle is used only when both sizes are exactly zero. For
            // example, an area of 0 by 0 falls back to the GraphicLayer bounds, but an area of 0
            // by 40 is kept as given.
            if (DrawArea.Width == 0.0 && DrawArea.Height == 0.0)
            {
                DrawArea = new Rect(MyItem.GraphicLayer.Rect_X, MyItem.GraphicLayer.Rect_Y, MyItem.GraphicLayer.Rect_Width, MyItem.GraphicLayer.Rect_Height);
            }
            Rect DrawRect = DrawArea;
            if (paint.DrawType is BDEditorDrawTypes.GDI)
            {
                // This call is paired with `RenderTempResetData` below under the same GDI check,
                // so the quality settings applied here are undone before the method returns.
                Var.RenderTempData(paint.g);
                Var.RenderOption(paint.g, RenderTypes.QualityDrawing1);
            }
            if (paint.DrawType is BDEditorDrawTypes.GDI)
            {
                Var.RenderTempResetData(paint.g);
            }
            if (paint.isPreviewDrawing is BDEditorViewTypes.Normal)
            {
                // The null-conditional call means nothing is reported when no geometry callback is
                // attached. Preview modes other than `Normal` report nothing either.
                paint.itemGeometry?.Invoke(new List<System.Windows.Media.Geometry>() {
                    new System.Windows.Media.RectangleGeometry()
                    {
                        Rect=DrawRect,
                    },
                });
            }
        }
        #endregion

        #region "Definitions"
        /// <summary>
        /// Used as the program key for every `GetAppResource` lookup in `VectorLanguageInfos`.
        /// </summary>
        public static string Program_BDEditor_Animation = "BDEditor_Animation";
        /// <summary>
        /// Static field initializers in one file run in textual order, so
        /// `Program_BDEditor_Animation` is already set when this list is built.
        /// </summary>
        public static List<string> Program_ALL = new List<string>() { Program_BDEditor_Animation };
        #endregion

        /// <summary>
        /// These statics are shared by all callers of the class. Any value left here by one drawing
        /// pass is seen by the next.
        /// </summary>
        public static bool isShowDrawPointCheck = false;
        public static Metafile TempMetafile = null;
        public static BD_AngleInfo TempAngleInfo = null;
        #region "SizeChange"
        /// <summary>
        /// `None` is the value for "no edge selected"; the other four name the side being dragged.
        /// </summary>
        public enum SizeChangeTypes { LEFT /*좌*/, RIGHT /*우*/, TOP /*상*/, BOTTOM /*하*/, None };
        #endregion
        #region "Language"
        /// <summary>
        /// A language entry: a culture-style name, a display name, a numeric code, and an optional
        /// tag store.
        /// </summary>
        public class LanguageInfomation
        {
            private string _LanguageName = "";
            public string LanguageName
            {
                get
                {
                    return _LanguageName;
                }
                set
                {
                    _LanguageName = value;
                }
            }
            private string _LanguageDisplayName = "";
            public string LanguageDisplayName
            {
                get
                {
                    return _LanguageDisplayName;
                }
                set
                {
                    _LanguageDisplayName = value;
                }
            }
            private int _LanguageCode = 0;
            public int LanguageCode
            {
                get
                {
                    return _LanguageCode;
                }
                set
                {
                    _LanguageCode = value;
                }
            }
            /// <summary>
            /// This stays null until `SetTag` or `GetTag` first runs. It is public, so callers may
            /// also replace or clear it directly.
            /// </summary>
            public SortedList<string, object> TagLists = null;
            /// <summary>
            /// Returns an empty array while no tag list exists, otherwise a copy of the keys in the
            /// sorted list's order.
            /// </summary>
            public string[] TagKeys => TagLists == null ? new string[0] : TagLists.Keys.ToArray<string>();
            /// <summary>
            /// For an existing key, the old entry is removed and re-added only when `Data` is
            /// non-null. A new key is added even with null `Data`. For example, `SetTag("a",1)`
            /// then `SetTag("a",null)` deletes "a", while `SetTag("b",null)` stores a null entry
            /// under "b". A null `Key` makes the `SortedList` throw.
            /// </summary>
            public void SetTag(string Key, object Data)
            {
                if (TagLists == null) TagLists = new SortedList<string, object>();
                if (TagLists == null) return;
                if (TagLists.ContainsKey(Key))
                {
                    TagLists.Remove(Key);
                    if (Data != null)
                    {
                        TagLists.Add(Key, Data);
                    }
                }
                else
                {
                    if (TagLists == null) return;
                    TagLists.Add(Key, Data);
                }
            }
            /// <summary>
            /// Returns null for a key whose `ToTrim()` result is empty, for a missing key, and for
            /// a key stored with null, so callers cannot tell these cases apart. It also creates an
            /// empty tag list as a side effect when none exists.
            /// </summary>
            public object GetTag(string Key)
            {
                if (Key.ToTrim() == "") return null;
                else
                {
                    object Data = null;
                    if (TagLists == null) TagLists = new SortedList<string, object>();
                    if (TagLists == null) return Data;
                    else
                    {
                        if (TagLists.ContainsKey(Key)) Data = TagLists[Key];
                        return Data;
                    }
                }
            }
            /// <summary>
            /// Returns false when no tag list has been created yet or the key is absent. Unlike
            /// `GetTag`, it never creates the list.
            /// </summary>
            public bool RemoveTag(string Key)
            {
                if (TagLists == null) return false;
                return TagLists.Remove(Key);
            }
            /// <summary>
            /// Turns a tag into text: an empty string for a blank key, a missing key or a null
            /// value, and otherwise the value's `ToString()`.
            /// </summary>
            public string GetTagString(string Key)
            {
                if (Key.ToTrim() == "") return "";
                else
                {
                    object Data = GetTag(Key);
                    if (Data == null) return "";
                    else return Data.ToString();
                }
            }
        }
        /// <summary>
        /// The display names are resolved once, when the class is first initialized, by looking up
        /// each Korean key under the animation program. A later change of resources does not
        /// refresh them. The codes run from 1 to 29, each used once, but not in list order (vi-VN
        /// is 29 and sits after ru-RU), so find an entry by its `LanguageCode`, not by its
        /// position.
        /// </summary>
        public static List<LanguageInfomation> VectorLanguageInfos = new List<LanguageInfomation>()
        {
            new LanguageInfomation() { LanguageDisplayName = iasm.Module.GetAppResource(Program_BDEditor_Animation, "그리스어(그리스)"), LanguageName="el-GR", LanguageCode = 1 },
            new LanguageInfomation() { LanguageDisplayName = iasm.Module.GetAppResource(Program_BDEditor_Animation, "네덜란드어(네덜란드)"), LanguageName="nl-NL", LanguageCode = 2 },
            new LanguageInfomation() { LanguageDisplayName = iasm.Module.GetAppResource(Program_BDEditor_Animation, "네덜란드어(벨기에)"), LanguageName="nl-BE", LanguageCode = 3 },
            new LanguageInfomation() { LanguageDisplayName = iasm.Module.GetAppResource(Program_BDEditor_Animation, "노르웨이어(복말,노르웨이)"), LanguageName="nb-NO", LanguageCode = 4 },
            new LanguageInfomation() { LanguageDisplayName = iasm.Module.GetAppResource(Program_BDEditor_Animation, "덴마크어(덴마크)"), LanguageName="da-DK", LanguageCode = 5 },
            new LanguageInfomation() { LanguageDisplayName = iasm.Module.GetAppResource(Program_BDEditor_Animation, "독일어(독일)"), LanguageName="de-DE", LanguageCode = 6 },
            new LanguageInfomation() { LanguageDisplayName = iasm.Module.GetAppResource(Program_BDEditor_Animation, "러시아어(러시아)"), LanguageName="ru-RU", LanguageCode = 7 },
            new LanguageInfomation() { LanguageDisplayName = iasm.Module.GetAppResource(Program_BDEditor_Animation, "베트남어(베트남)"), LanguageName="vi-VN", LanguageCode = 29 },
            new LanguageInfomation() { LanguageDisplayName = iasm.Module.GetAppResource(Program_BDEditor_Animation, "스웨덴어(스웨덴)"), LanguageName="sv-SE", LanguageCode = 8 },
            new LanguageInfomation() { LanguageDisplayName = iasm.Module.GetAppResource(Program_BDEditor_Animation, "스페인어(스페인,국제 정렬)"), LanguageName="es-ES", LanguageCode = 9 },
            new LanguageInfomation() { LanguageDisplayName = iasm.Module.GetAppResource(Program_BDEditor_Animation, "스페인어(스페인,전통 정렬)"), LanguageName="es-ES_tradnl", LanguageCode = 10 },
            new LanguageInfomation() { LanguageDisplayName = iasm.Module.GetAppResource(Program_BDEditor_Animation, "아랍어(사우디아라비아)"), LanguageName="ar-SA", LanguageCode = 11 },
            new LanguageInfomation() { LanguageDisplayName = iasm.Module.GetAppResource(Program_BDEditor_Animation, "영어(미국)"), LanguageName="en-US", LanguageCode = 12 },
            new LanguageInfomation() { LanguageDisplayName = iasm.Module.GetAppResource(Program_BDEditor_Animation, "영어(영국)"), LanguageName="en-GB", LanguageCode = 13 },
            new LanguageInfomation() { LanguageDisplayName = iasm.Module.GetAppResource(Program_BDEditor_Animation, "영어(캐나다)"), LanguageName="en-CA", LanguageCode = 14 },
            new LanguageInfomation() { LanguageDisplayName = iasm.Module.GetAppResource(Program_BDEditor_Animation, "이탈리아어(이탈리아)"), LanguageName="it-IT", LanguageCode = 15 },
            new LanguageInfomation() { LanguageDisplayName = iasm.Module.GetAppResource(Program_BDEditor_Animation, "일본어(일본)"), LanguageName="ja-JP", LanguageCode = 16 },
            new LanguageInfomation() { LanguageDisplayName = iasm.Module.GetAppResource(Program_BDEditor_Animation, "중국어(간체,중국)"), LanguageName="zh-CN", LanguageCode = 17 },
            new LanguageInfomation() { LanguageDisplayName = iasm.Module.GetAppResource(Program_BDEditor_Animation, "중국어(번체,대만)"), LanguageName="zh-HK", LanguageCode = 18 },
            new LanguageInfomation() { LanguageDisplayName = iasm.Module.GetAppResource(Program_BDEditor_Animation, "카나다어(인도)"), LanguageName="kn-IN", LanguageCode = 19 },
            new LanguageInfomation() { LanguageDisplayName = iasm.Module.GetAppResource(Program_BDEditor_Animation, "태국어(타이)"), LanguageName="th-TH", LanguageCode = 20 },
            new LanguageInfomation() { LanguageDisplayName = iasm.Module.GetAppResource(Program_BDEditor_Animation, "터키어(터키)"), LanguageName="tr-TR", LanguageCode = 21 },
            new LanguageInfomation() { LanguageDisplayName = iasm.Module.GetAppResource(Program_BDEditor_Animation, "포르투갈어(포르투갈)"), LanguageName="pt-PT", LanguageCode = 22 },
            new LanguageInfomation() { LanguageDisplayName = iasm.Module.GetAppResource(Program_BDEditor_Animation, "폴란드어(폴란드)"), LanguageName="pl-PL", LanguageCode = 23 },
            new LanguageInfomation() { LanguageDisplayName = iasm.Module.GetAppResource(Program_BDEditor_Animation, "프랑스어(프랑스)"), LanguageName="fr-FR", LanguageCode = 24 },
            new LanguageInfomation() { LanguageDisplayName = iasm.Module.GetAppResource(Program_BDEditor_Animation, "핀란드어(핀란드)"), LanguageName="fi-FI", LanguageCode = 25 },
            new LanguageInfomation() { LanguageDisplayName = iasm.Module.GetAppResource(Program_BDEditor_Animation, "한국어(대한민국)"), LanguageName="ko-KR", LanguageCode = 26 },
            new LanguageInfomation() { LanguageDisplayName = iasm.Module.GetAppResource(Program_BDEditor_Animation, "헝가리어(헝가리)"), LanguageName="hu-HU", LanguageCode = 27 },
            new LanguageInfomation() { LanguageDisplayName = iasm.Module.GetAppResource(Program_BDEditor_Animation, "히브리어(이스라엘)"), LanguageName="he-IL", LanguageCode = 28 },
        };
        #endregion

        #region "2D문자열 회전"
        /// <summary>
        /// Nested enums with no access modifier are private, so only code inside the
        /// `System_Drawing` partial class can use these two.
        /// </summary>
        enum TextRorateSize { Same, Width, Height };
        enum TextRorate { ScxScy, ScRxScy, ScxScRy, ScRxScRy }
        #endregion


        /// <summary>
        /// A shared cache keyed by string and kept in key order. `SortedList.Add` throws on a
        /// duplicate key, so any code filling it must check or replace existing keys.
        /// </summary>
        public static SortedList<string, Bitmap> ALLBitmap = new SortedList<string, Bitmap>();
        /// <summary>
        /// The same keyed, sorted, shared arrangement as `ALLBitmap`, holding metafiles instead of
        /// bitmaps.
        /// </summary>
        public static SortedList<string, Metafile> ALLEMF = new SortedList<string, Metafile>();
    }
}
