/*
 * Manages the screen documents of the main window. Each ScreenData reaches its tree node through
 * the "treeitem" tag, and that node holds the hosting DocumentPanel under "maindocument" and the
 * MainDraw canvas under "maindraw". Opening a screen builds and cross-tags these objects inside
 * MainArea, and closing one stores the canvas image under "previewimg" before the panel goes.
 * Helpers test whether screens of a type are hosted, assign the lowest free screen number and
 * normalise the start-screen flags. A language refresh is queued on the dispatcher for each hosted
 * content type, and a validation handler routes each target to a check routine chosen by its exact
 * runtime type.
 */
using GraphicDrawingPannelLibrary;

using DevExpress.Xpf.Docking;
using DevExpress.Xpf.NavBar;

using sydetro.Wpf.Extension;
using sydetro;
using sydetro.Type;
using sydetro.Security;

using LibrarySolution;

using System;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Core;
using System.Windows.Threading;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Security.AccessControl;
using DevExpress.Xpf.Ribbon;
using System.Windows.Controls.Primitives;
using Microsoft.VisualBasic;
using System.Runtime;
using System.Security.Policy;
using MahApps.Metro.Controls;
using sydetro.Base;
using System.Data.SqlTypes;
using System.Drawing.Printing;
using System.Dynamic;
using System.Net.Sockets;

