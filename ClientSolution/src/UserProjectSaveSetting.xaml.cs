/*
 * A WPF user control lets the user choose where alarm, logging, recipe and screen-capture data are
 * saved, and whether the pool is deleted for each. Load binds each TextBoxEx to a
 * DeviceSaveSetting and a ProjectData, installing change handlers that write the selected enum
 * value back into both objects and enable or disable the matching pool-delete control. The
 * SET_PROJECT_SAVEDEVICE_ methods apply a ReferenceStruct layout to one control each, and some
 * also replace its option list or caption text. Load reads those lists and captions from fields
 * when it runs, so the SET_ methods must run before Load for their values to take effect.
 */
using System;
using System.Collections.Generic;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

using System.IO;
using Microsoft.Win32;
using System.Resources;
using LibrarySolution;
using sydetro;
using sydetro.Type;
using sydetro.Wpf.Tool.UI;

namespace ClientSolution
{
    /// <summary>
    /// UserProjectSaveSetting.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UserProjectSaveSetting : UserControl
    {
        #region 초기화

        /// <summary>
        /// Cast in a field initializer, so it runs before the constructor; it throws
        /// InvalidCastException at construction if ClientMain holds an object that is not a
        /// MainWindow.
        /// </summary>
        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;

        /// <summary>
        /// Each combo gets its own list, even where the enum type is shared, so each SET_ method
        /// can pass its own field by ref to RefTrans_Enum without changing the other controls'
        /// options.
        /// </summary>
        List<NameValue> AlarmListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(SaveDeviceType));
        /// <summary>
        /// Caption text shown beside the location control; it stays empty unless the matching
        /// SET_..._PATH method stores a ReferenceStruct Default here before Load.
        /// </summary>
        String AlarmDataLocationView = "";

