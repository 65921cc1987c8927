namespace sydetro.Properties {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("sydetro.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static byte[] bd_bit_off {
            get {
                object obj = ResourceManager.GetObject("bd_bit_off", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] bd_bit_off_only {
            get {
                object obj = ResourceManager.GetObject("bd_bit_off_only", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] bd_bit_on {
            get {
                object obj = ResourceManager.GetObject("bd_bit_on", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] bd_bit_on_only {
            get {
                object obj = ResourceManager.GetObject("bd_bit_on_only", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] bd_bit_on_only_off {
            get {
                object obj = ResourceManager.GetObject("bd_bit_on_only_off", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] bd_sw_off {
            get {
                object obj = ResourceManager.GetObject("bd_sw_off", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] bd_sw_off2 {
            get {
                object obj = ResourceManager.GetObject("bd_sw_off2", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] bd_sw_on {
            get {
                object obj = ResourceManager.GetObject("bd_sw_on", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] bd_sw_on2 {
            get {
                object obj = ResourceManager.GetObject("bd_sw_on2", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static System.Drawing.Bitmap btn_back {
            get {
                object obj = ResourceManager.GetObject("btn_back", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap btn_backlong {
            get {
                object obj = ResourceManager.GetObject("btn_backlong", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap btn_backlongwidth {
            get {
                object obj = ResourceManager.GetObject("btn_backlongwidth", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap btn_block {
            get {
                object obj = ResourceManager.GetObject("btn_block", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap btn_cancel {
            get {
                object obj = ResourceManager.GetObject("btn_cancel", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap btn_chart {
            get {
                object obj = ResourceManager.GetObject("btn_chart", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap btn_closes {
            get {
                object obj = ResourceManager.GetObject("btn_closes", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap btn_delete {
            get {
                object obj = ResourceManager.GetObject("btn_delete", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap btn_fit {
            get {
                object obj = ResourceManager.GetObject("btn_fit", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap btn_frmdown {
            get {
                object obj = ResourceManager.GetObject("btn_frmdown", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap btn_menu {
            get {
                object obj = ResourceManager.GetObject("btn_menu", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap btn_minus {
            get {
                object obj = ResourceManager.GetObject("btn_minus", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap btn_next {
            get {
                object obj = ResourceManager.GetObject("btn_next", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap btn_no1 {
            get {
                object obj = ResourceManager.GetObject("btn_no1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap btn_no10 {
            get {
                object obj = ResourceManager.GetObject("btn_no10", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap btn_no2 {
            get {
                object obj = ResourceManager.GetObject("btn_no2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap btn_no3 {
            get {
                object obj = ResourceManager.GetObject("btn_no3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap btn_no4 {
            get {
                object obj = ResourceManager.GetObject("btn_no4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap btn_no5 {
            get {
                object obj = ResourceManager.GetObject("btn_no5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap btn_no6 {
            get {
                object obj = ResourceManager.GetObject("btn_no6", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap btn_no7 {
            get {
                object obj = ResourceManager.GetObject("btn_no7", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap btn_no8 {
            get {
                object obj = ResourceManager.GetObject("btn_no8", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap btn_no9 {
            get {
                object obj = ResourceManager.GetObject("btn_no9", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap btn_ok {
            get {
                object obj = ResourceManager.GetObject("btn_ok", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap btn_plus {
            get {
                object obj = ResourceManager.GetObject("btn_plus", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap btn_prev {
            get {
                object obj = ResourceManager.GetObject("btn_prev", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap btn_refresh {
            get {
                object obj = ResourceManager.GetObject("btn_refresh", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap btn_save {
            get {
                object obj = ResourceManager.GetObject("btn_save", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap btn_search {
            get {
                object obj = ResourceManager.GetObject("btn_search", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap btn_servernoti_5 {
            get {
                object obj = ResourceManager.GetObject("btn_servernoti_5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string CommonStyle {
            get {
                return ResourceManager.GetString("CommonStyle", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap companylogow {
            get {
                object obj = ResourceManager.GetObject("companylogow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap defaultclient {
            get {
                object obj = ResourceManager.GetObject("defaultclient", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap defaultlibrary {
            get {
                object obj = ResourceManager.GetObject("defaultlibrary", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap icon_save {
            get {
                object obj = ResourceManager.GetObject("icon_save", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap icon_screen {
            get {
                object obj = ResourceManager.GetObject("icon_screen", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap btn_title {
            get {
                object obj = ResourceManager.GetObject("btn_title", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap btn_close {
            get {
                object obj = ResourceManager.GetObject("btn_close", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap btn_attach {
            get {
                object obj = ResourceManager.GetObject("btn_attach", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap icon_print {
            get {
                object obj = ResourceManager.GetObject("icon_print", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap icon_export {
            get {
                object obj = ResourceManager.GetObject("icon_export", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap icon_delete {
            get {
                object obj = ResourceManager.GetObject("icon_delete", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap icon_copy {
            get {
                object obj = ResourceManager.GetObject("icon_copy", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap icon_setting {
            get {
                object obj = ResourceManager.GetObject("icon_setting", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap itembg {
            get {
                object obj = ResourceManager.GetObject("itembg", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap itembg_long {
            get {
                object obj = ResourceManager.GetObject("itembg_long", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap itembg_long1 {
            get {
                object obj = ResourceManager.GetObject("itembg_long1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap itembg_long10 {
            get {
                object obj = ResourceManager.GetObject("itembg_long10", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap itembg_long2 {
            get {
                object obj = ResourceManager.GetObject("itembg_long2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap itembg27 {
            get {
                object obj = ResourceManager.GetObject("itembg27", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap minus {
            get {
                object obj = ResourceManager.GetObject("minus", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap msg_error {
            get {
                object obj = ResourceManager.GetObject("msg_error", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap msg_information {
            get {
                object obj = ResourceManager.GetObject("msg_information", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap msg_question {
            get {
                object obj = ResourceManager.GetObject("msg_question", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap msg_warning {
            get {
                object obj = ResourceManager.GetObject("msg_warning", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string MySql51 {
            get {
                return ResourceManager.GetString("MySql51", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap plus {
            get {
                object obj = ResourceManager.GetObject("plus", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Icon server_hwcommstatus {
            get {
                object obj = ResourceManager.GetObject("server_hwcommstatus", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
    }
}
