/*
 * Declares the bindable status-bar, title, progress and project fields of MainWindow, together
 * with nested helper types used elsewhere in the window. These helpers include a per-object tag
 * bag, clipboard holders for graphics or fill settings, and a menu command that calls back into
 * the window. Load-time group holders, save parameters and character sets for vector-font
 * filtering are also declared here. MenuCommandClass builds one MenuLink command whose execute and
 * can-execute checks go through MainWindow.MenuLinkFunction, GetMenuKey and MenuCanExec. ALLDATA
 * and the character strings are static, so every window instance sees the same values.
 */
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Docking;
using sydetro;
using sydetro.Type;
using sydetro.Wpf;
using LibrarySolution;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Ribbon;
using System.Windows.Input;
using GraphicDrawingPannelLibrary;

namespace ClientSolution
{
    public partial class MainWindow : DevExpress.Xpf.Ribbon.DXRibbonWindow, INotifyPropertyChanged
    {

        private static SortedList<string, int> ALLDATA = new SortedList<string, int>();
        /// <summary>
        /// Each property is registered under its own name, such as "StatusBarTime", which is the
        /// name a binding uses. The static fields carry an extra "d" prefix. Text properties
        /// default to an empty string and the color defaults to black.
        /// </summary>
        public static readonly DependencyProperty dStatusBarTime = DependencyProperty.Register("StatusBarTime", typeof(string), typeof(MainWindow), new FrameworkPropertyMetadata(""));
        public static readonly DependencyProperty dStatusBarSend = DependencyProperty.Register("StatusBarSend", typeof(string), typeof(MainWindow), new FrameworkPropertyMetadata(""));
        public static readonly DependencyProperty dStatusBarReceive = DependencyProperty.Register("StatusBarReceive", typeof(string), typeof(MainWindow), new FrameworkPropertyMetadata(""));
        public static readonly DependencyProperty dStatusMessage = DependencyProperty.Register("StatusMessage", typeof(string), typeof(MainWindow), new FrameworkPropertyMetadata(""));
        public static readonly DependencyProperty dMainMessage = DependencyProperty.Register("MainMessage", typeof(string), typeof(MainWindow), new FrameworkPropertyMetadata(""));
        public static readonly DependencyProperty dStatusMessageColor = DependencyProperty.Register("StatusMessageColor", typeof(System.Windows.Media.Color), typeof(MainWindow), new FrameworkPropertyMetadata(System.Windows.Media.Colors.Black));
        public static readonly DependencyProperty dApplicationTitle = DependencyProperty.Register("ApplicationTitle", typeof(string), typeof(MainWindow), new FrameworkPropertyMetadata(""));
        /// <summary>
        /// The progress defaults to 0 with a maximum of 100, so a bound progress bar starts empty.
        /// </summary>
        public static readonly DependencyProperty dStatusBarProgress = DependencyProperty.Register("StatusBarProgress", typeof(int), typeof(MainWindow), new FrameworkPropertyMetadata(0));
        public static readonly DependencyProperty dStatusBarProgressMax = DependencyProperty.Register("StatusBarProgressMax", typeof(int), typeof(MainWindow), new FrameworkPropertyMetadata(100));
        public static readonly DependencyProperty dStatusProjectName = DependencyProperty.Register("StatusProjectName", typeof(string), typeof(MainWindow), new FrameworkPropertyMetadata(""));
        public static readonly DependencyProperty dStatusProjectModel = DependencyProperty.Register("StatusProjectModel", typeof(string), typeof(MainWindow), new FrameworkPropertyMetadata(""));
        

        #region 檢查各個物件種類是否有資料內容
        public class ObjectCheckClassinfo
        {
            public string DeviceName = "";
            public string TagName = "";
            public string Location = "";
            public string ObjectType = "";
            public string Desc = "";
            /// <summary>
            /// TagLists stays null until SetTag or GetTag first creates it. TagKeys and RemoveTag
            /// read it directly, so one of those two must have run first.
            /// </summary>
            public SortedList<string, object> TagLists = null;

            public string[] TagKeys { get { return TagLists.Keys.ToArray(); } }

            public ObjectCheckClassinfo()
            {
            }

            /// <summary>
            /// This creates the list on first use. For an existing key, the old entry is removed
            /// and re-added only when Data is not null, so SetTag("A", 1) followed by SetTag("A",
            /// null) leaves no "A". For a new key, Data is added even when null, so SetTag("B",
            /// null) on a fresh key stores B with a null value.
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
            /// If ExtensionString.ToTrim gives an empty string for Key, this returns null without
            /// creating the list. Otherwise it creates the list if needed and returns the stored
            /// value. A missing key and a key stored with null both return null.
            /// </summary>
            public object GetTag(string Key)
            {
                if (ExtensionString.ToTrim(Key) == "") return null;


