/*
 * A WPF user control that edits the screen settings of one ProjectScreen: screen-change flags,
 * four optional device addresses, and the start, boot, saver and revert screens with their IDs and
 * wait times. Load stores the ProjectScreen and ProjectData, and for each editor attaches an
 * EventTextChanged handler that parses the text back into the ProjectScreen and enables dependent
 * controls, then writes the stored value into that editor. Four click handlers open a
 * FrmWindowsSelect dialog and, on confirmation, write the chosen ID into the matching editor's
 * Text. The SET_PROJECT_SCREEN_* methods apply a ReferenceStruct layout to one group box, editor
 * or button, and discard any exception. The click handlers read Data and PData, so Load must run
 * before any of them.
 */
namespace ClientSolution
{
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;

    using sydetro;
    using sydetro.Wpf.Tool.UI;

    using LibrarySolution;

    /// <summary>
    /// UserProjectScreen.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UserProjectScreen : UserControl {
        /// <summary>
        /// The cast runs when the control is constructed, so PROJECTDEFINE.ClientMain must already
        /// hold a MainWindow by then. The start-screen handler uses this to call SetStartScreen.
        /// </summary>
        private MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;

        /// <summary>
        /// Data and PData are null until Load runs; every handler and dialog below reads them.
        /// </summary>
        ProjectScreen Data;
        ProjectData PData;

        /// <summary>
        /// The default bounds 0 to 65535 equal the ushort range that ToUShort parses into
        /// Data.BootWaitTime. Load passes this array to txtexBootWaitTime.NumberArea, so call
        /// SET_PROJECT_SCREEN_BootWaitTime before Load if its range should apply.
        /// </summary>
        private double[] BootWaitTimeNumberArea = { 0, 65535 };
        /// <summary>
        /// Same bounds and the same ordering rule for the saver wait time and
        /// SET_PROJECT_SCREEN_SaverWaitTime.
        /// </summary>
        private double[] SaverWaitTimeNumberArea = { 0, 65535 };
        public UserProjectScreen ( ) {
            InitializeComponent( );


        }

