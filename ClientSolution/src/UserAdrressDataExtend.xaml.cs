/*
 * A user control that edits one AddressExtend: the address through txtaddress, the device count
 * through txtexNumberType, and the number data type through txtexNumberDataType. Load wires the
 * controls for a plain AddressExtend, copies every edit straight into Data and raises
 * EventPropertyChanged. LoadWordLamp takes the AddressExtend from a word lamp, word message or
 * word window setting and adds a guard. When that owner already has conditions, a count or
 * data-type change first asks the user, and on refusal the control text is put back. Local flags
 * captured by the handlers skip the events that these text resets raise.
 */
using DevExpress.Xpf.Grid;
using sydetro;
using sydetro.Wpf.Tool.UI;
using LibrarySolution;
#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Media.Animation;

#endregion

namespace ClientSolution
{
    public partial class UserAdrressDataExtend : UserControl
    {

        MainWindow main=(MainWindow)PROJECTDEFINE.ClientMain;
        /// <summary>
        /// Shared by every handler below; each load replaces it and reassigns the handlers.
        /// </summary>
        global::LibrarySolution.AddressExtend Data;
        private global::LibrarySolution.ProjectData Pdata;
        public UserAdrressDataExtend()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Raised with Data after edits accepted by the handlers.
        /// </summary>
        public Action<global::LibrarySolution.AddressExtend> EventPropertyChanged;


        private void FireEventPropertyChanged()
        {
            if (EventPropertyChanged != null) EventPropertyChanged(Data);
        }

        public void Load(global::LibrarySolution.ProjectData m_Pdata, global::LibrarySolution.AddressExtend _Data, List<DeviceCodeArea> Type = null, List<NumberValueType> RemoveNumberValueType = null, bool isAnimation = false)
        {
            Data = _Data;
            Pdata = m_Pdata;

            // A missing address is created as a Device address, so the address editor always has
            // an object to edit.
            if (Data.Address == null)
            {
                Data.Address = new global::LibrarySolution.AddressData();
                Data.Address.AddressType = global::LibrarySolution.AddressTargetType.Device;
            }


            txtaddress.EventPropertyChanged = (global::LibrarySolution.AddressData e) =>
            {
                // Each address change reloads the counts the new address supports. The current
                // DeviceCount is kept if it is listed, otherwise the first entry is chosen; a null
                // or empty list leaves the text alone.
                this.txtexNumberType.ListData = AddressFunc.DevCountGetSupportDatas(Pdata, e);
                if (this.txtexNumberType.ListData != null)
                {
                    if (this.txtexNumberType.ListData.Where(compare => (byte)compare.Value.ToString().ToInteger() == Data.DeviceCount).Count() != 0)
                    {
                        this.txtexNumberType.Text = Data.DeviceCount.ToString();
                    }
                    else
                    {
                        if (this.txtexNumberType.ListData.Count != 0)
                            txtexNumberType.Text = txtexNumberType.ListData[0].Value;
                    }
                }



                FireEventPropertyChanged();
            };

            txtaddress.Load(Pdata, Data.Address, Type, isAnimation);

            txtexNumberType.EventTextChanged = (e) =>
            {
                // The cast to byte keeps only the low eight bits, so the text 300 stores 44.
                Data.DeviceCount = (byte)e.Text.ToInteger();
                FireEventPropertyChanged();
            };

            txtexNumberDataType.ListData = NumberDataTypeListData;
            txtexNumberDataType.EventTextChanged = (e) =>
            {
                Data.NumberDataType = (NumberDataType)e.Text.ToInteger();
                FireEventPropertyChanged();
            };
            txtexNumberDataType.Text = ((int)Data.NumberDataType).ToInteger().ToString();


        }

        /// <summary>
        /// Built per instance from the NumberDataType enum before the constructor runs;
        /// SET_AddressNumberDataType can rewrite it.
        /// </summary>
        List<sydetro.Type.NameValue> NumberDataTypeListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(NumberDataType));