                object Rc = null;

                if (TagLists == null) TagLists = new SortedList<string, object>();
                if (TagLists == null) return Rc;
                if (TagLists.ContainsKey(Key)) Rc = TagLists[Key];

                return Rc;

            }

            /// <summary>
            /// This returns SortedList.Remove's result, which is true only when the key was
            /// present.
            /// </summary>
            public bool RemoveTag(string Key)
            {
                return TagLists.Remove(Key);
            }
            /// <summary>
            /// Returns "" for a blank key, a missing key or a null value; otherwise it returns the
            /// value's ToString().
            /// </summary>
            public string GetTagString(string Key)
            {
                if (ExtensionString.ToTrim(Key) == "") return "";

                object rtn = GetTag(Key);
                if (rtn == null) return "";
                return rtn.ToString();
            }


        }
        /// <summary>
        /// A plain container that gathers one ObjectCheckClassinfo per checked object.
        /// </summary>
        public class ObjectCheckClass
        {

            public List<ObjectCheckClassinfo> items = new List<ObjectCheckClassinfo>();

            public ObjectCheckClass() { }
        }
        #endregion
        
        #region 併入paste所需要的資料結構
        /// <summary>
        /// Only one of the two lists is filled, depending on the constructor called, and DataType
        /// records which one. The other list stays null, so a reader should switch on DataType
        /// before touching either list.
        /// </summary>
        public class DataCopyLib
        {
            public List<GraphicsCommStruct> DataGraphicsCommStruct;
            public List<FillSetting> DataFillSetting;
            public DataCopyLibTypes DataType = DataCopyLibTypes.GraphicsCommStruct;


            public DataCopyLib(List<GraphicsCommStruct> m_DataGraphicsCommStruct)
            {
                DataGraphicsCommStruct = m_DataGraphicsCommStruct;
                DataType = DataCopyLibTypes.GraphicsCommStruct;
            }

            public DataCopyLib(List<FillSetting> m_DataFillSetting)
            {
                DataFillSetting = m_DataFillSetting;
                DataType = DataCopyLibTypes.FillSetting;
            }


        }
        /// <summary>
        /// Holds a copied layer with its ruler settings, or a single copied object, plus the object
        /// type and insert type to use on paste.
        /// </summary>
        public class ShapeCopyClass
        {
            public ObjectList ObjectType = ObjectList.PrimitveEx;
            public GraphicsLayer CopyData_Shape = null;
            public RulerSetting CopyData_ShapeRuller = null;
            public GraphicDrawingPannelLibrary.InsertLargeTypes DrawType = GraphicDrawingPannelLibrary.InsertLargeTypes.Standard;

            public GraphicsCommStruct CopyData_Object = null;
            public ShapeCopyClass() { }
        }
        #endregion

        #region 編輯用的Command結構
        /// <summary>
        /// This wraps the window's menu-link command. It keeps a reference to the MainWindow passed
        /// in, and all of its decisions are delegated to that window.
        /// </summary>
        public class MenuCommandClass
        {
            MainWindow FrmMain;
            List<MenuCommand> Commands;
            public MenuCommand MenuLink { get; private set; }



            public MenuCommandClass(MainWindow m_Frmmain)
            {
                FrmMain = m_Frmmain;
                Initialize();
            }

            /// <summary>
            /// InitializeCommands must run before the list is filled; otherwise a null MenuLink
            /// would be added to Commands.
            /// </summary>
            void Initialize()
            {
                InitializeCommands();
                Commands = new List<MenuCommand>();
                Commands.Add(MenuLink);

            }

            private void InitializeCommands()
            {
                MenuLink = new MenuCommand(MenuLinkOnExcute, MenuLinkCanExecute);


            }
            private void MenuLinkOnExcute(Object parameter)
            {
                FrmMain.MenuLinkFunction(parameter);
            }

            /// <summary>
            /// A null parameter disables the command before GetMenuKey is reached. Otherwise the
            /// key derived from the parameter is passed with it to MenuCanExec.
            /// </summary>
            bool MenuLinkCanExecute(Object parameter)
            {
                if (parameter == null) return false;
                string KeyName = FrmMain.GetMenuKey(parameter);


                return FrmMain.MenuCanExec(parameter,KeyName);
            }
        }

