using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using sydetro.Type;

namespace sydetro {
    public static class ExtensionComboBoxWpf {
        public static int Add(this System.Windows.Controls.ComboBox cmb, string title, object val) {
            return cmb.Items.Add(new CCBoxObjectItem(title, val));
        }
        public static int Add(this System.Windows.Controls.ComboBox cmb, string title, int val) {
            return cmb.Items.Add(new CCBoxItem(title, val));
        }
        public static int Add(this System.Windows.Controls.ComboBox cmb, string title, string val) {
            return cmb.Items.Add(new CCBoxStringItem(title, val));
        }

        public static int Add(this System.Windows.Controls.ComboBox cmb, string title, string val, System.Drawing.Bitmap bmp) {
            return cmb.Items.Add(new CCBoxStringItem(title, val,bmp));
        }
        public static void SetData(this System.Windows.Controls.ComboBox cmb, System.Type enumType) {
            string[] arr = Enum.GetNames(enumType);
            Array arrVal = Enum.GetValues(enumType);
            cmb.Items.Clear();
            for (int i = 0; i < arr.Length; i++) cmb.Add(arr[i].Replace("_", " "), (int)arrVal.GetValue(i));
        }
        public static bool SetData(this System.Windows.Controls.ComboBox cmb, List<NameValue> dv, int SelectedIndex = -1, bool DoClear = true) {
            bool hasImage = false;
            if (dv == null) return hasImage;
            if (DoClear)  cmb.Items.Clear();
            for (int i = 0; i < dv.Count; i++) {
                cmb.Add(dv[i].Name,dv[i].Value,dv[i]._Image);
                if (dv[i]._Image != null) hasImage = true;
            }
            if (SelectedIndex >= 0 && cmb.Items.Count > SelectedIndex) cmb.SelectedIndex = SelectedIndex;
            return hasImage;
        }
        public static void SetData(this System.Windows.Controls.ComboBox cmb, List<NameValue> dv,string SelectedText, bool DoClear) {
            if (dv == null) return;
            if (DoClear) cmb.Items.Clear();
            int SelectedIndex = 0;
            for (int i = 0; i < dv.Count; i++) {
                cmb.Add(dv[i].Name, dv[i].Value, dv[i]._Image);
                if (dv[i].Value.ToTrimLower() == SelectedText.ToTrimLower()) SelectedIndex = i;
            }
            if (cmb.Items.Count > SelectedIndex) cmb.SelectedIndex = SelectedIndex;
        }


        public static void SetData(this System.Windows.Controls.ComboBox cmb, System.Data.DataView dv, string DisplayField, string ValueField, int SelectedIndex = -1) {
            cmb.Items.Clear();
            if (dv == null) return;
            for (int i = 0; i < dv.Count; i++) {
                cmb.Add(dv[i][DisplayField].ToTrim(), dv[i][ValueField].ToTrim());
            }
            if (SelectedIndex >= 0 && cmb.Items.Count > SelectedIndex) cmb.SelectedIndex = SelectedIndex;
        }
        public static void SetData(this System.Windows.Controls.ComboBox cmb, NameValueCollection nvData, int SelectedIndex = -1) {
            cmb.Items.Clear();
            for (int i = 0; i < nvData.Count; i++) {
                cmb.Items.Add(nvData.Get(i));
            }
            cmb.Tag = nvData;
            if (SelectedIndex >= 0 && cmb.Items.Count > SelectedIndex) cmb.SelectedIndex = SelectedIndex;
        }
        public static void SetData(this System.Windows.Controls.ComboBox cmb, List<string> nvData, int SelectedIndex = -1) {
            cmb.Items.Clear();
            for (int i = 0; i < nvData.Count; i++) {
                cmb.Items.Add(nvData[i]);
            }
            if (SelectedIndex >= 0 && cmb.Items.Count > SelectedIndex) cmb.SelectedIndex = SelectedIndex;
        }
        public static void SetData(this System.Windows.Controls.ComboBox cmb, DataView dv,
                                                                    string RowFilter, string Sort, int SelectedIndex = -1,
                                                                    string DefString = "", string DefValue = "",
                                                                    string DisplayFieldName = "", string ValueFieldName = "") {
            cmb.Items.Clear();
            if (dv == null) return;
            dv.RowFilter = RowFilter;
            if (dv.Count <= 0) return;
            dv.Sort = Sort;
            if (DefString != "" || DefValue != "") cmb.Items.Add(new Type.CCBoxStringItem(DefString.ToTrim(), DefValue));
            for (int i = 0; i < dv.Count; i++) {
                if (DisplayFieldName != "") {
                    cmb.Items.Add(new Type.CCBoxStringItem(dv[i][DisplayFieldName].ToTrim(), dv[i][ValueFieldName].ToTrim()));
                } else {
                    cmb.Items.Add(new Type.CCBoxStringItem(dv[i][1].ToTrim(), dv[i][0].ToTrim()));
                }
            }
            if (SelectedIndex >= 0 && cmb.Items.Count > SelectedIndex) cmb.SelectedIndex = SelectedIndex;
        }

