/*
 * A WPF panel that edits a GraphicLoggingDistribution object in place. Load binds each control to
 * one property of that object. Each control's change handler writes the parsed text back into the
 * object and then calls FireEventPropertyChanged, which hands the same object to whoever
 * subscribed to EventPropertyChanged. Three buttons open a modal fill-pattern dialog on the graph,
 * X-axis and Y-axis backgrounds, and refresh the matching fill-mode label when it is confirmed.
 * The public SET_ methods take ReferenceStruct entries that narrow numeric ranges or enum lists
 * and lay out individual controls. Load reads those range and list fields when it runs, so it
 * picks up whatever values the SET_ methods have stored by then.
 */
using System;
using System.Collections.Generic;
using System.Windows;

using sydetro;
using sydetro.Type;

using LibrarySolution;


namespace ClientSolution
{
	public partial class UserGraphicLoggingDistribution_Graph
	{
		/// <summary>
		/// The object being edited. Load sets it, every handler writes into it, and it is the
		/// argument passed to EventPropertyChanged.
		/// </summary>
		private GraphicLoggingDistribution Data;
		/// <summary>
		/// Project data given to child loaders and dialogs; its TargetMachine selects the reference
		/// key list used by the background dialogs.
		/// </summary>
		private ProjectData Pdata;
		public UserGraphicLoggingDistribution_Graph()
		{
			InitializeComponent();

			// Each time visibility toggles, the display-count input is re-enabled or disabled from
			// the current graph type.
			IsVisibleChanged += UserGraphicRealTrend_Graph_IsVisibleChanged;


		}
		/// <summary>
		/// Enables the display-count input only when the graph type is DiagonalDistribution. It
		/// reads Data, so it needs Load to have run first.
		/// </summary>
		private void UserGraphicRealTrend_Graph_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
			if (Data.GraphType == DistributeGraphType.DiagonalDistribution)
				txtexdatadisplaycnt.IsEnabled = true;
			else
				txtexdatadisplaycnt.IsEnabled = false;
		}

		#region Main


		private MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;


		#region " Value "

		/// <summary>
		/// Public callback invoked after every edit with the edited object; while it is null, edits
		/// still change Data but nobody is told.
		/// </summary>
		public Action<GraphicLoggingDistribution> EventPropertyChanged = null;
		private void FireEventPropertyChanged()
		{
			if (EventPropertyChanged != null)
				EventPropertyChanged(Data);
		}

		#endregion


