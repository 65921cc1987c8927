/*
 * Edits a list of CharSetting entries one at a time. SETCharList or SETClockCharList stores the
 * list and the project data, fills the txtchanumber selector with one NameValue per entry whose
 * value is that entry's index, and then selects index 0. Each selection raises EventIndexChange
 * and loads that entry through Load or LoadClock. Those methods bind cbUsechar to the entry's
 * UseChar flag and pass the entry's Display and Data objects to the nested userchar editor. Edits
 * in userchar are relayed as EventPropertyChanged, and all the handlers read the shared CharData
 * field, so they act on the entry loaded last.
 */
using LibrarySolution;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using sydetro;
using System.Windows.Controls;
using System.Windows.Forms;
using sydetro.Wpf.Tool.UI;
using sydetro.Type;

namespace ClientSolution {
    /// <summary>
    /// UserCharSettingWithGb.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UserCharSettingWithGb : System.Windows.Controls.UserControl {
        

        /// <summary>
        /// Registered with SettingFunc as its change callback and with no explicit default, so the
        /// value starts as false. WPF calls the callback only when the value actually changes, so
        /// cbUsechar keeps its XAML visibility until the property is set to a different value.
        /// </summary>
        public static readonly DependencyProperty isCharCheckBoxVisbleProperty =
        DependencyProperty.Register("isCharCheckBoxVisble", typeof(bool)
                , typeof(UserCharSettingWithGb), new PropertyMetadata(SettingFunc));


        /// <summary>
        /// Always passes 0, so listeners learn that the current entry was edited but not which
        /// entry it is; the index arrives separately through EventIndexChange.
        /// </summary>
        private void FireEventPropertyChanged() {
            if (EventPropertyChanged != null) {
                EventPropertyChanged(0);
            }
        }



        private void FireEventindexChange(int index) {
            if (EventIndexChange != null) {
                EventIndexChange(index);
            }
        }

        private MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;



        // CharIndex변경 이벤트
        public Action<int> EventIndexChange = null;
        // Char변경 이벤트
        public Action<int> EventPropertyChanged = null;


        /// <summary>
        /// Project data passed on to userchar.Load for whichever entry is currently shown.
        /// </summary>
        private ProjectData PData;
        /// <summary>
        /// The list given to SETCharList or SETClockCharList; the selector's values are indexes
        /// into this list.
        /// </summary>
        private List<CharSetting> Data;
        /// <summary>
        /// The entry currently loaded. The cbUsechar handlers read this field rather than a
        /// captured parameter, so they follow each new selection.
        /// </summary>
        private CharSetting CharData;


        /// <summary>
        /// Initializes a new instance of the <see cref="UserCharSettingWithGb" /> class.
        /// </summary>
        public UserCharSettingWithGb() {
            InitializeComponent();
        }

       

        /// <summary>
        /// Sets the character list.
        /// </summary>
        /// <param name="m_Pdata">The m_ PDATA.</param>
        /// <param name="m_CharData">The m_ character data.</param>
        /// <param name="additemText">The additem text.</param>
        /// <param name="DIsplayData">The d isplay data.</param>
        public void SETCharList(ProjectData m_Pdata, List<CharSetting> m_CharData, List<CharDataType> additemText = null, params string[] DIsplayData)
        {
            Data = m_CharData;
            PData = m_Pdata;

            var nvlist = new List<NameValue>();

            // Labels default to Char1, Char2 and so on. When DIsplayData is given, entry i takes
            // DIsplayData[i] as its label, so it needs at least as many strings as the list has
            // entries.
            for (int i = 0; i < Data.Count; i++)
            {
                if (DIsplayData.Length == 0)
                    nvlist.Add(new NameValue("Char" + (i + 1).ToString(), i));
                else nvlist.Add(new NameValue(DIsplayData[i], i));
            }

            // Attached before ListData and Text are set, so that selecting index 0 below already
            // loads the first entry. The handler is assigned with =, so it replaces any handler
            // set by an earlier call.
            txtchanumber.EventTextChanged = (e) =>
            {
                int index = e.Text.ToInteger();
                
                // An index of -1, or one equal to Data.Count, is not loaded. With three entries,
                // the text "3" is ignored, while "0" to "2" load Data[0] to Data[2].
                if (index == -1)
                    return;
                if (index == Data.Count)
                    return;
                // Listeners hear the new index before that entry's values reach the controls.
                FireEventindexChange(index);
                Load(Data[index], additemText);
            };

            txtchanumber.ListData=nvlist;

            // An empty list or a single entry leaves nothing to choose, so the selector is hidden.
            if (Data.Count<= 1)
            {
                txtchanumber.Visibility = Visibility.Collapsed;                                
            }

            // Setting Text to "0" selects and loads the first entry through the handler above. An
            // empty list selects nothing and leaves CharData unset.
            if (nvlist.Count != 0) {
                txtchanumber.Text = "0";
            }
            
        }

