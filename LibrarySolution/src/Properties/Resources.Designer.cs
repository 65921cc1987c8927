namespace LibrarySolution.Properties {
    using System;
    
    
    /// <summary>
    ///   Class for access to localized strings, etc.
    /// </summary>
    // This class was generated automatically by the StronglyTypedResourceBuilder class
    // through a tool such as ResGen or Visual Studio.
    // To add or remove a member, edit the .ResX file and then re-run ResGen
    // with the /str option, or rebuild the Visual Studio project.
    	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    	[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	public class Resources {
		
		private static global::System.Resources.ResourceManager resourceMan;
		
		private static global::System.Globalization.CultureInfo resourceCulture;
		
		internal Resources() {
		}
		
		/// <summary>
		///   Returns the cached ResourceManager instance used by this class.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public static global::System.Resources.ResourceManager ResourceManager {
			get {
				if (object.ReferenceEquals(resourceMan, null)) {
					global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("LibrarySolution.Properties.Resources", typeof(Resources).Assembly);
					resourceMan = temp;
				}
				return resourceMan;
			}
		}
		
		/// <summary>
		///   Overrides the current thread's CurrentUICulture property for all
		///   resource lookups using this strongly typed resource class.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public static global::System.Globalization.CultureInfo Culture {
			get {
				return resourceCulture;
			}
			set {
				resourceCulture = value;
			}
		}
		
		/// <summary>
		///   Look for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap BTL {
			get {
				object obj = ResourceManager.GetObject("BTL", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap btn_back {
			get {
				object obj = ResourceManager.GetObject("btn_back", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Search for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap btn_backlong {
			get {
				object obj = ResourceManager.GetObject("btn_backlong", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Look for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap BTR {
			get {
				object obj = ResourceManager.GetObject("BTR", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap companylogow {
			get {
				object obj = ResourceManager.GetObject("companylogow", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Cross_None {
			get {
				object obj = ResourceManager.GetObject("Cross_None", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Look for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Cross_Open {
			get {
				object obj = ResourceManager.GetObject("Cross_Open", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Look for a localized resource of type System.Byte[].
		/// </summary>
		public static byte[] CursorLock {
			get {
				object obj = ResourceManager.GetObject("CursorLock", resourceCulture);
				return ((byte[])(obj));
			}
		}
		
		/// <summary>
		///   Search for a localized resource of type System.Byte[].
		/// </summary>
		public static byte[] CursorSp {
			get {
				object obj = ResourceManager.GetObject("CursorSp", resourceCulture);
				return ((byte[])(obj));
			}
		}
		
		/// <summary>
		///   Look for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap de_de {
			get {
				object obj = ResourceManager.GetObject("de_de", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Look for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap default_titlebg {
			get {
				object obj = ResourceManager.GetObject("default_titlebg", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Distribute_Interval_Horizontal {
			get {
				object obj = ResourceManager.GetObject("Distribute_Interval_Horizontal", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Search for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Distribute_Interval_Vertical {
			get {
				object obj = ResourceManager.GetObject("Distribute_Interval_Vertical", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Look for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap el_gr {
			get {
				object obj = ResourceManager.GetObject("el_gr", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap en_us {
			get {
				object obj = ResourceManager.GetObject("en_us", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap en_zw {
			get {
				object obj = ResourceManager.GetObject("en_zw", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Search for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap es_es {
			get {
				object obj = ResourceManager.GetObject("es_es", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Look for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap File_List {
			get {
				object obj = ResourceManager.GetObject("File_List", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap File_manager {
			get {
				object obj = ResourceManager.GetObject("File_manager", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Search for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Fit_Height_Shortest {
			get {
				object obj = ResourceManager.GetObject("Fit_Height_Shortest", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Look for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Fit_Height_Tallest {
			get {
				object obj = ResourceManager.GetObject("Fit_Height_Tallest", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Fit_Width_Narrowest {
			get {
				object obj = ResourceManager.GetObject("Fit_Width_Narrowest", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Fit_Width_Widest {
			get {
				object obj = ResourceManager.GetObject("Fit_Width_Widest", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Search for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Horizontal_Symmetry {
			get {
				object obj = ResourceManager.GetObject("Horizontal_Symmetry", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap hu_hu {
			get {
				object obj = ResourceManager.GetObject("hu_hu", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap ja_jp {
			get {
				object obj = ResourceManager.GetObject("ja_jp", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap ko_kr {
			get {
				object obj = ResourceManager.GetObject("ko_kr", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Look for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap LRB {
			get {
				object obj = ResourceManager.GetObject("LRB", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Search for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap LRT {
			get {
				object obj = ResourceManager.GetObject("LRT", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Search for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Comm_data_check {
			get {
				object obj = ResourceManager.GetObject("Menu_Comm_data_check", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Look for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Comm_DonwLoad {
			get {
				object obj = ResourceManager.GetObject("Menu_Comm_DonwLoad", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Comm_firmware_down {
			get {
				object obj = ResourceManager.GetObject("Menu_Comm_firmware_down", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Search for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Comm_load_info {
			get {
				object obj = ResourceManager.GetObject("Menu_Comm_load_info", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Look for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Comm_network_config {
			get {
				object obj = ResourceManager.GetObject("Menu_Comm_network_config", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Comm_UpLoad {
			get {
				object obj = ResourceManager.GetObject("Menu_Comm_UpLoad", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_CommonSetting_alram_flow {
			get {
				object obj = ResourceManager.GetObject("Menu_CommonSetting_alram_flow", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Search for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_CommonSetting_alram_history {
			get {
				object obj = ResourceManager.GetObject("Menu_CommonSetting_alram_history", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Look for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_CommonSetting_language_Table {
			get {
				object obj = ResourceManager.GetObject("Menu_CommonSetting_language_Table", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Search for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_CommonSetting_link_device {
			get {
				object obj = ResourceManager.GetObject("Menu_CommonSetting_link_device", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Search for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_CommonSetting_log_file_256 {
			get {
				object obj = ResourceManager.GetObject("Menu_CommonSetting_log_file_256", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Search for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_CommonSetting_order_256 {
			get {
				object obj = ResourceManager.GetObject("Menu_CommonSetting_order_256", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_CommonSetting_Project_info {
			get {
				object obj = ResourceManager.GetObject("Menu_CommonSetting_Project_info", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Search for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_CommonSetting_schedule_256 {
			get {
				object obj = ResourceManager.GetObject("Menu_CommonSetting_schedule_256", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Look for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_CommonSetting_script {
			get {
				object obj = ResourceManager.GetObject("Menu_CommonSetting_script", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Search for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_CommonSetting_Sound {
			get {
				object obj = ResourceManager.GetObject("Menu_CommonSetting_Sound", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_CommonSetting_system_log {
			get {
				object obj = ResourceManager.GetObject("Menu_CommonSetting_system_log", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Search for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_CommonSetting_tag_256 {
			get {
				object obj = ResourceManager.GetObject("Menu_CommonSetting_tag_256", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Edit_align_bottom_edge {
			get {
				object obj = ResourceManager.GetObject("Menu_Edit_align_bottom_edge", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Search for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Edit_align_horizontal_center {
			get {
				object obj = ResourceManager.GetObject("Menu_Edit_align_horizontal_center", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Edit_align_left_edge {
			get {
				object obj = ResourceManager.GetObject("Menu_Edit_align_left_edge", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Edit_align_right_edge {
			get {
				object obj = ResourceManager.GetObject("Menu_Edit_align_right_edge", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Edit_align_size_hori {
			get {
				object obj = ResourceManager.GetObject("Menu_Edit_align_size_hori", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Searches for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Edit_align_size_verti {
			get {
				object obj = ResourceManager.GetObject("Menu_Edit_align_size_verti", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Search for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Edit_align_top_edge {
			get {
				object obj = ResourceManager.GetObject("Menu_Edit_align_top_edge", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Searches for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Edit_align_vertical_center {
			get {
				object obj = ResourceManager.GetObject("Menu_Edit_align_vertical_center", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Edit_copy {
			get {
				object obj = ResourceManager.GetObject("Menu_Edit_copy", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Edit_copy_add {
			get {
				object obj = ResourceManager.GetObject("Menu_Edit_copy_add", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Edit_copy_level {
			get {
				object obj = ResourceManager.GetObject("Menu_Edit_copy_level", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Searches for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Edit_cut {
			get {
				object obj = ResourceManager.GetObject("Menu_Edit_cut", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Edit_erase_all {
			get {
				object obj = ResourceManager.GetObject("Menu_Edit_erase_all", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Edit_eraser {
			get {
				object obj = ResourceManager.GetObject("Menu_Edit_eraser", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Edit_group {
			get {
				object obj = ResourceManager.GetObject("Menu_Edit_group", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Edit_move_x {
			get {
				object obj = ResourceManager.GetObject("Menu_Edit_move_x", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Edit_move_y {
			get {
				object obj = ResourceManager.GetObject("Menu_Edit_move_y", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Edit_no_edit {
			get {
				object obj = ResourceManager.GetObject("Menu_Edit_no_edit", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Search for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Edit_paste {
			get {
				object obj = ResourceManager.GetObject("Menu_Edit_paste", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Edit_paste_level {
			get {
				object obj = ResourceManager.GetObject("Menu_Edit_paste_level", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Search for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Edit_primary_key_cancel {
			get {
				object obj = ResourceManager.GetObject("Menu_Edit_primary_key_cancel", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Edit_primary_key_config {
			get {
				object obj = ResourceManager.GetObject("Menu_Edit_primary_key_config", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Edit_redo {
			get {
				object obj = ResourceManager.GetObject("Menu_Edit_redo", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Edit_rotate_left {
			get {
				object obj = ResourceManager.GetObject("Menu_Edit_rotate_left", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Searches for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Edit_rotate_right {
			get {
				object obj = ResourceManager.GetObject("Menu_Edit_rotate_right", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Edit_select {
			get {
				object obj = ResourceManager.GetObject("Menu_Edit_select", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Edit_select_All {
			get {
				object obj = ResourceManager.GetObject("Menu_Edit_select_All", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Edit_select_figure {
			get {
				object obj = ResourceManager.GetObject("Menu_Edit_select_figure", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Search for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Edit_select_object_256 {
			get {
				object obj = ResourceManager.GetObject("Menu_Edit_select_object_256", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Edit_setup_config {
			get {
				object obj = ResourceManager.GetObject("Menu_Edit_setup_config", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Edit_sigma_text_bring_to_front {
			get {
				object obj = ResourceManager.GetObject("Menu_Edit_sigma_text_bring_to_front", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Search for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Edit_sigma_text_send_to_back {
			get {
				object obj = ResourceManager.GetObject("Menu_Edit_sigma_text_send_to_back", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Search for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Edit_Space_hori {
			get {
				object obj = ResourceManager.GetObject("Menu_Edit_Space_hori", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Edit_Space_verti {
			get {
				object obj = ResourceManager.GetObject("Menu_Edit_Space_verti", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Look for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Edit_undo {
			get {
				object obj = ResourceManager.GetObject("Menu_Edit_undo", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Look for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Edit_ungroup {
			get {
				object obj = ResourceManager.GetObject("Menu_Edit_ungroup", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Search for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Figure_arc {
			get {
				object obj = ResourceManager.GetObject("Menu_Figure_arc", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Figure_chord {
			get {
				object obj = ResourceManager.GetObject("Menu_Figure_chord", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Figure_ellipse {
			get {
				object obj = ResourceManager.GetObject("Menu_Figure_ellipse", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Figure_fan {
			get {
				object obj = ResourceManager.GetObject("Menu_Figure_fan", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Searches for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Figure_image {
			get {
				object obj = ResourceManager.GetObject("Menu_Figure_image", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Figure_LINE {
			get {
				object obj = ResourceManager.GetObject("Menu_Figure_LINE", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Searches for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Figure_multiangle {
			get {
				object obj = ResourceManager.GetObject("Menu_Figure_multiangle", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Searches for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Figure_Multiline {
			get {
				object obj = ResourceManager.GetObject("Menu_Figure_Multiline", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Searches for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Figure_rectangle {
			get {
				object obj = ResourceManager.GetObject("Menu_Figure_rectangle", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Figure_roundrectangle {
			get {
				object obj = ResourceManager.GetObject("Menu_Figure_roundrectangle", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Searches for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Figure_ruler_ellipse {
			get {
				object obj = ResourceManager.GetObject("Menu_Figure_ruler_ellipse", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Searches for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Figure_ruler_ellipsehalf {
			get {
				object obj = ResourceManager.GetObject("Menu_Figure_ruler_ellipsehalf", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Searches for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Figure_ruler_square {
			get {
				object obj = ResourceManager.GetObject("Menu_Figure_ruler_square", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Figure_text {
			get {
				object obj = ResourceManager.GetObject("Menu_Figure_text", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Search for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Help_helps {
			get {
				object obj = ResourceManager.GetObject("Menu_Help_helps", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Help_system_info {
			get {
				object obj = ResourceManager.GetObject("Menu_Help_system_info", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Help_Update {
			get {
				object obj = ResourceManager.GetObject("Menu_Help_Update", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Help_window {
			get {
				object obj = ResourceManager.GetObject("Menu_Help_window", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Search for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Library_image {
			get {
				object obj = ResourceManager.GetObject("Menu_Library_image", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Look for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Library_keywindow {
			get {
				object obj = ResourceManager.GetObject("Menu_Library_keywindow", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Library_object {
			get {
				object obj = ResourceManager.GetObject("Menu_Library_object", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Library_partz {
			get {
				object obj = ResourceManager.GetObject("Menu_Library_partz", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Library_window {
			get {
				object obj = ResourceManager.GetObject("Menu_Library_window", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Search for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Object_alarm_history {
			get {
				object obj = ResourceManager.GetObject("Menu_Object_alarm_history", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Object_alram_search {
			get {
				object obj = ResourceManager.GetObject("Menu_Object_alram_search", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Object_ascii_input {
			get {
				object obj = ResourceManager.GetObject("Menu_Object_ascii_input", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Object_ascii_output {
			get {
				object obj = ResourceManager.GetObject("Menu_Object_ascii_output", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Searches for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Object_clock {
			get {
				object obj = ResourceManager.GetObject("Menu_Object_clock", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Searches for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Object_dataddit {
			get {
				object obj = ResourceManager.GetObject("Menu_Object_dataddit", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Object_dataview {
			get {
				object obj = ResourceManager.GetObject("Menu_Object_dataview", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Search for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Object_distribution_chart_log {
			get {
				object obj = ResourceManager.GetObject("Menu_Object_distribution_chart_log", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Object_distribution_chart_real {
			get {
				object obj = ResourceManager.GetObject("Menu_Object_distribution_chart_real", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Searches for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Object_filelist {
			get {
				object obj = ResourceManager.GetObject("Menu_Object_filelist", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Object_filemanager {
			get {
				object obj = ResourceManager.GetObject("Menu_Object_filemanager", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Searches for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Object_graph {
			get {
				object obj = ResourceManager.GetObject("Menu_Object_graph", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Search for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Object_lamp_Bit {
			get {
				object obj = ResourceManager.GetObject("Menu_Object_lamp_Bit", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Search for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Object_lamp_N {
			get {
				object obj = ResourceManager.GetObject("Menu_Object_lamp_N", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Search for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Object_lamp_Word {
			get {
				object obj = ResourceManager.GetObject("Menu_Object_lamp_Word", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Object_log_table {
			get {
				object obj = ResourceManager.GetObject("Menu_Object_log_table", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Object_message_bit {
			get {
				object obj = ResourceManager.GetObject("Menu_Object_message_bit", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Search for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Object_message_bit1 {
			get {
				object obj = ResourceManager.GetObject("Menu_Object_message_bit1", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Object_message_word {
			get {
				object obj = ResourceManager.GetObject("Menu_Object_message_word", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Searches for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Object_message_word1 {
			get {
				object obj = ResourceManager.GetObject("Menu_Object_message_word1", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Search for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Object_multimedia {
			get {
				object obj = ResourceManager.GetObject("Menu_Object_multimedia", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Object_multiswitch {
			get {
				object obj = ResourceManager.GetObject("Menu_Object_multiswitch", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Object_number_input {
			get {
				object obj = ResourceManager.GetObject("Menu_Object_number_input", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Object_number_viewer {
			get {
				object obj = ResourceManager.GetObject("Menu_Object_number_viewer", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Object_object_pointmove {
			get {
				object obj = ResourceManager.GetObject("Menu_Object_object_pointmove", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Search for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Object_option_list {
			get {
				object obj = ResourceManager.GetObject("Menu_Object_option_list", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Search for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Object_order_edit {
			get {
				object obj = ResourceManager.GetObject("Menu_Object_order_edit", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Search for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Object_pannel_meter {
			get {
				object obj = ResourceManager.GetObject("Menu_Object_pannel_meter", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Object_pie_chart {
			get {
				object obj = ResourceManager.GetObject("Menu_Object_pie_chart", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Object_specialswitch {
			get {
				object obj = ResourceManager.GetObject("Menu_Object_specialswitch", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Object_statistic_Chart {
			get {
				object obj = ResourceManager.GetObject("Menu_Object_statistic_Chart", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Object_switch_bit {
			get {
				object obj = ResourceManager.GetObject("Menu_Object_switch_bit", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Search for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Object_switch_bit1 {
			get {
				object obj = ResourceManager.GetObject("Menu_Object_switch_bit1", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Object_switch_Word {
			get {
				object obj = ResourceManager.GetObject("Menu_Object_switch_Word", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Object_switch_Word1 {
			get {
				object obj = ResourceManager.GetObject("Menu_Object_switch_Word1", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Object_table_system_log {
			get {
				object obj = ResourceManager.GetObject("Menu_Object_table_system_log", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Object_trend_log {
			get {
				object obj = ResourceManager.GetObject("Menu_Object_trend_log", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Searches for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Object_trend_real {
			get {
				object obj = ResourceManager.GetObject("Menu_Object_trend_real", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Object_window_bit {
			get {
				object obj = ResourceManager.GetObject("Menu_Object_window_bit", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Object_window_word {
			get {
				object obj = ResourceManager.GetObject("Menu_Object_window_word", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Object_windowswitch {
			get {
				object obj = ResourceManager.GetObject("Menu_Object_windowswitch", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Search for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Screen_new_window {
			get {
				object obj = ResourceManager.GetObject("Menu_Screen_new_window", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Screen_window_close {
			get {
				object obj = ResourceManager.GetObject("Menu_Screen_window_close", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Screen_window_open {
			get {
				object obj = ResourceManager.GetObject("Menu_Screen_window_open", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Searches for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Screen_window_paste {
			get {
				object obj = ResourceManager.GetObject("Menu_Screen_window_paste", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Searches for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Utility_data_error_check {
			get {
				object obj = ResourceManager.GetObject("Menu_Utility_data_error_check", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Utility_find {
			get {
				object obj = ResourceManager.GetObject("Menu_Utility_find", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Searches for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Utility_finddevice {
			get {
				object obj = ResourceManager.GetObject("Menu_Utility_finddevice", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Utility_imagetool {
			get {
				object obj = ResourceManager.GetObject("Menu_Utility_imagetool", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Utility_list_undo {
			get {
				object obj = ResourceManager.GetObject("Menu_Utility_list_undo", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Utility_overlap_window_change {
			get {
				object obj = ResourceManager.GetObject("Menu_Utility_overlap_window_change", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Utility_projectConverter {
			get {
				object obj = ResourceManager.GetObject("Menu_Utility_projectConverter", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Search for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Utility_Remote {
			get {
				object obj = ResourceManager.GetObject("Menu_Utility_Remote", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Look for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Utility_script_error_check {
			get {
				object obj = ResourceManager.GetObject("Menu_Utility_script_error_check", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Utility_simulator {
			get {
				object obj = ResourceManager.GetObject("Menu_Utility_simulator", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Search for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_View_guideline_off {
			get {
				object obj = ResourceManager.GetObject("Menu_View_guideline_off", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_View_guideline_on {
			get {
				object obj = ResourceManager.GetObject("Menu_View_guideline_on", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_View_object_address_off {
			get {
				object obj = ResourceManager.GetObject("Menu_View_object_address_off", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Searches for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_View_object_address_on {
			get {
				object obj = ResourceManager.GetObject("Menu_View_object_address_on", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Searches for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_View_object_id_off {
			get {
				object obj = ResourceManager.GetObject("Menu_View_object_id_off", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Searches for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_View_object_id_on {
			get {
				object obj = ResourceManager.GetObject("Menu_View_object_id_on", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_View_object_Off {
			get {
				object obj = ResourceManager.GetObject("Menu_View_object_Off", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_View_object_on {
			get {
				object obj = ResourceManager.GetObject("Menu_View_object_on", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_View_pan {
			get {
				object obj = ResourceManager.GetObject("Menu_View_pan", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_View_preview {
			get {
				object obj = ResourceManager.GetObject("Menu_View_preview", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Searches for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_View_refresh {
			get {
				object obj = ResourceManager.GetObject("Menu_View_refresh", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Searches for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_View_view_grid {
			get {
				object obj = ResourceManager.GetObject("Menu_View_view_grid", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_View_view_grid_off {
			get {
				object obj = ResourceManager.GetObject("Menu_View_view_grid_off", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_View_view_option {
			get {
				object obj = ResourceManager.GetObject("Menu_View_view_option", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_View_viewSpaceLine {
			get {
				object obj = ResourceManager.GetObject("Menu_View_viewSpaceLine", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_View_window_back {
			get {
				object obj = ResourceManager.GetObject("Menu_View_window_back", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_View_window_next {
			get {
				object obj = ResourceManager.GetObject("Menu_View_window_next", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_View_zoom_100 {
			get {
				object obj = ResourceManager.GetObject("Menu_View_zoom_100", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_View_zoom_height {
			get {
				object obj = ResourceManager.GetObject("Menu_View_zoom_height", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Searches for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_View_zoom_in {
			get {
				object obj = ResourceManager.GetObject("Menu_View_zoom_in", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_View_zoom_object {
			get {
				object obj = ResourceManager.GetObject("Menu_View_zoom_object", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_View_zoom_out {
			get {
				object obj = ResourceManager.GetObject("Menu_View_zoom_out", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_View_zoom_rect {
			get {
				object obj = ResourceManager.GetObject("Menu_View_zoom_rect", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_View_zoom_size {
			get {
				object obj = ResourceManager.GetObject("Menu_View_zoom_size", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Search for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_View_zoom_width {
			get {
				object obj = ResourceManager.GetObject("Menu_View_zoom_width", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Window_all_close {
			get {
				object obj = ResourceManager.GetObject("Menu_Window_all_close", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Search for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Window_cascade {
			get {
				object obj = ResourceManager.GetObject("Menu_Window_cascade", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Window_close {
			get {
				object obj = ResourceManager.GetObject("Menu_Window_close", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Window_close_not_now {
			get {
				object obj = ResourceManager.GetObject("Menu_Window_close_not_now", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Searches for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Window_Find1 {
			get {
				object obj = ResourceManager.GetObject("Menu_Window_Find1", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Window_Find2 {
			get {
				object obj = ResourceManager.GetObject("Menu_Window_Find2", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Window_horizontal {
			get {
				object obj = ResourceManager.GetObject("Menu_Window_horizontal", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Search for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Window_layout_reset {
			get {
				object obj = ResourceManager.GetObject("Menu_Window_layout_reset", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Window_MdiMode {
			get {
				object obj = ResourceManager.GetObject("Menu_Window_MdiMode", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Searches for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Window_outputView {
			get {
				object obj = ResourceManager.GetObject("Menu_Window_outputView", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Window_projectWindows {
			get {
				object obj = ResourceManager.GetObject("Menu_Window_projectWindows", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Window_propertyView {
			get {
				object obj = ResourceManager.GetObject("Menu_Window_propertyView", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Searches for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Window_Tab {
			get {
				object obj = ResourceManager.GetObject("Menu_Window_Tab", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Window_toolbar {
			get {
				object obj = ResourceManager.GetObject("Menu_Window_toolbar", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Search for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Menu_Window_vertical {
			get {
				object obj = ResourceManager.GetObject("Menu_Window_vertical", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap pl_PL {
			get {
				object obj = ResourceManager.GetObject("pl_PL", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Look for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Project_Allclose {
			get {
				object obj = ResourceManager.GetObject("Project_Allclose", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Look for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Project_ALLSave {
			get {
				object obj = ResourceManager.GetObject("Project_ALLSave", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Searches for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Project_close {
			get {
				object obj = ResourceManager.GetObject("Project_close", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Project_close2 {
			get {
				object obj = ResourceManager.GetObject("Project_close2", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Project_currentadd {
			get {
				object obj = ResourceManager.GetObject("Project_currentadd", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Searches for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Project_downloadopen {
			get {
				object obj = ResourceManager.GetObject("Project_downloadopen", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Searches for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Project_enable {
			get {
				object obj = ResourceManager.GetObject("Project_enable", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Project_new {
			get {
				object obj = ResourceManager.GetObject("Project_new", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Searches for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Project_newadd {
			get {
				object obj = ResourceManager.GetObject("Project_newadd", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Search for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Project_open {
			get {
				object obj = ResourceManager.GetObject("Project_open", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Project_print {
			get {
				object obj = ResourceManager.GetObject("Project_print", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Project_save {
			get {
				object obj = ResourceManager.GetObject("Project_save", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Searches for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Project_SaveAs {
			get {
				object obj = ResourceManager.GetObject("Project_SaveAs", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Project_setup_for_Install {
			get {
				object obj = ResourceManager.GetObject("Project_setup_for_Install", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Look for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap pt_br {
			get {
				object obj = ResourceManager.GetObject("pt_br", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Look for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap RLB {
			get {
				object obj = ResourceManager.GetObject("RLB", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap RLT {
			get {
				object obj = ResourceManager.GetObject("RLT", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Searches for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap ro_ro {
			get {
				object obj = ResourceManager.GetObject("ro_ro", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Script_Address {
			get {
				object obj = ResourceManager.GetObject("Script_Address", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Searches for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Script_Control {
			get {
				object obj = ResourceManager.GetObject("Script_Control", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Script_Function {
			get {
				object obj = ResourceManager.GetObject("Script_Function", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap SET_TAB_Animation {
			get {
				object obj = ResourceManager.GetObject("SET_TAB_Animation", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Search for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap SET_TAB_BASE {
			get {
				object obj = ResourceManager.GetObject("SET_TAB_BASE", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap SET_TAB_BASE_2 {
			get {
				object obj = ResourceManager.GetObject("SET_TAB_BASE_2", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap SET_TAB_CHAR {
			get {
				object obj = ResourceManager.GetObject("SET_TAB_CHAR", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap SET_TAB_CHAR_2 {
			get {
				object obj = ResourceManager.GetObject("SET_TAB_CHAR_2", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Searches for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap SET_TAB_COMMOM {
			get {
				object obj = ResourceManager.GetObject("SET_TAB_COMMOM", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Searches for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap SET_TAB_COMMOM_2 {
			get {
				object obj = ResourceManager.GetObject("SET_TAB_COMMOM_2", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Search for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap SET_TAB_CONDITION {
			get {
				object obj = ResourceManager.GetObject("SET_TAB_CONDITION", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Searches for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap SET_TAB_CONDITION_2 {
			get {
				object obj = ResourceManager.GetObject("SET_TAB_CONDITION_2", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Searches for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap SET_TAB_CURSOR {
			get {
				object obj = ResourceManager.GetObject("SET_TAB_CURSOR", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Searches for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap SET_TAB_CURSOR_2 {
			get {
				object obj = ResourceManager.GetObject("SET_TAB_CURSOR_2", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Searches for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap SET_TAB_DISP {
			get {
				object obj = ResourceManager.GetObject("SET_TAB_DISP", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Searches for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap SET_TAB_DISP_2 {
			get {
				object obj = ResourceManager.GetObject("SET_TAB_DISP_2", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Searches for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap SET_TAB_FILL {
			get {
				object obj = ResourceManager.GetObject("SET_TAB_FILL", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap SET_TAB_FILL_2 {
			get {
				object obj = ResourceManager.GetObject("SET_TAB_FILL_2", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap SET_TAB_GRAPH {
			get {
				object obj = ResourceManager.GetObject("SET_TAB_GRAPH", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap SET_TAB_GRAPH_2 {
			get {
				object obj = ResourceManager.GetObject("SET_TAB_GRAPH_2", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Searches for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap SET_TAB_INTERLOCK {
			get {
				object obj = ResourceManager.GetObject("SET_TAB_INTERLOCK", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap SET_TAB_INTERLOCK_2 {
			get {
				object obj = ResourceManager.GetObject("SET_TAB_INTERLOCK_2", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap SET_TAB_KEYPAD {
			get {
				object obj = ResourceManager.GetObject("SET_TAB_KEYPAD", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap SET_TAB_KEYPAD_2 {
			get {
				object obj = ResourceManager.GetObject("SET_TAB_KEYPAD_2", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Search for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap SET_TAB_OFFSET {
			get {
				object obj = ResourceManager.GetObject("SET_TAB_OFFSET", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Searches for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap SET_TAB_OFFSET_2 {
			get {
				object obj = ResourceManager.GetObject("SET_TAB_OFFSET_2", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap SET_TAB_REFERLINE {
			get {
				object obj = ResourceManager.GetObject("SET_TAB_REFERLINE", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap SET_TAB_REFERLINE_2 {
			get {
				object obj = ResourceManager.GetObject("SET_TAB_REFERLINE_2", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap SET_TAB_RULLERSETTING {
			get {
				object obj = ResourceManager.GetObject("SET_TAB_RULLERSETTING", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap SET_TAB_RULLERSETTING_2 {
			get {
				object obj = ResourceManager.GetObject("SET_TAB_RULLERSETTING_2", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap SET_TAB_SCRIPT {
			get {
				object obj = ResourceManager.GetObject("SET_TAB_SCRIPT", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap SET_TAB_SCRIPT_2 {
			get {
				object obj = ResourceManager.GetObject("SET_TAB_SCRIPT_2", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Searches for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap SET_TAB_SECURITY {
			get {
				object obj = ResourceManager.GetObject("SET_TAB_SECURITY", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Searches for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap SET_TAB_SECURITY_2 {
			get {
				object obj = ResourceManager.GetObject("SET_TAB_SECURITY_2", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Search for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap SET_TAB_STATE {
			get {
				object obj = ResourceManager.GetObject("SET_TAB_STATE", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Search for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap SET_TAB_SWLAYOUT {
			get {
				object obj = ResourceManager.GetObject("SET_TAB_SWLAYOUT", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap SET_TAB_SWLAYOUT_2 {
			get {
				object obj = ResourceManager.GetObject("SET_TAB_SWLAYOUT_2", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Search for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap SET_TAB_TABLE {
			get {
				object obj = ResourceManager.GetObject("SET_TAB_TABLE", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Look for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap SET_TAB_TABLE_2 {
			get {
				object obj = ResourceManager.GetObject("SET_TAB_TABLE_2", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Search for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap sigma_Backward {
			get {
				object obj = ResourceManager.GetObject("sigma_Backward", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Searches for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap sigma_Forward {
			get {
				object obj = ResourceManager.GetObject("sigma_Forward", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Look for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap TBL {
			get {
				object obj = ResourceManager.GetObject("TBL", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Search for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap TBR {
			get {
				object obj = ResourceManager.GetObject("TBR", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Look for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Vertical_Symmetry {
			get {
				object obj = ResourceManager.GetObject("Vertical_Symmetry", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Search for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap vi_vn {
			get {
				object obj = ResourceManager.GetObject("vi_vn", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap window1 {
			get {
				object obj = ResourceManager.GetObject("window1", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Search for a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap zh_tw {
			get {
				object obj = ResourceManager.GetObject("zh_tw", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
    }
}