		/// <summary>
		/// Data and Pdata are stored first because every handler wired below reads Data when it
		/// fires, not when it is attached. Each block sets the range or list, then the handler,
		/// then the initial Text taken from Data.
		/// </summary>
		public void Load(ProjectData m_Pdata, GraphicLoggingDistribution m_Data)
		{
			Data = m_Data;
			Pdata = m_Pdata;

			#region UseGraph

			// The list comes from the field, which
			// SET_GRAPHICLOGGINGDISTRIBUTION_DATASTARTLOCATION may already have narrowed.
			txtexRullerAxis_Datalocation.ListData = DataStartLocationListData;
			txtexRullerAxis_Datalocation.EventTextChanged = (e) =>
			{
				// Ignores changes raised before the panel is loaded, such as one caused by setting
				// the initial Text just below, so that no notification goes out during setup.
				if (IsLoaded == false) return;

				// The control's text holds the integer code of the chosen item, which is cast back
				// to TrendStartLocation.
				Data.DataStartLocation = (TrendStartLocation)sydetro.ExtensionString.ToInteger(e.Text);
				FireEventPropertyChanged();
			};
			txtexRullerAxis_Datalocation.Text = Data.DataStartLocation.ToInteger().ToString();



            // Creates an empty NumberData when none exists and stores it on Data, so the child
            // loader always gets an object and the new one stays with the model.
            if (Data.DataDisplayCount == null)
                Data.DataDisplayCount = new NumberData();
            // The value-type selector is disabled and only NumberValueType.String is offered, so
            // the kind of value cannot be switched here.
            txtexdatadisplaycnt.txtvaluetype.IsEnabled = false;
			// Device areas listed here are the only ones the child control offers for a
			// device-backed count.
			txtexdatadisplaycnt.Load(m_Pdata, Data.DataDisplayCount, new List<NumberValueType>() { NumberValueType.String },
				new List<DeviceCodeArea>() { DeviceCodeArea.DeviceBit, DeviceCodeArea.DeviceData, DeviceCodeArea.DeviceR, DeviceCodeArea.DeviceZR  });
			// Bounds a static display count to the range 1 to 32.
			txtexdatadisplaycnt.txtstaticvalue.NumberArea = new double[] { 1, 32 };
			// The child control edits Data.DataDisplayCount itself, so this handler only notifies,
			// and only once the panel is loaded.
			txtexdatadisplaycnt.ValueChangeEvent = e =>
			{
				if (IsLoaded == false) return;

				FireEventPropertyChanged();
			};

			#endregion

			#region XAxis

			txtexRullerAxis_UseRuller.EventTextChanged = e =>
			{
				// Chained assignment: the parsed bool is stored in the model, and the same value
				// enables or disables the whole X-axis settings group.
				grAxisX.IsEnabled= Data.GraphInfoXaxis.RullerAxis_UseRuller = ExtensionString.ToBool(e.Text);
				FireEventPropertyChanged();
			};
			// This toggle gets its initial state through Title rather than Text.
			txtexRullerAxis_UseRuller.Title = Data.GraphInfoXaxis.RullerAxis_UseRuller.ToString();

			// Load copies the field's current array reference into the control, so a new array
			// assigned to the field later does not reach this control.
			txtexRullerAxis_Rate.NumberArea = GraphInfoXaxisRullerAxis_RateNumberArea;
			txtexRullerAxis_Rate.EventTextChanged = e =>
			{
				// The integer is cast to byte, which keeps only the low 8 bits; for example 300
				// would become 44. The control's range of 0 to 100 keeps normal input within a
				// byte.
				Data.GraphInfoXaxis.RullerAxis_Rate = (byte)sydetro.ExtensionString.ToInteger(e.Text);
				FireEventPropertyChanged();
			};
			txtexRullerAxis_Rate.Text = Data.GraphInfoXaxis.RullerAxis_Rate.ToString();
			
			txtexRullerAxis_Margin.NumberArea = GraphInfoXaxisRullerAxis_MarginNumberArea;
			txtexRullerAxis_Margin.EventTextChanged = e =>
			{
				Data.GraphInfoXaxis.RullerAxis_Margin = (byte)sydetro.ExtensionString.ToInteger(e.Text);
				FireEventPropertyChanged();
			};
			txtexRullerAxis_Margin.Text = Data.GraphInfoXaxis.RullerAxis_Margin.ToString();
			
			// Same enum-list pattern as the start location: the text carries the TrendXaxisDirect
			// code.
			txtexRullerAxis_isAxisTop.ListData = AxisTopListData;
			txtexRullerAxis_isAxisTop.EventTextChanged = (e) =>
			{
				Data.AxisTop = (TrendXaxisDirect)sydetro.ExtensionString.ToInteger(e.Text);
				FireEventPropertyChanged();
			};
			txtexRullerAxis_isAxisTop.Text = Data.AxisTop.ToInteger().ToString();

			txtexRullerAxis_Count.NumberArea = GraphInfoXaxisRullerAxis_CountNumberArea;
			txtexRullerAxis_Count.EventTextChanged = e =>
			{
				// A parsed count below 1, for example 0 or a negative number, is replaced by 2,
				// the lower bound of the default count range. Any other value is cast to byte, so
				// "5" is stored as 5.
				if (sydetro.ExtensionString.ToInteger(e.Text) < 1)
					Data.GraphInfoXaxis.RullerAxis_Count = 2;
				else
					Data.GraphInfoXaxis.RullerAxis_Count = (byte)sydetro.ExtensionString.ToInteger(e.Text);

					// This call comes after the if/else, so it runs on both branches.
					FireEventPropertyChanged();
			};
			txtexRullerAxis_Count.Text = Data.GraphInfoXaxis.RullerAxis_Count.ToString();
			
			txtexRullerAxis_Thickness.NumberArea = GraphInfoXaxisRullerAxis_ThicknessNumberArea;
			txtexRullerAxis_Thickness.EventTextChanged = e =>
			{
				Data.GraphInfoXaxis.RullerAxis_Thickness = sydetro.ExtensionString.ToInteger(e.Text);
				FireEventPropertyChanged();
			};
			txtexRullerAxis_Thickness.Text = Data.GraphInfoXaxis.RullerAxis_Thickness.ToString();


			// Puts the color control into the project's color-selection mode before its handler
			// and text are set.
			UIControlFunc.SETColorSelectedMode(txtexRullerAxis_RullerColor, Pdata);
			txtexRullerAxis_RullerColor.EventTextChanged = (e) =>
			{
				// The text is an ARGB string that is converted to a color. The initial text below
				// uses the reverse conversion from the stored color.
				Data.GraphInfoXaxis.RullerAxis_RullerColor = sydetro.ExtensionDrawing.ToStringARGBToColor(e.Text);
				FireEventPropertyChanged();

			};
			txtexRullerAxis_RullerColor.Text = sydetro.ExtensionDrawing.ToSystemColorTransMediaColor(Data.GraphInfoXaxis.RullerAxis_RullerColor);
			#endregion

			#region YAxis

			// Mirrors the X toggle: the parsed bool is stored and also enables or disables the
			// Y-axis settings group.
			txtexRullerAxis_UseRulleY.EventTextChanged = e =>
			{
				grAxisY.IsEnabled =  Data.GraphInfoYaxis.RullerAxis_UseRuller = ExtensionString.ToBool(e.Text);
				FireEventPropertyChanged();
			};
			txtexRullerAxis_UseRulleY.Title = Data.GraphInfoYaxis.RullerAxis_UseRuller.ToString();
			
			txtexRullerAxis_RateY.NumberArea = GraphInfoYaxisRullerAxis_RateNumberArea;
			txtexRullerAxis_RateY.EventTextChanged = e =>
			{
				Data.GraphInfoYaxis.RullerAxis_Rate = (byte)sydetro.ExtensionString.ToInteger(e.Text);
				FireEventPropertyChanged();
			};
			txtexRullerAxis_RateY.Text = Data.GraphInfoYaxis.RullerAxis_Rate.ToString();
			
			txtexRullerAxis_MarginY.NumberArea = GraphInfoYaxisRullerAxis_MarginNumberArea;
			txtexRullerAxis_MarginY.EventTextChanged = e =>
			{
				Data.GraphInfoYaxis.RullerAxis_Margin = (byte)sydetro.ExtensionString.ToInteger(e.Text);
				FireEventPropertyChanged();
			};
			txtexRullerAxis_MarginY.Text = Data.GraphInfoYaxis.RullerAxis_Margin.ToString();

			txtexRullerAxis_isAxisLeft.ListData = AxisLeftListData;
			
			txtexRullerAxis_isAxisLeft.EventTextChanged = e =>
			{
				Data.AxisLeft = (TrendYaxisDirect)sydetro.ExtensionString.ToInteger(e.Text);
				FireEventPropertyChanged();
			};
			txtexRullerAxis_isAxisLeft.Text = Data.AxisLeft.ToInteger().ToString();
			
			txtexRullerAxis_CountY.NumberArea = GraphInfoYaxisRullerAxis_CountNumberArea;
			txtexRullerAxis_CountY.EventTextChanged = e =>
			{
				if (sydetro.ExtensionString.ToInteger(e.Text) < 1)
					Data.GraphInfoYaxis.RullerAxis_Count = 2;
				else
					Data.GraphInfoYaxis.RullerAxis_Count = (byte)sydetro.ExtensionString.ToInteger(e.Text);

					FireEventPropertyChanged();
			};
			txtexRullerAxis_CountY.Text = Data.GraphInfoYaxis.RullerAxis_Count.ToString();
			
			txtexRullerAxis_ThicknessY.NumberArea = GraphInfoYaxisRullerAxis_ThicknessNumberArea;
			txtexRullerAxis_ThicknessY.EventTextChanged = e =>
			{
				// Unlike the X axis, the Y thickness keeps a fractional value because it is parsed
				// as a double.
				Data.GraphInfoYaxis.RullerAxis_Thickness = sydetro.ExtensionString.ToDouble(e.Text);
				FireEventPropertyChanged();
			};
			txtexRullerAxis_ThicknessY.Text = Data.GraphInfoYaxis.RullerAxis_Thickness.ToString();
			
			UIControlFunc.SETColorSelectedMode(txtexRullerAxis_RullerColorY, Pdata);
			txtexRullerAxis_RullerColorY.EventTextChanged = (e) =>
			{
				Data.GraphInfoYaxis.RullerAxis_RullerColor = sydetro.ExtensionDrawing.ToStringARGBToColor(e.Text);
				FireEventPropertyChanged();

			};
			txtexRullerAxis_RullerColorY.Text = sydetro.ExtensionDrawing.ToSystemColorTransMediaColor(Data.GraphInfoYaxis.RullerAxis_RullerColor);
			#endregion

			#region Background

			#region InsideBack

			// The background fields only show the name of the current fill mode; editing happens
			// through the three button handlers.
			txtexgraphbackcolor.Text = BackgroundFunc.GetFillMode(Data.GraphBackColor.FillMode);

			#endregion
			#region XAxis

			txtexRullerAxis_BackgroundX.Text = BackgroundFunc.GetFillMode(Data.GraphInfoXaxis.RullerAxis_Background.FillMode);
			
			#endregion
			#region YAxis

			txtexRullerAxis_BackgroundY.Text = BackgroundFunc.GetFillMode(Data.GraphInfoYaxis.RullerAxis_Background.FillMode);
			
			#endregion


			#endregion

		}