        /// <summary>
        /// Raised when the count or data type actually changes, or when an address change alters
        /// the entry behind the same count while the owner has conditions.
        /// </summary>
        public Action<global::LibrarySolution.AddressExtend> EventNumberRangeChange;
        public void LoadWordLamp(global::LibrarySolution.ProjectData m_Pdata, sydetro.Type.HwCommStruct _Data, List<DeviceCodeArea> Type = null, List<NumberValueType> RemoveNumberValueType = null, bool isAnimation = false)
        {
            // Matches exact runtime types only; for a subclass or any other type, Data keeps
            // whatever the previous load set.
            if (_Data.GetType() == typeof(GraphicWordLamp))
                Data = ((GraphicWordLamp)_Data).AddressTrans;
            else if (_Data.GetType() == typeof(GraphicWordMeg))
                Data = ((GraphicWordMeg)_Data).Address;
            else if (_Data.GetType() == typeof(WordWindowSetting))
                Data = ((WordWindowSetting)_Data).Address.AddressInfo;

            Pdata = m_Pdata;

            if (Data.Address == null)
            {
                Data.Address = new global::LibrarySolution.AddressData();
                Data.Address.AddressType = global::LibrarySolution.AddressTargetType.Device;
            }
            // True only while the address Change branch runs, so the count handler can tell count
            // events raised from there apart from user edits.
            bool isEventPropertyChanged = false;
            txtaddress.EventPropertyChangedType = (global::LibrarySolution.AddressData e, global::ClientSolution.UserAdrressDataSettingWithTitle.EventType EventType) =>
            {
                switch (EventType)
                {

                    // Same count-list refresh as in Load; a Close event needs no action.
                    case UserAdrressDataSettingWithTitle.EventType.Change:
                        isEventPropertyChanged = true;
                        this.txtexNumberType.ListData = AddressFunc.DevCountGetSupportDatas(Pdata, e);
                        if (this.txtexNumberType.ListData != null)
                        {
                            if (this.txtexNumberType.ListData.Where(compare => (byte)compare.Value.ToString().ToInteger() == Data.DeviceCount).Count() != 0)
                            {
                                this.txtexNumberType.Text = Data.DeviceCount.ToString();
                            }
                            else
                            {
                                if (this.txtexNumberType.ListData.Count != 0)
                                    txtexNumberType.Text = txtexNumberType.ListData[0].Value;
                            }
                        }

                        FireEventPropertyChanged();
                        isEventPropertyChanged = false;
                        break;
                    case UserAdrressDataSettingWithTitle.EventType.Close:
                        break;
                }








            };

            txtaddress.Load(Pdata, Data.Address, Type, isAnimation);

            // Set just before the handler resets the text itself, so the event that this reset
            // causes is skipped once.
            bool istxtexNumberTypeForceChange = false;

            // Name of the list entry matching DeviceCount, used to notice when the same count maps
            // to a differently named entry after an address change.
            string CurrentBitSizeInfo = "";


            txtexNumberType.EventTextChanged = (e) =>
            {
                if (istxtexNumberTypeForceChange)
                {
                    istxtexNumberTypeForceChange = false;
                    return;
                }
                byte nowCount = (byte)e.Text.ToInteger();

                // An equal count is either no change at all or the echo of an address change.
                if (nowCount == Data.DeviceCount)
                {



                    #region 최조접근
                    if (isEventPropertyChanged)
                    {
                        // Stays empty until a matching entry has been found, so an address change
                        // before that is not compared.
                        if (!CurrentBitSizeInfo.IsNullOrEmpty())
                        {
                            bool ItemChange = false;
                            for (int i = 0; i < txtexNumberType.ListData.Count; i++)
                            {
                                sydetro.Type.NameValue now = txtexNumberType.ListData[i];
                                if ((byte)now.Value.ToInteger() == Data.DeviceCount)
                                {

                                    if (now.Name != CurrentBitSizeInfo)
                                    {
                                        CurrentBitSizeInfo = now.Name;
                                        ItemChange = true;
                                    }
                                    break;
                                }
                            }


                            // For example, count 2 listed under name A before the address change
                            // and under name B after it sets CurrentBitSizeInfo to B and, if the
                            // owner has conditions, shows the notice and raises
                            // EventNumberRangeChange.
                            if (ItemChange)
                            {
                                int ConditionsCnt = 0;
                                if (_Data.GetType() == typeof(GraphicWordLamp))
                                    ConditionsCnt = ((GraphicWordLamp)_Data).Conditions.Count;
                                else if (_Data.GetType() == typeof(GraphicWordMeg))
                                    ConditionsCnt = ((GraphicWordMeg)_Data).Conditions.Count;
                                else if (_Data.GetType() == typeof(WordWindowSetting))
                                    ConditionsCnt = ((WordWindowSetting)_Data).ScreenIDConditions.Count;

                                if (ConditionsCnt != 0)
                                {
                                    sydetro.Type.MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_0835", "디바이스 변경에 의해 조건목록 정보가 초기화 됩니다."), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                                    if (EventNumberRangeChange != null) EventNumberRangeChange(Data);
                                }
                            }



                        }


                        isEventPropertyChanged = false;
                        return;
                    }
                    #endregion
                }
                else
                {
                    // On refusal the old count is put back into the text with the skip flag set,
                    // and Data is left unchanged.
                    if (!CheckNumberDataChange(_Data))
                    {
                        istxtexNumberTypeForceChange = true;
                        txtexNumberType.Text = Data.DeviceCount.ToString();
                    }
                    else
                    {
                        // Accepted: the count is stored, its entry name is remembered, and both
                        // listeners are notified.
                        Data.DeviceCount = nowCount;

                        if (txtexNumberType.ListData != null)
                        {
                            for (int i = 0; i < txtexNumberType.ListData.Count; i++)
                            {
                                sydetro.Type.NameValue now = txtexNumberType.ListData[i];
                                if ((byte)now.Value.ToInteger() == Data.DeviceCount)
                                {
                                    CurrentBitSizeInfo = now.Name;
                                    break;
                                }
                            }
                        }

                        FireEventPropertyChanged();
                        if (EventNumberRangeChange != null) EventNumberRangeChange(Data);
                    }



                }
            };



            // Seeds CurrentBitSizeInfo from the list the control holds at load time; with no
            // matching entry it stays empty.
            if (txtexNumberType.ListData != null)
            {
                for (int i = 0; i < txtexNumberType.ListData.Count; i++)
                {
                    sydetro.Type.NameValue now = txtexNumberType.ListData[i];
                    if ((byte)now.Value.ToInteger() == Data.DeviceCount)
                    {
                        CurrentBitSizeInfo = now.Name;
                        break;
                    }
                }
            }


            // Skips the first text event after wiring, such as one the initial Text assignment
            // below may raise, so loading does not prompt the user.
            bool istxtexNumberDataType = true;
            bool istxtexNumberDataTypeForceChange = false;
            txtexNumberDataType.ListData = NumberDataTypeListData;
            txtexNumberDataType.EventTextChanged = (e) =>
            {
                if (istxtexNumberDataType)
                {
                    istxtexNumberDataType = false;
                    return;
                }
                if (istxtexNumberDataTypeForceChange)
                {
                    istxtexNumberDataTypeForceChange = false;
                    return;
                }

                NumberDataType Now = (NumberDataType)e.Text.ToInteger();

                // Choosing the current type again does nothing.
                if (Data.NumberDataType == Now) return;


                if (!CheckNumberDataChange(_Data))
                {
                    istxtexNumberDataTypeForceChange = true;
                    txtexNumberDataType.Text = ((int)Data.NumberDataType).ToInteger().ToString();
                }
                else
                {
                    Data.NumberDataType = Now;
                    if (EventNumberRangeChange != null) EventNumberRangeChange(Data);
                }
            };
            txtexNumberDataType.Text = ((int)Data.NumberDataType).ToInteger().ToString();



        }