        public static void SetData(this System.Windows.Controls.ComboBox cmb, DataTable dt,  int SelectedIndex = -1,
                                                                                  string DefString = "", string DefValue = "",
                                                                                  string DisplayFieldName = "", string ValueFieldName = "") {
            cmb.Items.Clear();
            if (dt == null) return;
            if (DefString != "" || DefValue != "") cmb.Items.Add(new Type.CCBoxStringItem(DefString.ToTrim(), DefValue.ToTrim()));
            for (int i = 0; i < dt.Rows.Count; i++) {
                if (DisplayFieldName != "") {
                    cmb.Items.Add(new Type.CCBoxStringItem(dt.Rows[i][DisplayFieldName].ToTrim(), dt.Rows[i][ValueFieldName].ToTrim()));
                } else {
                    cmb.Items.Add(new Type.CCBoxStringItem(dt.Rows[i][1].ToTrim(), dt.Rows[i][0].ToTrim()));
                }
            }
            if (SelectedIndex >= 0 && cmb.Items.Count > SelectedIndex) cmb.SelectedIndex = SelectedIndex;
        }

        public static void SetData(this System.Windows.Controls.ComboBox cmb, DataTable dt, string SelValue) {
            SelValue = SelValue.ToTrimLower();
            cmb.Items.Clear();
            if (dt == null) return;
            for (int i = 0; i < dt.Rows.Count; i++) {
                cmb.Items.Add(dt.Rows[i][1].ToTrim());
                if (dt.Rows[i][0].ToString().ToTrimLower() == SelValue) cmb.SelectedIndex = i;
            }
            cmb.Tag = dt;
        }
        public static void SetData(this System.Windows.Controls.ComboBox cmb, string[] display, string[] data) {
            cmb.Items.Clear();
            for (int i = 0; i < display.Length; i++) {
                cmb.Items.Add(display[i]);
            }
            cmb.Tag = data;
        }

        public static string GetData(this System.Windows.Controls.ComboBox cmb) {
            return GetData(cmb,cmb.SelectedIndex);
        }
        public static string GetText(this System.Windows.Controls.ComboBox cmb) {
            return GetText(cmb, cmb.SelectedIndex);
        }
        public static Object GetTagData(this System.Windows.Controls.ComboBox cmb) {
            return GetTagData(cmb,cmb.SelectedIndex);
        }
        public static string[] GetArrayData(this System.Windows.Controls.ComboBox cmb) {
            return GetArrayData(cmb, cmb.SelectedIndex);
        }
        public static int GetInteger(this System.Windows.Controls.ComboBox cmb) {
            return GetData(cmb,cmb.SelectedIndex).ToInteger();
        }
        public static string[] GetArrayData(System.Windows.Controls.ComboBox cmb,int Index) {
            string[] returnData = null;
            if (Index < 0) return returnData;
            if (Index >= cmb.Items.Count) return returnData;

            if (cmb.Items[Index].GetType() == typeof(CCBoxStringArrayItem)) {
                CCBoxStringArrayItem tmpItem = (CCBoxStringArrayItem)cmb.Items[Index];
                returnData = tmpItem.Value;
            }
            return returnData;
        }