		/// <summary>
		/// Opens the fill dialog on the graph's inside background. Nothing is copied back from the
		/// dialog afterwards: on confirmation the label is rebuilt from Data.GraphBackColor as it
		/// stands, and the change is announced.
		/// </summary>
		private void btnBack_Click(object sender, RoutedEventArgs e)
		{
			var frm = new FrmFillPatternSetting();
			// Owning the dialog from the host window keeps it above that window while it is modal.
			frm.Owner = Window.GetWindow(this);

			// Limits the dialog to five fill modes: solid, gradient, pattern, none and default
			// library.
			frm.userFill.SpecialFillMode(new List<FillMode> {
			FillMode.SolidFill,
				FillMode.Gradient,
				FillMode.PatternFill,
				FillMode.None,
				FillMode.DefaultLibrary
			});
			// Passes the target machine's reference keys for this object type, together with the
			// key for each part of the fill editor, so that each part is configured from the
			// background-specific entries.
			RefControlSetting.FillSetting(ReferenceFileFunc.GetKeyList(Pdata.TargetMachine, ObjectList.GraphicLoggingDistribution), Pdata.TargetMachine, frm.userFill, ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_GROUPBOX, ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_TYPE,
				ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_SOLIDFILL, ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_GRADIENT, ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_PATTERN,
				ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_PATTERNFORECOLOR, ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_PATTERNBACKCOLOR,
				ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_DEFAULTLIBRARY, ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_IMAGEIMAGESTRECH,
				ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_VECTORIMAGESTRECH, ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_DEFAULTLIBESTRECH,
				ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_PROJECTFIND, ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_FIND,
				ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_VECTOR_PROJECTFIND, ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_VECTOR_FIND,
				ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_GIF_PROJECTFIND, ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_GIF_FIND,
				ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_GIF_EDIT, ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_DEFALUTLIB,
				ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_PART_PROJECTFIND, ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_PART_FIND,
				ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_BASESHAPEFRAMECOLOR, ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_BASESHAPEFLATECOLOR,
				ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_BASESHAPETYPE, ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_MASK_GROUPBOX,
				ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_MASK_TYPE, ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_MASK_PATTERN,
				ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_BLINK_USEED, ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_BLINK_SPEED
			);

			frm.Load(Pdata, Data.GraphBackColor);
			// ShowDialog returns true only when the dialog is confirmed. On cancel or close it
			// returns false or null, and the label and listeners are left untouched.
			if (frm.ShowDialog() == true)
			{
				txtexgraphbackcolor.Text = BackgroundFunc.GetFillMode(Data.GraphBackColor.FillMode);
				FireEventPropertyChanged();
			}
		}