        /// <summary>
        /// Returns true without asking when the owner has no conditions, otherwise only when the
        /// user answers Yes. Types other than the three known ones count as having zero conditions.
        /// </summary>
        private bool CheckNumberDataChange(sydetro.Type.HwCommStruct _Data)
        {
            bool re = false;
            int Cnt = 0;
            if (_Data.GetType() == typeof(GraphicWordLamp))
                Cnt = ((GraphicWordLamp)_Data).Conditions.Count;
            else if (_Data.GetType() == typeof(GraphicWordMeg))
                Cnt = ((GraphicWordMeg)_Data).Conditions.Count;
            else if (_Data.GetType() == typeof(WordWindowSetting))
                Cnt = ((WordWindowSetting)_Data).ScreenIDConditions.Count;



            if (Cnt == 0)
            {
                re = true;
            }
            else
            {
                if (sydetro.Type.MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_0836", "조건목록 정보가 삭제 됩니다. 변경 하시겠습니까?"), System.Windows.MessageBoxButton.YesNo, MessageBoxImage.Exclamation) == System.Windows.Forms.DialogResult.Yes)
                {
                    re = true;
                }
                else
                {
                    re = false;
                }
            }



            return re;
        }

        /// <summary>
        /// A null reference does nothing; an exception from rewriting the list or the layout is
        /// caught and ignored, so a partial update can remain.
        /// </summary>
        public void SET_AddressNumberDataType(ReferenceStruct data)
        {

            try
            {
                if (data == null)
                    return;
                ReferenceFileFunc.RefTrans_Enum(data, ref NumberDataTypeListData);
                ReferenceFileFunc.LayoutControl(this.txtexNumberDataType, data);
            }
            catch
            { }


        }
    }
}