        /// <summary>
        /// Each editor is wired in the same order: the handler is attached first and the stored
        /// value is written second. An assignment that raises EventTextChanged therefore already
        /// reaches the handler and sets the dependent enable state.
        /// </summary>
        public void Load ( ProjectScreen m_Data , ProjectData m_PData ) {
            Data = m_Data;
            PData = m_PData;
            // The chained assignment stores the parsed flag in Data.UseScreenChange and uses the
            // same value to enable txtexspaddr.
            this.txtexUseScreenChange.EventTextChanged = ( e ) => {
                this.txtexspaddr.IsEnabled = this.Data.UseScreenChange = e.Text.ToBool( );
            };
            this.txtexUseScreenChange.Title = this.Data.UseScreenChange.ToString( );
            // Turning the flag on creates a missing ScreenChangeAddress with AddressType Bit
            // before loading the address editor. Turning it off only disables the editor and keeps
            // the address in Data, so turning it back on reloads the earlier address.
            this.txtexUseScreenChangeAddress.EventTextChanged = ( e ) => {
                this.txtexScreenChangeAddress.IsEnabled = this.Data.UseScreenChangeAddress = e.Text.ToBool( );
                if ( this.Data.UseScreenChangeAddress ) {
                    if ( this.Data.ScreenChangeAddress == null ) {
                        this.Data.ScreenChangeAddress = new AddressData( );
                        this.Data.ScreenChangeAddress.AddressType = AddressTargetType.Bit;
                    }
                    // The address editor gets the project, the AddressData it edits in place, and
                    // the four device areas it offers: Bit, Word, String and FileReg.
                    this.txtexScreenChangeAddress.Load( PData ,
                        this.Data.ScreenChangeAddress , new List<DeviceCodeArea> {
                        DeviceCodeArea.Bit,DeviceCodeArea.Word,DeviceCodeArea.String,DeviceCodeArea.FileReg
                        } , false );
                }
            };
            this.txtexUseScreenChangeAddress.Text = this.Data.UseScreenChangeAddress.ToString( );
            // Same pattern as the screen-change address, for ScreenWriteAddress and
            // txtexScreenWriteAddress.
            this.txtexUseScreenWriteAddress.EventTextChanged = ( e ) => {
                this.txtexScreenWriteAddress.IsEnabled = this.Data.UseScreenWriteAddress = e.Text.ToBool( );
                if ( this.Data.UseScreenWriteAddress ) {
                    if ( this.Data.ScreenWriteAddress == null ) {
                        this.Data.ScreenWriteAddress = new AddressData( );
                        this.Data.ScreenWriteAddress.AddressType = AddressTargetType.Bit;
                    }
                    this.txtexScreenWriteAddress.Load( PData ,
                        this.Data.ScreenWriteAddress , new List<DeviceCodeArea> {
                        DeviceCodeArea.Bit,DeviceCodeArea.Word,DeviceCodeArea.String,DeviceCodeArea.FileReg
                        } , false );
                }
            };
            this.txtexUseScreenWriteAddress.Text = this.Data.UseScreenWriteAddress.ToString( );
            // Same pattern for GlobalScreenAddress1. A null address is replaced by a new Bit
            // address only when the flag is on.
            this.txtexUseGlobalScreenAddress1.EventTextChanged = ( e ) => {
                this.txtexGlobalScreenAddress1.IsEnabled = this.Data.UseGlobalScreenAddress1 = e.Text.ToBool( );
                if ( this.Data.UseGlobalScreenAddress1 ) {
                    if ( this.Data.GlobalScreenAddress1 == null ) {
                        this.Data.GlobalScreenAddress1 = new AddressData( );
                        this.Data.GlobalScreenAddress1.AddressType = AddressTargetType.Bit;
                    }
                    this.txtexGlobalScreenAddress1.Load( PData ,
                        this.Data.GlobalScreenAddress1 , new List<DeviceCodeArea> {
                        DeviceCodeArea.Bit,DeviceCodeArea.Word,DeviceCodeArea.String,DeviceCodeArea.FileReg
                        } , false );
                }
            };
            this.txtexUseGlobalScreenAddress1.Text = this.Data.UseGlobalScreenAddress1.ToString( );
            // Same pattern for GlobalScreenAddress2 and its editor.
            this.txtexUseGlobalScreenAddress2.EventTextChanged = ( e ) => {
                this.txtexGlobalScreenAddress2.IsEnabled = this.Data.UseGlobalScreenAddress2 = e.Text.ToBool( );
                if ( this.Data.UseGlobalScreenAddress2 ) {
                    if ( this.Data.GlobalScreenAddress2 == null ) {
                        this.Data.GlobalScreenAddress2 = new AddressData( );
                        this.Data.GlobalScreenAddress2.AddressType = AddressTargetType.Bit;
                    }
                    this.txtexGlobalScreenAddress2.Load( PData ,
                        this.Data.GlobalScreenAddress2 , new List<DeviceCodeArea> {
                        DeviceCodeArea.Bit,DeviceCodeArea.Word,DeviceCodeArea.String,DeviceCodeArea.FileReg
                        } , false );
                }
            };
            this.txtexUseGlobalScreenAddress2.Text = this.Data.UseGlobalScreenAddress2.ToString( );
            // Each change first stores the parsed ID. It then looks up the ScreenType.Screen entry
            // with that ID in PData and passes the result to MainWindow.SetStartScreen with false
            // as the last argument.
            this.txtexstartscreen.EventTextChanged = ( e ) => {
                this.Data.StartScreenID = e.Text.ToInteger( );
                main.SetStartScreen( this.PData , ScreenFunc.FindScreenData( this.PData , this.Data.StartScreenID , ScreenType.Screen ) , false );
            };
            this.txtexstartscreen.Text = this.Data.StartScreenID.ToString( );
            // The flag enables the whole spboot panel, so the boot ID, its button and the wait
            // time are switched together.
            this.txtexUseBootScreen.EventTextChanged = ( e ) => {
                this.spboot.IsEnabled = this.Data.UseBootScreen = e.Text.ToBool( );
            };
            this.txtexUseBootScreen.Text = this.Data.UseBootScreen.ToString( );
            // The upper bound 2147483647 is int.MaxValue, matching the int that ToInteger stores
            // in BootScreenID.
            this.txtexBootScreenID.NumberArea = new double[] { 0 , 2147483647 };
            this.txtexBootScreenID.EventTextChanged = ( e ) => {
                this.Data.BootScreenID = e.Text.ToInteger( );
            };
            this.txtexBootScreenID.Text = this.Data.BootScreenID.ToString( );
            this.txtexBootWaitTime.NumberArea = this.BootWaitTimeNumberArea;
            this.txtexBootWaitTime.EventTextChanged = ( e ) => {
                // The wait time is parsed as a ushort, which fits the NumberArea bounds given just
                // above.
                this.Data.BootWaitTime = e.Text.ToUShort( );
            };
            this.txtexBootWaitTime.Text = this.Data.BootWaitTime.ToString( );
            this.txtexUseSaverScreen.EventTextChanged = ( e ) => {
                // Enables the spsaver panel in the same way as the boot screen flag.
                this.spsaver.IsEnabled = this.Data.UseSaverScreen = e.Text.ToBool( );
            };
            this.txtexUseSaverScreen.Text = this.Data.UseSaverScreen.ToString( );
            // Same 0 to int.MaxValue bound as the boot screen ID.
            this.txtexSaverScreenID.NumberArea = new double[] { 0 , 2147483647 };
            this.txtexSaverScreenID.EventTextChanged = ( e ) => {
                this.Data.SaverScreenID = e.Text.ToInteger( );
            };
            this.txtexSaverScreenID.Text = this.Data.SaverScreenID.ToString( );
            this.txtexSaverWaitTime.NumberArea = this.SaverWaitTimeNumberArea;
            this.txtexSaverWaitTime.EventTextChanged = ( e ) => {
                // The saver wait time is parsed as a ushort, like the boot wait time.
                this.Data.SaverWaitTime = e.Text.ToUShort( );
            };
            this.txtexSaverWaitTime.Text = this.Data.SaverWaitTime.ToString( );
            // This flag only updates Data and enables no other control.
            this.txtexSaverUseReturnPWD.EventTextChanged = ( e ) => {
                this.Data.SaverUseReturnPWD = e.Text.ToBool( );
            };
            this.txtexSaverUseReturnPWD.Text = this.Data.SaverUseReturnPWD.ToString( );
            // Unlike the boot and saver flags, this handler enables no control, so
            // txtexRevertScreenID stays editable whatever the flag is.
            this.txtexUseRevertScreen.EventTextChanged = ( e ) => {
                this.Data.UseRevertScreen = e.Text.ToBool( );
            };
            this.txtexUseRevertScreen.Text = this.Data.UseRevertScreen.ToString( );
            // Same 0 to int.MaxValue bound as the other screen ID editors.
            this.txtexRevertScreenID.NumberArea = new double[] { 0 , 2147483647 };
            this.txtexRevertScreenID.EventTextChanged = ( e ) => {
                this.Data.RevertScreenID = e.Text.ToInteger( );
            };
            this.txtexRevertScreenID.Text = this.Data.RevertScreenID.ToString( );
        }