        public static Object GetTagData(System.Windows.Controls.ComboBox cmb, int Index) {
            object returnData = null;
            if (Index < 0) return returnData;
            if (Index >= cmb.Items.Count) return returnData;
            if (cmb.Items[Index].GetType() == typeof(CCBoxObjectItem)) {
                CCBoxObjectItem tmpItem = (CCBoxObjectItem)cmb.Items[Index];
                returnData = tmpItem.Tag;
            } else if (cmb.Items[Index].GetType() == typeof(CCBoxItem)) {
                CCBoxItem tmpItem = (CCBoxItem)cmb.Items[Index];
                returnData = tmpItem.Tag;
            }else if (cmb.Items[Index].GetType() == typeof(CCBoxStringItem)) {
                returnData = ((CCBoxStringItem)cmb.Items[Index]).Tag;
            } else if (cmb.Items[Index].GetType() == typeof(CCBoxStringArrayItem)) {
                returnData = ((CCBoxStringArrayItem)cmb.Items[Index]).Tag;
            } 

            return returnData;
        }
        public static List<NameValue> ToListNameValue(this System.Windows.Controls.ComboBox cmb) {
            List<NameValue> returnData = new List<NameValue>();
            for (int i=0;i<cmb.Items.Count;i++) {
                string tmpVal = GetData(cmb, i);
                string tmpDis = cmb.GetText(i);
                NameValue tmpNv = new NameValue(tmpDis, tmpVal);
                returnData.Add(tmpNv);
            }
            return returnData;
        }
        public static string GetData(System.Windows.Controls.ComboBox cmb, int Index) {
            string returnData = "";
            if (Index < 0) return returnData;
            if (Index >= cmb.Items.Count) return returnData;
            if (cmb.Items[Index].GetType() == typeof(CCBoxObjectItem)) {
                CCBoxObjectItem tmpItem = (CCBoxObjectItem)cmb.Items[Index];
                return tmpItem.Value.ToString();
            } else if (cmb.Items[Index].GetType() == typeof(CCBoxItem)) {
                CCBoxItem tmpItem = (CCBoxItem)cmb.Items[Index];
                return tmpItem.Value.ToString();
            } else {
                if (cmb.Tag != null) {
                    if (cmb.Tag.GetType() == typeof(string[])) {
                        string[] arr = (string[])cmb.Tag;
                        returnData = arr[Index];
                    } else if (cmb.Tag.GetType() == typeof(NameValueCollection)) {
                        NameValueCollection arr = (NameValueCollection)cmb.Tag;
                        returnData = arr.GetKey(Index);
                    } else if (cmb.Tag.GetType() == typeof(DataTable)) {
                        DataTable dt = (DataTable)cmb.Tag;
                        returnData = dt.Rows[Index][0].ToString();
                    } else if (cmb.Tag.GetType() == typeof(ComboDefTable)) {
                        ComboDefTable dt = (ComboDefTable)cmb.Tag;
                        if (dt.DefString != "" || dt.DefValue != "") {
                            if (Index == 0) {
                                returnData = dt.DefValue;
                            } else {
                                if (dt.ValueFieldName != "") {
                                    returnData = dt.DT.Rows[Index - 1][dt.ValueFieldName].ToString();
                                } else {
                                    returnData = dt.DT.Rows[Index - 1][0].ToString();
                                }
                            }
                        } else {
                            if (dt.ValueFieldName != "") {
                                returnData = dt.DT.Rows[Index][dt.ValueFieldName].ToString();
                            } else {
                                returnData = dt.DT.Rows[Index][0].ToString();
                            }
                        }
                    }
                } else {
                    object tmpItem = cmb.Items[Index];
                    if (tmpItem.GetType() == typeof(CCBoxItem)) {
                        returnData = ((CCBoxItem)tmpItem).Value.ToString();
                    } else if (tmpItem.GetType() == typeof(CCBoxStringItem)) {
                        returnData = ((CCBoxStringItem)tmpItem).Value.ToString();
                    } else {
                        try {
                            returnData = tmpItem.ToString();
                        } catch { }
                    }
                }
            }
            return returnData;
        }
        public static string GetText(this System.Windows.Controls.ComboBox cmb, int Index) {
            string returnData = "";
            if (Index < 0) return returnData;
            if (Index >= cmb.Items.Count) return returnData;
            if (cmb.Items[Index].GetType() == typeof(CCBoxObjectItem)) {
                CCBoxObjectItem tmpItem = (CCBoxObjectItem)cmb.Items[Index];
                return tmpItem.Name.ToString();
            } else if (cmb.Items[Index].GetType() == typeof(CCBoxItem)) {
                CCBoxItem tmpItem = (CCBoxItem)cmb.Items[Index];
                return tmpItem.Name.ToString();
            } else {
                if (cmb.Tag != null) {
                    if (cmb.Tag.GetType() == typeof(string[])) {
                        string[] arr = (string[])cmb.Tag;
                        returnData = arr[Index];
                    } else if (cmb.Tag.GetType() == typeof(NameValueCollection)) {
                        NameValueCollection arr = (NameValueCollection)cmb.Tag;
                        returnData = arr.Get(Index);
                    } else if (cmb.Tag.GetType() == typeof(DataTable)) {
                        DataTable dt = (DataTable)cmb.Tag;
                        returnData = dt.Rows[Index][1].ToString();
                    } else if (cmb.Tag.GetType() == typeof(ComboDefTable)) {
                        ComboDefTable dt = (ComboDefTable)cmb.Tag;
                        if (dt.DefString != "" || dt.DefValue != "") {
                            if (Index == 0) {
                                returnData = dt.DefString;
                            } else {
                                if (dt.ValueFieldName != "") {
                                    returnData = dt.DT.Rows[Index - 1][dt.DisplayFieldName].ToString();
                                } else {
                                    returnData = dt.DT.Rows[Index - 1][1].ToString();
                                }
                            }
                        } else {
                            if (dt.ValueFieldName != "") {
                                returnData = dt.DT.Rows[Index][dt.DisplayFieldName].ToString();
                            } else {
                                returnData = dt.DT.Rows[Index][1].ToString();
                            }
                        }
                    }
                } else {
                    object tmpItem = cmb.Items[Index];
                    if (tmpItem.GetType() == typeof(CCBoxItem)) {
                        returnData = ((CCBoxItem)tmpItem).Name.ToString();
                    } else if (tmpItem.GetType() == typeof(CCBoxStringItem)) {
                        returnData = ((CCBoxStringItem)tmpItem).Name.ToString();
                    } else {
                        try {
                            returnData = tmpItem.ToString();
                        } catch { }
                    }
                }
            }
            return returnData;
        }
        public static bool SetSelected(this System.Windows.Controls.ComboBox cmb,int selValue ) {
            return SetSelected(cmb,selValue.ToString());
        }
        public static bool SetSelected(this System.Windows.Controls.ComboBox cmb,string selValue) {
            bool retVal = false;
            selValue = selValue.ToTrimLower();
            for (int i=0;i<cmb.Items.Count;i++) {
                if (GetData(cmb,i).ToTrimLower() == selValue) {
                    cmb.SelectedIndex = i;
                    retVal = true;
                    break;
                }
            }
            return retVal;
        }
        public static bool SetSelectedByText(this System.Windows.Controls.ComboBox cmb, string selText) {

            bool retVal = false;
            selText = selText.ToTrimLower();
            for (int i = 0; i < cmb.Items.Count; i++) {
                if (GetText(cmb, i).ToTrimLower() == selText) {
                    cmb.SelectedIndex = i;
                    retVal = true;
                    break;
                }
            }
            return retVal;
        }

    }
}
