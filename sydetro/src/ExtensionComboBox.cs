/*
 * Fills WinForms ComboBox and ListBox controls from enums, NameValue lists, DataViews, DataTables,
 * NameValueCollections and string arrays, and reads back a value and display text for each item.
 * Items go in either as CCBox wrapper objects that carry their own name and value, or as plain
 * strings while the source collection is parked in cmb.Tag. GetData and GetText resolve an index
 * from the wrapper itself or, for items that are not CCBoxStringItem, from the Tag collection at
 * the same position, so Items and Tag must stay in step. SetSelected and SetSelectedByText search
 * those resolved values to move the selection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Specialized;
using System.Linq;
using sydetro.Type;
using System.ServiceProcess;

namespace sydetro {
    public static class ExtensionComboBox {


        /// <summary>
        /// The overload is chosen by the argument's static type: object goes into a
        /// CCBoxObjectItem, int into a CCBoxItem and string into a CCBoxStringItem, so a boxed int
        /// passed as object still ends up as a CCBoxObjectItem; the return is the new item's index
        /// from Items.Add.
        /// </summary>
        public static int Add(this ComboBox cmb, string title, object val) { return cmb.Items.Add(new CCBoxObjectItem(title, val)); }
        public static int Add(this ComboBox cmb, string title, int val) { return cmb.Items.Add(new CCBoxItem(title, val)); }
        public static int Add(this ComboBox cmb, string title, string val) { return cmb.Items.Add(new CCBoxStringItem(title, val)); }
        public static int Add(this ComboBox cmb, string title, string val, Bitmap bmp) { return cmb.Items.Add(new CCBoxStringItem(title, val, bmp)); }

        /// <summary>
        /// Enum.GetNames and Enum.GetValues list members in the same order, so names[i] and
        /// vals1.GetValue(i) belong together. The (int) unboxing needs an enum whose underlying
        /// type is int and throws InvalidCastException otherwise; a member named Not_Set is shown
        /// as "Not Set" and keeps its numeric value.
        /// </summary>
        public static void SetData(this ComboBox cmb, System.Type enumType) {
            string[] names = Enum.GetNames(enumType);
            Array vals1 = Enum.GetValues(enumType);
            cmb.Items.Clear();
            for(int i = 0; i < names.Length; i++) cmb.Add(names[i].Replace("_", " "), (int)vals1.GetValue(i));
        }

        /// <summary>
        /// Appends each NameValue as a CCBoxStringItem with its image and returns true if at least
        /// one entry had a non-null _Image. A null list returns false before the box is cleared,
        /// and a SelectedIndex of -1 or one past the end leaves the selection alone.
        /// </summary>
        public static bool SetData(this ComboBox cmb, List<NameValue> dv, int SelectedIndex = -1, bool DoClear = true) {
            bool ret = false;
            if(dv == null) return ret;
            if(DoClear) cmb.Items.Clear();
            for(int i = 0; i < dv.Count; i++) {
                cmb.Add(dv[i].Name, dv[i].Value, dv[i]._Image);
                if(dv[i]._Image != null) ret = true;
            }
            if(SelectedIndex >= 0 && cmb.Items.Count > SelectedIndex) cmb.SelectedIndex = SelectedIndex;
            return ret;
        }
        /// <summary>
        /// Matching compares each Value with SelectedText after ToTrimLower on both sides. If
        /// several entries match, the last one wins; if none match, Index stays 0 and the first
        /// position is selected whenever the box has items.
        /// </summary>
        public static void SetData(this ComboBox cmb, List<NameValue> dv, string SelectedText, bool DoClear) {
            if(dv == null) return;
            if(DoClear) cmb.Items.Clear();
            int Index = 0;
            for(int i = 0; i < dv.Count; i++) {
                cmb.Add(dv[i].Name, dv[i].Value, dv[i]._Image);
                if(dv[i].Value.ToTrimLower() == SelectedText.ToTrimLower()) Index = cmb.Items.Count - 1;
            }
            // Index counts positions in the ComboBox, including items it held before.
            if(cmb.Items.Count > Index) cmb.SelectedIndex = Index;
        }
        /// <summary>
        /// The box is cleared before the null check, so a null DataView leaves it empty. Each row
        /// becomes a CCBoxStringItem through the string Add overload, so GetData later reads the
        /// value from the item and not from Tag.
        /// </summary>
        public static void SetData(this ComboBox cmb, DataView dv, string DisplayField, string ValueField, int SelectedIndex = -1) {
            cmb.Items.Clear();
            if(dv == null) return;
            for(int i = 0; i < dv.Count; i++) {
                cmb.Add(dv[i][DisplayField].ToTrim(""), dv[i][ValueField].ToTrim(""));
            }
            if(SelectedIndex >= 0 && cmb.Items.Count > SelectedIndex) cmb.SelectedIndex = SelectedIndex;
        }

        /// <summary>
        /// ComboBox にNameValueCollectionから値を設定します
        /// </summary>
        public static void SetData(this ComboBox cmb, NameValueCollection nvData, int SelectedIndex = -1) {
            // The items hold only the collection's values, and the collection itself goes into
            // Tag, so GetData returns the key at the same index through GetKey and GetText returns
            // the value through Get.
            cmb.Items.Clear();
            for(int i = 0; i < nvData.Count; i++) {
                cmb.Items.Add(nvData.Get(i));
            }
            cmb.Tag = nvData;
            if(SelectedIndex >= 0 && cmb.Items.Count > SelectedIndex) cmb.SelectedIndex = SelectedIndex;
        }
        /// <summary>
        /// ComboBox にStringListから値を設定します
        /// </summary>
        public static void SetData(this ComboBox cmb, List<string> nvData, int SelectedIndex = -1) {
            // Tag is not reset here, so these plain string items go through whatever Tag a
            // previous fill left behind; GetData gives their own ToString only while Tag is null.
            cmb.Items.Clear();
            for(int i = 0; i < nvData.Count; i++) {
                cmb.Items.Add(nvData[i]);
            }
            if(SelectedIndex >= 0 && cmb.Items.Count > SelectedIndex) cmb.SelectedIndex = SelectedIndex;
        }
        /// <summary>
        /// ViewからSelectを設定します
        /// </summary>
        public static void SetData(this ComboBox cmb, DataView dv, string RowFilter, string Sort, int SelectedIndex = -1, string DefString = "", string DefValue = "", string DisplayFieldName = "", string ValueFieldName = "") {
            cmb.Items.Clear();
            if(dv == null) return;
            // RowFilter and Sort are set on the caller's own DataView and stay on it after the
            // call. If the filter leaves no rows, the box stays empty, the default entry is not
            // added and nothing is selected.
            dv.RowFilter = RowFilter;
            if(dv.Count > 0) {
                dv.Sort = Sort;
                // A default entry goes first when DefString or DefValue is non-empty and shifts
                // every row down by one. SelectedIndex counts that entry, so SelectedIndex 1 then
                // selects the first row.
                if(DefString != "" || DefValue != "") cmb.Items.Add(new CCBoxStringItem(DefString.ToTrim(), DefValue));
                for(int i = 0; i < dv.Count; i++) {
                    if(DisplayFieldName != "") {
                        cmb.Items.Add(new CCBoxStringItem(dv[i][DisplayFieldName].ToTrim(""), dv[i][ValueFieldName].ToTrim("")));
                    } else {
                        // Without field names, column 1 is taken as the display text and column 0
                        // as the value.
                        cmb.Items.Add(new CCBoxStringItem(dv[i][1].ToTrim(""), dv[i][0].ToTrim("")));
                    }

                }
                if(SelectedIndex >= 0 && cmb.Items.Count > SelectedIndex) cmb.SelectedIndex = SelectedIndex;
            }
        }
        public static void SetData(this ComboBox cmb, DataTable dt, int SelectedIndex = -1, string DefString = "", string DefValue = "", string DisplayFieldName = "", string ValueFieldName = "") {
            cmb.Items.Clear();
            if(dt == null) return;
            // Unlike the DataView overload, the default entry is added even when the table has no
            // rows, and DefValue also passes through ToTrim.
            if(DefString != "" || DefValue != "") cmb.Items.Add(new CCBoxStringItem(DefString.ToTrim(), DefValue.ToTrim()));
            for(int i = 0; i < dt.Rows.Count; i++) {
                if(DisplayFieldName != "") {
                    cmb.Items.Add(new CCBoxStringItem(dt.Rows[i][DisplayFieldName].ToTrim(""), dt.Rows[i][ValueFieldName].ToTrim("")));
                } else {
                    cmb.Items.Add(new CCBoxStringItem(dt.Rows[i][1].ToTrim(""), dt.Rows[i][0].ToTrim("")));
                }
            }
            if(SelectedIndex >= 0 && cmb.Items.Count > SelectedIndex) cmb.SelectedIndex = SelectedIndex;
        }

        public static void SetData(this ComboBox cmb, DataTable dt, string SelValue) {
            // SelValue is converted before the null check on dt.
            SelValue = SelValue.ToTrimLower();
            cmb.Items.Clear();
            if(dt == null) return;
            // The items are plain strings taken from column 1, and the table sits in Tag, so
            // GetData reads column 0 and GetText reads column 1 of the same row.
            cmb.Tag = dt;
            for(int i = 0; i < dt.Rows.Count; i++) {
                cmb.Items.Add(dt.Rows[i][1].ToTrim(""));
                // The box was cleared first, so i is also the item's index. The last row whose
                // column 0 matches is selected; with no match the selection stays at -1 from the
                // Clear.
                if(dt.Rows[i][0].ToString().ToTrimLower() == SelValue) cmb.SelectedIndex = i;
            }
        }

        /// <summary>
        /// ComboBox にData(string[]型）から値を設定します
        /// Combo.Tag にデータを補完します
        /// </summary>
        public static void SetData(this ComboBox cmb, string[] display, string[] data) {
            cmb.Items.Clear();
            for(int i = 0; i < display.Length; i++) {
                cmb.Items.Add(display[i]);
            }
            // display and data must line up by index: GetData returns data[Index] for the plain
            // string item at that position.
            cmb.Tag = data;
        }



        /// <summary>
        /// 選択されているIndexのKeyに当たる値
        /// </summary>
        public static string GetData(this ComboBox cmb) { return GetData(cmb, cmb.SelectedIndex); }
        /// <summary>
        /// These forward the current SelectedIndex. With nothing selected it is -1, so the indexed
        /// readers return "" or null.
        /// </summary>
        public static string GetText(this ComboBox cmb) { return GetText(cmb, cmb.SelectedIndex); }
        public static object GetTagData(this ComboBox cmb) { return GetTagData(cmb, cmb.SelectedIndex); }
        public static string[] GetArrayData(this ComboBox cmb) { return GetArrayData(cmb, cmb.SelectedIndex); }
        public static int GetInteger(this ComboBox cmb) { return GetData(cmb, cmb.SelectedIndex).ToInteger(); }



        /// <summary>
        /// The exact type check means only a CCBoxStringArrayItem yields its array; other items and
        /// out-of-range indexes give null.
        /// </summary>
        public static string[] GetArrayData(ComboBox cmb, int Index) {
            string[] ret = null;
            if(Index < 0 || cmb.Items.Count <= Index) return ret;
            if(cmb.Items[Index].GetType() == typeof(CCBoxStringArrayItem)) {
                CCBoxStringArrayItem data = (CCBoxStringArrayItem)cmb.Items[Index];
                ret = data.Value;
            }
            return ret;
        }

        /// <summary>
        /// Returns the Tag of the item object itself, not cmb.Tag. Only the four CCBox item types
        /// have one, so plain strings and other objects give null.
        /// </summary>
        public static object GetTagData(ComboBox cmb, int Index) {
            object ret = null;
            if(Index < 0 || cmb.Items.Count <= Index) return ret;
            if(cmb.Items[Index].GetType() == typeof(CCBoxObjectItem)) {
                CCBoxObjectItem data = (CCBoxObjectItem)(cmb.Items[Index]);
                ret = data.Tag;
            } else if(cmb.Items[Index].GetType() == typeof(CCBoxItem)) {
                CCBoxItem data = (CCBoxItem)cmb.Items[Index];
                ret = data.Tag;
            } else if(cmb.Items[Index].GetType() == typeof(CCBoxStringItem)) {
                ret = ((CCBoxStringItem)cmb.Items[Index]).Tag;
            } else if(cmb.Items[Index].GetType() == typeof(CCBoxStringArrayItem)) {
                ret = ((CCBoxStringArrayItem)cmb.Items[Index]).Tag;
            }
            return ret;
        }


        /// <summary>
        /// コンボボックスの値をNameValueに変換する
        /// </summary>
        public static List<NameValue> ToListNameValue(this ComboBox cmb)
        {
            // Each entry pairs GetText with GetData, so values come from the same item-or-Tag
            // resolution that GetData uses; only name and value are copied.
            var ret = new List<NameValue>();
            for (int i = 0; i < cmb.Items.Count; i++)
            {
                var value = GetData(cmb, i);
                var name = GetText(cmb, i);
                NameValue nv = new NameValue(name, value);
                ret.Add(nv);
            }
            return ret;
        }
        public static void FromListNameValue(this ComboBox cmb, List<NameValue> datas, bool firstSelect, bool clearall = true)
        {
            // Unlike SetData with a List<NameValue>, no images are passed on. With clearall false
            // the new items are appended after the existing ones.
            if (clearall) cmb.Items.Clear();
            for (int i = 0; i < datas.Count; i++)
            {
                var nv = datas[i];
                cmb.Items.Add(new CCBoxStringItem(nv.Name, nv.Value));
            }
            if (firstSelect && cmb.Items.Count > 0) cmb.SelectedIndex = 0;
        }



        /// <summary>
        /// Order of checks: object and int items first, then Tag (string[], NameValueCollection,
        /// DataTable, ComboDefTable) for items other than CCBoxStringItem, then the item's own
        /// Value, and finally ToString. Out of range
        /// gives "".
        /// </summary>
        public static string GetData(ComboBox cmb, int Index) {
            string ret = "";
            if(Index < 0 || cmb.Items.Count <= Index) return ret;

            // Exact type comparison is used throughout, so a subclass of a CCBox item type falls
            // through to the Tag branch or to ToString.
            if(cmb.Items[Index].GetType() == typeof(CCBoxObjectItem)) {
                CCBoxObjectItem data = (CCBoxObjectItem)(cmb.Items[Index]);
                return data.Value.ToString();
            } else if(cmb.Items[Index].GetType() == typeof(CCBoxItem)) {
                CCBoxItem data = (CCBoxItem)cmb.Items[Index];
                return data.Value.ToString();
            } else {

                // Tag has to be in step with Items. A CCBoxStringItem carries its own value and is
                // read directly, so Tag is used only for other items.
                if(cmb.Tag != null && cmb.Items[Index].GetType() != typeof(CCBoxStringItem)) {
                    if(cmb.Tag.GetType() == typeof(string[])) {
                        string[] source = (string[])cmb.Tag;
                        ret = source[Index];
                    } else if(cmb.Tag.GetType() == typeof(NameValueCollection)) {
                        NameValueCollection source = (NameValueCollection)cmb.Tag;
                        // The key at the same position as the item, since SetData with a
                        // NameValueCollection added the values in key order.
                        ret = source.GetKey(Index);
                    } else if(cmb.Tag.GetType() == typeof(DataTable)) {
                        DataTable source = (DataTable)cmb.Tag;
                        ret = source.Rows[Index][0].ToString();
                    } else if(cmb.Tag.GetType() == typeof(ComboDefTable)) {
                        ComboDefTable source = (ComboDefTable)cmb.Tag;
                        // When a default entry exists it occupies position 0 and table rows start
                        // at position 1. For example, Index 3 reads DT row 2.
                        if(source.DefString != "" || source.DefValue != "") {
                            if(Index == 0) {
                                ret = source.DefValue;
                            } else {
                                if(source.ValueFieldName != "") {
                                    ret = source.DT.Rows[Index - 1][source.ValueFieldName].ToString();
                                } else {
                                    ret = source.DT.Rows[Index - 1][0].ToString();
                                }
                            }
                        } else {
                            if(source.ValueFieldName != "") {
                                ret = source.DT.Rows[Index][source.ValueFieldName].ToString();
                            } else {
                                ret = source.DT.Rows[Index][0].ToString();
                            }
                        }
                    }
                } else {
                    // Reached when Tag is null or the item is a CCBoxStringItem.
                    object item = cmb.Items[Index];
                    if(item.GetType() == typeof(CCBoxItem)) {
                        ret = ((CCBoxItem)item).Value.ToString();
                    } else if(item.GetType() == typeof(CCBoxStringItem)) {
                        ret = ((CCBoxStringItem)item).Value.ToString();
                    } else {
                        // Any other item, such as a plain string, gives its ToString; if ToString
                        // throws, the result stays "".
                        try {
                            ret = item.ToString();
                        } catch {
                        }
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// 選択されている表示部分の文字列
        /// SetDataで設定されていない場合はItemのToStringを返します（Indexが負の場合は””を返します）
        /// </summary>
        public static string GetText(this ComboBox cmb, int Index) {
            string ret = "";
            if(Index < 0 || cmb.Items.Count <= Index) return ret;

            // Mirrors GetData but reads the display side of each source.
            if(cmb.Items[Index].GetType() == typeof(CCBoxObjectItem)) {
                CCBoxObjectItem data = (CCBoxObjectItem)(cmb.Items[Index]);
                return data.Name.ToString();
            } else if(cmb.Items[Index].GetType() == typeof(CCBoxItem)) {
                CCBoxItem data = (CCBoxItem)cmb.Items[Index];
                return data.Name.ToString();
            } else {
                // For a string[] Tag the item itself is the display text, while a
                // NameValueCollection gives the value at that index and a DataTable gives column
                // 1.
                if(cmb.Tag != null && cmb.Items[Index].GetType() != typeof(CCBoxStringItem)) {
                    if(cmb.Tag.GetType() == typeof(string[])) {
                        ret = cmb.Items[Index].ToString();
                    } else if(cmb.Tag.GetType() == typeof(NameValueCollection)) {
                        NameValueCollection source = (NameValueCollection)cmb.Tag;
                        ret = source.Get(Index);
                    } else if(cmb.Tag.GetType() == typeof(DataTable)) {
                        DataTable source = (DataTable)cmb.Tag;
                        ret = source.Rows[Index][1].ToString();
                    } else if(cmb.Tag.GetType() == typeof(ComboDefTable)) {
                        ComboDefTable source = (ComboDefTable)cmb.Tag;
                        // As in GetData, position 0 is DefString when a default entry exists, and
                        // later positions map to row Index - 1.
                        if(source.DefString != "" || source.DefValue != "") {
                            if(Index == 0) {
                                ret = source.DefString;
                            } else {
                                // Whether a named column is used depends on ValueFieldName being
                                // non-empty; when it is empty, column 1 is the display.
                                if(source.ValueFieldName != "") {
                                    ret = source.DT.Rows[Index - 1][source.DisplayFieldName].ToString();
                                } else {
                                    ret = source.DT.Rows[Index - 1][1].ToString();
                                }
                            }
                        } else {
                            if(source.ValueFieldName != "") {
                                ret = source.DT.Rows[Index][source.DisplayFieldName].ToString();
                            } else {
                                ret = source.DT.Rows[Index][1].ToString();
                            }
                        }
                    }
                } else {
                    object item = cmb.Items[Index];
                    if(item.GetType() == typeof(CCBoxItem)) {
                        ret = ((CCBoxItem)item).Name.ToString();
                    } else if(item.GetType() == typeof(CCBoxStringItem)) {
                        ret = ((CCBoxStringItem)item).Name.ToString();
                    } else {
                        try {
                            ret = item.ToString();
                        } catch {
                        }
                    }
                }
                return ret;
            }
        }

        /// <summary>
        /// 指定の値の位置に移動
        /// </summary>
        public static bool SetSelected(this ComboBox cmb, int selValue) {
            // The int is compared through its string form, for example 5 becomes "5".
            return SetSelected(cmb, selValue.ToString());
        }
        public static bool SetSelected(this ComboBox cmb, string selValue) {
            bool ret = false;
            selValue = selValue.ToTrimLower();

            // Items are walked in order and the first whose GetData value equals selValue after
            // ToTrimLower wins. With no match it returns false and the current selection is left
            // unchanged.
            for(int i = 0; i < cmb.Items.Count; i++) {
                if(GetData(cmb, i).ToTrimLower() == selValue) {
                    cmb.SelectedIndex = i;
                    ret = true;
                    break;
                }
            }
            return ret;
        }
        public static bool SetSelectedByText(this ComboBox cmb, string selText) {
            bool ret = false;
            selText = selText.ToTrimLower();

            // Same search over GetText, so it matches what the user sees, including DefString in
            // position 0.
            for(int i = 0; i < cmb.Items.Count; i++) {
                if(GetText(cmb, i).ToTrimLower() == selText) {
                    cmb.SelectedIndex = i;
                    ret = true;
                    break;
                }
            }
            return ret;
        }

        /// <summary>
        /// selValue may hold several values joined with Var.spField. The values are trimmed and
        /// lowercased here, like the item values.
        /// </summary>
        public static bool SetSelected(this ListBox cmb, string selValue) {
            bool ret = false;
            string[] value = ExtensionString.Split(selValue, Type.Var.spField);
            value = value.Select(v => v.ToTrimLower()).ToArray();
            // In multi-select mode every item is explicitly selected or deselected, so the
            // selection ends up being exactly the matching items. In single-select mode the first
            // match is selected and the loop stops; with no match nothing changes.
            bool isMultiSelect = (cmb.SelectionMode == SelectionMode.MultiExtended || cmb.SelectionMode == SelectionMode.MultiSimple);
            for(int i = 0; i < cmb.Items.Count; i++) {
                object ooo = cmb.Items[i];
                // A CCBoxStringItem is matched by its Value, and any other item by its own
                // ToTrimLower form. For example, two values joined with Var.spField select both
                // matching items in a multi-select list.
                if(ooo.GetType() == typeof(CCBoxStringItem)) {
                    CCBoxStringItem CCSI = (CCBoxStringItem)ooo;
                    if(value.isExistInArray(CCSI.Value.ToTrimLower())) {
                        if(isMultiSelect) {
                            ret = true;
                            cmb.SetSelected(i, true);
                        } else {
                            ret = true;
                            cmb.SelectedIndex = i;
                            break;
                        }
                    } else {
                        if(isMultiSelect) cmb.SetSelected(i, false);
                    }
                } else {
                    if(value.isExistInArray(ooo.ToTrimLower())) {
                        if(isMultiSelect) {
                            ret = true;
                            cmb.SetSelected(i, true);
                        } else {
                            ret = true;
                            cmb.SelectedIndex = i;
                            break;
                        }
                            
                    }
                    else
                    {
                        if(isMultiSelect) cmb.SetSelected(i, false);
                    }
                }
            }
            return ret;
        }
    }
}