        /// <summary>
        /// The dialog opens with the current BootScreenID and lists only ScreenType.Screen entries.
        /// ShowDialog returns bool?, so both false and null count as cancel and leave the ID
        /// unchanged. The result goes into Text rather than Data so the editor's handler, when
        /// raised, parses and stores it.
        /// </summary>
        private void txtexbootbtn_Click ( object sender , MouseButtonEventArgs e ) {
            FrmWindowsSelect m_frmwindowsselect = new FrmWindowsSelect( );
            m_frmwindowsselect.Owner = Window.GetWindow( this );
            m_frmwindowsselect.Load( PData , Data.BootScreenID , new List<ScreenType> { ScreenType.Screen } , null );
            if ( m_frmwindowsselect.ShowDialog( ) ==true )
                txtexBootScreenID.Text = m_frmwindowsselect.ScreenID.ToString( );
        }


        //ProjectScreenSaverConfig 
        private void btnScreenIdSearch_Click ( object sender , MouseButtonEventArgs e ) {
            // Same dialog flow, seeded with SaverScreenID and writing to txtexSaverScreenID.
            FrmWindowsSelect m_frmwindowsselect = new FrmWindowsSelect( );
            m_frmwindowsselect.Owner = Window.GetWindow( this );
            m_frmwindowsselect.Load( PData , Data.SaverScreenID , new List<ScreenType> { ScreenType.Screen } , null );
            if ( m_frmwindowsselect.ShowDialog( ) ==true )
                txtexSaverScreenID.Text = m_frmwindowsselect.ScreenID.ToString( );
        }
        private void btnstartscreen_Click ( object sender , MouseButtonEventArgs e ) {
            // Same dialog flow for the start screen. Writing txtexstartscreen.Text routes the
            // choice to the handler that also calls SetStartScreen.
            FrmWindowsSelect m_frmwindowsselect = new FrmWindowsSelect( );
            m_frmwindowsselect.Owner = Window.GetWindow( this );
            m_frmwindowsselect.Load( PData , Data.StartScreenID , new List<ScreenType> { ScreenType.Screen } , null );
            if ( m_frmwindowsselect.ShowDialog( ) ==true )
                txtexstartscreen.Text = m_frmwindowsselect.ScreenID.ToString( );
        }

