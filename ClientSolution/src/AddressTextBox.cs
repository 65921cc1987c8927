/*
 * A WPF text box that edits one AddressData in place: the user types an address, and when the box
 * loses keyboard focus the text is parsed into a copy, checked, and written back into only the
 * part of Data that matches its AddressType. One of the Load overloads must run before the box
 * loses focus, because the focus handler reads Pdata, Data and CanecelData. Enter and Escape both
 * move focus to the next element, so both end in OnLostKeyboardFocus. Escape first sets
 * ForceCancel so that pass restores the old value instead of parsing. After either pass the text
 * is redrawn from Data, so rejected input is replaced by the stored address.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows;
using LibrarySolution;
using sydetro.Wpf.Tool.UI;

namespace ClientSolution
{
    public class AddressTextBox : TextBox

    {
        private ProjectData Pdata;
        /// <summary>
        /// Holds the values Escape restores; only its Device is read back.
        /// </summary>
        private AddressData CanecelData;
        /// <summary>
        /// The address being edited: CalCulDeviceAddress writes into it and RefreshAddress displays
        /// it.
        /// </summary>
        private AddressData Data;

        /// <summary>
        /// When true, the text is parsed as an address alone, with channel and station taken from
        /// the current Data.Device; when false, the whole text is parsed.
        /// </summary>
        public bool isOnlyAddress { get {
                return _isOnlyAddress;
            } set{
                _isOnlyAddress = value;
            } }
        


        /// <summary>
        /// Allowed device code areas: null gives AddressRange.NONE, a list containing Internal
        /// gives INTERRNAL, and any other list gives All.
        /// </summary>
        private List<DeviceCodeArea> Type;
        /// <summary>
        /// Chooses which acceptance rules CalCulDeviceAddress applies; it stays PLCWORD unless Load
        /// sets another mode.
        /// </summary>
        AddressFunc.DeviceModes DeviceMode = AddressFunc.DeviceModes.PLCWORD;
        /// <summary>
        /// Size passed to DeviceSizeContainCheck in PLCCOMMSTRICT mode; only the seven-argument
        /// Load sets it, otherwise it stays 0.
        /// </summary>
        byte AddressSize = 0;
        /// <summary>
        /// Read only under WINDOWWORD: Normal accepts only internal-area addresses and Extend
        /// accepts only non-internal ones.
        /// </summary>
        ChannelModes Mode;
        /// <summary>
        /// Set by Escape and cleared by the next focus loss; if nothing held keyboard focus when
        /// Escape was pressed, the flag stays set until a later focus loss.
        /// </summary>
        bool ForceCancel = false;

        
        /// <summary>
        /// Raised with 1 after a normal commit, and not raised after Escape.
        /// </summary>
        public Action<int> LostkeyBoardEvent;


        /// <summary>
        /// Called with a copy of Data taken before parsing, then with Data itself.
        /// </summary>
        public Action<AddressData, AddressData> AddressChanage;

        bool _isOnlyAddress = false;


        public AddressTextBox()
        {

        }

        public void Load(global::LibrarySolution.ProjectData m_Pdata, global::LibrarySolution.AddressData m_CanecelData, AddressData m_Data, List<DeviceCodeArea> m_Type, AddressFunc.DeviceModes m_isMode, ChannelModes m_Mode)
        {
            Pdata = m_Pdata;
            CanecelData = m_CanecelData;
            Data = m_Data;
            Type = m_Type;
            DeviceMode = m_isMode;
            Mode = m_Mode;
        }
        /// <summary>
        /// Same as the other overload, plus the size used by the strict containment check.
        /// </summary>
        public void Load(global::LibrarySolution.ProjectData m_Pdata, global::LibrarySolution.AddressData m_CanecelData, AddressData m_Data, List<DeviceCodeArea> m_Type, AddressFunc.DeviceModes m_isMode, ChannelModes m_Mode, byte m_AddressSize)
        {
            Pdata = m_Pdata;
            CanecelData = m_CanecelData;
            Data = m_Data;
            Type = m_Type;
            DeviceMode = m_isMode;
            Mode = m_Mode;
            AddressSize = m_AddressSize;
        }
        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            if (!this.IsLoaded) return;
        }
        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            if (!this.IsLoaded) return;
            // Moving focus away runs OnLostKeyboardFocus, which commits the typed text; Handled is
            // set only when there was a focused element to move from.
            if (e.Key == Key.Enter)
            {
                TraversalRequest request = new TraversalRequest(FocusNavigationDirection.Next);
                UIElement elementWithFocus = Keyboard.FocusedElement as UIElement;
                if (elementWithFocus != null)
                {
                    elementWithFocus.MoveFocus(request);
                    e.Handled = true;
                }
            }
            else if (e.Key == Key.Cancel || e.Key == Key.Escape)
            {
                // Set before moving focus, because the focus move is what runs the lost-focus
                // handler that reads this flag.
                ForceCancel = true;
                TraversalRequest request = new TraversalRequest(FocusNavigationDirection.Next);
                UIElement elementWithFocus = Keyboard.FocusedElement as UIElement;
                if (elementWithFocus != null)
                {
                    elementWithFocus.MoveFocus(request);
                    e.Handled = true;
                }
            }
        }
        protected override void OnLostKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            if (!this.IsLoaded) return;
            // On Escape the typed text is not parsed, so Struct and DB keep their values and
            // Device is restored from the cancel copy.
            if (ForceCancel)
            {
                Data.Device = CanecelData.Device;
                RefreshAddress();
                ForceCancel = false;
            }
            else
            {
                CalCulDeviceAddress();
                RefreshAddress();
                if (LostkeyBoardEvent != null) LostkeyBoardEvent(1);
            }
        }
        public void RefreshAddress()
        {
            // The text is rebuilt from Data, replacing whatever was typed.
            this.Text = AddressFunc.GetAddressDisplay(Pdata, Data);
        }
        private void CalCulDeviceAddress()
        {
            AddressFunc.AddressRange AddressRanges = AddressFunc.AddressRange.NONE;
            if (Type != null)
            {
                if (Type.Contains(DeviceCodeArea.Internal))
                    AddressRanges = AddressFunc.AddressRange.INTERRNAL;
                else
                    AddressRanges = AddressFunc.AddressRange.All;
            }

            // Parsing writes into this copy, so Data changes only if every check below passes.
            AddressData adrs = new AddressData();
            adrs = sydetro.iasm.Convert.CopyHwCommStruct<AddressData>(Data);

            AddressData OldData = new AddressData();
            // A second copy, kept as the before value passed to AddressChanage.
            OldData = sydetro.iasm.Convert.CopyHwCommStruct<AddressData>(Data);
            bool ch = false;
            if (_isOnlyAddress)
            {
                // With no Device there is no channel or station to combine with, so ch stays false
                // and nothing is written.
                if (Data.Device != null)
                    ch = AddressFunc.GetStringOnlyAddress(Pdata, Data.Device.ChannelNo.ToString(), Data.Device.StationNo.ToString(), this.Text, AddressRanges, ref adrs);
            }
            else
            {
                ch = AddressFunc.GetStringAddress(Pdata, this.Text, AddressRanges, ref adrs, true);
            }

            if (DeviceMode == AddressFunc.DeviceModes.PLCCOMMSTRICT)
            {
                // A parse that succeeded is still rejected when the address does not fit
                // AddressSize.
                if (!AddressFunc.DeviceSizeContainCheck(Pdata, adrs, AddressSize))
                    ch = false;
            }




            if (ch)
            {
                switch (DeviceMode)
                {
                    case AddressFunc.DeviceModes.PLCCOMMSTRICT:
                    case AddressFunc.DeviceModes.PLCWORD:

                        // Only the field matching AddressType is copied; a STRUCT address, for
                        // example, keeps its Device and DB unchanged even if the parse filled
                        // them.
                        switch (Data.AddressType)
                        {
                            case AddressTargetType.Device: Data.Device = adrs.Device; break;
                            case AddressTargetType.STRUCT: Data.Struct = adrs.Struct; break;
                            case AddressTargetType.DB: Data.DB = adrs.DB; break;
                        }
                        if (AddressChanage != null) AddressChanage(OldData, Data);
                        break;
                    case AddressFunc.DeviceModes.WINDOWWORD:
                        switch (Mode)
                        {
                            case ChannelModes.Normal:
                                // An address outside the internal area is not stored, yet
                                // AddressChanage is still called, with Data unchanged.
                                if (AddressFunc.isInternalArea(Pdata, adrs))
                                {
                                    switch (Data.AddressType)
                                    {
                                        case AddressTargetType.Device: Data.Device = adrs.Device; break;
                                        case AddressTargetType.STRUCT: Data.Struct = adrs.Struct; break;
                                        case AddressTargetType.DB: Data.DB = adrs.DB; break;
                                    }
                                }
                                if (AddressChanage != null) AddressChanage(OldData, Data);
                                break;
                            case ChannelModes.Extend:
                                // Mirror of the Normal case: an internal-area address is not
                                // stored, but the callback still runs.
                                if (!AddressFunc.isInternalArea(Pdata, adrs))
                                {
                                    switch (Data.AddressType)
                                    {
                                        case AddressTargetType.Device: Data.Device = adrs.Device; break;
                                        case AddressTargetType.STRUCT: Data.Struct = adrs.Struct; break;
                                        case AddressTargetType.DB: Data.DB = adrs.DB; break;
                                    }
                                }
                                if (AddressChanage != null) AddressChanage(OldData, Data);
                                break;
                        }
                        break;
                }
            }
        }
        /// <summary>
        /// Moves focus to the next element as Enter does, which commits the text through
        /// OnLostKeyboardFocus if this box held focus.
        /// </summary>
        public void ForeFocusChange()
        {
            TraversalRequest request = new TraversalRequest(FocusNavigationDirection.Next);
            UIElement elementWithFocus = Keyboard.FocusedElement as UIElement;
            if (elementWithFocus != null)
            {
                elementWithFocus.MoveFocus(request);
            }
        }

    }
}
