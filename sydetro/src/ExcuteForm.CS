using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
namespace sydetro {
    public static class ExtensionColor {
        public static Color FromABGR(this int abgr) {
            int argbOrder = abgr & 0xff;
            int bchannel = (abgr >> 8) & 0xFF;
            int rchannel = ((abgr >> 16)) & 0xFF;
            int alpha = ((abgr >> 24)) & 0xFF;
            return Color.FromArgb(alpha, argbOrder, bchannel, rchannel);
        }
        public static int ToABGR(this Color color) {
            int argb = color.ToArgb();
            UInt32 ggg = 0xFF00FFFF;
            UInt32 reverse_ggggg = ~ggg;//Result: 0x00FF0000;

            UInt32 GGG = 0xFFFFFF00;
            UInt32 reverse_GGGG = ~GGG;//Result: 0x000000FF;

            int temp1 = (int)((argb & reverse_ggggg) >> 16);// Return R ,and pass next
            int temp2 = (int)(argb & reverse_GGGG);//Return B ,and pass next

            int temp3 = (int)((argb & ggg & GGG) |
                              (temp2 << 16) |
                              temp1);
            // Temp3 = 0x AA BB GG RR

            return temp3;
        }
        public static System.Windows.Media.Color GetRelativeColor(this System.Windows.Media.GradientStopCollection gsc, double offset, int ForcedAlpha = -1) {
            if (offset > 1) offset = 1;
            if (offset < 0) offset = 0;
            System.Windows.Media.GradientStop gs1 = gsc.Where((w) => w.Offset == gsc.Min((m) => m.Offset)).First();
            System.Windows.Media.GradientStop gs2 = gsc.Where((w) => w.Offset == gsc.Max((m) => m.Offset)).First();
            foreach (System.Windows.Media.GradientStop gs in gsc) {
                if ((gs.Offset < offset) && (gs.Offset > gs1.Offset)) {
                    gs1 = gs;
                }
                if ((gs.Offset > offset) && (gs.Offset < gs2.Offset)) {
                    gs2 = gs;
                }
            }
            System.Windows.Media.Color res = new System.Windows.Media.Color();

            res.ScA = (float)((offset - gs1.Offset) * (gs2.Color.ScA - gs1.Color.ScA) / (gs2.Offset - gs1.Offset) + gs1.Color.ScA);
            if (ForcedAlpha >= 0) res.ScA = ForcedAlpha;
            res.ScR = (float)((offset - gs1.Offset) * (gs2.Color.ScR - gs1.Color.ScR) / (gs2.Offset - gs1.Offset) + gs1.Color.ScR);
            res.ScG = (float)((offset - gs1.Offset) * (gs2.Color.ScG - gs1.Color.ScG) / (gs2.Offset - gs1.Offset) + gs1.Color.ScG);
            res.ScB = (float)((offset - gs1.Offset) * (gs2.Color.ScB - gs1.Color.ScB) / (gs2.Offset - gs1.Offset) + gs1.Color.ScB);
            return res;
        }
        /// <summary>
        /// 색을 문자열로 (iasm.Convert.ToColor)
        /// </summary>
        public static string ToColor(this Color source) {
            return iasm.Convert.ToColor(source);
        }
        public static Color ToColor(this System.Windows.Media.Color source) {
            return Color.FromArgb(source.A, source.R, source.G, source.B);
        }
        public static System.Windows.Media.SolidColorBrush ToSolidColorBrush(this System.Windows.Media.Color source) {
            return new System.Windows.Media.SolidColorBrush(source);
        }
    }


    public static class ExtensionCheckedComboBox {
        public static int Add(this Win.Tool.UI.CheckedComboBox cmb, string title, object val, bool isChecked) {
            return cmb.Items.Add(new Type.CCBoxObjectItem(title, val), isChecked);
        }
        public static int Add(this Win.Tool.UI.CheckedComboBox cmb, string title, object val, Bitmap bmp, bool isChecked) {
            return cmb.Items.Add(new Type.CCBoxObjectItem(title, val, bmp), isChecked);
        }
        public static void SetData(this Win.Tool.UI.CheckedComboBox cmb, System.Collections.Specialized.NameValueCollection nvData, bool initChecked = false) {
            cmb.Items.Clear();
            if (nvData == null) return;
            for (int i = 0; i < nvData.Count; i++) {
                cmb.Add(nvData.Get(i), nvData.GetKey(i), initChecked);
            }
            cmb.Tag = nvData;
        }
        public static bool SetData(this Win.Tool.UI.CheckedComboBox cmb, List<Type.NameValue> nvData, bool initChecked = false) {
            bool hasImage = false;
            cmb.Items.Clear();
            if (nvData == null) return hasImage;
            for (int i = 0; i < nvData.Count; i++) {
                cmb.Add(nvData[i].Name, nvData[i].Value, nvData[i]._Image, initChecked);
            }
            cmb.Tag = nvData;
            return hasImage;
        }
        public static void SetData(this Win.Tool.UI.CheckedComboBox cmb, System.Data.DataTable dt, bool initChecked = false) {
            cmb.Items.Clear();
            if (dt == null) return;
            for (int i = 0; i < dt.Rows.Count; i++) {
                cmb.Add(dt.Rows[i][1].ToTrim(), dt.Rows[i][0].ToTrim(), initChecked);
            }
            cmb.Tag = dt;
        }
        public static void SetCheckedData(this Win.Tool.UI.CheckedComboBox cmb, string curValue) {
            curValue = curValue.ToTrimLower();
            string split = Type.Var.spField.ToTrimLower();
            for (int i = 0; i < cmb.Items.Count; i++) {
                object tmpData = ((Type.CCBoxObjectItem)cmb.Items[i]).Value;
                string tmpD = tmpData.ToTrimLower();
                if (curValue.IndexOf(split + tmpD + split) >= 0) {
                    cmb.SetItemChecked(i, true);
                } else {
                    cmb.SetItemChecked(i, false);
                }
            }
        }
        public static string GetCheckedData(this Win.Tool.UI.CheckedComboBox cmb) {
            System.IO.StringWriter sw = new StringWriter();
            for (int i = 0; i < cmb.Items.Count; i++) {
                if (cmb.GetItemChecked(i)) {
                    object tmpD = ((Type.CCBoxObjectItem)cmb.Items[i]).Value;
                    sw.Write(tmpD.ToTrim() + Type.Var.spField);
                }
            }
            string checkedValues = sw.ToString();
            if (checkedValues == "") {
                return "";
            } else {
                return Type.Var.spField + checkedValues;
            }
        }
    }
}