        private void btnReturnScreenIdSearch_Click ( object sender , MouseButtonEventArgs e ) {
            // Same dialog flow, seeded with RevertScreenID and writing to txtexRevertScreenID.
            FrmWindowsSelect m_frmwindowsselect = new FrmWindowsSelect( );
            m_frmwindowsselect.Owner = Window.GetWindow( this );
            m_frmwindowsselect.Load( PData , Data.RevertScreenID , new List<ScreenType> { ScreenType.Screen } , null );
            if ( m_frmwindowsselect.ShowDialog( ) ==true )
                txtexRevertScreenID.Text = m_frmwindowsselect.ScreenID.ToString( );
        }


        /********************************************ReferenceFile 업데이트 *************************************************/
        public void SET_PROJECT_SCREEN_USESCREENCHANGE_GROUPBOX ( ReferenceStruct data ) {
            // Each SET_PROJECT_SCREEN_* method follows this shape: a null ReferenceStruct returns
            // without change, and any exception from ReferenceFileFunc is discarded, so the caller
            // always gets a normal return.
            try {
                if ( data == null ) return;
                ReferenceFileFunc.LayoutControl( grScreenChange , data );
            }
            catch {

            }
        }

        /// <summary>
        /// Applies the reference layout to the group box around the screen-change address.
        /// </summary>
        public void SET_PROJECT_SCREEN_USESCREENCHANGEADDRESS_GROUPBOX ( ReferenceStruct data ) {
            try {
                if ( data == null ) return;
                ReferenceFileFunc.LayoutControl( grScreenChangeAddress , data );
            }
            catch {

            }
        }
        /// <summary>
        /// Applies the reference layout to the group box around the screen-write address.
        /// </summary>
        public void SET_PROJECT_SCREEN_USESCREENWRITEADDRESS_GROUPBOX ( ReferenceStruct data ) {
            try {
                if ( data == null ) return;
                ReferenceFileFunc.LayoutControl( grScreenWriteAddress , data );
            }
            catch {

            }
        }
        /// <summary>
        /// Applies the reference layout to the first global screen address group box.
        /// </summary>
        public void SET_PROJECT_SCREEN_USEGLOBALSCREENADDRESS1_GROUPBOX ( ReferenceStruct data ) {
            try {
                if ( data == null ) return;
                ReferenceFileFunc.LayoutControl( grGlobalScreenAddress1 , data );
            }
            catch {

            }
        }
        /// <summary>
        /// Applies the reference layout to the second global screen address group box.
        /// </summary>
        public void SET_PROJECT_SCREEN_USEGLOBALSCREENADDRESS2_GROUPBOX ( ReferenceStruct data ) {
            try {
                if ( data == null ) return;
                ReferenceFileFunc.LayoutControl( grGlobalScreenAddress2 , data );
            }
            catch {

            }
        }