		/// <summary>
		/// Same flow as the graph background handler, but for the X-axis ruler background, with the
		/// X-axis reference keys.
		/// </summary>
		private void btnXBack_Click(object sender, RoutedEventArgs e)
		{
			var frm = new FrmFillPatternSetting();
			frm.Owner = Window.GetWindow(this);

			frm.userFill.SpecialFillMode(new List<FillMode> {
			FillMode.SolidFill,
				FillMode.Gradient,
				FillMode.PatternFill,
				FillMode.None,
				FillMode.DefaultLibrary
			});

			// Uses the XASIS key set, so the X-axis background can be configured apart from the
			// graph background.
			RefControlSetting.FillSetting(ReferenceFileFunc.GetKeyList(Pdata.TargetMachine, ObjectList.GraphicLoggingDistribution), Pdata.TargetMachine, frm.userFill, ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_GROUPBOX, ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_TYPE,
				ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_SOLIDFILL, ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_GRADIENT, ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_PATTERN,
				ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_PATTERNFORECOLOR, ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_PATTERNBACKCOLOR,
				ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_DEFAULTLIBRARY, ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_IMAGEIMAGESTRECH,
				ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_VECTORIMAGESTRECH, ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_DEFAULTLIBESTRECH,
				ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_PROJECTFIND, ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_FIND,
				ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_VECTOR_PROJECTFIND, ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_VECTOR_FIND,
				ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_GIF_PROJECTFIND, ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_GIF_FIND,
				ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_GIF_EDIT, ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_DEFALUTLIB,
				ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_PART_PROJECTFIND, ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_PART_FIND,
				ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_BASESHAPEFRAMECOLOR, ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_BASESHAPEFLATECOLOR,
				ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_BASESHAPETYPE, ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_MASK_GROUPBOX,
				ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_MASK_TYPE, ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_MASK_PATTERN,
				ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_BLINK_USEED, ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_BLINK_SPEED
			);


			frm.Load(Pdata, Data.GraphInfoXaxis.RullerAxis_Background);
			if (frm.ShowDialog() == true)
			{
				txtexRullerAxis_BackgroundX.Text = BackgroundFunc.GetFillMode(Data.GraphInfoXaxis.RullerAxis_Background.FillMode);
				FireEventPropertyChanged();
			}
		}

