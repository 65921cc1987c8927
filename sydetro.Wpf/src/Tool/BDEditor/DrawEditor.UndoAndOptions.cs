/*
 * Keeps a snapshot of a shape's data for undo, stores the editor's view options and style data as
 * binary files in the user's Personal folder, and runs timed autosave. DataUndoListCopy copies a
 * shape's data into a draw panel tag under a before or after key. LoadViewOption and
 * LoadStyleOption work out file paths under a per-project folder, then read the file if it exists
 * or write the current object to create it. LoadViewOption also hooks the autosave timer, whose
 * tick handler turns the timer off, saves the last project, and on a failed save calls
 * CheckAutoSaveFlag to turn it back on.
 */
using static sydetro.iasm;
namespace sydetro.Wpf.Tool.BDEditor
{
	using System;
	using System.Windows.Forms;


	using sydetro.Type;


	using sydetro.Win;

	///<summary>
	/// BDEditor
	///</summary> 
    public partial class DrawEditor : System.Windows.Forms.UserControl
	{
        /// <summary>
        /// Matches the exact runtime type of Item against each Ex shape type with ==, not is, so a
        /// subclass of a listed type matches no branch. The matching branch casts Item.ObjectData
        /// to its data type, copies it with CopyHwCommStruct and stores the copy on DrawPanel. If
        /// no branch matches, nothing is written and the panel keeps whatever tag it held under
        /// that key. A null Item throws at GetType.
        /// </summary>
        private void DataUndoListCopy( ShapeEx Item , MainDraw DrawPanel , bool isBefore) 
        {
            string S = "";
            // isBefore picks the tag key: true stores the snapshot under "BeforeData" and false
            // under "UpdateData", so a before and an after call on the same panel fill two
            // separate slots.
            if ( isBefore ) S = "BeforeData"; else S = "UpdateData";            
            System.Type T = Item.GetType();
            
            if (T == typeof(BD_DrawLineEx) )
            {
                // The instance made here is replaced on the next line, so only the value returned
                // by CopyHwCommStruct reaches the tag.
                BD_DrawLine objData = new BD_DrawLine() ;
                // The explicit cast throws InvalidCastException if ObjectData is not a
                // BD_DrawLine. Every branch below repeats this cast, copy and store for its own
                // type pair.
                objData = iasm.Convert.CopyHwCommStruct<BD_DrawLine>( (BD_DrawLine)Item.ObjectData );
                DrawPanel.SetTag( S, objData );
            }
            else if (T == typeof(BD_DrawMultiLineEx) )
            {
                BD_DrawMultiLine objData = new BD_DrawMultiLine() ;
                objData = iasm.Convert.CopyHwCommStruct<BD_DrawMultiLine>( (BD_DrawMultiLine)Item.ObjectData );
                DrawPanel.SetTag( S, objData );
            }
            else if (T == typeof(BD_DrawRectEx) )
            {
                BD_DrawRect objData = new BD_DrawRect() ;
                objData = iasm.Convert.CopyHwCommStruct<BD_DrawRect>( (BD_DrawRect)Item.ObjectData );
                DrawPanel.SetTag( S, objData );
            }
            else if (T == typeof(BD_DrawRoundRectangleEx) )
            {
                BD_DrawRoundRectangle objData = new BD_DrawRoundRectangle() ;
                objData = iasm.Convert.CopyHwCommStruct<BD_DrawRoundRectangle>( (BD_DrawRoundRectangle)Item.ObjectData );
                DrawPanel.SetTag( S, objData );
            }
            else if (T == typeof(BD_DrawPolygonEx) )
            {
                BD_DrawPolygon objData = new BD_DrawPolygon() ;
                objData = iasm.Convert.CopyHwCommStruct<BD_DrawPolygon>( (BD_DrawPolygon)Item.ObjectData );
                DrawPanel.SetTag( S, objData );
            }
            else if (T == typeof(BD_DrawCircleEx) )
            {
                BD_DrawCircle objData = new BD_DrawCircle() ;
                objData = iasm.Convert.CopyHwCommStruct<BD_DrawCircle>( (BD_DrawCircle)Item.ObjectData );
                DrawPanel.SetTag( S, objData );
            }
            else if (T == typeof(BD_DrawTextEx) )
            {
                BD_DrawText objData = new BD_DrawText() ;
                objData = iasm.Convert.CopyHwCommStruct<BD_DrawText>( (BD_DrawText)Item.ObjectData );
                DrawPanel.SetTag( S, objData );
            }
            else if (T == typeof(BD_DrawChordEx) )
            {
                BD_DrawChord objData = new BD_DrawChord() ;
                objData = iasm.Convert.CopyHwCommStruct<BD_DrawChord>( (BD_DrawChord)Item.ObjectData );
                DrawPanel.SetTag( S, objData );
            }
            else if (T == typeof(BD_DrawArcEx) )
            {
                BD_DrawArc objData = new BD_DrawArc() ;
                objData = iasm.Convert.CopyHwCommStruct<BD_DrawArc>( (BD_DrawArc)Item.ObjectData );
                DrawPanel.SetTag( S, objData );
            }
            else if (T == typeof(BD_DrawCustomEx) )
            {
                BD_DrawCustom objData = new BD_DrawCustom() ;
                objData = iasm.Convert.CopyHwCommStruct<BD_DrawCustom>( (BD_DrawCustom)Item.ObjectData );
                DrawPanel.SetTag( S, objData );
            }
            else if (T == typeof(BD_DrawFanEx) )
            {
                BD_DrawFan objData = new BD_DrawFan() ;
                objData = iasm.Convert.CopyHwCommStruct<BD_DrawFan>( (BD_DrawFan)Item.ObjectData );
                DrawPanel.SetTag( S, objData );
            }
            else if (T == typeof(BD_DrawImageEx) )
            {
                BD_DrawImage objData = new BD_DrawImage() ;
                objData = iasm.Convert.CopyHwCommStruct<BD_DrawImage>( (BD_DrawImage)Item.ObjectData );
                DrawPanel.SetTag( S, objData );
            }
            else if (T == typeof(BD_RectBarGraphEx) )
            {
                BD_RectBarGraph objData = new BD_RectBarGraph() ;
                objData = iasm.Convert.CopyHwCommStruct<BD_RectBarGraph>( (BD_RectBarGraph)Item.ObjectData );
                DrawPanel.SetTag( S, objData );
            }
            else if (T == typeof(BD_LineGraphEx) )
            {
                BD_LineGraph objData = new BD_LineGraph() ;
                objData = iasm.Convert.CopyHwCommStruct<BD_LineGraph>( (BD_LineGraph)Item.ObjectData );
                DrawPanel.SetTag( S, objData );
            }
            else if (T == typeof(BD_TrendGraphEx) )
            {
                BD_TrendGraph objData = new BD_TrendGraph() ;
                objData = iasm.Convert.CopyHwCommStruct<BD_TrendGraph>( (BD_TrendGraph)Item.ObjectData );
                DrawPanel.SetTag( S, objData );
            }
            else if (T == typeof(BD_OrbitGraphEx) )
            {
                BD_OrbitGraph objData = new BD_OrbitGraph() ;
                objData = iasm.Convert.CopyHwCommStruct<BD_OrbitGraph>( (BD_OrbitGraph)Item.ObjectData );
                DrawPanel.SetTag( S, objData );
            }
            else if (T == typeof(BD_TimeBaseGraphEx) )
            {
                BD_TimeBaseGraph objData = new BD_TimeBaseGraph() ;
                objData = iasm.Convert.CopyHwCommStruct<BD_TimeBaseGraph>( (BD_TimeBaseGraph)Item.ObjectData );
                DrawPanel.SetTag( S, objData );
            }
            else if (T == typeof(BD_XYGraphEx) )
            {
                BD_XYGraph objData = new BD_XYGraph() ;
                objData = iasm.Convert.CopyHwCommStruct<BD_XYGraph>( (BD_XYGraph)Item.ObjectData );
                DrawPanel.SetTag( S, objData );
            }
            else if (T == typeof(BD_ShaftCenterLineEx) )
            {
                BD_ShaftCenterLine objData = new BD_ShaftCenterLine() ;
                objData = iasm.Convert.CopyHwCommStruct<BD_ShaftCenterLine>( (BD_ShaftCenterLine)Item.ObjectData );
                DrawPanel.SetTag( S, objData );
            }
            else if (T == typeof(BD_PointBarEx) )
            {
                BD_PointBar objData = new BD_PointBar() ;
                objData = iasm.Convert.CopyHwCommStruct<BD_PointBar>( (BD_PointBar)Item.ObjectData );
                DrawPanel.SetTag( S, objData );
            }
            else if (T == typeof(BD_RangeBarEx) )
            {
                BD_RangeBar objData = new BD_RangeBar() ;
                objData = iasm.Convert.CopyHwCommStruct<BD_RangeBar>( (BD_RangeBar)Item.ObjectData );
                DrawPanel.SetTag( S, objData );
            }
            else if (T == typeof(BD_3DGraphEx) )
            {
                BD_3DGraph objData = new BD_3DGraph() ;
                objData = iasm.Convert.CopyHwCommStruct<BD_3DGraph>( (BD_3DGraph)Item.ObjectData );
                DrawPanel.SetTag( S, objData );
            }            
            else if (T == typeof(BD_BodeGraphEx) )
            {
                BD_BodeGraph objData = new BD_BodeGraph() ;
                objData = iasm.Convert.CopyHwCommStruct<BD_BodeGraph>( (BD_BodeGraph)Item.ObjectData );
                DrawPanel.SetTag( S, objData );
            }
            else if (T == typeof(BD_PolarGraphEx) )
            {
                BD_PolarGraph objData = new BD_PolarGraph() ;
                objData = iasm.Convert.CopyHwCommStruct<BD_PolarGraph>( (BD_PolarGraph)Item.ObjectData );
                DrawPanel.SetTag( S, objData );
            }
            else if (T == typeof(BD_StatisticsGraphEx) )
            {
                BD_StatisticsGraph objData = new BD_StatisticsGraph() ;
                objData = iasm.Convert.CopyHwCommStruct<BD_StatisticsGraph>( (BD_StatisticsGraph)Item.ObjectData );
                DrawPanel.SetTag( S, objData );
            }
            else if (T == typeof(BD_PannelGraphEx) )
            {
                BD_PannelGraph objData = new BD_PannelGraph() ;
                objData = iasm.Convert.CopyHwCommStruct<BD_PannelGraph>( (BD_PannelGraph)Item.ObjectData );
                DrawPanel.SetTag( S, objData );
            }
            else if (T == typeof(BD_PieGraphEx) )
            {
                BD_PieGraph objData = new BD_PieGraph() ;
                objData = iasm.Convert.CopyHwCommStruct<BD_PieGraph>( (BD_PieGraph)Item.ObjectData );
                DrawPanel.SetTag( S, objData );
            }
            else if (T == typeof(BD_SingleWireDrawingEx) )
            {
                BD_SingleWireDrawing objData = new BD_SingleWireDrawing() ;
                objData = iasm.Convert.CopyHwCommStruct<BD_SingleWireDrawing>( (BD_SingleWireDrawing)Item.ObjectData );
                DrawPanel.SetTag( S, objData );
            }
            else if (T == typeof(BD_SpectrumGraphEx) )
            {
                BD_SpectrumGraph objData = new BD_SpectrumGraph() ;
                objData = iasm.Convert.CopyHwCommStruct<BD_SpectrumGraph>( (BD_SpectrumGraph)Item.ObjectData );
                DrawPanel.SetTag( S, objData );
            }
            else if (T == typeof(BD_RadarGraphEx) )
            {
                BD_RadarGraph objData = new BD_RadarGraph() ;
                objData = iasm.Convert.CopyHwCommStruct<BD_RadarGraph>( (BD_RadarGraph)Item.ObjectData );
                DrawPanel.SetTag( S, objData );
            }
            else if (T == typeof(BD_NumberDisplayEx) )
            {
                BD_NumberDisplay objData = new BD_NumberDisplay() ;
                objData = iasm.Convert.CopyHwCommStruct<BD_NumberDisplay>( (BD_NumberDisplay)Item.ObjectData );
                DrawPanel.SetTag( S, objData );
            }
            else if (T == typeof(BD_TextDisplayEx) )
            {
                BD_TextDisplay objData = new BD_TextDisplay() ;
                objData = iasm.Convert.CopyHwCommStruct<BD_TextDisplay>( (BD_TextDisplay)Item.ObjectData );
                DrawPanel.SetTag( S, objData );
            }
            else if (T == typeof(BD_ImageDisplayEx) )
            {
                BD_ImageDisplay objData = new BD_ImageDisplay() ;
                objData = iasm.Convert.CopyHwCommStruct<BD_ImageDisplay>( (BD_ImageDisplay)Item.ObjectData );
                DrawPanel.SetTag( S, objData );
            }
            else if (T == typeof(BD_ScreenSwitchEx) )
            {
                BD_ScreenSwitch objData = new BD_ScreenSwitch() ;
                objData = iasm.Convert.CopyHwCommStruct<BD_ScreenSwitch>( (BD_ScreenSwitch)Item.ObjectData );
                DrawPanel.SetTag( S, objData );
            }
            else if (T == typeof(BD_PannelEx) )
            {
                BD_Pannel objData = new BD_Pannel() ;
                objData = iasm.Convert.CopyHwCommStruct<BD_Pannel>( (BD_Pannel)Item.ObjectData );
                DrawPanel.SetTag( S, objData );
            }
            else if (T == typeof(BD_DatagridEx) )
            {
                BD_Datagrid objData = new BD_Datagrid() ;
                objData = iasm.Convert.CopyHwCommStruct<BD_Datagrid>( (BD_Datagrid)Item.ObjectData );
                DrawPanel.SetTag( S, objData );
            }
            else if (T == typeof(BD_DateTimeEx) )
            {
                BD_DateTime objData = new BD_DateTime() ;
                objData = iasm.Convert.CopyHwCommStruct<BD_DateTime>( (BD_DateTime)Item.ObjectData );
                DrawPanel.SetTag( S, objData );
            }
            else if (T == typeof(BD_TableEx) )
            {
                // BD_TableEx is the last type checked, and a type not listed above falls through
                // with no tag written.
                BD_Table objData = new BD_Table() ;
                objData = iasm.Convert.CopyHwCommStruct<BD_Table>( (BD_Table)Item.ObjectData );
                DrawPanel.SetTag( S, objData );
            }

        }