        /// <summary>
        /// Targets the grother group box as a whole, not a single editor inside it.
        /// </summary>
        public void SET_PROJECT_SCREEN_GROUPBOX ( ReferenceStruct data ) {
            try {
                if ( data == null ) return;
                ReferenceFileFunc.LayoutControl( grother , data );
            }
            catch {

            }
        }
        /// <summary>
        /// Applies the reference layout to the start screen group box.
        /// </summary>
        public void SET_PROJECT_SCREEN_STARTSCREENID_GROUPBOX ( ReferenceStruct data ) {
            try {
                if ( data == null ) return;
                ReferenceFileFunc.LayoutControl( grstartscreen , data );
            }
            catch {

            }
        }
        /// <summary>
        /// Applies the reference layout to the boot screen group box.
        /// </summary>
        public void SET_PROJECT_SCREEN_BOOTSCREEN_GROUPBOX ( ReferenceStruct data ) {
            try {
                if ( data == null ) return;
                ReferenceFileFunc.LayoutControl( grBootScreen , data );
            }
            catch {

            }
        }
        /// <summary>
        /// The boot screen ID group is the control named txtexgrscreen_Copy.
        /// </summary>
        public void SET_PROJECT_SCREEN_BOOTSCREENID_GROUPBOX ( ReferenceStruct data ) {
            try {
                if ( data == null ) return;
                ReferenceFileFunc.LayoutControl( txtexgrscreen_Copy , data );
            }
            catch {

            }
        }
        /// <summary>
        /// Applies the reference layout to the saver screen group box.
        /// </summary>
        public void SET_PROJECT_SCREEN_SAVERSCREEN_GROUPBOX ( ReferenceStruct data ) {
            try {
                if ( data == null ) return;
                ReferenceFileFunc.LayoutControl( grSaverScreen , data );
            }
            catch {

            }
        }
        /// <summary>
        /// The saver number group is the control named txtexgrscreen_Copy1.
        /// </summary>
        public void SET_PROJECT_SCREEN_SAVERNO_GROUPBOX ( ReferenceStruct data ) {
            try {
                if ( data == null ) return;
                ReferenceFileFunc.LayoutControl( txtexgrscreen_Copy1 , data );
            }
            catch {

            }
        }

        /// <summary>
        /// This and the following methods target single editors or buttons rather than group boxes.
        /// </summary>
        public void SET_PROJECT_SCREEN_UseScreenChange ( ReferenceStruct data ) {
            try {
                if ( data == null ) return;
                ReferenceFileFunc.LayoutControl( txtexUseScreenChange , data );
            }
            catch {

            }
        }
        /// <summary>
        /// Applies the reference layout to the screen-change address flag editor.
        /// </summary>
        public void SET_PROJECT_SCREEN_UseScreenChangeAddress ( ReferenceStruct data ) {
            try {
                if ( data == null ) return;
                ReferenceFileFunc.LayoutControl( txtexUseScreenChangeAddress , data );
            }
            catch {

            }
        }
        /// <summary>
        /// Applies the reference layout to the screen-write address flag editor.
        /// </summary>
        public void SET_PROJECT_SCREEN_UseScreenWriteAddress ( ReferenceStruct data ) {
            try {
                if ( data == null ) return;
                ReferenceFileFunc.LayoutControl( txtexUseScreenWriteAddress , data );
            }
            catch {

            }
        }
        /// <summary>
        /// Applies the reference layout to the first global address flag editor.
        /// </summary>
        public void SET_PROJECT_SCREEN_UseGlobalScreenAddress1 ( ReferenceStruct data ) {
            try {
                if ( data == null ) return;
                ReferenceFileFunc.LayoutControl( txtexUseGlobalScreenAddress1 , data );
            }
            catch {

            }
        }
        /// <summary>
        /// Applies the reference layout to the second global address flag editor.
        /// </summary>
        public void SET_PROJECT_SCREEN_UseGlobalScreenAddress2 ( ReferenceStruct data ) {
            try {
                if ( data == null ) return;
                ReferenceFileFunc.LayoutControl( txtexUseGlobalScreenAddress2 , data );
            }
            catch {

            }
        }
        /// <summary>
        /// Applies the reference layout to the start screen ID editor.
        /// </summary>
        public void SET_PROJECT_SCREEN_StartScreenID ( ReferenceStruct data ) {
            try {
                if ( data == null ) return;
                ReferenceFileFunc.LayoutControl( txtexstartscreen , data );
            }
            catch {

            }
        }