		/// <summary>
		/// Same flow again for the Y-axis ruler background, with the Y-axis reference keys.
		/// </summary>
		private void btnYBack_Click(object sender, RoutedEventArgs e)
		{
			var frm = new FrmFillPatternSetting();
			frm.Owner = Window.GetWindow(this);

			frm.userFill.SpecialFillMode(new List<FillMode> {
			FillMode.SolidFill,
				FillMode.Gradient,
				FillMode.PatternFill,
				FillMode.None,
				FillMode.DefaultLibrary
			});

			RefControlSetting.FillSetting(ReferenceFileFunc.GetKeyList(Pdata.TargetMachine, ObjectList.GraphicLoggingDistribution), Pdata.TargetMachine, frm.userFill, ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_GROUPBOX, ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_TYPE,
				ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_SOLIDFILL, ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_GRADIENT, ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_PATTERN,
				ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_PATTERNFORECOLOR, ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_PATTERNBACKCOLOR,
				ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_DEFAULTLIBRARY, ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_IMAGEIMAGESTRECH,
				ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_VECTORIMAGESTRECH, ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_DEFAULTLIBESTRECH,
				ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_PROJECTFIND, ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_FIND,
				ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_VECTOR_PROJECTFIND, ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_VECTOR_FIND,
				ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_GIF_PROJECTFIND, ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_GIF_FIND,
				ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_GIF_EDIT, ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_DEFALUTLIB,
				ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_PART_PROJECTFIND, ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_PART_FIND,
				ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_BASESHAPEFRAMECOLOR, ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_BASESHAPEFLATECOLOR,
				ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_BASESHAPETYPE, ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_MASK_GROUPBOX,
				ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_MASK_TYPE, ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_MASK_PATTERN,
				ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_BLINK_USEED, ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_BLINK_SPEED
			);


			// The dialog is loaded with the Y-axis background object, so the label refresh below
			// reads its FillMode directly.
			frm.Load(Pdata, Data.GraphInfoYaxis.RullerAxis_Background);
			if (frm.ShowDialog() == true)
			{
				txtexRullerAxis_BackgroundY.Text = BackgroundFunc.GetFillMode(Data.GraphInfoYaxis.RullerAxis_Background.FillMode);
				FireEventPropertyChanged();
			}
		}

		#endregion

		#region Reference

