/*
 * A WPF property panel for editing a list of CharSetting entries of a shape. SETCharList or
 * SETClockCharList stores the shape, project data and list, then fills the txtchanumber selector
 * with one entry per item. Picking an entry runs Load or LoadClock, which hands that entry's
 * Display and Data to the nested userchar editor and rewires the cbUsechar and userchar handlers
 * to the chosen entry. Edits in userchar come back through EventPropertyChanged with a CharSetting
 * built from the current entry and its index.
 */
using GraphicDrawingPannelLibrary;
using sydetro;
using sydetro.Type;
using sydetro.Wpf;
using LibrarySolution;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace ClientSolution
{
    public partial class UserProper_CharSetting : UserControl
    {
        /// <summary>
        /// Shape being edited; stored by either SET method and passed on to userchar.Load.
        /// </summary>
        private ShapeEx item;
        private MainDraw DrawPannel;

        /// <summary>
        /// Raised with a CharSetting whose Data or Display is replaced by the value userchar
        /// reports as Before, plus the index of the entry in the list.
        /// </summary>
        public Action<CharSetting, int> EventPropertyChanged;

        void FireEventChange(CharSetting Before, int Index)
        {
            if (EventPropertyChanged != null)
                EventPropertyChanged(Before, Index);
        }

        /// <summary>
        /// Set when the control is created; null if PROJECTDEFINE.ClientMain is not a MainWindow.
        /// </summary>
        private MainWindow main = PROJECTDEFINE.ClientMain as MainWindow;

        private ProjectData PData;
        private List<CharSetting> Data;
        /// <summary>
        /// Entry currently shown; the cbUsechar lambdas read this field rather than a captured
        /// copy, so they act on whichever entry was loaded last.
        /// </summary>
        private CharSetting CharData;


        #region CharGroupVisble Property
        public static readonly System.Windows.DependencyProperty isCharCheckBoxVisbleProperty =
                                               System.Windows.DependencyProperty.Register("isCharCheckBoxVisble",
                                               typeof(bool),
                                               typeof(UserProper_CharSetting),
                                               new System.Windows.PropertyMetadata(new System.Windows.PropertyChangedCallback(SettingFunc)));


        /// <summary>
        /// Plain CLR property, not a dependency property, so it cannot be bound; unlike
        /// isCharCheckBoxVisble it toggles the selector as well as the checkbox.
        /// </summary>
        bool _isCharGroupVisble = false;
        [System.ComponentModel.Description("문자 그룹 박스 보이기 유무")]
        [System.ComponentModel.Category("기타")]
        [System.ComponentModel.Browsable(true)]
        public bool isCharGroupVisble
        {
            get
            {
                return _isCharGroupVisble;
            }

            set
            {
                _isCharGroupVisble = value;

                // Setting this to true makes txtchanumber visible again even after a SET method
                // collapsed it for a list of one item, so the order of these calls matters.
                if (_isCharGroupVisble)
                {
                    this.txtchanumber.Visibility = System.Windows.Visibility.Visible;
                    this.cbUsechar.Visibility = System.Windows.Visibility.Visible;
                }
                else
                {
                    this.txtchanumber.Visibility = System.Windows.Visibility.Collapsed;
                    this.cbUsechar.Visibility = System.Windows.Visibility.Collapsed;
                }

            }
        }


        [System.ComponentModel.Description("문자사용 보이기 유무")]
        [System.ComponentModel.Category("기타")]
        [System.ComponentModel.Browsable(true)]
        public bool isCharCheckBoxVisble
        {
            get { return (bool)this.GetValue(isCharCheckBoxVisbleProperty); }
            set { this.SetValue(isCharCheckBoxVisbleProperty, value); }
        }

        /// <summary>
        /// Change callback for isCharCheckBoxVisbleProperty; it toggles only cbUsechar and leaves
        /// txtchanumber alone.
        /// </summary>
        private static void SettingFunc(DependencyObject d, System.Windows.DependencyPropertyChangedEventArgs e)
        {
            if (e.NewValue == null)
                return;

            if (e.NewValue == e.OldValue)
                return;

            UserProper_CharSetting ctrl = d as UserProper_CharSetting;
            bool val = e.NewValue.ToBool();
            if (e.Property == isCharCheckBoxVisbleProperty)
            {
                if (val)
                    ctrl.cbUsechar.Visibility = System.Windows.Visibility.Visible;
                else
                    ctrl.cbUsechar.Visibility = System.Windows.Visibility.Collapsed;
            }
        }
        #endregion


        public UserProper_CharSetting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// When DIsplayData is given it must hold at least one name per list entry, because it is
        /// indexed by the same i. Without it, three entries give the labels Char1, Char2 and Char3
        /// with values 0, 1 and 2.
        /// </summary>
        public void SETCharList(ShapeEx m_item, ProjectData m_Pdata, List<CharSetting> m_CharData, List<CharDataType> additemText = null, params string[] DIsplayData)
        {
            item = m_item;
            Data = m_CharData;
            PData = m_Pdata;

            List<NameValue> nm = new List<NameValue>();

            for (int i = 0; i < Data.Count; i++)
            {
                if (DIsplayData.Length == 0)
                    nm.Add(new NameValue("Char" + (i + 1).ToString(), i));
                else
                    nm.Add(new NameValue(DIsplayData[i], i));
            }



            // The selector text is read as the entry index; the values -1 and Data.Count are
            // ignored instead of being loaded.
            txtchanumber.EventTextChanged = (e) =>
            {
                int index = e.Text.ToInteger();
                if (index == -1) return;
                if (index == Data.Count) return;

                Load(Data[index], additemText, index);

            };

            txtchanumber.ListData = nm;

            // Setting the text to "0" selects the first entry once the list is not empty.
            if (nm.Count != 0)
            {
                txtchanumber.Text = "0";
            }

            // With zero or one entry there is nothing to choose, so the selector is hidden.
            if (Data.Count <= 1)
            {
                this.txtchanumber.Visibility = Visibility.Collapsed;
            }
        }


        /// <summary>
        /// Each call replaces the handlers on cbUsechar and userchar with =, so only the most
        /// recently loaded entry and its Index receive edits.
        /// </summary>
        private void Load(CharSetting m_CharData, List<CharDataType> additemText, int Index)
        {

            CharData = m_CharData;

            userchar.AddItemText = additemText;

            // Enabling the checkbox also enables userchar, and it creates missing Data and Display
            // objects so the editor never gets a null part.
            cbUsechar.EventTextChanged = (e) =>
                {
                    userchar.IsEnabled = CharData.UseChar = e.Text.ToBool();

                    if (CharData.Data == null)
                        CharData.Data = new CharData();

                    if (CharData.Display == null)
                        CharData.Display = new CharDisplay();

                };

            cbUsechar.Text = CharData.UseChar.ToString();

            // The entry's current Display and Data are passed in after the checkbox text is set
            // from UseChar.
            userchar.Load(item, PData, CharData.Display, CharData.Data, UserProper_CharDisplaySetting.CharDisplayType.ALL, true);

            userchar.EventPropertyCharDataChanged = (Before) =>
            {
                CharSetting chardata = new CharSetting();
                // The result of CopyHwCommStruct replaces the CharSetting just created, and only
                // the changed part is then set to Before.
                chardata = iasm.Convert.CopyHwCommStruct<CharSetting>(CharData);
                chardata.Data = Before;
                FireEventChange(chardata, Index);

            };
            userchar.EventPropertyCharDisplayChanged = (Before) =>
            {
                CharSetting chardata = new CharSetting();
                chardata = iasm.Convert.CopyHwCommStruct<CharSetting>(CharData);
                chardata.Display = Before;
                FireEventChange(chardata, Index);

            };

        }



        /// <summary>
        /// Same setup as SETCharList, but labels are always CharN and entries are loaded through
        /// LoadClock, which passes no additional text items.
        /// </summary>
        public void SETClockCharList(ShapeEx m_item, ProjectData m_Pdata, List<CharSetting> m_CharData)
        {

            item = m_item;
            Data = m_CharData;
            PData = m_Pdata;

            List<NameValue> nm = new List<NameValue>();

            for (int i = 0; i < Data.Count; i++)
                nm.Add(new NameValue("Char" + (i + 1).ToString(), i));


            txtchanumber.EventTextChanged = (e) =>
            {
                int index = e.Text.ToInteger();
                if (index == -1) return;
                if (index == Data.Count) return;

                LoadClock(Data[index], index);
            };

            txtchanumber.ListData = nm;

            if (nm.Count != 0)
            {
                txtchanumber.Text = "0";
            }

            if (Data.Count <= 1)
            {
                this.txtchanumber.Visibility = Visibility.Collapsed;
            }

        }

        /// <summary>
        /// Same as Load except that it sets userchar.isTextItem to false and does not set
        /// AddItemText.
        /// </summary>
        private void LoadClock(CharSetting m_CharData, int Index)
        {

            CharData = m_CharData;

            userchar.isTextItem = false;

            cbUsechar.EventTextChanged = (e) =>
            {

                userchar.IsEnabled = CharData.UseChar = e.Text.ToBool();

                if (CharData.Data == null)
                    CharData.Data = new CharData();

                if (CharData.Display == null)
                    CharData.Display = new CharDisplay();

            };
            cbUsechar.Text = CharData.UseChar.ToString();

            userchar.Load(item, PData, CharData.Display, CharData.Data, UserProper_CharDisplaySetting.CharDisplayType.ALL, true);

            userchar.EventPropertyCharDataChanged = (Before) =>
            {
                CharSetting chardata = new CharSetting();
                chardata = iasm.Convert.CopyHwCommStruct<CharSetting>(CharData);
                chardata.Data = Before;
                FireEventChange(chardata, Index);
            };
            userchar.EventPropertyCharDisplayChanged = (Before) =>
            {
                CharSetting chardata = new CharSetting();
                chardata = iasm.Convert.CopyHwCommStruct<CharSetting>(CharData);
                chardata.Display = Before;
                FireEventChange(chardata, Index);
            };
        }



        #region LAYOUT

        /// <summary>
        /// Applies layout data to the usechar checkbox; a null argument does nothing, and any
        /// exception from the layout call is swallowed.
        /// </summary>
        public void SET_CHAR_USEED(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                ReferenceFileFunc.LayoutControl(cbUsechar, data);
            }
            catch { }
        }


        #endregion


        #region Extend Function

        /// <summary>
        /// Passes the input mode straight to the nested userchar editor.
        /// </summary>
        public void ExtendFunc_SETASCiiMODE(TextInputType Types)
        {
            userchar.SETASCiiMODE(Types);
        }

        #endregion




    }
}