        /// <summary>
        /// Loads the specified m_ character data.
        /// </summary>
        /// <param name="m_CharData">The m_ character data.</param>
        /// <param name="additemText">The additem text.</param>
        private void Load(CharSetting m_CharData, List<CharDataType> additemText ) {
            // The handlers below are reassigned on every selection, so only the current entry is
            // wired to cbUsechar and userchar.
            CharData = m_CharData;
            userchar.AddItemText = additemText;
            
            cbUsechar.EventTextChanged = (e) => {
                // One chained assignment stores the flag in the entry and enables or disables the
                // nested editor to match. Missing Data or Display objects are created here so that
                // userchar has objects to edit.
                userchar.IsEnabled= CharData.UseChar = e.Text.ToBool();
                if(CharData.Data == null) CharData.Data = new CharData();
                if (CharData.Display == null) CharData.Display = new CharDisplay();
            };
            // Set after the handler is attached, so that when the control raises EventTextChanged,
            // the stored flag is applied before userchar.Load receives Display and Data.
            cbUsechar.Text = CharData.UseChar.ToString();

            userchar.Load(PData, CharData.Display, CharData.Data, UserCharDisplaySettingWithGb.CharDisplayType.ALL, true);

            // The argument from userchar is dropped; only the fact that something changed is
            // forwarded.
            userchar.EventPropertyChanged = (ex) => {
                FireEventPropertyChanged();
            };
            

        }


        /// <summary>
        /// Sets the clock character list.
        /// </summary>
        /// <param name="m_Pdata">The m_ PDATA.</param>
        /// <param name="m_CharData">The m_ character data.</param>
        public void SETClockCharList(ProjectData m_Pdata, List<CharSetting> m_CharData) {
            
            // Follows the same flow as SETCharList, except that labels are always Char1, Char2 and
            // so on, entries load through LoadClock, and Text is set before the selector is
            // hidden.
            Data = m_CharData;
            PData = m_Pdata;

            var nvlist = new List<NameValue>();

            for (int i = 0; i < Data.Count; i++)
                nvlist.Add(new NameValue("Char" + (i + 1).ToString(), i));


            txtchanumber.EventTextChanged = (e) =>
            {
                int index = e.Text.ToInteger();

                if (index == -1)
                    return;
                if (index == Data.Count)
                    return;
                FireEventindexChange(index);
                LoadClock(Data[index]);
            };

            txtchanumber.ListData = nvlist;
            

            if (nvlist.Count != 0) txtchanumber.Text = "0";

            if (Data.Count <= 1) txtchanumber.Visibility = Visibility.Collapsed;



        }

        /// <summary>
        /// Loads the clock.
        /// </summary>
        /// <param name="m_CharData">The m_ character data.</param>
        private void LoadClock(CharSetting m_CharData) {
            CharData = m_CharData;
            // Turns off the text-item mode of userchar for clock entries. Unlike Load, it leaves
            // AddItemText unchanged.
            userchar.isTextItem = false;
            cbUsechar.EventTextChanged = (e) => {
                userchar.IsEnabled= CharData.UseChar = e.Text.ToBool(); 
                if (CharData.Data == null) CharData.Data = new CharData();
                if (CharData.Display == null) CharData.Display = new CharDisplay();
            };
            cbUsechar.Text = CharData.UseChar.ToString();
            userchar.Load(PData, CharData.Display, CharData.Data,  UserCharDisplaySettingWithGb.CharDisplayType.ALL, true);

            userchar.EventPropertyChanged = (ex) => {
                FireEventPropertyChanged();
            };

        }

        /// <summary>
        /// 문자 그룹 박스 보이기 유무
        /// </summary>   
        [Description("문자 그룹 박스 보이기 유무")]
        [Category("기타")]
        [Browsable(true)]
        public bool isCharGroupVisble {
            get {
                
                // Only Visible counts as shown, so Hidden reads as false just as Collapsed does.
                // Setting the property to false always collapses the group box.
                if (gbchartop.Visibility == Visibility.Visible) 
                    return true; 
                else return false;
            }
            set {
                if (value) 
                    gbchartop.Visibility = Visibility.Visible;
                else gbchartop.Visibility = Visibility.Collapsed;
            }
        }


        /// <summary>
        /// 문자사용 보이기 유무
        /// </summary>   
        [Description("문자사용 보이기 유무")]
        [Category("기타")]
        [Browsable(true)]
        public bool isCharCheckBoxVisble {
            get {
                return (bool)GetValue(isCharCheckBoxVisbleProperty);
            }
            set {
                SetValue(isCharCheckBoxVisbleProperty, value);
            }
        }

        /// <summary>
        /// Settings the function.
        /// </summary>
        /// <param name="d">The d.</param>
        /// <param name="e">The <see cref="DependencyPropertyChangedEventArgs" /> instance containing the event data.</param>
        private static void SettingFunc(DependencyObject d, DependencyPropertyChangedEventArgs e) {

            // d is cast with as, and e.Property is checked, so cbUsechar is shown or collapsed
            // only for changes to isCharCheckBoxVisbleProperty.
            if (e.NewValue == null)
                return;
            if (e.NewValue == e.OldValue)
                return;

            UserCharSettingWithGb ucg = d as UserCharSettingWithGb;
            var data = e.NewValue.ToBool();

            if (e.Property == isCharCheckBoxVisbleProperty) {
                if (data)
                    ucg.cbUsechar.Visibility = Visibility.Visible;
                else ucg.cbUsechar.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// SETs the character used.
        /// </summary>
        /// <param name="data">The data.</param>
        public void SET_CHAR_USEED(ReferenceStruct data) {
            try {
                // A null reference leaves cbUsechar as it is. Any exception from LayoutControl is
                // swallowed, so it never reaches the caller.
                if (data == null) return;

                ReferenceFileFunc.LayoutControl(cbUsechar, data);
            } catch {
            }
        }

        /// <summary>
        /// Extends the function set asci i mode.
        /// </summary>
        /// <param name="Types">The types.</param>
        public void ExtendFunc_SETASCiiMODE(LibrarySolution.TextInputType Types) {
            // Passes the text input mode straight to the nested userchar editor.
            userchar.SETASCiiMODE(Types);
        }
    }
}