        List<NameValue> LoggingListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(SaveDeviceType));
        String LoggingLocationView = "";

        /// <summary>
        /// Both are null until Load assigns them, and every handler installed by Load dereferences
        /// them.
        /// </summary>
        DeviceSaveSetting Data;
        ProjectData PData;

        List<NameValue> ReceptListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(SaveDeviceType));
        String RecipeLocationView = "";

        List<NameValue> ScreenOutputLocationListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(ScreenOutputLocations));
        List<NameValue> ScreenLocationListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(SaveDeviceType));
        String ScreenLocationView = "";

        /// <summary>
        /// 생성자
        /// </summary>
        public UserProjectSaveSetting()
        {
            InitializeComponent();
        }

        

        #endregion

        /// <summary>
        /// Each control's selection is carried in its Text as the integer value of an enum, and
        /// each handler turns that text back into the enum. The recipe handlers also push the same
        /// value into an open UserRecipeSetting for the same project.
        /// </summary>
        public void Load(DeviceSaveSetting m_Data, ProjectData m_PData)
        {
            Data = m_Data;
            PData = m_PData;

            AlarmLocation.ListData = AlarmListData;
            // The text is parsed with ToInteger and cast to SaveDeviceType, so a value with no
            // matching enum member is still stored as that number.
            AlarmLocation.EventTextChanged = delegate (TextBoxEx e)
            {
                // The chained assignment writes the same location into the device save setting and
                // the project's alarm-history backup location, keeping the two equal.
                PData.HistoryAlarm.BackupLocation = Data.AlarmLocation = (SaveDeviceType)e.Text.ToInteger();
                if (Data.AlarmLocation == SaveDeviceType.MemoryPool)
                {
                    UseAlramPoolDelete.IsEnabled = false;
                }
                else
                {
                    UseAlramPoolDelete.IsEnabled = true;
                }
            };
            // The current setting is written out as integer text, which is the same form the
            // handler parses back.
            AlarmLocation.Text = Data.AlarmLocation.ToInteger().ToString();
            // Uses the field's value at this moment, so a later
            // SET_PROJECT_SAVEDEVICE_ALARMLOCATIONPATH call doesn't update this caption.
            text_AlarmLocation.Text = AlarmDataLocationView;


            // The checkbox state travels as text: bool.ToString gives "True" or "False", and
            // ToBool reads it back.
            UseAlramPoolDelete.EventTextChanged = delegate (TextBoxEx e)
            {
                Data.UseAlramPoolDelete = e.Text.ToBool();
            };
            UseAlramPoolDelete.Text = Data.UseAlramPoolDelete.ToString();

            LoggingLocation.ListData = LoggingListData;
            LoggingLocation.EventTextChanged = delegate (TextBoxEx e)
            {
                // Mirrors the alarm handler: the choice is stored both on the device setting and
                // on the logging backup setting, and MemoryPool disables the logging pool-delete
                // control.
                PData.Logging.Setting.BackupSetting.BackLocation = Data.LoggingLocation = (SaveDeviceType)e.Text.ToInteger();
                if (Data.LoggingLocation == SaveDeviceType.MemoryPool)
                {
                    UseLoggingPoolDelete.IsEnabled = false;
                }
                else
                {
                    UseLoggingPoolDelete.IsEnabled = true;
                }
            };
            LoggingLocation.Text = Data.LoggingLocation.ToInteger().ToString();
            text_LoggingLocation.Text = LoggingLocationView;


            UseLoggingPoolDelete.EventTextChanged = delegate (TextBoxEx e)
            {
                Data.UseLoggingPoolDelete = e.Text.ToBool();
            };
            UseLoggingPoolDelete.Text = Data.UseLoggingPoolDelete.ToString();

            RecipeLocation.ListData = ReceptListData;
            RecipeLocation.EventTextChanged = delegate (TextBoxEx e)
            {
                // The project's recipe backup location is kept equal to the device setting, and
                // MemoryPool disables the recipe pool-delete control.
                PData.Recipe.BackupLocation = Data.RecipeLocation = (SaveDeviceType)e.Text.ToInteger();
                if (Data.RecipeLocation == SaveDeviceType.MemoryPool)
                {
                    UseRecipePoolDelete.IsEnabled = false;
                }
                else
                {
                    UseRecipePoolDelete.IsEnabled = true;
                }

                // 작성중인 창을 동기화
                if (main.HaveRecipeCommonBase(PData))
                {
                    // If main has a recipe editor open for this same PData, its RecipeLocation
                    // text is overwritten with the new value; when no editor is open or none is
                    // returned, nothing else changes.
                    UserRecipeSetting p = main.GetUserRecipeSetting(PData);
                    if (p != null)
                        p.RecipeLocation.Text = PData.Recipe.BackupLocation.ToInteger().ToString();
                }
            };
            RecipeLocation.Text = Data.RecipeLocation.ToInteger().ToString();
            txtex_RecipeLocation.Text = RecipeLocationView;

            UseRecipePoolDelete.EventTextChanged = delegate (TextBoxEx e)
            {
                Data.UseRecipePoolDelete = e.Text.ToBool();

                // 작성중인 창을 동기화
                if (main.HaveRecipeCommonBase(PData))
                {
                    // The same sync as the recipe location, but for the pool-delete flag, written
                    // as "True" or "False".
                    UserRecipeSetting p = main.GetUserRecipeSetting(PData);
                    if (p != null)
                        p.UseRecipePoolDelete.Text = Data.UseRecipePoolDelete.ToString();
                }
            };
            UseRecipePoolDelete.Text = Data.UseRecipePoolDelete.ToString();

            ScreenOutputLocation.ListData = ScreenOutputLocationListData;
            ScreenOutputLocation.EventTextChanged = delegate (TextBoxEx e)
            {
                // The parsed value is cast to ScreenOutputLocations; the property keeps its
                // misspelled name Loaction.
                Data.ScreenCaptureLoaction = (ScreenOutputLocations)e.Text.ToInteger();
                // Only File and ScreenProjector are handled. File enables the save-location and
                // pool-delete controls, ScreenProjector disables both, and any other value leaves
                // them as they were.
                switch (Data.ScreenCaptureLoaction)
                {
                    case ScreenOutputLocations.File:
                        ScreenLocation.IsEnabled = true;
                        UseScreenPoolDelete.IsEnabled = true;
                        break;
                    case ScreenOutputLocations.ScreenProjector:
                        ScreenLocation.IsEnabled = false;
                        UseScreenPoolDelete.IsEnabled = false;
                        break;
                }
            };
            ScreenOutputLocation.Text = Data.ScreenCaptureLoaction.ToInteger().ToString();

            ScreenLocation.ListData = ScreenLocationListData;
            ScreenLocation.EventTextChanged = delegate (TextBoxEx e)
            {
                // Only the device setting is updated here; no ProjectData field and no enable
                // state follows this choice.
                Data.ScreenLocation = (SaveDeviceType)e.Text.ToInteger();                
            };
            ScreenLocation.Text = Data.ScreenLocation.ToInteger().ToString();
            txtex_ScreenLocation.Text = ScreenLocationView;

            UseScreenPoolDelete.EventTextChanged = delegate (TextBoxEx e)
            {
                Data.UseScreenPoolDelete = e.Text.ToBool();
            };
            UseScreenPoolDelete.Text = Data.UseScreenPoolDelete.ToString();
        }

        /// <summary>
        /// Every SET_ method returns at once on null data, and wraps its work in a catch that
        /// discards any exception, so a failed layout leaves the control in whatever state it
        /// reached.
        /// </summary>
        public void SET_PROJECT_SAVEDEVICE_GROUPBOX(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;

                ReferenceFileFunc.LayoutControl(this.grBackUp, data);
            }
            catch { }
        }

        public void SET_PROJECT_SAVEDEVICE_ALARMLOCATION(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;

                // The ref lets RefTrans_Enum replace AlarmListData itself; Load assigns the
                // field's current list to the control, so this must run before Load to take
                // effect.
                ReferenceFileFunc.RefTrans_Enum(data, ref AlarmListData);
                ReferenceFileFunc.LayoutControl(this.AlarmLocation, data);
            }
            catch { }
        }

        public void SET_PROJECT_SAVEDEVICE_ALARMLOCATIONPATH(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;

                ReferenceFileFunc.LayoutControl(this.text_AlarmLocation, data);
                // Data.Default is stored for Load to copy into text_AlarmLocation. If
                // LayoutControl throws, the catch skips this assignment and the caption stays as
                // it was.
                AlarmDataLocationView = data.Default;
            }
            catch { }
        }

        public void SET_PROJECT_SAVEDEVICE_ALARMDELETE(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;

                ReferenceFileFunc.LayoutControl(this.UseAlramPoolDelete, data);
            }
            catch { }
        }

        public void SET_PROJECT_SAVEDEVICE_LOGGINGLOCATION(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;

                ReferenceFileFunc.RefTrans_Enum(data, ref LoggingListData);
                ReferenceFileFunc.LayoutControl(this.LoggingLocation, data);
            }
            catch { }
        }

        public void SET_PROJECT_SAVEDEVICE_LOGGINGLOCATIONPATH(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;

                ReferenceFileFunc.LayoutControl(this.text_LoggingLocation, data);
                LoggingLocationView = data.Default;
            }
            catch { }
        }

        public void SET_PROJECT_SAVEDEVICE_LOGGINGDELETE(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;

                ReferenceFileFunc.LayoutControl(this.UseLoggingPoolDelete, data);
            }
            catch { }
        }

        public void SET_PROJECT_SAVEDEVICE_RECIPELOCATION(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;

                ReferenceFileFunc.RefTrans_Enum(data, ref ReceptListData);
                ReferenceFileFunc.LayoutControl(this.RecipeLocation, data);
            }
            catch { }
        }

        public void SET_PROJECT_SAVEDEVICE_RECIPELOCATIONPATH(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;

                ReferenceFileFunc.LayoutControl(this.txtex_RecipeLocation, data);
                RecipeLocationView = data.Default;
            }
            catch { }
        }

        public void SET_PROJECT_SAVEDEVICE_RECIPEDELETE(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;

                ReferenceFileFunc.LayoutControl(this.UseRecipePoolDelete, data);
            }
            catch { }
        }

        public void SET_PROJECT_SAVEDEVICE_SCREENCAPTUREGROUP(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;

                ReferenceFileFunc.LayoutControl(this.grscreen, data);
            }
            catch { }
        }

        public void SET_PROJECT_SAVEDEVICE_SCREENOUTPUTLOCATION(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;
                // Rewrites the option list used by ScreenOutputLocation, and this list is the one
                // that supplies the values the switch in Load acts on.
                ReferenceFileFunc.RefTrans_Enum(data, ref ScreenOutputLocationListData);
                ReferenceFileFunc.LayoutControl(this.ScreenOutputLocation, data);
            }
            catch { }

        }

        /// <summary>
        /// Rewrites ScreenLocationListData, the SaveDeviceType list for the screen save location,
        /// not the output-location list.
        /// </summary>
        public void SET_PROJECT_SAVEDEVICE_SCREENCAPTURELOACTION(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;

                ReferenceFileFunc.RefTrans_Enum(data, ref ScreenLocationListData);
                ReferenceFileFunc.LayoutControl(this.ScreenLocation, data);
            }
            catch { }
        }

        public void SET_PROJECT_SAVEDEVICE_SCREENSAVELOCATION(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;
                ReferenceFileFunc.LayoutControl(this.txtex_ScreenLocation, data);
                // Stored for Load to show in txtex_ScreenLocation, with the same order rule as the
                // other PATH methods.
                ScreenLocationView = data.Default;
            }
            catch { }
        }

        public void SET_PROJECT_SAVEDEVICE_SCREENDELETE(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;
                // Applies layout only; whether this control is enabled is still set by the
                // ScreenOutputLocation handler.
                ReferenceFileFunc.LayoutControl(this.UseScreenPoolDelete, data);
            }
            catch { }
        }

   
        
    }
}