		/// <summary>
		/// Built once from the TrendStartLocation codes when the control is constructed;
		/// SET_GRAPHICLOGGINGDISTRIBUTION_DATASTARTLOCATION may replace it through ref.
		/// </summary>
		List<NameValue> DataStartLocationListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(TrendStartLocation));

		/// <summary>
		/// Each SET_ method follows the same pattern: it returns on null, and any exception is
		/// caught and dropped, so a bad reference entry leaves the control as it was without
		/// stopping the caller.
		/// </summary>
		public void SET_GRAPHICLOGGINGDISTRIBUTION_DATASTARTLOCATION(ReferenceStruct data)
		{
			try
			{
                if (data == null) return;
                // RefTrans_Enum receives the list by ref, so the field may point to a different
                // list afterwards; Load hands the field's current list to the control.
                ReferenceFileFunc.RefTrans_Enum(data, ref DataStartLocationListData);
                ReferenceFileFunc.LayoutControl(txtexRullerAxis_Datalocation, (ReferenceStruct)data);
            }
            catch
            {

            }

        }

		/// <summary>
		/// Forwards the entry to the display-count child control, which applies it to its own
		/// value-type selector.
		/// </summary>
		public void SET_GRAPHICLOGGINGDISTRIBUTION_DATADISPLAYCOUNT_VALUETYPE(ReferenceStruct data)
		{
			try
			{
				if (data == null) return;
				txtexdatadisplaycnt.SET_VALUETYPE(data);
			}
			catch
			{

			}

		}

		/// <summary>
		/// Forwards the entry to the child control's static-value input.
		/// </summary>
		public void SET_GRAPHICLOGGINGDISTRIBUTION_DATADISPLAYCOUNT_VALUETYPE_STATICVALUE(ReferenceStruct data)
		{
			try
			{
				if (data == null) return;
				txtexdatadisplaycnt.SET_VALUETYPE_STATICVALUE(data);
			}
			catch
			{

			}

		}

		public void SET_GRAPHICLOGGINGDISTRIBUTION_DATAGETDELAY_VALUETYPE(ReferenceStruct data)
		{
			try
			{
				if (data == null) return;
			}
			catch
			{

			}

		}

		public void SET_GRAPHICLOGGINGDISTRIBUTION_DATAGETDELAY_VALUETYPE_STATICVALUE(ReferenceStruct data)
		{
			try
			{
				if (data == null) return;
			}
			catch
			{

			}

		}

		/// <summary>
		/// Applies layout from the reference entry to the X-axis ruler toggle only; its value is
		/// not changed.
		/// </summary>
		public void SET_GRAPHICLOGGINGDISTRIBUTION_XASIS_RULLERAXIS_USERULLER(ReferenceStruct data)
		{
			try
			{
				if (data == null) return;
				ReferenceFileFunc.LayoutControl(txtexRullerAxis_UseRuller, (ReferenceStruct)data);
			}
			catch
			{

			}

		}
		/// <summary>
		/// The reference entry may replace the rate range before the control is laid out. The new
		/// range reaches the control through Load, which assigns NumberArea from this field.
		/// </summary>
		public void SET_GRAPHICLOGGINGDISTRIBUTION_XASIS_RULLERAXIS_RATE(ReferenceStruct data)
		{
			try
			{
				if (data == null) return;
				GraphInfoXaxisRullerAxis_RateNumberArea = ReferenceFileFunc.RefTarns_Range(data, GraphInfoXaxisRullerAxis_RateNumberArea);
				ReferenceFileFunc.LayoutControl(txtexRullerAxis_Rate, (ReferenceStruct)data);
			}
			catch
			{

			}

		}
		/// <summary>
		/// Default X ruler rate range, 0 to 100, used unless a reference entry replaces it.
		/// </summary>
		double[] GraphInfoXaxisRullerAxis_RateNumberArea = new double[2] { 0, 100 };

		/// <summary>
		/// Replaces the X margin range from the reference entry, then lays out the margin control.
		/// </summary>
		public void SET_GRAPHICLOGGINGDISTRIBUTION_XASIS_RULLERAXIS_MARGIN(ReferenceStruct data)
		{
			try
			{
				if (data == null) return;
				GraphInfoXaxisRullerAxis_MarginNumberArea = ReferenceFileFunc.RefTarns_Range(data, GraphInfoXaxisRullerAxis_MarginNumberArea);
				ReferenceFileFunc.LayoutControl(txtexRullerAxis_Margin, (ReferenceStruct)data);
			}
			catch
			{

			}

		}
		/// <summary>
		/// Default X margin range, 0 to 100.
		/// </summary>
		double[] GraphInfoXaxisRullerAxis_MarginNumberArea = new double[2] { 0, 100 };

		/// <summary>
		/// May replace the X-axis direction list through ref, then lays out its control.
		/// </summary>
		public void SET_GRAPHICLOGGINGDISTRIBUTION_XASIS_AXISTOP(ReferenceStruct data)
		{
			try
			{
				if (data == null) return;
                ReferenceFileFunc.RefTrans_Enum(data, ref AxisTopListData);
                ReferenceFileFunc.LayoutControl(txtexRullerAxis_isAxisTop, (ReferenceStruct)data);
            }
            catch
            {

            }

        }
		/// <summary>
		/// List of TrendXaxisDirect codes shown by the X-axis position control.
		/// </summary>
		List<NameValue> AxisTopListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(TrendXaxisDirect));

		/// <summary>
		/// Replaces the X ruler count range from the reference entry, then lays out the count
		/// control.
		/// </summary>
		public void SET_GRAPHICLOGGINGDISTRIBUTION_XASIS_RULLERAXIS_COUNT(ReferenceStruct data)
		{
			try
			{
				if (data == null) return;
				GraphInfoXaxisRullerAxis_CountNumberArea = ReferenceFileFunc.RefTarns_Range(data, GraphInfoXaxisRullerAxis_CountNumberArea);
				ReferenceFileFunc.LayoutControl(txtexRullerAxis_Count, (ReferenceStruct)data);
			}
			catch
			{

			}

		}
		/// <summary>
		/// Default X count range, 2 to 255. The upper bound equals the byte maximum that the
		/// handler casts to, and 2 is the value the handler substitutes for counts below 1.
		/// </summary>
		double[] GraphInfoXaxisRullerAxis_CountNumberArea = new double[2] { 2, 255 };

		/// <summary>
		/// Replaces the X thickness range from the reference entry, then lays out the thickness
		/// control.
		/// </summary>
		public void SET_GRAPHICLOGGINGDISTRIBUTION_XASIS_RULLERAXIS_THICKNESS(ReferenceStruct data)
		{
			try
			{
				if (data == null) return;
				GraphInfoXaxisRullerAxis_ThicknessNumberArea = ReferenceFileFunc.RefTarns_Range(data, GraphInfoXaxisRullerAxis_ThicknessNumberArea);
				ReferenceFileFunc.LayoutControl(txtexRullerAxis_Thickness, (ReferenceStruct)data);
			}
			catch
			{

			}

		}
		/// <summary>
		/// Default X ruler thickness range, 0 to 20.
		/// </summary>
		double[] GraphInfoXaxisRullerAxis_ThicknessNumberArea = new double[2] { 0, 20 };

		/// <summary>
		/// Applies layout to the X ruler color control; colors have no range to narrow.
		/// </summary>
		public void SET_GRAPHICLOGGINGDISTRIBUTION_XASIS_RULLERAXIS_RULLERCOLOR(ReferenceStruct data)
		{
			try
			{
				if (data == null) return;
				ReferenceFileFunc.LayoutControl(txtexRullerAxis_RullerColor, (ReferenceStruct)data);
			}
			catch
			{

			}

		}



		/// <summary>
		/// Applies layout to the Y-axis ruler toggle.
		/// </summary>
		public void SET_GRAPHICLOGGINGDISTRIBUTION_YASIS_RULLERAXIS_USERULLER(ReferenceStruct data)
		{
			try
			{
				if (data == null) return;
				ReferenceFileFunc.LayoutControl(txtexRullerAxis_UseRulleY, (ReferenceStruct)data);
			}
			catch
			{

			}

		}
		/// <summary>
		/// Replaces the Y rate range from the reference entry, then lays out the rate control.
		/// </summary>
		public void SET_GRAPHICLOGGINGDISTRIBUTION_YASIS_RULLERAXIS_RATE(ReferenceStruct data)
		{
			try
			{
				if (data == null) return;
				GraphInfoYaxisRullerAxis_RateNumberArea = ReferenceFileFunc.RefTarns_Range(data, GraphInfoYaxisRullerAxis_RateNumberArea);
				ReferenceFileFunc.LayoutControl(txtexRullerAxis_RateY, (ReferenceStruct)data);
			}
			catch
			{

			}

		}
		/// <summary>
		/// Default Y ruler rate range, 0 to 100.
		/// </summary>
		double[] GraphInfoYaxisRullerAxis_RateNumberArea = new double[2] { 0, 100 };

		/// <summary>
		/// Replaces the Y margin range from the reference entry, then lays out the margin control.
		/// </summary>
		public void SET_GRAPHICLOGGINGDISTRIBUTION_YASIS_RULLERAXIS_MARGIN(ReferenceStruct data)
		{
			try
			{
				if (data == null) return;
				GraphInfoYaxisRullerAxis_MarginNumberArea = ReferenceFileFunc.RefTarns_Range(data, GraphInfoYaxisRullerAxis_MarginNumberArea);
				ReferenceFileFunc.LayoutControl(txtexRullerAxis_MarginY, (ReferenceStruct)data);
			}
			catch
			{

			}

		}
		/// <summary>
		/// Default Y margin range, 0 to 100.
		/// </summary>
		double[] GraphInfoYaxisRullerAxis_MarginNumberArea = new double[2] { 0, 100 };

		/// <summary>
		/// May replace the Y-axis direction list through ref, then lays out its control.
		/// </summary>
		public void SET_GRAPHICLOGGINGDISTRIBUTION_YASIS_AXISLEFT(ReferenceStruct data)
		{
			try
			{
				if (data == null) return;
                ReferenceFileFunc.RefTrans_Enum(data, ref AxisLeftListData);
                ReferenceFileFunc.LayoutControl(txtexRullerAxis_isAxisLeft, (ReferenceStruct)data);
            }
            catch
            {

            }

        }
		/// <summary>
		/// List of TrendYaxisDirect codes shown by the Y-axis position control.
		/// </summary>
		List<NameValue> AxisLeftListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(TrendYaxisDirect));

		/// <summary>
		/// Replaces the Y count range from the reference entry, then lays out the count control.
		/// </summary>
		public void SET_GRAPHICLOGGINGDISTRIBUTION_YASIS_RULLERAXIS_COUNT(ReferenceStruct data)
		{
			try
			{
				if (data == null) return;
				GraphInfoYaxisRullerAxis_CountNumberArea = ReferenceFileFunc.RefTarns_Range(data, GraphInfoYaxisRullerAxis_CountNumberArea);
				ReferenceFileFunc.LayoutControl(txtexRullerAxis_CountY, (ReferenceStruct)data);
			}
			catch
			{

			}

		}
		/// <summary>
		/// Default Y count range, 2 to 255, matching the byte cast and the fallback value of 2 in
		/// the Y count handler.
		/// </summary>
		double[] GraphInfoYaxisRullerAxis_CountNumberArea = new double[2] { 2, 255 };

		/// <summary>
		/// Replaces the Y thickness range from the reference entry, then lays out the thickness
		/// control.
		/// </summary>
		public void SET_GRAPHICLOGGINGDISTRIBUTION_YASIS_RULLERAXIS_THICKNESS(ReferenceStruct data)
		{
			try
			{
				if (data == null) return;
				GraphInfoYaxisRullerAxis_ThicknessNumberArea = ReferenceFileFunc.RefTarns_Range(data, GraphInfoYaxisRullerAxis_ThicknessNumberArea);
				ReferenceFileFunc.LayoutControl(txtexRullerAxis_ThicknessY, (ReferenceStruct)data);
			}
			catch
			{

			}

		}
		/// <summary>
		/// Default Y ruler thickness range, 0 to 20.
		/// </summary>
		double[] GraphInfoYaxisRullerAxis_ThicknessNumberArea = new double[2] { 0, 20 };

		/// <summary>
		/// Applies layout to the Y ruler color control.
		/// </summary>
		public void SET_GRAPHICLOGGINGDISTRIBUTION_YASIS_RULLERAXIS_RULLERCOLOR(ReferenceStruct data)
		{
			try
			{
				if (data == null) return;
				ReferenceFileFunc.LayoutControl(txtexRullerAxis_RullerColorY, (ReferenceStruct)data);
			}
			catch
			{

			}

		}


		#endregion

	}
}