        /// <summary>
        /// The target is the button whose click opens the start screen dialog.
        /// </summary>
        public void SET_PROJECT_SCREEN_StartScreenFind ( ReferenceStruct data ) {
            try {
                if ( data == null ) return;
                ReferenceFileFunc.LayoutControl( btnstartscreen , data );
            }
            catch {

            }
        }
        /// <summary>
        /// Applies the reference layout to the boot screen flag editor.
        /// </summary>
        public void SET_PROJECT_SCREEN_UseBootScreen ( ReferenceStruct data ) {
            try {
                if ( data == null ) return;
                ReferenceFileFunc.LayoutControl( txtexUseBootScreen , data );
            }
            catch {

            }
        }
        /// <summary>
        /// Applies the reference layout to the boot screen ID editor.
        /// </summary>
        public void SET_PROJECT_SCREEN_BootScreenID ( ReferenceStruct data ) {
            try {
                if ( data == null ) return;
                ReferenceFileFunc.LayoutControl( txtexBootScreenID , data );
            }
            catch {

            }
        }
        /// <summary>
        /// The target is txtexbootbtn, the button that opens the boot screen dialog.
        /// </summary>
        public void SET_PROJECT_SCREEN_BootScreenFind ( ReferenceStruct data ) {
            try {
                if ( data == null ) return;
                ReferenceFileFunc.LayoutControl( txtexbootbtn , data );
            }
            catch {

            }
        }
        /// <summary>
        /// The range is derived from the reference data and the current bounds before layout is
        /// applied. If RefTarns_Range throws, the layout step is skipped and the field keeps its
        /// old array.
        /// </summary>
        public void SET_PROJECT_SCREEN_BootWaitTime ( ReferenceStruct data ) {
            try {
                if ( data == null ) return;
                BootWaitTimeNumberArea = ReferenceFileFunc.RefTarns_Range( data , BootWaitTimeNumberArea );
                ReferenceFileFunc.LayoutControl( txtexBootWaitTime , data );
            }
            catch {

            }
        }


        /// <summary>
        /// Applies the reference layout to the saver screen flag editor.
        /// </summary>
        public void SET_PROJECT_SCREEN_UseSaverScreen ( ReferenceStruct data ) {
            try {
                if ( data == null ) return;
                ReferenceFileFunc.LayoutControl( txtexUseSaverScreen , data );
            }
            catch {

            }
        }
        /// <summary>
        /// Applies the reference layout to the saver screen ID editor.
        /// </summary>
        public void SET_PROJECT_SCREEN_SaverNo ( ReferenceStruct data ) {
            try {
                if ( data == null ) return;
                ReferenceFileFunc.LayoutControl( txtexSaverScreenID , data );
            }
            catch {

            }
        }
        /// <summary>
        /// The saver screen search button is the control named txtexbtnScreenIdSearch2.
        /// </summary>
        public void SET_PROJECT_SCREEN_SaverNoFind ( ReferenceStruct data ) {
            try {
                if ( data == null ) return;
                ReferenceFileFunc.LayoutControl( txtexbtnScreenIdSearch2 , data );
            }
            catch {

            }
        }
        /// <summary>
        /// Same range-then-layout order as the boot wait time, for SaverWaitTimeNumberArea.
        /// </summary>
        public void SET_PROJECT_SCREEN_SaverWaitTime ( ReferenceStruct data ) {
            try {
                if ( data == null ) return;
                SaverWaitTimeNumberArea = ReferenceFileFunc.RefTarns_Range( data , SaverWaitTimeNumberArea );
                ReferenceFileFunc.LayoutControl( txtexSaverWaitTime , data );
            }
            catch {

            }
        }
        /// <summary>
        /// Applies the reference layout to the saver return password flag editor.
        /// </summary>
        public void SET_PROJECT_SCREEN_SaverUseReturnPWD ( ReferenceStruct data ) {
            try {
                if ( data == null ) return;
                ReferenceFileFunc.LayoutControl( txtexSaverUseReturnPWD , data );
            }
            catch {

            }
        }
        /// <summary>
        /// Applies the reference layout to the revert screen flag editor.
        /// </summary>
        public void SET_PROJECT_SCREEN_UseRevertScreen ( ReferenceStruct data ) {
            try {
                if ( data == null ) return;
                ReferenceFileFunc.LayoutControl( txtexUseRevertScreen , data );
            }
            catch {

            }
        }
        /// <summary>
        /// Applies the reference layout to the revert screen ID editor.
        /// </summary>
        public void SET_PROJECT_SCREEN_RevertScreenNo ( ReferenceStruct data ) {
            try {
                if ( data == null ) return;
                ReferenceFileFunc.LayoutControl( txtexRevertScreenID , data );
            }
            catch {

            }
        }
        /// <summary>
        /// The revert screen search button is the control named txtexbtnScreenIdSearch3.
        /// </summary>
        public void SET_PROJECT_SCREEN_RevertScreenNoFind ( ReferenceStruct data ) {
            try {
                if ( data == null ) return;
                ReferenceFileFunc.LayoutControl( txtexbtnScreenIdSearch3 , data );
            }
            catch {

            }
        }
    }
}
