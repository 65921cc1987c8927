/*
 * Lets the user pick a display model by series and model, shows that model's details and image,
 * and keeps a tabbed list of connected devices, one tab per channel. Load groups ALLModels by
 * SeriesName and fills the series box. A series change fills the model box, and a model change
 * makes that model current. If the new model differs from TargetMachine, the device list is
 * trimmed or remapped to fit the new model. TargetDevices and the tabs in tabDeviceList are kept
 * in step through ChannelKey, which each TabItem stores in its Tag. RefreshButton recolours the
 * mirror and bypass buttons and the tab headers from each device's serial and Ethernet OpMode, and
 * it can also write OpMode.Default back into devices. Load must run before any handler, because
 * the model and device fields are only set there.
 */
using sydetro;
using sydetro.Type;
using sydetro.Wpf.Tool.UI;
using sydetro.Wpf.Tool;
using LibrarySolution;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Media.Converters;
using static LibrarySolution.ConnectedDeviceFunc;
using static LibrarySolution.ReferenceFileFunc;
using static sydetro.iasm;
using Color = System.Windows.Media.Color;

namespace ClientSolution
{
    /// <summary>
    /// UserModelSelect.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UserModelSelect : UserControl
    {
        /// <summary>
        /// Raised from rbButton_Click with the new vertical flag after the current model has been
        /// updated; when no listener is attached, the call is skipped.
        /// </summary>
        public Action<bool> ScreenDirectionChanged { get; set; }

        //Freeze 옵션의 경우 LIST BOX 선택항목이 머무름.
        bool FreezeDataGrid { get; set; }

        /// <summary>
        /// EditProject makes Load build device tabs from the given devices and start on
        /// TargetMachine's series. NewProject starts on the first series in sorted order.
        /// </summary>
        public enum Modes
        {
            NewProject,
            EditProject,
        }
        private Modes Mode = Modes.NewProject;
        /// <summary>
        /// Series name mapped to the models of that series. It is a SortedList, so the series box
        /// lists keys in sorted order rather than in ALLModels order. It is filled in Load.
        /// </summary>
        private SortedList<string, List<ModelSetting>> Groupitems = new SortedList<string, List<ModelSetting>>();
        /// <summary>
        /// The full model list. It also serves as the grid's ItemsSource and as the lookup for the
        /// model IDs typed or picked in the model box.
        /// </summary>
        private List<ModelSetting> ALLModels;
        /// <summary>
        /// The model being shown. It stays null in NewProject until the first model text change,
        /// and the series handler uses null to mean "pick the first model".
        /// </summary>
        private ModelSetting CurrentModel = null;
        /// <summary>
        /// The model the current device list is configured against. Every reference lookup for
        /// device tabs uses it, and it is replaced by CurrentModel once devices have been remapped.
        /// </summary>
        public ModelSetting TargetMachine;
        /// <summary>
        /// The caller's device list, held by reference, so adds, removals and sorting here change
        /// the caller's list directly.
        /// </summary>
        public HwCommList<DeviceSetting> TargetDevices;

        public UserModelSelect()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The order matters. Fields are set first because InitModelInfoGrid binds ALLModels and
        /// CreateDeviceListData reads TargetMachine. The text-changed handlers are attached before
        /// Text is assigned at the end, so that assignment can cascade through the series handler
        /// and then the model handler.
        /// </summary>
        public void Load(Modes m_Mode, HwCommList<ModelSetting> m_ALLModels,ModelSetting m_TargetMachine, HwCommList<DeviceSetting> m_TargetDevices)
        {
            TargetMachine = m_TargetMachine;
            TargetDevices = m_TargetDevices;
            Mode = m_Mode;
            ALLModels = m_ALLModels;
            //Model Grid
            InitModelInfoGrid();

            if (Mode == Modes.EditProject)
            {
                CreateDeviceListData(TargetDevices);
                CurrentModel = TargetMachine;
                // Only the vertical case is applied here; a horizontal model keeps whatever the
                // radio buttons already show.
                if (CurrentModel.ScreenVerticalDirection) rbVertical.IsChecked = true;
            }
           
            foreach (ModelSetting item in ALLModels)
            {
                // Builds the groups. For example, models A and B in series S1 and C in S2 give
                // {S1:[A,B], S2:[C]}.
                if (Groupitems.Keys.Contains(item.SeriesName)) Groupitems[item.SeriesName].Add(item);
                else Groupitems.Add(item.SeriesName, new List<ModelSetting>() { item });
            }

            List<NameValue> modelnamelist = new List<NameValue>();
            // Each entry's name and value are both the series name, because the series handler
            // uses the text directly as a Groupitems key.
            foreach (string key in Groupitems.Keys) modelnamelist.Add(new NameValue(key, key));
            txtexseries.EventTextChangedExtend += txtexseries_EventTextChangedExtend;
            txtexseries.ListData = modelnamelist;
            txtexmodel.EventTextChangedExtend += txtexmodel_EventTextChangedExtend;

            if (Mode == Modes.NewProject)
            {
                // With no models at all, the series text is never set, so neither handler runs and
                // the model box stays empty.
                if (modelnamelist.Count != 0) txtexseries.Text = modelnamelist[0].Value;
            }
            else
            {
                txtexseries.Text = CurrentModel.SeriesName;
            }
        }
        /// <summary>
        /// Rebuilds the model box for the chosen series. e.Text must be an existing Groupitems key;
        /// indexing the SortedList with any other text throws KeyNotFoundException.
        /// </summary>
        void txtexseries_EventTextChangedExtend(TextBoxEx e)
        {
            List<NameValue> modelnamelist = new List<NameValue>();

            foreach (ModelSetting item in Groupitems[e.Text])
            {
                // The entry's value is the ModelID, not the name; the model handler parses that
                // value back into an ID.
                modelnamelist.Add(new NameValue(item.ModelName, item.ModelID));
            }

            txtexmodel.ListData = modelnamelist;

            // With no current model, the first model of the series is chosen.
            if (CurrentModel == null)
            {
                if (modelnamelist.Count != 0) txtexmodel.Text = modelnamelist[0].Value;
            }
            else
            {
                // Both sides go through ToInteger, so the comparison is numeric. If the current
                // model belongs to this series, its ID is kept; otherwise the first model of the
                // series is chosen.
                if (modelnamelist.Exists(data => data.Value.ToInteger() == CurrentModel.ModelID.ToInteger()))
                {
                    txtexmodel.Text = CurrentModel.ModelID.ToString();
                }
                else
                {
                    if (modelnamelist.Count != 0) txtexmodel.Text = modelnamelist[0].Value;
                }
            }

           
        }
        /// <summary>
        /// Switches the current model to the ID in the model box, carrying over the screen
        /// direction of the previous model. If the model differs from TargetMachine, it fits the
        /// device list to the new model and reloads every device tab. Text that does not match any
        /// model ID does nothing.
        /// </summary>
        void txtexmodel_EventTextChangedExtend(TextBoxEx e)
        {
            // The text is parsed as a ushort and widened to int, so only IDs in the ushort range
            // can match.
            int ModelID = e.Text.ToUShort();
            if (ALLModels.Exists(data => data.ModelID == ModelID))
            {
                bool verticalDirection = false;

                if (CurrentModel != null)
                {
                    verticalDirection = CurrentModel.ScreenVerticalDirection;
                }
                      
                CurrentModel = ALLModels.Find(data => data.ModelID == ModelID);

                // The direction flag is written into the shared ModelSetting object from
                // ALLModels, so the chosen model keeps it when it is selected again.
                if(CurrentModel!=null)CurrentModel.ScreenVerticalDirection = verticalDirection;

                // When TargetMachine has no ReferenceComm, it simply becomes the new model; the ID
                // comparison below is then equal, so no device remapping runs.
                if (TargetMachine.ReferenceComm == null) TargetMachine = CurrentModel;
                
                //Model Info 변경
                if (CurrentModel!=null)
                    RefreshModelInfo(CurrentModel);



                //Target과 다른 모델명일 경우 접속 디바이스 체크
                if (TargetMachine.ModelID != CurrentModel.ModelID)
                {
                    //접속리스트의 유효성 체크 및 수정반영
                    if (TargetDevices.Count != 0)
                    {
                        //기대대 대수차이 삭제
                        if (TargetMachine.ReferenceComm.DeviceInputMaxCounter >
                            CurrentModel.ReferenceComm.DeviceInputMaxCounter)
                        {
                            // Removes devices from the end until the count fits the new maximum,
                            // but never index 0. With 5 devices and a new maximum of 2, indexes 4,
                            // 3 and 2 are removed and the loop stops at count 2. With a maximum of
                            // 0, one device remains.
                            for (int i = TargetDevices.Count - 1; i > 0; i--)
                            {
                                if (CurrentModel.ReferenceComm.DeviceInputMaxCounter >= TargetDevices.Count)
                                {
                                    break;
                                }
                                // The tab must be removed first, because TabItemRemove needs the
                                // ChannelKey of the entry that RemoveAt discards.
                                TabItemRemove(TargetDevices[i].ChannelKey);
                                TargetDevices.RemoveAt(i);

                            }
                        }

                        // The trimmed list is handed to ModelDeviceMaxCheck together with the new
                        // model before it is checked for compatibility.
                        LibrarySolution.ConnectedDeviceFunc.ModelDeviceMaxCheck(TargetDevices, CurrentModel);

                        // These are the device types that the new model supports; any current
                        // device whose PlcModelID is among them is kept unchanged.
                        List<DeviceSetting> DeviceIDList = LibrarySolution.ConnectedDeviceFunc.GetProjectConnectedDevices(CurrentModel);
                        List<DeviceSettingPlcPassing> DevIDListPassing = new List<DeviceSettingPlcPassing>()
                        {
                            
                    };

                        foreach (DeviceSetting item in DeviceIDList)
                            DevIDListPassing.Add(new DeviceSettingPlcPassing(item.PlcModelID, item));
                        // Sorting by manufacturer, then series, then model number makes
                        // SearchDeviceSetting, which takes the first match, pick the earliest
                        // candidate in this order.
                        DevIDListPassing = DevIDListPassing.OrderBy(data => data.Manufactor).ThenBy(data => data.Series).ThenBy(data => data.ModelNumber).ToList();

                        // Each unsupported device is replaced by the nearest match from
                        // SearchDeviceSetting, or dropped along with its tab when none exists.
                        for (int i = 0; i < TargetDevices.Count; i++)
                        {
                            DeviceSetting DevSet = TargetDevices[i];
                            if (DeviceIDList.Exists(data => data.PlcModelID == DevSet.PlcModelID))
                            {
                                continue;
                            }
                            else
                            {
                                DeviceSetting Res = new DeviceSetting();
                                if (!SearchDeviceSetting(DevSet, DevIDListPassing, ref Res))
                                {
                                    TabItemRemove(TargetDevices[i].ChannelKey);
                                    TargetDevices.RemoveAt(i);
                                    // After RemoveAt, the next device slides into index i;
                                    // stepping back keeps it from being skipped.
                                    i--;
                                }
                                else
                                {
                                    TargetDevices[i] = Res;
                                }
                            }
                        }
                    }
                    // TargetMachine changes only now, so the limit comparison above still used the
                    // old model's ReferenceComm.
                    TargetMachine = CurrentModel;
                    // Every remaining tab is reloaded so its reference settings come from the new
                    // TargetMachine.
                    for (int i = 0; i < TargetDevices.Count; i++)
                    {
                        DeviceSetting tmpdata = TargetDevices[i];
                        TabitemRefresh(tmpdata);

                    }
                }
            }


        }

        /// <summary>
        /// Removes only the first tab whose Tag equals the channel; if no tab matches, nothing
        /// happens. Every item must be a TabItem with a Tag, as CreateDeviceData builds them.
        /// </summary>
        void TabItemRemove(int ChannelKey)
        {
            for (int i = 0; i < tabDeviceList.Items.Count; i++)
            {
                TabItem item = tabDeviceList.Items[i] as TabItem;
                if (item.Tag.ToInteger() == ChannelKey)
                {
                    tabDeviceList.Items.RemoveAt(i);
                    break;

                }
            }
        }
       
        /// <summary>
        /// Looks for a replacement device in three tiers of decreasing strictness. Tier 0 requires
        /// the same manufacturer and series, tier 1 only the same manufacturer, and tier 2 accepts
        /// any candidate. Within a tier, the first candidate that has a comm entry whose CommType
        /// equals the current device's selected CommType wins. The result keeps the old device's
        /// IF, UsedDevice and ChannelKey. On false, Result is left untouched.
        /// DevSet.SelectedDeviceInfo must be non-null.
        /// </summary>
        bool SearchDeviceSetting(DeviceSetting DevSet, List<DeviceSettingPlcPassing> DeviceIDList, ref DeviceSetting Result)
        {
            bool Exist = true;
            // Wrapping the device the same way as the candidates makes its Manufactor and Series
            // comparable with theirs.
            DeviceSettingPlcPassing Current = new DeviceSettingPlcPassing(DevSet.PlcModelID, DevSet);
            // The loop only steps through the tiers in order; i = 3 matches no case, and tier 2
            // always ends the search.
            for (int i = 0; i < 4; i++)
            {
                switch (i)
                {
                    case 0://ManufactrCode Series Match 
                        {
                            List<DeviceSettingPlcPassing> SameMfrSeriesIDList = DeviceIDList.FindAll(data => data.Manufactor == Current.Manufactor && data.Series == Current.Series);
                            if (SameMfrSeriesIDList.Count != 0)
                            {
                                foreach (DeviceSettingPlcPassing Source in SameMfrSeriesIDList)
                                {
                                    foreach (DeviceSettingCommInfo TargetIF in Source.Data.DeviceCommList)
                                    {
                                        if (TargetIF.CommType == Current.Data.SelectedDeviceInfo.CommType)
                                        {
                                            DeviceSetting Ret = new DeviceSetting();
                                            // Ret is built from the candidate's data, and the next
                                            // lines take the channel-specific fields from the
                                            // device being replaced.
                                            Ret = sydetro.iasm.Convert.CopyHwCommStruct<DeviceSetting>(Source.Data);
                                            Ret.IF = Current.Data.IF;
                                            Ret.UsedDevice = Current.Data.UsedDevice;
                                            Ret.ChannelKey = Current.Data.ChannelKey;
                                            // If the candidate had no selection, a fresh one is
                                            // created so the interface settings can be carried
                                            // over.
                                            if (Ret.SelectedDeviceInfo == null) Ret.SelectedDeviceInfo = new DeviceSettingCommInfo();
                                            Ret.SelectedDeviceInfo.IFSetting = Current.Data.SelectedDeviceInfo.IFSetting;
                                            Result = Ret;
                                            return true;
                                        }
                                    }
                                }
                                // Jumps to the next tier, the same effect as the break below.
                                continue;
                            }
                            else
                            {

                            }

                        }
                        break;
                    case 1://같은 ManufactrCode Match
                        {
                            List<DeviceSettingPlcPassing> SameIDList = DeviceIDList.FindAll(data => data.Manufactor == Current.Manufactor);
                            if (SameIDList.Count != 0)
                            {
                                foreach (DeviceSettingPlcPassing Source in SameIDList)
                                {
                                    foreach (DeviceSettingCommInfo TargetIF in Source.Data.DeviceCommList)
                                    {
                                        if (TargetIF.CommType == Current.Data.SelectedDeviceInfo.CommType)
                                        {
                                            DeviceSetting Ret = new DeviceSetting();
                                            Ret = sydetro.iasm.Convert.CopyHwCommStruct<DeviceSetting>(Source.Data);
                                            Ret.IF = Current.Data.IF;
                                            Ret.UsedDevice = Current.Data.UsedDevice;
                                            Ret.ChannelKey = Current.Data.ChannelKey;
                                            if (Ret.SelectedDeviceInfo == null) Ret.SelectedDeviceInfo = new DeviceSettingCommInfo();
                                            // Unlike tiers 0 and 2, this tier takes over the old
                                            // device's whole SelectedDeviceInfo rather than only
                                            // its IFSetting.
                                            Ret.SelectedDeviceInfo = sydetro.iasm.Convert.CopyHwCommStruct<DeviceSettingCommInfo>(Current.Data.SelectedDeviceInfo);
                                            Result = Ret;
                                            return true;
                                        }
                                    }
                                }
                            }
                            else
                            {

                            }

                        }
                        break;
                    case 2://같은 CommType Match
                        {
                            foreach (var Source in DeviceIDList)
                            {
                                foreach (DeviceSettingCommInfo TargetIF in Source.Data.DeviceCommList)
                                {
                                    if (TargetIF.CommType == Current.Data.SelectedDeviceInfo.CommType)
                                    {
                                        DeviceSetting Ret = new DeviceSetting();
                                        Ret = sydetro.iasm.Convert.CopyHwCommStruct<DeviceSetting>(Source.Data);
                                        Ret.IF = Current.Data.IF;
                                        Ret.UsedDevice = Current.Data.UsedDevice;
                                        Ret.ChannelKey = Current.Data.ChannelKey;
                                        if (Ret.SelectedDeviceInfo == null) Ret.SelectedDeviceInfo = new DeviceSettingCommInfo();
                                        Ret.SelectedDeviceInfo.IFSetting = Current.Data.SelectedDeviceInfo.IFSetting;
                                        Result = Ret;
                                        return true;
                                    }
                                }
                            }
                            // The search reports failure only here: tier 2 checks every candidate,
                            // so reaching this point means no candidate supports the old device's
                            // CommType.
                            Exist = false;
                            break;
                        }
                }
            }
            return Exist;
        }

        /// <summary>
        /// Reloads the current model's image using the radio button's state rather than the model's
        /// direction flag. For example, with ImageFilePath "x/ABC.png" and vertical checked, it
        /// loads AppModelImageDataRoot + "ABC_V.png". CurrentModel must be non-null.
        /// </summary>
        public void RefreshModelImage()
        {
            ModelSetting items = CurrentModel;
            // Clearing first means a missing file leaves an empty view instead of the previous
            // model's picture.
            if (imgview.Source != null) imgview.Source = null;

            if (items.ImageFilePath != null)
            {
                string filename = Path.GetFileNameWithoutExtension(items.ImageFilePath);
                string extesion = Path.GetExtension(items.ImageFilePath);
                string imgfilepath;
                if (rbVertical.IsChecked == true)
                {
                    imgfilepath = LibrarySolution.PROJECTDEFINE.AppModelImageDataRoot + filename + "_V" + extesion;
                }
                else
                {
                    imgfilepath = LibrarySolution.PROJECTDEFINE.AppModelImageDataRoot + filename + "_H" + extesion;
                }
                // new Uri(string) accepts only absolute URIs, so AppModelImageDataRoot must
                // produce an absolute path or this throws.
                if (sydetro.iasm.File.FileExist(imgfilepath, true)) imgview.Source = new BitmapImage(new Uri(imgfilepath));
            }
        }
        /// <summary>
        /// Selects and scrolls to the grid row with the same ModelID unless FreezeDataGrid is set,
        /// then loads the _V or _H image according to the model's own ScreenVerticalDirection.
        /// </summary>
        private void RefreshModelInfo(ModelSetting items)
        {
            // FreezeDataGrid is set when the change came from a grid selection, in which case the
            // row is already selected and focus stays where it is.
            if (!FreezeDataGrid)
            {
                foreach (ModelSetting item in txtModelInfo.Items)
                {
                    if (item.ModelID == items.ModelID)
                    {
                        txtModelInfo.SelectedItem = item;
                        txtModelInfo.ScrollIntoView(item);
                        txtModelInfo.Focus();
                        break;
                    }
                }
            }
            
            if (imgview.Source != null) imgview.Source = null;

            if (items.ImageFilePath != null)
            {
                string filename = Path.GetFileNameWithoutExtension(items.ImageFilePath);
                string extesion = Path.GetExtension(items.ImageFilePath);
                string imgfilepath;
                if (items.ScreenVerticalDirection)
                {
                    imgfilepath = LibrarySolution.PROJECTDEFINE.AppModelImageDataRoot + filename + "_V" + extesion;
                }
                else
                {
                    imgfilepath = LibrarySolution.PROJECTDEFINE.AppModelImageDataRoot + filename + "_H" + extesion;
                }
                if (sydetro.iasm.File.FileExist(imgfilepath, true)) imgview.Source = new BitmapImage(new Uri(imgfilepath));
            }
        }
        /// <summary>
        /// Refuses to open the device dialog when the list already holds DeviceInputMaxCounter
        /// devices. Each device returned by the dialog gets the lowest free channel, a tab and a
        /// list entry.
        /// </summary>
        private void btnDeviceAdd_Click(object sender, MouseButtonEventArgs e)
        {
            if (TargetMachine.ReferenceComm.DeviceInputMaxCounter <= TargetDevices.Count)
            {
                MessageBoxEx.Show(Module.GetAppResource("__SYS_0756", "더이상 추가 할 수 없습니다."), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Stop);
                return;
            }

            FrmDeviceSelect DeviceSelect = new FrmDeviceSelect();
            DeviceSelect.Owner = Window.GetWindow(this);
            DeviceSelect.Load_NEWData(TargetMachine, TargetDevices);
            if (DeviceSelect.ShowDialog() == true)
            {
                for (int i = 0; i < DeviceSelect.ResultData.Count; i++)
                {
                    DeviceSetting item = DeviceSelect.ResultData[i];
                    item.SelectedDeviceInfo = item.SelectedDeviceInfo;

                    //Channel
                    item.ChannelKey = AlignChannelNo(TargetDevices);
                    // The position ChannelKey - 1 works because AlignChannelNo returns the lowest
                    // free channel, so every lower channel already has a tab in channel order. For
                    // example, with channels 1 and 3, the new channel 2 is inserted at index 1,
                    // between CH1 and CH3.
                    tabDeviceList.Items.Insert(item.ChannelKey - 1, CreateDeviceData(item));
                    TargetDevices.Add(item);
                    // The list is re-sorted by channel after every add, keeping list order matched
                    // with tab order.
                    if (TargetDevices.Count > 1)
                    {
                        SortTargetDeviceChannel(TargetDevices);
                    }
                    RefreshButton();
                }
            }
        }
        /// <summary>
        /// Reorders the given list in place by ChannelKey. It bubble-sorts the keys, then refills
        /// the list from a snapshot by taking, for each key, the first device with that key. For
        /// example, keys [3,1,2] give devices in order 1,2,3. If two devices share a key, the first
        /// is added twice and the other is left out.
        /// </summary>
        public void SortTargetDeviceChannel(List<DeviceSetting> TargetDevices)
        {
            // The snapshot is required because the list is cleared before it is refilled.
            List<DeviceSetting> tmp = new List<DeviceSetting>();
            foreach (DeviceSetting data in TargetDevices)
                tmp.Add(data);


            int[] iArray = new int[TargetDevices.Count];
            for (int x = 0; x < TargetDevices.Count; x++)
            {
                iArray[x] = TargetDevices[x].ChannelKey;
            }

            int temp = 0;
            for (int i = 0; i < iArray.Length; i++)
            {
                for (int j = 1; j < iArray.Length - i; j++)
                {
                    if (iArray[j - 1] > iArray[j])
                    {
                        temp = iArray[j - 1];
                        iArray[j - 1] = iArray[j];
                        iArray[j] = temp;
                    }
                }
            }

            TargetDevices.Clear();
            for (int i = 0; i < iArray.Length; i++)
            {
                for (int j = 0; j < tmp.Count; j++)
                {
                    if (iArray[i] == tmp[j].ChannelKey)
                    {
                        TargetDevices.Add(tmp[j]);
                        break;
                    }
                }
            }

        }
        /// <summary>
        /// Deletes the selected tab after a Yes answer, together with the first device whose
        /// ChannelKey equals the tab's Tag.
        /// </summary>
        private void btnDeviceDelete_Click(object sender, MouseButtonEventArgs e)
        {
            var currentitem = tabDeviceList.SelectedItem as object;
            TabItem deleteItem = currentitem as TabItem;
            if (deleteItem != null)
            {
                string headertext;
                // The header may be a TextBlock set by the header updaters or a plain string set
                // by CreateDeviceData, so both forms are read.
                if (deleteItem.Header is TextBlock) headertext=(deleteItem.Header as TextBlock).Text;
                else headertext = deleteItem.Header.ToString();

                if (MessageBoxEx.Show(headertext + " " + Module.GetAppResource("__SYS_1761", "를 삭제 하시겠습니까?"), System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    
                    tabDeviceList.Items.Remove(deleteItem);
                    if (TargetDevices.Exists(checkdata => checkdata.ChannelKey == deleteItem.Tag.ToInteger()))
                    {
                        TargetDevices.RemoveAt(TargetDevices.FindIndex(checkdata => checkdata.ChannelKey == deleteItem.Tag.ToInteger()));
                    }
                    RefreshButton();
                }
            }
        }
        /// <summary>
        /// Recomputes the button states and mirror/bypass markings from every device's current
        /// OpMode. Delete is enabled only when devices exist. The tab control is hidden when it has
        /// no tabs.
        /// </summary>
        public void RefreshButton()
        {
            btnDeviceDelete.IsEnabled = TargetDevices.Count > 0;
            btnDeviceAdd.IsEnabled = true;

            List<OpMode> serialOpModes = new List<OpMode>();
            bool isMirrorSettingOn = false;
            bool Valid = false;

            foreach (var device in TargetDevices)
            {
                UpdateDeviceState(device, ref isMirrorSettingOn, ref Valid, serialOpModes);
            }

            // For example, with CH1 in Thrrough and CH2 in Default, no mirror was seen, Valid is
            // true and Default is present, so every device is reset to Default. If CH1 were Mirror
            // instead, the reset would be skipped.
            if (ShouldResetAllDevices(isMirrorSettingOn, Valid, serialOpModes))
            {
                ResetAllDevices();
            }

            tabDeviceList.Visibility = tabDeviceList.Items.Count > 0 ? Visibility.Visible : Visibility.Hidden;
        }

        /// <summary>
        /// Sorts one device into four cases. Serial Mirror or Thrrough is marked through
        /// HandleSerialMode. An Ethernet mirror or slave mode, in either setting, gets a red
        /// "Mirror" header. Anything else is reset. Because ResetDeviceUI resets both buttons, the
        /// device processed last decides the final button text.
        /// </summary>
        private void UpdateDeviceState(DeviceSetting device, ref bool isMirrorSettingOn, ref bool Valid, List<OpMode> serialOpModes)
        {
            // SelectedDeviceInfo.IFSetting and its Serial and Ethernet parts must be non-null for
            // every device.
            var serialOpMode = device.SelectedDeviceInfo.IFSetting.Serial.OpMode;
            var ethernetOpMode = device.SelectedDeviceInfo.IFSetting.Ethernet.OpMode;

            if (serialOpMode == OpMode.Mirror || serialOpMode == OpMode.Thrrough)
            {
                if (serialOpMode == OpMode.Mirror)
                {
                    isMirrorSettingOn = true;
                }
                HandleSerialMode(device, serialOpMode, ref Valid);
            }
            else if (IsEthernetMirrorMode(serialOpMode) || IsEthernetMirrorMode(ethernetOpMode))
            {
                UpdateTabHeader(device, Colors.Red, "Mirror");
            }
            else if (!isMirrorSettingOn && serialOpMode == OpMode.Default)
            {
                ResetDeviceUI(device);
            }
            else
            {
                // This branch does the same as the one above it, so every mode other than serial
                // Mirror, Thrrough or an Ethernet mirror mode resets the device.
                ResetDeviceUI(device);
            }

            // The mode recorded is the one read at the start of this call, before any reset to
            // Default inside it.
            serialOpModes.Add(serialOpMode);
        }

        /// <summary>
        /// True only when no serial mirror was seen, at least one serial Mirror or Thrrough device
        /// was applied with more than one device present, and at least one device was Default.
        /// </summary>
        private bool ShouldResetAllDevices(bool isMirrorSettingOn, bool Valid, List<OpMode> serialOpModes)
        {
            return !isMirrorSettingOn && Valid && serialOpModes.Contains(OpMode.Default);
        }

        /// <summary>
        /// Mirror uses red, its own resource key, the label "Mirror" and btnMirrorAdd; Thrrough
        /// uses blue and btnBypassAdd with "Bypass". With a single device, the mode is cleared back
        /// to Default instead.
        /// </summary>
        private void HandleSerialMode(DeviceSetting device, OpMode serialOpMode, ref bool Valid)
        {
            var buttonColor = serialOpMode == OpMode.Mirror ? Colors.Red : Colors.Blue;
            var resource = serialOpMode == OpMode.Mirror ? "__SYS_3096" : "__SYS_3097";
            var mode = serialOpMode == OpMode.Mirror ? "Mirror" : "Bypass";
            var button = serialOpMode == OpMode.Mirror ? btnMirrorAdd : btnBypassAdd;

            if (TargetDevices.Count > 1)
            {
                UpdateButtonAndTab(device, button, buttonColor, resource, mode);
                Valid = true;

            }
            else
            {
                ResetDeviceUI(device);

            }
        }

        /// <summary>
        /// Takes either a serial or an Ethernet mode value and is true for EthernetMirror or
        /// EthernetSlave.
        /// </summary>
        private bool IsEthernetMirrorMode(OpMode ethernetOpMode)
        {
            return ethernetOpMode == OpMode.EthernetMirror ||
                   ethernetOpMode == OpMode.EthernetSlave;
        }

        private void ResetAllDevices()
        {
            foreach (var device in TargetDevices)
            {
                ResetDeviceUI(device);
            }
        }

        /// <summary>
        /// The button text becomes the mode's resource text followed by the second resource text in
        /// parentheses, and the device's tab header gets the same colour and label.
        /// </summary>
        private void UpdateButtonAndTab(DeviceSetting device, WindowButton button, Color color, string resourceKey, string mode)
        {
            button.ForegroundEx = new SolidColorBrush(color);
            button.Text = Module.GetAppGlobalResource(resourceKey) + " (" + Module.GetAppGlobalResource("__SYS_3108") + ")";
            UpdateTabHeader(device, color, mode);
        }

        /// <summary>
        /// This writes data, not only the UI: the device's serial OpMode becomes Default, both
        /// buttons go back to black with their plain text, and the tab header loses its mode label.
        /// </summary>
        private void ResetDeviceUI(DeviceSetting device)
        {
            ReleaseButtonAndTab(device, btnMirrorAdd, Colors.Black, "__SYS_3096");
            ReleaseButtonAndTab(device, btnBypassAdd, Colors.Black, "__SYS_3097");
            UpdateTabHeader(device, Colors.Black, string.Empty);
        }

        /// <summary>
        /// Sets the device's serial OpMode to Default and resets the button; the tab header is left
        /// for the caller to update.
        /// </summary>
        private void ReleaseButtonAndTab(DeviceSetting device, WindowButton button, Color color, string resourceKey)
        {
            device.SelectedDeviceInfo.IFSetting.Serial.OpMode = OpMode.Default;
            button.ForegroundEx = new SolidColorBrush(color);
            button.Text = Module.GetAppGlobalResource(resourceKey);
        }

        /// <summary>
        /// Replaces the header of the tab whose Tag equals the channel. For example, channel 2,
        /// model "X" and mode "Mirror" give "[CH2]X[Mirror]", while an empty mode adds no bracket.
        /// Cast requires every item to be a TabItem.
        /// </summary>
        private void UpdateTabHeader(DeviceSetting device, Color color, string mode)
        {
            var targetItem = tabDeviceList.Items.Cast<TabItem>().FirstOrDefault(t => t.Tag.ToInteger() == device.ChannelKey);

            if (targetItem == null) return;

            targetItem.Header = new TextBlock
            {
                Text = $"[CH{device.ChannelKey}]{device.PlcModelName}" + (string.IsNullOrEmpty(mode) ? string.Empty : $"[{mode}]"),
                Foreground = new SolidColorBrush(color)
            };
        }


        /// <summary>
        /// Builds a device tab whose content is a UserDeviceListManager configured from
        /// TargetMachine's reference entries, so TargetMachine must already be set. The tab's Tag
        /// holds ChannelKey, which every other lookup here depends on.
        /// </summary>
        TabItem CreateDeviceData(DeviceSetting additem)
        {
            TabItem res = new TabItem();
            res.Header = "[CH" + additem.ChannelKey.ToString() + "]" + additem.PlcModelName;

            UserDeviceListManager userControl = new UserDeviceListManager();
            userControl.DeviceTabControl = tabDeviceList;
            if (additem.SelectedDeviceInfo != null)
            {

                // UsedDevice is overwritten by the reference default only when the device has a
                // selection and the reference entry has a non-empty Default.
                ReferenceStruct RefInfo = LibrarySolution.ReferenceFileFunc.Get_RefInfo(TargetMachine, LibrarySolution.ReferenceFileFunc.PROJECT_DEVICE_USED);
                if (RefInfo != null)
                {
                    if (!RefInfo.Default.IsNullOrEmpty()) additem.UsedDevice = RefInfo.Default.ToBool();
                }
            }

            // This setter sequence is repeated in TabitemRefresh; the two must stay in step, or
            // refreshed tabs will differ from new ones.
            userControl.SET_PROJECT_DEVICE_IFSETTING_GROUPBOX(ReferenceFileFunc.Get_RefInfo(TargetMachine, PROJECT_DEVICE_IFSETTING_GROUPBOX));
            userControl.SET_PROJECT_DEVICE_IFSETTING(ReferenceFileFunc.Get_RefInfo(TargetMachine, PROJECT_DEVICE_IFSETTING));
            userControl.SET_PROJECT_DEVICE_USED(ReferenceFileFunc.Get_RefInfo(TargetMachine, PROJECT_DEVICE_USED));
            userControl.SET_PROJECT_DEVICE_SERIAL_BITRATE(ReferenceFileFunc.Get_RefInfo(TargetMachine, PROJECT_DEVICE_SERIAL_BITRATE));
            userControl.SET_PROJECT_DEVICE_SERIAL_DATABIT(ReferenceFileFunc.Get_RefInfo(TargetMachine, PROJECT_DEVICE_SERIAL_DATABIT));
            userControl.SET_PROJECT_DEVICE_SERIAL_FLOWCONTROL(ReferenceFileFunc.Get_RefInfo(TargetMachine, PROJECT_DEVICE_SERIAL_FLOWCONTROL));
            userControl.SET_PROJECT_DEVICE_SERIAL_PARITY(ReferenceFileFunc.Get_RefInfo(TargetMachine, PROJECT_DEVICE_SERIAL_PARITY));
            userControl.SET_PROJECT_DEVICE_SERIAL_STOPBIT(ReferenceFileFunc.Get_RefInfo(TargetMachine, PROJECT_DEVICE_SERIAL_STOPBIT));
            userControl.SET_PROJECT_DEVICE_SERIAL_TIMEOUT(ReferenceFileFunc.Get_RefInfo(TargetMachine, PROJECT_DEVICE_SERIAL_TIMEOUT));
            userControl.SET_PROJECT_DEVICE_SERIAL_SENDWAITTIME(ReferenceFileFunc.Get_RefInfo(TargetMachine, PROJECT_DEVICE_SERIAL_SENDWAITTIME));
            userControl.SET_PROJECT_DEVICE_SERIAL_RESENDCOUNT(ReferenceFileFunc.Get_RefInfo(TargetMachine, PROJECT_DEVICE_SERIAL_RESENDCOUNT));
            userControl.SET_PROJECT_DEVICE_SERIAL_GROUPPACK(ReferenceFileFunc.Get_RefInfo(TargetMachine, PROJECT_DEVICE_SERIAL_GROUPPACK));
            userControl.SET_PROJECT_DEVICE_ETHERNET_EthernetType(ReferenceFileFunc.Get_RefInfo(TargetMachine, PROJECT_DEVICE_ETHERNET_ETHERNETTYPE));
            userControl.SET_PROJECT_DEVICE_ETHERNET_IP(ReferenceFileFunc.Get_RefInfo(TargetMachine, PROJECT_DEVICE_ETHERNET_IP));
            userControl.SET_PROJECT_DEVICE_ETHERNET_Port(ReferenceFileFunc.Get_RefInfo(TargetMachine, PROJECT_DEVICE_ETHERNET_PORT));
            userControl.SET_PROJECT_DEVICE_ETHERNET_Timeout(ReferenceFileFunc.Get_RefInfo(TargetMachine, PROJECT_DEVICE_ETHERNET_TIMEOUT));
            userControl.SET_PROJECT_DEVICE_ETHERNET_SendWaitTime(ReferenceFileFunc.Get_RefInfo(TargetMachine, PROJECT_DEVICE_ETHERNET_SENDWAITTIME));
            userControl.SET_PROJECT_DEVICE_ETHERNET_RetryCount(ReferenceFileFunc.Get_RefInfo(TargetMachine, PROJECT_DEVICE_ETHERNET_RETRYCOUNT));
            userControl.SET_PROJECT_DEVICE_ETHERNET_LocalPort(ReferenceFileFunc.Get_RefInfo(TargetMachine, PROJECT_DEVICE_ETHERNET_LOCALPORT));
            userControl.SET_PROJECT_DEVICE_ETHERNET_GROUPPACK(ReferenceFileFunc.Get_RefInfo(TargetMachine, PROJECT_DEVICE_ETHERNET_GROUPPACK));


            userControl.SET_PROJECT_DEVICE_ETHERNET_MIRROR_IFSETTING_GROUPBOX(ReferenceFileFunc.Get_RefInfo(TargetMachine, PROJECT_DEVICE_ETHERNET_MIRROR_IFSETTING_GROUPBOX));
            userControl.SET_PROJECT_DEVICE_ETHERNET_MIRROR_OPMODE(ReferenceFileFunc.Get_RefInfo(TargetMachine, PROJECT_DEVICE_ETHERNET_MIRROR_OPMODE));
            userControl.SET_PROJECT_DEVICE_ETHERNET_MIRROR_SLAVEPORT(ReferenceFileFunc.Get_RefInfo(TargetMachine, PROJECT_DEVICE_ETHERNET_MIRROR_SLAVEPORT));
            userControl.SET_PROJECT_DEVICE_ETHERNET_MIRROR_ETHERNETTYPE(ReferenceFileFunc.Get_RefInfo(TargetMachine, PROJECT_DEVICE_ETHERNET_MIRROR_ETHERNETTYPE));
            userControl.SET_PROJECT_DEVICE_ETHERNET_MIRROR_IP(ReferenceFileFunc.Get_RefInfo(TargetMachine, PROJECT_DEVICE_ETHERNET_MIRROR_IP));
            userControl.SET_PROJECT_DEVICE_ETHERNET_MIRROR_PORT(ReferenceFileFunc.Get_RefInfo(TargetMachine, PROJECT_DEVICE_ETHERNET_MIRROR_PORT));
            userControl.SET_PROJECT_DEVICE_ETHERNET_MIRROR_TIMEOUT(ReferenceFileFunc.Get_RefInfo(TargetMachine, PROJECT_DEVICE_ETHERNET_MIRROR_TIMEOUT));
            userControl.SET_PROJECT_DEVICE_ETHERNET_MIRROR_SENDWAITTIME(ReferenceFileFunc.Get_RefInfo(TargetMachine, PROJECT_DEVICE_ETHERNET_MIRROR_SENDWAITTIME));
            userControl.SET_PROJECT_DEVICE_ETHERNET_MIRROR_RETRYCOUNT(ReferenceFileFunc.Get_RefInfo(TargetMachine, PROJECT_DEVICE_ETHERNET_MIRROR_RETRYCOUNT));

            // Load runs after all the setters and receives this control along with the shared
            // device list.
            userControl.Load(TargetMachine, TargetDevices, additem, this);

            res.Content = userControl;
            res.Tag = additem.ChannelKey;
            // The new tab becomes the selected one.
            res.IsSelected = true;
            


            return res;
        }

        /// <summary>
        /// Returns the lowest positive channel number not used by any device; an empty list gives
        /// 1. For example, channels {1,2,4} give 3.
        /// </summary>
        public int AlignChannelNo(List<DeviceSetting> TargetDevices)
        {
            int NewChannelKey = -1;

            if (NewChannelKey <= 0) NewChannelKey = 1;

            bool isExistChannel = false;

            for (int i = 0; i < TargetDevices.Count; i++)
            {
                if (TargetDevices[i].ChannelKey == NewChannelKey)
                {
                    isExistChannel = true;
                    break;
                }
            }


            // Channel 1 is taken, so the search counts up from 1 until it finds a number no device
            // uses; it always ends because there are finitely many devices.
            if (isExistChannel)
            {
                int FindKey = 1;
                while (true)
                {
                    bool IsExist = false;
                    for (int i = 0; i < TargetDevices.Count; i++)
                    {
                        if (TargetDevices[i].ChannelKey == FindKey)
                        {
                            IsExist = true;
                            break;
                        }
                    }

                    if (!IsExist)
                    {
                        NewChannelKey = FindKey;
                        break;
                    }

                    FindKey++;
                }
            }

            return NewChannelKey;
        }

        /// <summary>
        /// Re-applies TargetMachine's reference entries to the matching tab's control and reloads
        /// it with the given device. The tab content must be a UserDeviceListManager.
        /// </summary>
        private void TabitemRefresh(DeviceSetting FindData)
        {
            foreach (TabItem item in tabDeviceList.Items)
            {
                if (item.Tag.ToInteger() == FindData.ChannelKey)
                {
                    UserDeviceListManager userControl = item.Content as UserDeviceListManager;

                    userControl.SET_PROJECT_DEVICE_IFSETTING_GROUPBOX(ReferenceFileFunc.Get_RefInfo(TargetMachine, PROJECT_DEVICE_IFSETTING_GROUPBOX));
                    userControl.SET_PROJECT_DEVICE_IFSETTING(ReferenceFileFunc.Get_RefInfo(TargetMachine, PROJECT_DEVICE_IFSETTING));
                    userControl.SET_PROJECT_DEVICE_USED(ReferenceFileFunc.Get_RefInfo(TargetMachine, PROJECT_DEVICE_USED));
                    userControl.SET_PROJECT_DEVICE_SERIAL_BITRATE(ReferenceFileFunc.Get_RefInfo(TargetMachine, PROJECT_DEVICE_SERIAL_BITRATE));
                    userControl.SET_PROJECT_DEVICE_SERIAL_DATABIT(ReferenceFileFunc.Get_RefInfo(TargetMachine, PROJECT_DEVICE_SERIAL_DATABIT));
                    userControl.SET_PROJECT_DEVICE_SERIAL_FLOWCONTROL(ReferenceFileFunc.Get_RefInfo(TargetMachine, PROJECT_DEVICE_SERIAL_FLOWCONTROL));
                    userControl.SET_PROJECT_DEVICE_SERIAL_PARITY(ReferenceFileFunc.Get_RefInfo(TargetMachine, PROJECT_DEVICE_SERIAL_PARITY));
                    userControl.SET_PROJECT_DEVICE_SERIAL_STOPBIT(ReferenceFileFunc.Get_RefInfo(TargetMachine, PROJECT_DEVICE_SERIAL_STOPBIT));
                    userControl.SET_PROJECT_DEVICE_SERIAL_TIMEOUT(ReferenceFileFunc.Get_RefInfo(TargetMachine, PROJECT_DEVICE_SERIAL_TIMEOUT));
                    userControl.SET_PROJECT_DEVICE_SERIAL_SENDWAITTIME(ReferenceFileFunc.Get_RefInfo(TargetMachine, PROJECT_DEVICE_SERIAL_SENDWAITTIME));
                    userControl.SET_PROJECT_DEVICE_SERIAL_RESENDCOUNT(ReferenceFileFunc.Get_RefInfo(TargetMachine, PROJECT_DEVICE_SERIAL_RESENDCOUNT));
                    userControl.SET_PROJECT_DEVICE_SERIAL_GROUPPACK(ReferenceFileFunc.Get_RefInfo(TargetMachine, PROJECT_DEVICE_SERIAL_GROUPPACK));

                    userControl.SET_PROJECT_DEVICE_ETHERNET_EthernetType(ReferenceFileFunc.Get_RefInfo(TargetMachine, PROJECT_DEVICE_ETHERNET_ETHERNETTYPE));
                    userControl.SET_PROJECT_DEVICE_ETHERNET_IP(ReferenceFileFunc.Get_RefInfo(TargetMachine, PROJECT_DEVICE_ETHERNET_IP));
                    userControl.SET_PROJECT_DEVICE_ETHERNET_Port(ReferenceFileFunc.Get_RefInfo(TargetMachine, PROJECT_DEVICE_ETHERNET_PORT));
                    userControl.SET_PROJECT_DEVICE_ETHERNET_Timeout(ReferenceFileFunc.Get_RefInfo(TargetMachine, PROJECT_DEVICE_ETHERNET_TIMEOUT));
                    userControl.SET_PROJECT_DEVICE_ETHERNET_SendWaitTime(ReferenceFileFunc.Get_RefInfo(TargetMachine, PROJECT_DEVICE_ETHERNET_SENDWAITTIME));
                    userControl.SET_PROJECT_DEVICE_ETHERNET_RetryCount(ReferenceFileFunc.Get_RefInfo(TargetMachine, PROJECT_DEVICE_ETHERNET_RETRYCOUNT));
                    userControl.SET_PROJECT_DEVICE_ETHERNET_LocalPort(ReferenceFileFunc.Get_RefInfo(TargetMachine, PROJECT_DEVICE_ETHERNET_LOCALPORT));
                    userControl.SET_PROJECT_DEVICE_ETHERNET_GROUPPACK(ReferenceFileFunc.Get_RefInfo(TargetMachine, PROJECT_DEVICE_ETHERNET_GROUPPACK));

                    userControl.SET_PROJECT_DEVICE_ETHERNET_MIRROR_IFSETTING_GROUPBOX(ReferenceFileFunc.Get_RefInfo(TargetMachine, PROJECT_DEVICE_ETHERNET_MIRROR_IFSETTING_GROUPBOX));
                    userControl.SET_PROJECT_DEVICE_ETHERNET_MIRROR_OPMODE(ReferenceFileFunc.Get_RefInfo(TargetMachine, PROJECT_DEVICE_ETHERNET_MIRROR_OPMODE));
                    userControl.SET_PROJECT_DEVICE_ETHERNET_MIRROR_SLAVEPORT(ReferenceFileFunc.Get_RefInfo(TargetMachine, PROJECT_DEVICE_ETHERNET_MIRROR_SLAVEPORT));
                    userControl.SET_PROJECT_DEVICE_ETHERNET_MIRROR_ETHERNETTYPE(ReferenceFileFunc.Get_RefInfo(TargetMachine, PROJECT_DEVICE_ETHERNET_MIRROR_ETHERNETTYPE));
                    userControl.SET_PROJECT_DEVICE_ETHERNET_MIRROR_IP(ReferenceFileFunc.Get_RefInfo(TargetMachine, PROJECT_DEVICE_ETHERNET_MIRROR_IP));
                    userControl.SET_PROJECT_DEVICE_ETHERNET_MIRROR_PORT(ReferenceFileFunc.Get_RefInfo(TargetMachine, PROJECT_DEVICE_ETHERNET_MIRROR_PORT));
                    userControl.SET_PROJECT_DEVICE_ETHERNET_MIRROR_TIMEOUT(ReferenceFileFunc.Get_RefInfo(TargetMachine, PROJECT_DEVICE_ETHERNET_MIRROR_TIMEOUT));
                    userControl.SET_PROJECT_DEVICE_ETHERNET_MIRROR_SENDWAITTIME(ReferenceFileFunc.Get_RefInfo(TargetMachine, PROJECT_DEVICE_ETHERNET_MIRROR_SENDWAITTIME));
                    userControl.SET_PROJECT_DEVICE_ETHERNET_MIRROR_RETRYCOUNT(ReferenceFileFunc.Get_RefInfo(TargetMachine, PROJECT_DEVICE_ETHERNET_MIRROR_RETRYCOUNT));
                    userControl.Load(TargetMachine, TargetDevices, FindData, this);
                    break;
                }
            }
        }

        /// <summary>
        /// Rebuilds all tabs in ascending channel order; the list itself keeps its order. The
        /// parameter shadows the field.
        /// </summary>
        void CreateDeviceListData(HwCommList<DeviceSetting> TargetDevices)
        {
            if (tabDeviceList.Items.Count != 0) tabDeviceList.Items.Clear();
            foreach (DeviceSetting item in TargetDevices.OrderBy(data=>data.ChannelKey)) tabDeviceList.Items.Add(CreateDeviceData(item));
            RefreshButton();
        }

        /// <summary>
        /// Adds four fixed-width template columns bound to the ModelName, Resolution, Colors and
        /// Memory properties. It then binds the grid to ALLModels, which must already be set.
        /// </summary>
        private void InitModelInfoGrid()
        {
            DataGridTemplateColumn dtname = new DataGridTemplateColumn();
            dtname.HeaderTemplate = DataGridFunc.CreateHeader(Module.GetAppResource("__SYS_1980", "모델명"));  //모델명
            dtname.CellTemplate = DataGridFunc.CreateTextBlockDefault("ModelName");
            dtname.Width = new DataGridLength(160, DataGridLengthUnitType.Pixel);

            DataGridTemplateColumn dtresolution = new DataGridTemplateColumn();
            dtresolution.HeaderTemplate = DataGridFunc.CreateHeader(Module.GetAppResource("__SYS_2026", "해상도"));   //해상도
            dtresolution.CellTemplate = DataGridFunc.CreateTextBlockDefault("Resolution");
            dtresolution.Width = new DataGridLength(114, DataGridLengthUnitType.Pixel);

            DataGridTemplateColumn dtcolor = new DataGridTemplateColumn();
            dtcolor.HeaderTemplate = DataGridFunc.CreateHeader(Module.GetAppResource("__SYS_2027", "컬러"));  //컬러
            dtcolor.CellTemplate = DataGridFunc.CreateTextBlockDefault("Colors");
            dtcolor.Width = new DataGridLength(114, DataGridLengthUnitType.Pixel);

            DataGridTemplateColumn dtmemory = new DataGridTemplateColumn();
            dtmemory.HeaderTemplate = DataGridFunc.CreateHeader(Module.GetAppResource("__SYS_2028", "메모리"));  //메모리
            dtmemory.CellTemplate = DataGridFunc.CreateTextBlockDefault("Memory");
            dtmemory.Width = new DataGridLength(114, DataGridLengthUnitType.Pixel);

            RoutedEventHandler ModelGridClicked = new RoutedEventHandler(ModelGridClick);

            txtModelInfo.Columns.Add(dtname);
            txtModelInfo.Columns.Add(dtresolution);
            txtModelInfo.Columns.Add(dtcolor);
            txtModelInfo.Columns.Add(dtmemory);


            txtModelInfo.ItemsSource = ALLModels;
            txtModelInfo.SelectedCellsChanged += txtModelInfo_SelectedCellsChanged;
        }

        /// <summary>
        /// Carries the current direction onto the clicked model and makes it current before setting
        /// the series text. That way the series handler finds the model in its series and selects
        /// its ID, and the model handler then refreshes the info. CurrentModel must be non-null
        /// here.
        /// </summary>
        private void txtModelInfo_SelectedCellsChanged(object sender, SelectedCellsChangedEventArgs e)
        {
            DataGrid target = sender as DataGrid;

            var item = (ModelSetting)target.CurrentItem;

            if (item == null) return;

           
            item.ScreenVerticalDirection = CurrentModel.ScreenVerticalDirection;
            CurrentModel = item;
            // The flag stays set only while the series text is assigned, so RefreshModelInfo does
            // not reselect or refocus the grid row the user just clicked.
            FreezeDataGrid = true;
            txtexseries.Text = CurrentModel.SeriesName;
            FreezeDataGrid = false;
        }

        private void ModelGridClick(object sender, RoutedEventArgs e)
        {
            ;
        }

        /// <summary>
        /// Any radio button not named "rbHorizen" counts as vertical. The listener is told the new
        /// flag before the image is reloaded.
        /// </summary>
        private void rbButton_Click(object sender, RoutedEventArgs e)
        {
            RadioButton btn = sender as RadioButton;

            if (btn.Name == "rbHorizen") CurrentModel.ScreenVerticalDirection = false;
            else CurrentModel.ScreenVerticalDirection = true;

            if (ScreenDirectionChanged != null) ScreenDirectionChanged(CurrentModel.ScreenVerticalDirection);
            
            
            if (CurrentModel != null) RefreshModelInfo(CurrentModel);

        }

        private void rbVertical_Checked(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// Mirror and bypass share one handler; the clicked button decides which feature is
        /// toggled.
        /// </summary>
        private void btnMirrorAdd_Click(object sender, MouseButtonEventArgs e)
        {
            MirrorBypassCheck(sender as WindowButton);
        }

        /// <summary>
        /// Opens the serial mirror dialog over the device list. On OK, the mirror button turns red
        /// and the returned device's tab is marked "Mirror"; this method does not write an OpMode
        /// itself.
        /// </summary>
        private void OpenMirrorSettings()
        {
            var deviceSelectionForm = new FrmDeviceSerialMirrorSelect(TargetDevices)
            {
                Owner = Window.GetWindow(this)
            };

            if (deviceSelectionForm.ShowDialog() == true)
            {
                btnMirrorAdd.ForegroundEx = new SolidColorBrush(Colors.Red);
                btnMirrorAdd.Text = Module.GetAppGlobalResource("__SYS_3096") + "(" + Module.GetAppGlobalResource("__SYS_3108") + ")";

                var selectedDeviceSetting = deviceSelectionForm.DeviceSetting;
                if (selectedDeviceSetting != null)
                {
                    var tabItem = tabDeviceList.Items.Cast<TabItem>().FirstOrDefault(t => t.Tag.ToInteger() == selectedDeviceSetting.ChannelKey);

                    if (tabItem != null)
                        tabItem.Header = CreateTabHeader(selectedDeviceSetting, Colors.Red, "Mirror");
                }
            }
        }

        /// <summary>
        /// Builds the same "[CHn]Name[Mode]" header as UpdateTabHeader, with the mode bracket
        /// omitted when the mode is empty.
        /// </summary>
        private TextBlock CreateTabHeader(DeviceSetting item, Color color, string mode = "")
        {
            return new TextBlock
            {
                Text = $"[CH{item.ChannelKey}]{item.PlcModelName}{(string.IsNullOrEmpty(mode) ? string.Empty : $"[{mode}]")}",
                Foreground = new SolidColorBrush(color)
            };
        }

        /// <summary>
        /// Shares MirrorBypassCheck with the mirror button.
        /// </summary>
        private void btnBypassAdd_Click(object sender, MouseButtonEventArgs e)
        {
            MirrorBypassCheck(sender as WindowButton);
        }

        /// <summary>
        /// Works as a toggle and needs at least two devices. Non-serial devices are collected for a
        /// warning. A serial device already in the clicked feature's mode is released. A device in
        /// the other feature, or in any other non-Default mode, stops with an error. Only when all
        /// devices are serial and Default does it open the settings.
        /// </summary>
        private void MirrorBypassCheck(WindowButton button)
        {
            if (TargetDevices.Count <= 1)
            {
                MessageBoxEx.Show(Module.GetAppGlobalResource("__SYS_3104", "시리얼 채널 2개를 활성화 하세요."), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Warning);
                return;
            }

            bool hasInvalidType = false;
            List<string> invalidTypeList = new List<string>();
            bool Valid = false;
            bool Mirrorcancel = false;
            foreach (DeviceSetting item in TargetDevices)
            {
                // Both CommInterface.Serial and COMM_1 count as serial channels.
                if (item.IF != CommInterface.Serial && item.IF != CommInterface.COMM_1)
                {
                    invalidTypeList.Add(string.Format("CH{0}: {1}", item.ChannelKey, item.PlcModelName));
                    hasInvalidType = true;
                }
                else
                {
                    var opMode = item.SelectedDeviceInfo.IFSetting.Serial.OpMode;
                    switch (opMode)
                    {
                        case OpMode.Default:
                            break;
                        case OpMode.Mirror:
                        case OpMode.Thrrough:
                            {
                                var resource = opMode == OpMode.Mirror ? "__SYS_3096" : "__SYS_3097";
                                // Mirrorcancel reflects the last Mirror or Thrrough device seen
                                // and picks which release message is shown.
                                Mirrorcancel = opMode == OpMode.Mirror ? true : false;

                                // For example, a device already in Mirror with Bypass clicked, or
                                // in Thrrough with Mirror clicked, is refused.
                                if ((Mirrorcancel == true && button.Name == "btnBypassAdd") || (Mirrorcancel == false && button.Name == "btnMirrorAdd"))
                                {
                                    string errorMessage = string.Join(", ", invalidTypeList);
                                    MessageBoxEx.Show(Module.GetAppGlobalResource("__SYS_3107", "Mirror 기능 또는 Bypass 기능으로 이미 설정되었습니다. 해제 후 다시 시도해주세요.") + "\n\n" + errorMessage, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Stop);
                                    return;
                                }
                                // Releasing writes Default into this device, so a second click on
                                // the same button turns the feature off.
                                ReleaseButtonAndTab(item, button, Colors.Black, resource);
                                UpdateTabHeader(item, Colors.Black, string.Empty);
                                Valid = true;
                                break;
                            }
                        default:
                            {
                                string errorMessage = string.Join(", ", invalidTypeList);
                                MessageBoxEx.Show(Module.GetAppGlobalResource("__SYS_3107", "Mirror 기능 또는 Bypass 기능으로 이미 설정되었습니다. 해제 후 다시 시도해주세요.") + "\n\n" + errorMessage, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Stop);
                                return;
                            }
                    }
                }
            }

            // The warning can follow releases already made in the loop, because devices are
            // released as they are met.
            if (hasInvalidType)
            {
                string invalidListString = string.Join(", ", invalidTypeList);
                MessageBoxEx.Show(Module.GetAppGlobalResource("__SYS_3106", "시리얼 통신 타입 채널이 아닙니다.") + "\n" + invalidListString, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Warning);
                return;
            }
            else
            {
                if (Valid)
                {
                    if (Mirrorcancel)
                    {
                        MessageBoxEx.Show(Module.GetAppGlobalResource("__SYS_3109", "Mirror 기능 해제 완료"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Information);
                    }
                    else
                    {
                        MessageBoxEx.Show(Module.GetAppGlobalResource("__SYS_3110", "Bypass 기능 해제 완료"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Information);
                    }
                    return;
                }
            }

            // Reached only when every device is serial and in Default mode.
            if (button == btnMirrorAdd)
            {
                OpenMirrorSettings();
            }
            else
            {
                OpenBypassSettings();
            }
        }

        /// <summary>
        /// No dialog is shown: every device is set to Thrrough, and its tab and the bypass button
        /// are painted blue.
        /// </summary>
        private void OpenBypassSettings()
        {
            foreach (DeviceSetting item in TargetDevices)
            {
                item.SelectedDeviceInfo.IFSetting.Serial.OpMode = OpMode.Thrrough;
                UpdateButtonAndTab(item, btnBypassAdd, Colors.Blue, "__SYS_3097", "Bypass");
            }
        }

    }


}