        /// <summary>
        /// A delegate-based ICommand. Execute and CanExecute forward to the actions given to the
        /// constructor.
        /// </summary>
        public class MenuCommand : DependencyObject, System.Windows.Input.ICommand
        {
            Action<Object> OnExecute;
            Func<Object, Boolean> CanExecuteMethod;

            public List<String> DependencyPropertyList { get; set; }

            /// <summary>
            /// Raising CanExecuteChanged makes WPF controls bound to this command call CanExecute
            /// again.
            /// </summary>
            public void UpdateCanExecute()
            {
                if (CanExecuteChanged != null)
                {
                    CanExecuteChanged(this, new EventArgs());
                }
            }

            /// <summary>
            /// This raises the event only when propertyName is listed in DependencyPropertyList. A
            /// command built with the two-argument constructor has an empty list, so this overload
            /// never raises anything for it. One built with "IsBusy" raises only for
            /// UpdateCanExecute("IsBusy").
            /// </summary>
            public void UpdateCanExecute(String propertyName)
            {
                foreach (String tempStr in DependencyPropertyList)
                {
                    if (tempStr == propertyName)
                    {
                        UpdateCanExecute();
                        return;
                    }
                }

            }



            public MenuCommand(Action<Object> onExecuteAction, Func<Object, Boolean> canExecuteMethod) : this(onExecuteAction, canExecuteMethod, null)
            {

            }


            /// <summary>
            /// A null or empty propertyName leaves DependencyPropertyList empty.
            /// </summary>
            public MenuCommand(Action<Object> onExecuteAction, Func<Object, Boolean> canExecuteMethod, String propertyName)
            {
                OnExecute = onExecuteAction;
                CanExecuteMethod = canExecuteMethod;
                DependencyPropertyList = new List<String>();

                if (!String.IsNullOrEmpty(propertyName)) DependencyPropertyList.Add(propertyName);
            }

            /// <summary>
            /// When no can-execute delegate was supplied, the command is always enabled.
            /// </summary>
            public bool CanExecute(object parameter)
            {
                if (CanExecuteMethod != null) return CanExecuteMethod(parameter);
                return true;
            }

            public event EventHandler CanExecuteChanged;

            public void Execute(object parameter)
            {
                if (OnExecute != null) OnExecute(parameter);
            }



        }


        #endregion

        #region 載入後,有群組先的問題,所以需要整理後再能後載入
        /// <summary>
        /// isGroup selects which field is meaningful: GroupData for a group, DrawData for a single
        /// shape.
        /// </summary>
        public class FirstLoadDrawItems
        {
            public GroupItemList GroupData;
            public ShapeEx DrawData;
            public bool isGroup = false;
        }
        /// <summary>
        /// GroupNumber identifies the group, and items collects the shapes belonging to it.
        /// </summary>
        public class GroupItemList
        {
            public int GroupNumber = 0;
            public List<ShapeEx> items = new List<ShapeEx>();
        }
        #endregion

        #region 存檔用
        /// <summary>
        /// Bundles the arguments of one save request. SaveType starts as None until the caller sets
        /// it.
        /// </summary>
        public class SaveDatainfos
        {
            public ProjectData project;
            public ProjectPathData CurPath;
            public string filename;
            public ProjectSaveType SaveType = ProjectSaveType.None;
            public bool ShowMessage;
            public bool isSaveAs;
            public bool Checkvalidate;
        }



        #endregion

        #region 字形庫
        public class VectorFontFilterInfo
        {
            public List<char> Datas = new List<char>();
            public string FontName = "";
            public string FontPath = "";
        }
        /// <summary>
        /// One flag for each character category, matching the VectorCase strings below.
        /// </summary>
        public class VectorCaseCheck
        {
            public bool isVectorCaseNumber = false;
            public bool isVectorCaseAlphabetsUpper = false;
            public bool isVectorCaseAlphabetsLower = false;
            public bool isVectorCaseSpceial = false;
        }
        /// <summary>
        /// These strings list the characters in each category: digits, upper-case letters and
        /// lower-case letters, followed by the special characters.
        /// </summary>
        public static string VectorCaseNumber = "0123456789";
        public static string VectorCaseAlphabetsUpper = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
        public static string VectorCaseAlphabetsLower = "abcdefghijklmnopqrstuvwxyz";
        /// <summary>
        /// The backslash and double quote are escaped. The string literally holds \ and ".
        /// </summary>
        public static string VectorCaseSpceial = " !#\"$%&'()*+,-./:;<=>?@[\\]^_`{|}~";
        /// <summary>
        /// Each of these five characters also appears in VectorCaseSpceial.
        /// </summary>
        public static string VectorCaseForceContain = "#*-.~";

        #endregion
    }
}