        public event RuleScriptControlEventArgsHandler RuleScriptControlEvent;
        /// <summary>
        /// Raises RuleScriptControlEvent with this control as sender, and only when at least one
        /// handler is attached, so calling it with no subscribers does nothing.
        /// </summary>
        public void FireRuleScriptControlEvent(RuleScriptControlArgs item)
        {
            if (RuleScriptControlEvent != null) RuleScriptControlEvent(this, item);
        }

        /// <summary>
        /// Sets ViewOptionProjectName, ViewOptionLocation and ViewOptionLocationFile, which
        /// SaveViewOption needs later, then loads Option from disk or writes the current Option to
        /// create the file. Finally it hooks and configures the autosave timer from Option. Any
        /// exception is caught and shown in a message box rather than passed to the caller.
        /// </summary>
        public void LoadViewOption( string ProjectName)
        {
            try
            {
                // A null or empty name falls back to "BDEditor". Example: with "" the file becomes
                // <Personal>\BDEditor\ViewOption.bin.
                if (ProjectName.IsNullOrEmpty()) ProjectName = "BDEditor";
                this.ViewOptionProjectName = ProjectName;
                this.ViewOptionLocation = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\" + ProjectName;
                this.ViewOptionLocationFile = this.ViewOptionLocation + @"\ViewOption.bin";
                if (File.DirectoryExist(ViewOptionLocation) && File.FileExist(this.ViewOptionLocationFile, true))
				{
					byte[] B = File.OpenBinary(this.ViewOptionLocationFile, false);
                    // The value read from disk replaces the whole Option object, so the timer
                    // settings below come from the file.
                    Option = HwCommStruct.FromByteSW<BD_ViewOption>( B );
                }
				else
				{
                    // When the folder or file is missing, the in-memory Option is written out so a
                    // file exists for the next load. The bool returned by SaveBinary is not
                    // checked.
                    File.CreateDirectory(ViewOptionLocation);
					byte[] B = ExtensionObject.ToProtobufBytes<BD_ViewOption>( Option );
					bool R = File.SaveBinary(this.ViewOptionLocationFile, B);
                }
                // Adds AutoSaveTimer_Tick as a Tick handler.
                AutoSaveTimer.Tick += AutoSaveTimer_Tick;
                if (Option != null)
                {
                    // A stored interval of 0 minutes is raised to 1, because a Windows Forms Timer
                    // rejects an Interval below 1 ms.
                    if (Option.AutoSaveMin == 0) Option.AutoSaveMin = 1;
                    AutoSaveTimer.Enabled = Option.UseAutoSave;
                    // Converts minutes to milliseconds. Example: AutoSaveMin 5 gives 5 * 60 * 1000
                    // = 300000 ms.
                    AutoSaveTimer.Interval = Option.AutoSaveMin * 60 * 1000;
                }                
            }
            catch (Exception E)
            {
                System.Windows.Forms.MessageBox.Show(E.Message + E.StackTrace, "에러", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Writes Option in the same protobuf form that LoadViewOption creates. It relies on
        /// ViewOptionLocationFile having been set by LoadViewOption, and it has no try/catch, so an
        /// exception goes to the caller.
        /// </summary>
        private void SaveViewOption()
        {
            byte[] B = ExtensionObject.ToProtobufBytes<BD_ViewOption>( Option );
			bool R = File.SaveBinary(this.ViewOptionLocationFile, B);
		}

        public event BD_ScreensArgsHandler GetOpenPannelEvent;
        /// <summary>
        /// Does for StyleData and Styles.bin what LoadViewOption does for Option and
        /// ViewOption.bin, using the same Personal\ProjectName folder and the same "BDEditor"
        /// fallback. Unlike LoadViewOption, it has no try/catch and touches no timer.
        /// </summary>
        public void LoadStyleOption( string ProjectName)
		{
			if ( ProjectName.IsNullOrEmpty() ) ProjectName = "BDEditor" ;
			this.StyleProjectName = ProjectName ;
			this.StyleLocation = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) ; 
					 
			this.StyleLocation = this.StyleLocation + @"\" + ProjectName ;
			this.StyleLocationFile = this.StyleLocation + @"\Styles.bin";
			if ( iasm.File.DirectoryExist(this.StyleLocation)  && iasm.File.FileExist(this.StyleLocationFile, true) )
			{
				byte[] B = iasm.File.OpenBinary(this.StyleLocationFile, false);
				// A successful read replaces StyleData with the BD_Project read from the file.
				this.StyleData = HwCommStruct.FromByteSW<BD_Project>(B) ; 
			}
			else
			{
                // With no file, the current StyleData is written so the next load finds one. The
                // save result R is ignored.
                iasm.File.CreateDirectory(this.StyleLocation);
				byte[] B = ExtensionObject.ToProtobufBytes<BD_Project>(this.StyleData);
				bool R = iasm.File.SaveBinary(this.StyleLocationFile, B);
			}

		}
		/// <summary>
		/// Writes StyleData to StyleLocationFile, which LoadStyleOption must have set first.
		/// </summary>
		public void SaveStyleOption()
		{
			byte[] B = ExtensionObject.ToProtobufBytes<BD_Project>(this.StyleData);
			bool R = iasm.File.SaveBinary(this.StyleLocationFile, B);
		}
        /// <summary>
        /// Autosaves LastProjectData on each timer tick, unless the user is busy. Any exception is
        /// shown to the user as an autosave error, not rethrown.
        /// </summary>
        private void AutoSaveTimer_Tick( object sender , EventArgs e)
        {
            try
            {
                if( this.LastProjectData != null )
                {
                    if (this.LastDrawPanel != null)
                    {
                        // A tick returns early while a shape is being inserted, the mouse is
                        // captured, or the settings or simulation view is open. The timer stays
                        // enabled in these cases, so the save is tried again on the next tick.
                        if (this.LastDrawPanel.isInserting) return;
                        if (this.LastDrawPanel.IsMouseCaptured) return;
                    }
                    if (isSettingShow) return;
                    if (isSimulationShow) return;
                    // The timer is turned off before saving so no further tick can start while
                    // SaveProjectProcess runs. isForceAutoSaveTimer records that the autosave path
                    // is the one that stopped it.
                    this.AutoSaveTimer.Enabled = false;
                    this.isForceAutoSaveTimer = true;
                    if (this.LastProjectData != null)
                    {
                        // The three false flags and ProjectSaveType.AutoSave are passed as they
                        // stand. A true result leaves the timer disabled and the flag set within
                        // this method.
                        if (SaveProjectProcess(this.LastProjectData, false, false, false, ProjectSaveType.AutoSave))
                        {
                        }
                        else
                        {
                            // A failed save goes through CheckAutoSaveFlag, which sees the flag
                            // set above, clears it, and re-enables the timer so autosave keeps
                            // trying.
                            this.CheckAutoSaveFlag();
                        }
                    }
                }
            }
            catch ( Exception Ex )
            {
                sydetro.Type.MessageBoxEx.Show ( "자동 저장 에러 \r\n" + Ex.Message 
                    , System.Windows.MessageBoxButton.OK
                    , System.Windows.MessageBoxImage.Hand
                    , -1
                    ,  "", "", "", "", "", "", "");
            }
            
        }
        /// <summary>
        /// Used after a save attempt to restore the timer. If isForceAutoSaveTimer is set, it
        /// clears the flag and enables the timer. If the flag is not set, it disables the timer
        /// when it is running, so a save started without the flag leaves autosave off.
        /// </summary>
        private void CheckAutoSaveFlag()
        {
            if (this.isForceAutoSaveTimer)
            {
                this.isForceAutoSaveTimer = false;
                this.AutoSaveTimer.Enabled = true;
            }
            else
            {
                if (this.AutoSaveTimer.Enabled) this.AutoSaveTimer.Enabled = false;
            }
        }
        /// <summary>
        /// A plain wrapper over _LastScreenData with no checks on get or set.
        /// </summary>
        public BD_ScreenData LastScreenData
        {
            get            {
                return this._LastScreenData;
            }
            set { this._LastScreenData = value; }
        }

        /// <summary>
        /// The draw panel that AutoSaveTimer_Tick checks for isInserting and IsMouseCaptured. When
        /// it is null, those two checks are skipped and only the settings and simulation checks
        /// apply.
        /// </summary>
        public MainDraw LastDrawPanel
        {
            get { return _LastDrawPanel; }
            set { _LastDrawPanel = value; }
        }
    }
}