namespace ClientSolution
{
    /// <summary>
    /// MainWindow.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class MainWindow : DevExpress.Xpf.Ribbon.DXRibbonWindow, INotifyPropertyChanged
    {
        public void SetScreenPreviewImagesource( ScreenData screen )
        {
            // Returns quietly on a null screen or a missing tree item, so the stored preview stays
            // unchanged unless the tree item carries a "maindraw" tag.
            if ( screen == null ) return;
            TreeViewWithIcons aTreeItem = screen.GetTag( "treeitem" ) as TreeViewWithIcons;
            if ( aTreeItem == null ) return;
            MainDraw aDraw = aTreeItem.GetTag( "maindraw" ) as MainDraw;
            if ( aDraw != null )
            {
                screen.SetTag( "previewimg" , aDraw.GetDrawScreen );
            }
        }

        /// <summary>
        /// Follows the two-step tag chain screen -&gt; tree item -&gt; MainDraw and returns null
        /// when the tree item is missing. Unlike SetScreenPreviewImagesource, a null Screen is not
        /// guarded here.
        /// </summary>
        public MainDraw GetMainDraw( ScreenData Screen )
        {
            TreeViewWithIcons aTreeItem = Screen.GetTag( "treeitem" ) as TreeViewWithIcons;
            if ( aTreeItem == null ) return null;
            return aTreeItem.GetTag( "maindraw" ) as MainDraw;
        }

        public TreeViewWithIcons GetScreenTreeViewWithIcons( ScreenData screen )
        {
            return screen.GetTag( "treeitem" ) as TreeViewWithIcons;
        }

        /// <summary>
        /// Counts screens of the given type and splits them into hosted and not hosted using
        /// HaveScreenItemBase. With doEn true the result means all are open, and with false it
        /// means all are closed. For example, with 3 matching screens of which 2 are open, both
        /// modes return false.
        /// </summary>
        public bool HaveAllScreenItemBase( ProjectData project , ScreenType screentype , bool doEn )
        {
            bool bResult = false;
            int nTotal = 0;
            int nOpened = 0;
            int nClosed = 0;
            for ( int i = 0 ; i < project.AllScreens.Count ; i++ )
            {
                if ( project.AllScreens[i].Type == screentype )
                {
                    nTotal++;
                    if ( HaveScreenItemBase( project.AllScreens[i] ) )
                    {
                        nOpened++;
                    }
                    else
                    {
                        nClosed++;
                    }
                }
            }
            // A project with no screens of this type counts as satisfied in both modes.
            if ( !( nTotal > 0 ) ) return true;
            if ( doEn )
            {
                bResult = nTotal == nOpened;
            }
            else
            {
                bResult = nTotal == nClosed;
            }
            return bResult;
        }

        /// <summary>
        /// Gives the screen a ScreenNo that no screen of the same type uses, reusing the lowest
        /// free number.
        /// </summary>
        public void AlignScreenNo( ProjectData project , ScreenData screen , ScreenType screentype , bool CheckSameKey )
        {
            // Zero and negative numbers become 1 before the duplicate scan.
            if ( !( screen.ScreenNo > 0 ) ) screen.ScreenNo = 1;
            bool bDuplicated = false;
            // The scan compares every screen of the type, including the screen itself if it is
            // already in AllScreens. With CheckSameKey false the renumbering always runs.
            if ( CheckSameKey )
            {
                for ( int i = 0 ; i < project.AllScreens.Count ; i++ )
                {
                    if ( screentype == project.AllScreens[i].Type )
                    {
                        if ( project.AllScreens[i].ScreenNo == screen.ScreenNo )
                        {
                            bDuplicated = true;
                            break;
                        }
                    }
                }
            }
            else
            {
                bDuplicated = true;
            }
            if ( bDuplicated )
            {
                // Counts up from 1 until no screen of the type holds the number. For example,
                // existing numbers 1, 2 and 4 give 3. The loop ends because the list is finite.
                int nScreenNo = 1;
                while ( true )
                {
                    bool bUsed = false;
                    for ( int i = 0 ; i < project.AllScreens.Count ; i++ )
                    {
                        if ( screentype == project.AllScreens[i].Type )
                        {
                            if ( project.AllScreens[i].ScreenNo == nScreenNo )
                            {
                                bUsed = true;
                                break;
                            }
                        }
                    }
                    if ( !bUsed )
                    {
                        screen.ScreenNo = nScreenNo;
                        break;
                    }
                    nScreenNo++;
                }
            }
        }

        /// <summary>
        /// With a single screen in the project, the passed screen is flagged as start. Otherwise
        /// the first flagged screen keeps its flag, every later flag is cleared, and index 0 is
        /// flagged if none was set.
        /// </summary>
        public void CheckStartScreen( ProjectData project , ScreenData screen )
        {
            if ( project.AllScreens.Count == 1 )
            {
                screen.isStartScreen = true;
            }
            else
            {
                int nStartCount = 0;
                for ( int i = 0 ; i < project.AllScreens.Count ; i++ )
                {
                    if ( project.AllScreens[i].isStartScreen )
                    {
                        nStartCount++;
                        // Counting goes on after the first clear, so every later flag is removed.
                        // For example, flags at indexes 1 and 3 leave only index 1 set.
                        if ( nStartCount > 1 )
                        {
                            project.AllScreens[i].isStartScreen = false;
                        }
                    }
                }
                if ( nStartCount == 0 && project.AllScreens.Count > 0 )
                {
                    project.AllScreens[0].isStartScreen = true;
                }
            }
        }

        /// <summary>
        /// A screen counts as hosted only when a DocumentPanel in MainArea holds the very MainDraw
        /// instance that is tagged on its tree item.
        /// </summary>
        public bool HaveScreenItemBase( ScreenData screen )
        {
            bool bFound = false;
            MainDraw aDraw = GetMainDraw( screen );
            if ( aDraw == null ) return bFound;
            for ( int i = 0 ; i < MainArea.Items.Count ; i++ )
            {
                DocumentPanel aPanel = MainArea.Items[i] as DocumentPanel;
                if ( aPanel != null )
                {
                    object aContent = aPanel.Content;
                    // The cast to object makes this a reference comparison, not an Equals call.
                    if ( aContent == (object)aDraw )
                    {
                        bFound = true;
                        break;
                    }
                }
            }
            return bFound;
        }

        /// <summary>
        /// Returns without closing when the screen has no tree item or no recorded panel.
        /// </summary>
        public void CloseDocument_Screen( ProjectData project , ScreenData screen )
        {
            TreeViewWithIcons aTreeItem = screen.GetTag( "treeitem" ) as TreeViewWithIcons;
            if ( aTreeItem == null ) return;
            string sHeader = aTreeItem.HeaderText2;
            DocumentPanel aPanel = aTreeItem.GetTag( "maindocument" ) as DocumentPanel;
            if ( aPanel == null ) return;
            // The preview image is taken from the panel's draw before the panel overload closes
            // the document.
            screen.SetTag( "previewimg" , ( aPanel.Content as MainDraw ).GetDrawScreen );
            CloseDocument_Screen( aPanel );
        }

        /// <summary>
        /// Reuses an existing panel when the tree item already has one: it activates it and
        /// refreshes the undo and redo menu items (RB7_1, RB7_2) from that draw's undo manager.
        /// Otherwise it builds a new MainDraw and DocumentPanel, hosts them in MainArea and links
        /// them through tags.
        /// </summary>
        public void OpenDocument_Screen( ProjectData project , ScreenData screen )
        {
            TreeViewWithIcons aTreeItem = screen.GetTag( "treeitem" ) as TreeViewWithIcons;
            // Header texts are rewritten on every open, so a changed number or title shows in the
            // tree.
            aTreeItem.HeaderText1 = screen.ScreenNo.ToString();
            aTreeItem.HeaderText2 = screen.ScreenTitle;
            DocumentPanel aExistPanel = aTreeItem.GetTag( "maindocument" ) as DocumentPanel;
            if ( aExistPanel != null )
            {
                aExistPanel.IsActive = true;
                MainDraw aExistDraw = (MainDraw)aTreeItem.GetTag( "maindraw" );
                if ( aExistDraw != null )
                {
                    SetMenuEnable( RB7_1 , aExistDraw.DefaultUndoManager.CanUndo , new Action<object , bool>( MenuEnableExtension ) );
                    SetMenuEnable( RB7_2 , aExistDraw.DefaultUndoManager.CanRedo , new Action<object , bool>( MenuEnableExtension ) );
                }
            }
            else
            {
                // Creates an empty object list when the screen has none, before ScreenInit runs.
                if ( screen.AllObjects == null ) screen.AllObjects = new HwCommList<GraphicsCommStruct>( (HwCommStruct)null );
                MainDraw aDraw = new MainDraw();
                // The canvas takes its size from the screen's width and height.
                aDraw.ScreenSizeChange( new Size( (double)screen.ScreenWidth , (double)screen.ScreenHeight ) );
                DocumentPanel aPanel = new DocumentPanel();
                aPanel.Name = GetScreenDataName( project , screen );
                // The caption reads "[project name] number title", for example "[Line1] 3
                // Overview".
                aPanel.Caption = "[" + project.CommonSetting.Information.ProjectName + "] " + screen.ScreenNo.ToString() + " " + screen.ScreenTitle;
                aPanel.Content = aDraw;
                ThemeManager.SetThemeName( aPanel , "LightGray" );
                MainArea.Items.Add( aPanel );
                // These tags let the draw find its project, screen and tree item. They also let
                // the tree item find its panel and draw, which GetMainDraw, HaveScreenItemBase and
                // CloseDocument_Screen read.
                aDraw.SetTag( "project" , project );
                aDraw.SetTag( "screen" , screen );
                aDraw.SetTag( "treeitem" , aTreeItem );
                aTreeItem.SetTag( "maindocument" , aPanel );
                aTreeItem.SetTag( "maindraw" , aDraw );
                // ScreenInit runs after the draw is hosted and tagged, and the panel is activated
                // afterwards.
                ScreenInit( aDraw , screen , false );
                aPanel.IsActive = true;
                if ( aTreeItem != null && !aTreeItem.IsSelected ) aTreeItem.IsSelected = true;
                MenuCanExec();
            }
        }

        /// <summary>
        /// The refresh is queued through BeginInvokeEx at ContextIdle priority rather than run
        /// inline, and AggregateExceptionHandle.Logging is passed as the exception handler. It
        /// walks main.MainArea, not this.MainArea.
        /// </summary>
        public void LanguageTableUpdate( bool IsUserDataGridLanguageTableUpdate = true )
        {
            sydetro.ExtensionControl.BeginInvokeEx( this , new Action( () =>
            {
                for ( int i = 0 ; i < main.MainArea.Items.Count ; i++ )
                {
                    DocumentPanel aPanel = main.MainArea.Items[i] as DocumentPanel;
                    if ( aPanel == null ) continue;
                    object aContent = aPanel.Content;
                    if ( aContent == null ) continue;
                    Type ContentType = aContent.GetType();
                    // Matching uses exact types, so a subclass of one of these controls is
                    // skipped.
                    if ( ContentType == typeof( MainDraw ) )
                    {
                        MainDraw aDraw = (MainDraw)aContent;
                        aDraw.TextRefresh();
                    }
                    else if ( ContentType == typeof( UserFlowAlram ) )
                    {
                        UserFlowAlram aFlowAlarm = (UserFlowAlram)aContent;
                        aFlowAlarm.LangALLRefreshDataChange();
                    }
                    else if ( ContentType == typeof( UserHistoryalarmList ) )
                    {
                        UserHistoryalarmList aHistoryAlarm = (UserHistoryalarmList)aContent;
                        aHistoryAlarm.RefreshLangRows();
                    }
                    else if ( ContentType == typeof( UserDataGridLanguageTable ) )
                    {
                        UserDataGridLanguageTable aLanguageTable = (UserDataGridLanguageTable)aContent;
                        // Passing false leaves language-table panels untouched while other
                        // contents still refresh.
                        if ( IsUserDataGridLanguageTableUpdate ) aLanguageTable.ItemSourceUpdate();
                    }
                }
            } ) , DispatcherPriority.ContextIdle , AggregateExceptionHandle.Logging );
        }

        /// <summary>
        /// Chooses a check by the exact runtime type of e.Target. PassingData[0] must be the
        /// ProjectData. Types not listed get no checks.
        /// </summary>
        private void COMMDEFINE_ManualValidating(Object sender, COMMDEFINE.ManualValidatingArgs e)
        {
            HwCommStruct aTarget = e.Target;
            Type ObjType = aTarget.GetType();
            int WorkingFlag = e.WorkingFlag;
            object[] paramlist = e.PassingData;
            ProjectData aProject = (ProjectData)paramlist[0];
            // The error list is created when absent, so the check routines below have a list to
            // add to.
            if (e.GetErrorItemList == null) e.GetErrorItemList = new System.Collections.Generic.List<ErrorItem>();
            bool bError = false;
            string sErrorMsg = "";
            // ---------------------------------------------------------------------------
            if      ( ObjType == typeof( ProjectData        ) )
            {
                // This is the only check done inline: a missing TargetMachine fetches message
                // "__SYS_0968" with a built-in fallback text and reports it through
                // DisplayValidateError.
                ProjectData aData = (ProjectData)(Object)aTarget;
                if ( aData.TargetMachine == null )
                {
                    bError = true;
                    sErrorMsg = sydetro.iasm.Module.GetAppResource( "__SYS_0968", "대상 GP 장비가 지정되지 않았습니다." );
                    DisplayValidateError( aTarget , aProject , sErrorMsg );
                }
            }
            else if ( ObjType == typeof( ProjectDataComm    ) )
            {
                // The remaining checks receive e by reference together with the project and the
                // target.
                Check_ProjectInfo( aProject , aTarget , ref e );
            }
            else if ( ObjType == typeof( TagDataList  ) )
            {
                Check_TagItem( aProject, aTarget , ref e );
            }
            else if ( ObjType == typeof( ScriptDataInfos ) )
            {
                Check_ScriptDataInfos( aProject, aTarget, ref e );
            }
            else if ( ObjType == typeof( LinkAddressSetting ) )
            {
                LinkValidateCheck( aProject , aTarget , ref e );
            }
            else if ( ObjType == typeof( RecipeSetting ) )
            {
                RecipeValidDataCheck( aProject , aTarget , ref e );
            }
            else if ( ObjType == typeof( Scheduler ) )
            {
                SchedulerValidDataCheck( aProject, aTarget, ref e );
            }
            else if ( ObjType == typeof( FlowAlarmSetting ) )
            {
                Check_FlowAlarmValidDataCheck( aProject , aTarget , ref e );
            }
            // ---------------------------------------------------------------------------
            else if ( ObjType == typeof( HistoryAlarmSetting ) )
            {
                Check_HistoryalarmDataCheck( aProject , aTarget , ref e );
            }
            else if ( ObjType == typeof( LogSetting ) )
            {
                Check_LoggingDataCheck( aProject , aTarget , ref e );
            }
            else if ( ObjType == typeof( SystemLogSetting ) )
            {
                Check_SystemLoggingDataCheck( aProject , aTarget , ref e );
            }
            else if ( ObjType == typeof( ScreenData ) )
            {
                // Screens are checked together with their objects through Check_ScreenAndObjects.
                Check_ScreenAndObjects( aProject , aTarget , ref e );
            }
            // ---------------------------------------------------------------------------
        }
    }
}
