/*
 * Edits the ordered list of actions in a multi-action switch object and keeps two collections in
 * step: the object's FunctionSetting list and MultiDeviceinfos, the rows shown in the grid, where
 * each row holds the same setting in Tag. Load must run first: it stores the project, the object
 * and the drawing panel and rebuilds the rows. The add handlers build a new setting filled with
 * defaults from the reference file, open FrmMultiSwitch, and on OK insert it through ItemAdd,
 * which keeps a screen-change entry last. Row edits, deletes and up/down moves change both lists
 * at the same positions, and MaxAdditemCheck turns the four add buttons off once RunMaxCounter is
 * reached.
 */
using GarphicDrawingPannelLibrary;
using GraphicDrawingPannelLibrary;
using sydetro;
using sydetro.Type;
using sydetro.Wpf.Tool.UI;
using LibrarySolution;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using iasm = sydetro.iasm;

namespace ClientSolution;

public partial class UserGraphicMultiSwitch : UserControl
{
	/// <summary>
	/// Backing field for RemoveValueType; BooConditionRefresh passes it on to the lamp condition
	/// editor each time that editor is reloaded.
	/// </summary>
	private List<NumberValueType> _RemoveValueType;

	public List<NumberValueType> RemoveValueType
	{
		get
		{
			return _RemoveValueType;
		}
		set
		{
			_RemoveValueType = value;
		}
	}

	/// <summary>
	/// The object being edited, set by Load and cleared on Unloaded; every handler that reads
	/// FunctionSetting needs it set.
	/// </summary>
	private GraphicMultiSwitch Data;

	/// <summary>
	/// Panel whose Screen is handed to each FrmMultiSwitch dialog that this control opens.
	/// </summary>
	private MainDraw DrawPannel;

	/// <summary>
	/// Project data used for reference-file lookups, address display text, script names, alarm
	/// groups and language tables.
	/// </summary>
	private ProjectData Pdata;

	/// <summary>
	/// Largest number of actions before the add buttons are turned off; defaults to 8 and can be
	/// replaced by SET_GRAPHICMULTISWITCH_BASE_RUNMAXCOUNTER.
	/// </summary>
	private int RunMaxCounter = 8;

	/// <summary>
	/// Grid rows, one for each entry of Data.FunctionSetting and in the same order; each row's Tag
	/// points at its setting.
	/// </summary>
	private ObservableCollection<MultiDeviceinfo> MultiDeviceinfos = new ObservableCollection<MultiDeviceinfo>();

	public UserGraphicMultiSwitch()
	{
		InitializeComponent();
		// The grid columns are built in code. The first one shows each row's ConditionText and
		// takes the remaining width because its width is a single star.
		DataGridTemplateColumn column = new DataGridTemplateColumn
		{
			HeaderTemplate = CreateHeader(iasm.Module.GetAppResource("__SYS_1756", "동작 목록")),
			CellTemplate = CreateDefault("ConditionText"),
			Width = new DataGridLength(1.0, DataGridLengthUnitType.Star)
		};
		// The second column holds a "+" button in each row. Inside a cell template the button's
		// DataContext is that row's MultiDeviceinfo, and Click reads it to find which entry to
		// edit.
		DataGridTemplateColumn column2 = new DataGridTemplateColumn
		{
			HeaderTemplate = CreateHeader(iasm.Module.GetAppResource("__SYS_0844", "설정")),
			CellTemplate = new DataTemplate
			{
				VisualTree = new FrameworkElementFactory(typeof(Button))
			}
		};
		FrameworkElementFactory visualTree = column2.CellTemplate.VisualTree;
		visualTree.SetValue(ContentControl.ContentProperty, "+");
		visualTree.SetValue(FrameworkElement.MarginProperty, new Thickness(2.0));
		// The last argument true makes Click run even when the grid has already marked the click
		// as handled.
		visualTree.AddHandler(ButtonBase.ClickEvent, new RoutedEventHandler(Click), true);
		txtexConditionList.Columns.Add(column);
		txtexConditionList.Columns.Add(column2);
		// The grid is bound to MultiDeviceinfos, so changes to the collection show up in the grid
		// without further calls.
		txtexConditionList.ItemsSource = MultiDeviceinfos;
		txtexConditionList.SelectedCellsChanged += txtexConditionList_SelectedCellsChanged;
		txtexConditionList.MouseDoubleClick += txtexConditionList_MouseDoubleClick;
		Unloaded += UserGraphicMultiSwitch_Unloaded;
	}

	/// <summary>
	/// Drops the edited object when the control leaves the tree, so Load has to run again before
	/// the handlers can use Data.
	/// </summary>
	private void UserGraphicMultiSwitch_Unloaded(object sender, RoutedEventArgs e)
	{
		Data = null;
	}

	/// <summary>
	/// Stores the three inputs, rebuilds the rows from the object's settings in their stored order,
	/// refreshes the add buttons and wires the lamp checkbox. When m_Data is null the row rebuild
	/// is skipped.
	/// </summary>
	public void Load(ProjectData m_Pdata, GraphicMultiSwitch m_Data, MainDraw m_DrawPannel)
	{
		Data = m_Data;
		Pdata = m_Pdata;
		DrawPannel = m_DrawPannel;
		if (Data != null)
		{
			// Clears rows left over from an earlier Load, so loading again does not duplicate
			// entries.
			if (MultiDeviceinfos.Count != 0)
			{
				MultiDeviceinfos.Clear();
			}
			// Each row shares the setting object instead of copying it, so edits made through Tag
			// change the object directly.
			foreach (FunctionObjectSetting item in Data.FunctionSetting)
			{
				MultiDeviceinfo multiDeviceinfo = new MultiDeviceinfo();
				multiDeviceinfo.ConditionText = OperString(item);
				multiDeviceinfo.Tag = item;
				MultiDeviceinfos.Add(multiDeviceinfo);
			}
		}
		// For example, with 8 loaded settings and RunMaxCounter 8 all four add buttons start
		// disabled.
		MaxAdditemCheck();
		// This handler replaces whatever was assigned by an earlier Load. The text is parsed to a
		// bool that drives both UseLamp and whether the lamp panel can be used.
		txtexuselamp.EventTextChanged = delegate(TextBoxEx e)
		{
			Data.UseLamp = (spLamp.IsEnabled = e.Text.ToBool());
			if (Data.UseLamp)
			{
				// A lamp condition is created only when one is missing, so an existing condition
				// survives when the lamp is turned off and on again.
				if (Data.LampCondition == null)
				{
					Data.LampCondition = new BoolCondition();
				}
				BooConditionRefresh();
			}
		};
		txtexuselamp.Title = Data.UseLamp.ToString();
	}

	/// <summary>
	/// Reloads the lamp condition editor against Data.LampCondition. The caller must make sure
	/// LampCondition is not null, as the lamp handler in Load does.
	/// </summary>
	private void BooConditionRefresh()
	{
		txtexlampcondition.isBaseCopy = false;
		txtexlampcondition.RemoveValueType = RemoveValueType;
		// Only the YES and NOT translate types are offered to the lamp condition.
		txtexlampcondition.Load(Pdata, Data.LampCondition, new List<TranslateType>
		{
			TranslateType.YES,
			TranslateType.NOT
		});
		// The YES choice is relabelled with the resource text that OperString also uses for bit
		// actions.
		txtexlampcondition.BoolTypeNameChange(TranslateType.YES, iasm.Module.GetAppResource("__SYS_0178", "비트"));
		// The editor's address-copy callback is replaced with one that does nothing.
		txtexlampcondition.EventAddressCopy = delegate
		{
		};
	}

	/// <summary>
	/// Creates a bit action, opens the dialog to edit it, and adds it only when the dialog returns
	/// true.
	/// </summary>
	private void btnbitadd_Click(object sender, MouseButtonEventArgs e)
	{
		FunctionObjectSetting functionObjectSetting = new FunctionObjectSetting();
		functionObjectSetting.FunctionType = FunctionObjectType.Bit;
		functionObjectSetting.Bit = new BitFunction();
		// Defaults come from the reference entries for the bit switch object on the current target
		// machine.
		SortedList<string, ReferenceStruct> keyList = ReferenceFileFunc.GetKeyList(Pdata.TargetMachine, ObjectList.GraphicBitSwitch);
		string refDefalut = ReferenceFileFunc.GetRefDefalut(keyList, ReferenceFileFunc.GRAPHICBITSWITCH_BASE_CONTROLTYPE);
		// A default is used only when it is present and numeric; if not, the value BitFunction was
		// built with stays.
		if (!refDefalut.IsNullOrEmpty() && refDefalut.isNumber())
		{
			functionObjectSetting.Bit.BitFunctions = (BitFunctionType)refDefalut.ToInteger();
		}
		FrmMultiSwitch frmMultiSwitch = new FrmMultiSwitch();
		frmMultiSwitch.Owner = Window.GetWindow(this);
		// Passes the new dialog to UIControlFunc.UserControlSET before it is loaded; only the bit
		// handler makes this call.
		UIControlFunc.UserControlSET(frmMultiSwitch);
		frmMultiSwitch.Load(Pdata, functionObjectSetting, DrawPannel.Screen);
		bool? flag = frmMultiSwitch.ShowDialog();
		if (flag == true)
		{
			ItemAdd(functionObjectSetting);
		}
		// Runs on cancel as well, so the button state always matches the current count.
		MaxAdditemCheck();
	}

	/// <summary>
	/// Creates a word action. Its address and value objects are created before the dialog opens,
	/// and their defaults come from the word switch reference entries.
	/// </summary>
	private void btnnwordadd_Click(object sender, MouseButtonEventArgs e)
	{
		FunctionObjectSetting functionObjectSetting = new FunctionObjectSetting();
		functionObjectSetting.FunctionType = FunctionObjectType.Word;
		functionObjectSetting.Word = new WordFunction();
		functionObjectSetting.Word.NumberAddress = new AddressExtend();
		SortedList<string, ReferenceStruct> keyList = ReferenceFileFunc.GetKeyList(Pdata.TargetMachine, ObjectList.GraphicWordSwitch);
		string refDefalut = ReferenceFileFunc.GetRefDefalut(keyList, ReferenceFileFunc.GRAPHICWORDSWITCH_BASE_DEVICETYPE);
		if (!refDefalut.IsNullOrEmpty() && refDefalut.isNumber())
		{
			functionObjectSetting.Word.NumberAddress.NumberDataType = (NumberDataType)refDefalut.ToInteger();
		}
		// The function type default is applied before the switch below, because the switch picks
		// which further defaults apply by that type.
		string refDefalut2 = ReferenceFileFunc.GetRefDefalut(keyList, ReferenceFileFunc.GRAPHICWORDSWITCH_BASE_FUNTIONTYPE);
		if (!refDefalut2.IsNullOrEmpty() && refDefalut2.isNumber())
		{
			functionObjectSetting.Word.FuntionType = (WordFunctionType)refDefalut2.ToInteger();
		}
		// StaticValueType is set to INT first, because the static default further down is
		// converted to bytes using this type.
		functionObjectSetting.Word.NumberValue = new NumberData();
		functionObjectSetting.Word.NumberValue.StaticValueType = ByteDataType.INT;
		// Ramp types only take an SP type default, EXE_SCRIPT takes no more defaults, and every
		// other type takes the value kind and its value.
		switch (functionObjectSetting.Word.FuntionType)
		{
		default:
		{
			string refDefalut3 = ReferenceFileFunc.GetRefDefalut(keyList, ReferenceFileFunc.GRAPHICWORDSWITCH_BASE_DATA_KINDS);
			if (!refDefalut3.IsNullOrEmpty() && refDefalut3.isNumber())
			{
				functionObjectSetting.Word.NumberValue.ValueType = (NumberValueType)refDefalut3.ToInteger();
			}
			switch (functionObjectSetting.Word.NumberValue.ValueType)
			{
			// An address value kind gets an empty AddressData so the dialog has an object to fill.
			case NumberValueType.ADR:
				functionObjectSetting.Word.NumberValue.ValueAddress = new AddressData();
				break;
			// A static value kind gets the numeric default string turned into INT bytes; for
			// example "10" is converted with INT as its type.
			case NumberValueType.Static:
			{
				string refDefalut5 = ReferenceFileFunc.GetRefDefalut(keyList, ReferenceFileFunc.GRAPHICWORDSWITCH_BASE_DATA_STATIC);
				if (!refDefalut5.IsNullOrEmpty() && refDefalut5.isNumber())
				{
					functionObjectSetting.Word.NumberValue.StaticValue = DisplayFunc.StringNumberDataToBytes(functionObjectSetting.Word.NumberValue.StaticValueType, refDefalut5);
				}
				break;
			}
			}
			break;
		}
		case WordFunctionType.RAMP_UP_OVFL:
		case WordFunctionType.RAMP_UP_NO_OVFL:
		{
			string refDefalut4 = ReferenceFileFunc.GetRefDefalut(keyList, ReferenceFileFunc.GRAPHICWORDSWITCH_BASE_NUMERUP_DATATYPE);
			if (!refDefalut4.IsNullOrEmpty() && refDefalut4.isNumber())
			{
				functionObjectSetting.Word.SPType = (WordFunctionSP)refDefalut4.ToInteger();
			}
			break;
		}
		case WordFunctionType.EXE_SCRIPT:
			break;
		}
		// Same dialog flow as for bit actions: on OK the entry goes through ItemAdd so a
		// screen-change entry stays last.
		FrmMultiSwitch frmMultiSwitch = new FrmMultiSwitch();
		frmMultiSwitch.Owner = Window.GetWindow(this);
		frmMultiSwitch.Load(Pdata, functionObjectSetting, DrawPannel.Screen);
		bool? flag = frmMultiSwitch.ShowDialog();
		if (flag == true)
		{
			ItemAdd(functionObjectSetting);
		}
		MaxAdditemCheck();
	}

	/// <summary>
	/// Creates a special action. For the FIXED function type it also packs a default large type and
	/// sub-type into SpecialFunctionID.
	/// </summary>
	private void btnspecialadd_Click(object sender, MouseButtonEventArgs e)
	{
		FunctionObjectSetting functionObjectSetting = new FunctionObjectSetting();
		functionObjectSetting.FunctionType = FunctionObjectType.Special;
		functionObjectSetting.Special = new SpecialFunction();
		functionObjectSetting.Special.Button = new SpecialButton();
		SortedList<string, ReferenceStruct> keyList = ReferenceFileFunc.GetKeyList(Pdata.TargetMachine, ObjectList.GraphicSpecial);
		// This lookup takes the whole reference entry and checks it for null before reading
		// Default.
		ReferenceStruct refInfo = ReferenceFileFunc.GetRefInfo(keyList, ReferenceFileFunc.GRAPHICSPECIAL_BASE_FUNCTIONTYPE);
		if (refInfo != null && !refInfo.Default.IsNullOrEmpty() && refInfo.Default.isNumber())
		{
			functionObjectSetting.Special.FunctionType = (SpecialFunctionType)refInfo.Default.ToInteger();
		}
		// For any other function type, or when the large type default is missing or not numeric,
		// SpecialFunctionID stays as SpecialButton created it.
		if (functionObjectSetting.Special.FunctionType == SpecialFunctionType.FIXED)
		{
			// The sub-item lookups below check refInfo for null before reading Default, as the
			// large-type lookup does.
			ReferenceStruct refInfo2 = ReferenceFileFunc.GetRefInfo(keyList, ReferenceFileFunc.GRAPHICSPECIAL_BASE_FUNCTIONTYPE_LARGETYPEITEMS);
			if (refInfo2 != null && !refInfo2.Default.IsNullOrEmpty() && refInfo2.Default.isNumber())
			{
				// The large type picks which sub-item reference key is read. A large type that no
				// case lists leaves the ID unchanged.
				SpButtonLargeType largeType = (SpButtonLargeType)refInfo2.Default.ToInteger();
				switch (largeType)
				{
				case SpButtonLargeType.HistoryExplore:
				{
					ReferenceStruct refInfo5 = ReferenceFileFunc.GetRefInfo(keyList, ReferenceFileFunc.GRAPHICSPECIAL_BASE_FUNCTIONTYPE_SMALLITEM_HISTORYEXPLORE);
					if (refInfo5 != null && !refInfo5.Default.IsNullOrEmpty() && refInfo5.Default.isNumber())
					{
						// The ID is built from the large type byte, the sub-type byte and two zero
						// bytes. OperString reads the first two back as array[0] and array[1].
						functionObjectSetting.Special.Button.SpecialFunctionID = SpeicalButtonFunc.SETSpecialFunctionIDByte((byte)largeType, (byte)refInfo5.Default.ToInteger(), 0, 0);
					}
					break;
				}
				case SpButtonLargeType.AlrarmExplore:
				{
					ReferenceStruct refInfo15 = ReferenceFileFunc.GetRefInfo(keyList, ReferenceFileFunc.GRAPHICSPECIAL_BASE_FUNCTIONTYPE_SMALLITEM_ALRARMEXPLORE_SUB);
					if (refInfo15 != null && !refInfo15.Default.IsNullOrEmpty() && refInfo15.Default.isNumber())
					{
						functionObjectSetting.Special.Button.SpecialFunctionID = SpeicalButtonFunc.SETSpecialFunctionIDByte((byte)largeType, (byte)refInfo15.Default.ToInteger(), 0, 0);
					}
					break;
				}
				case SpButtonLargeType.LoggingTable:
				{
					ReferenceStruct refInfo13 = ReferenceFileFunc.GetRefInfo(keyList, ReferenceFileFunc.GRAPHICSPECIAL_BASE_FUNCTIONTYPE_SMALLITEM_LOGGINGTABLE_SUB);
					if (refInfo13 != null && !refInfo13.Default.IsNullOrEmpty() && refInfo13.Default.isNumber())
					{
						functionObjectSetting.Special.Button.SpecialFunctionID = SpeicalButtonFunc.SETSpecialFunctionIDByte((byte)largeType, (byte)refInfo13.Default.ToInteger(), 0, 0);
					}
					break;
				}
				case SpButtonLargeType.LoggingTrend:
				{
					ReferenceStruct refInfo12 = ReferenceFileFunc.GetRefInfo(keyList, ReferenceFileFunc.GRAPHICSPECIAL_BASE_FUNCTIONTYPE_SMALLITEM_LOGGINGTREND_SUB);
					if (refInfo12 != null && !refInfo12.Default.IsNullOrEmpty() && refInfo12.Default.isNumber())
					{
						functionObjectSetting.Special.Button.SpecialFunctionID = SpeicalButtonFunc.SETSpecialFunctionIDByte((byte)largeType, (byte)refInfo12.Default.ToInteger(), 0, 0);
					}
					break;
				}
				case SpButtonLargeType.SystemLoggingTable:
				{
					ReferenceStruct refInfo14 = ReferenceFileFunc.GetRefInfo(keyList, ReferenceFileFunc.GRAPHICSPECIAL_BASE_FUNCTIONTYPE_SMALLITEM_SYSTEMLOGGINGTABLE_SUB);
					if (refInfo14 != null && !refInfo14.Default.IsNullOrEmpty() && refInfo14.Default.isNumber())
					{
						functionObjectSetting.Special.Button.SpecialFunctionID = SpeicalButtonFunc.SETSpecialFunctionIDByte((byte)largeType, (byte)refInfo14.Default.ToInteger(), 0, 0);
					}
					break;
				}
				case SpButtonLargeType.RecipeEditor:
				{
					ReferenceStruct refInfo11 = ReferenceFileFunc.GetRefInfo(keyList, ReferenceFileFunc.GRAPHICSPECIAL_BASE_FUNCTIONTYPE_SMALLITEM_RECIPEEDITOR_SUB);
					if (refInfo11 != null && !refInfo11.Default.IsNullOrEmpty() && refInfo11.Default.isNumber())
					{
						functionObjectSetting.Special.Button.SpecialFunctionID = SpeicalButtonFunc.SETSpecialFunctionIDByte((byte)largeType, (byte)refInfo11.Default.ToInteger(), 0, 0);
					}
					break;
				}
				case SpButtonLargeType.FileManager:
				{
					ReferenceStruct refInfo8 = ReferenceFileFunc.GetRefInfo(keyList, ReferenceFileFunc.GRAPHICSPECIAL_BASE_FUNCTIONTYPE_SMALLITEM_FILEMANAGER_SUB);
					if (refInfo8 != null && !refInfo8.Default.IsNullOrEmpty() && refInfo8.Default.isNumber())
					{
						functionObjectSetting.Special.Button.SpecialFunctionID = SpeicalButtonFunc.SETSpecialFunctionIDByte((byte)largeType, (byte)refInfo8.Default.ToInteger(), 0, 0);
					}
					break;
				}
				case SpButtonLargeType.FileList:
				{
					ReferenceStruct refInfo7 = ReferenceFileFunc.GetRefInfo(keyList, ReferenceFileFunc.GRAPHICSPECIAL_BASE_FUNCTIONTYPE_SMALLITEM_FILELIST_SUB);
					if (refInfo7 != null && !refInfo7.Default.IsNullOrEmpty() && refInfo7.Default.isNumber())
					{
						functionObjectSetting.Special.Button.SpecialFunctionID = SpeicalButtonFunc.SETSpecialFunctionIDByte((byte)largeType, (byte)refInfo7.Default.ToInteger(), 0, 0);
					}
					break;
				}
				case SpButtonLargeType.Multimedia:
				{
					ReferenceStruct refInfo6 = ReferenceFileFunc.GetRefInfo(keyList, ReferenceFileFunc.GRAPHICSPECIAL_BASE_FUNCTIONTYPE_SMALLITEM_MULTIMEDIA_SUB);
					if (refInfo6 != null && !refInfo6.Default.IsNullOrEmpty() && refInfo6.Default.isNumber())
					{
						functionObjectSetting.Special.Button.SpecialFunctionID = SpeicalButtonFunc.SETSpecialFunctionIDByte((byte)largeType, (byte)refInfo6.Default.ToInteger(), 0, 0);
					}
					break;
				}
				case SpButtonLargeType.Another:
				{
					ReferenceStruct refInfo4 = ReferenceFileFunc.GetRefInfo(keyList, ReferenceFileFunc.GRAPHICSPECIAL_BASE_FUNCTIONTYPE_SMALLITEM_ANOTHER_SUB);
					if (refInfo4 != null && !refInfo4.Default.IsNullOrEmpty() && refInfo4.Default.isNumber())
					{
						functionObjectSetting.Special.Button.SpecialFunctionID = SpeicalButtonFunc.SETSpecialFunctionIDByte((byte)largeType, (byte)refInfo4.Default.ToInteger(), 0, 0);
					}
					break;
				}
				case SpButtonLargeType.ControlKey:
				{
					ReferenceStruct refInfo3 = ReferenceFileFunc.GetRefInfo(keyList, ReferenceFileFunc.GRAPHICSPECIAL_BASE_FUNCTIONTYPE_SMALLITEM_CONTROLKEY_SUB);
					if (refInfo3 != null && !refInfo3.Default.IsNullOrEmpty() && refInfo3.Default.isNumber())
					{
						functionObjectSetting.Special.Button.SpecialFunctionID = SpeicalButtonFunc.SETSpecialFunctionIDByte((byte)largeType, (byte)refInfo3.Default.ToInteger(), 0, 0);
					}
					break;
				}
				}
			}
		}
		// On OK the entry goes through ItemAdd, and the add buttons are re-checked in every case.
		FrmMultiSwitch frmMultiSwitch = new FrmMultiSwitch();
		frmMultiSwitch.Owner = Window.GetWindow(this);
		frmMultiSwitch.Load(Pdata, functionObjectSetting, DrawPannel.Screen);
		bool? flag = frmMultiSwitch.ShowDialog();
		if (flag == true)
		{
			ItemAdd(functionObjectSetting);
		}
		MaxAdditemCheck();
	}

	/// <summary>
	/// Adds the screen-change action. Only one such entry is allowed, so a second attempt shows a
	/// message and stops.
	/// </summary>
	private void btnscreenadd_Click(object sender, MouseButtonEventArgs e)
	{
		if (isScreenAddCheck())
		{
			MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_1757", "이미 화면 전환 스위치가 등록 되어 있습니다."), MessageBoxButton.OK, MessageBoxImage.Hand);
			return;
		}
		// Screen function and fixed screen number take their defaults from the screen-change
		// switch reference entries when those are numeric.
		FunctionObjectSetting functionObjectSetting = new FunctionObjectSetting();
		functionObjectSetting.FunctionType = FunctionObjectType.ScreenChange;
		functionObjectSetting.ScreenChange = new ScreenChangeFunction();
		SortedList<string, ReferenceStruct> keyList = ReferenceFileFunc.GetKeyList(Pdata.TargetMachine, ObjectList.GraphicScreenChangeSw);
		string refDefalut = ReferenceFileFunc.GetRefDefalut(keyList, ReferenceFileFunc.GRAPHICSCREENCHANGESW_SCREENFUNCTION);
		if (!refDefalut.IsNullOrEmpty() && refDefalut.isNumber())
		{
			functionObjectSetting.ScreenChange.ScreenFunction = (ScreenFunctionType)refDefalut.ToInteger();
		}
		string refDefalut2 = ReferenceFileFunc.GetRefDefalut(keyList, ReferenceFileFunc.GRAPHICSCREENCHANGESW_SCREENFUNCTION_FIXEDSCREEN);
		if (!refDefalut2.IsNullOrEmpty() && refDefalut2.isNumber())
		{
			functionObjectSetting.ScreenChange.FixedScreen = refDefalut2.ToInteger();
		}
		FrmMultiSwitch frmMultiSwitch = new FrmMultiSwitch();
		frmMultiSwitch.Owner = Window.GetWindow(this);
		frmMultiSwitch.Load(Pdata, functionObjectSetting, DrawPannel.Screen);
		bool? flag = frmMultiSwitch.ShowDialog();
		if (flag == true)
		{
			// Plain appends are used here instead of ItemAdd. The check at the start has already
			// shown there is no screen-change entry, so this one becomes the last item in both
			// lists.
			Data.FunctionSetting.Add(functionObjectSetting);
			MultiDeviceinfo multiDeviceinfo = new MultiDeviceinfo();
			multiDeviceinfo.ConditionText = OperString(functionObjectSetting);
			multiDeviceinfo.Tag = functionObjectSetting;
			MultiDeviceinfos.Add(multiDeviceinfo);
		}
		MaxAdditemCheck();
	}

	/// <summary>
	/// Adds a non-screen action. When a screen-change entry exists, both lists get the new item at
	/// Count - 1, one place before the end. For example, with [bit, word, screen] the new item goes
	/// to index 2 and the screen entry moves to index 3. In this file every add and move path keeps
	/// the screen entry at the end.
	/// </summary>
	private void ItemAdd(FunctionObjectSetting additem)
	{
		if (isScreenAddCheck())
		{
			Data.FunctionSetting.Insert(Data.FunctionSetting.Count - 1, additem);
			MultiDeviceinfo multiDeviceinfo = new MultiDeviceinfo();
			multiDeviceinfo.ConditionText = OperString(additem);
			multiDeviceinfo.Tag = additem;
			MultiDeviceinfos.Insert(MultiDeviceinfos.Count - 1, multiDeviceinfo);
			return;
		}
		Data.FunctionSetting.Add(additem);
		MultiDeviceinfo multiDeviceinfo2 = new MultiDeviceinfo();
		multiDeviceinfo2.ConditionText = OperString(additem);
		multiDeviceinfo2.Tag = additem;
		MultiDeviceinfos.Add(multiDeviceinfo2);
	}

	/// <summary>
	/// Scans the rows, not Data.FunctionSetting, for a screen-change entry and stops at the first
	/// one found. Every row built in this file has a non-null Tag.
	/// </summary>
	private bool isScreenAddCheck()
	{
		bool result = false;
		foreach (MultiDeviceinfo multiDeviceinfo in MultiDeviceinfos)
		{
			if (multiDeviceinfo.Tag.FunctionType == FunctionObjectType.ScreenChange)
			{
				result = true;
				break;
			}
		}
		return result;
	}

	/// <summary>
	/// Compares the object's setting count with RunMaxCounter. With the default of 8, a count of 7
	/// keeps the add buttons enabled and a count of 8 or more disables all four.
	/// </summary>
	private void MaxAdditemCheck()
	{
		if (Data.FunctionSetting.Count >= RunMaxCounter)
		{
			EnableAdditem(IsEnabled: false);
		}
		else
		{
			EnableAdditem(IsEnabled: true);
		}
	}

	/// <summary>
	/// Switches all four add buttons on or off together, including the screen-change add button.
	/// </summary>
	private void EnableAdditem(bool IsEnabled)
	{
		btnbitadd.IsEnabled = IsEnabled;
		btnwordadd.IsEnabled = IsEnabled;
		btnscreenadd.IsEnabled = IsEnabled;
		btnspecialadd.IsEnabled = IsEnabled;
	}

	/// <summary>
	/// Builds the one-line description shown in the grid. It takes a type label from resources,
	/// adds the matching code-list name for the action's subtype, then adds type-specific details.
	/// For example, a static word action gives label + name + ": " + address + " = " + value.
	/// </summary>
	private string OperString(FunctionObjectSetting item)
	{
		// Any function type that no branch below handles returns this empty string.
		string text = "";
		switch (item.FunctionType)
		{
		case FunctionObjectType.Bit:
			text = iasm.Module.GetAppResource("__SYS_0178", "비트");
			foreach (NameValue commCodeListNameValue2 in COMMCODEINFO.GetCommCodeListNameValue(typeof(BitFunctionType)))
			{
				// Code-list entries are matched by comparing integer values. If nothing matches,
				// no name is added and the address still is.
				if (commCodeListNameValue2.Value.ToInteger() == item.Bit.BitFunctions.ToInteger())
				{
					text = text + commCodeListNameValue2.Name + ": ";
					break;
				}
			}
			text += AddressFunc.GetAddressDisplay(Pdata, item.Bit.Address);
			break;
		case FunctionObjectType.Word:
			text = iasm.Module.GetAppResource("__SYS_0179", "워드");
			foreach (NameValue commCodeListNameValue3 in COMMCODEINFO.GetCommCodeListNameValue(typeof(WordFunctionType)))
			{
				if (commCodeListNameValue3.Value.ToInteger() == item.Word.FuntionType.ToInteger())
				{
					text = text + commCodeListNameValue3.Name + ": ";
					break;
				}
			}
			text += AddressFunc.GetAddressDisplay(Pdata, item.Word.NumberAddress.Address);
			// The part after the address depends on the word function type: a value or address for
			// ordinary types, a script name for EXE_SCRIPT, and an SP type with length for the
			// ramp types.
			switch (item.Word.FuntionType)
			{
			default:
				switch (item.Word.NumberValue.ValueType)
				{
				case NumberValueType.ADR:
					text = text + " = " + AddressFunc.GetAddressDisplay(Pdata, item.Word.NumberValue.ValueAddress);
					break;
				case NumberValueType.Static:
					text = text + " = " + DisplayFunc.BytesToStringNumberData(item.Word.NumberValue.StaticValueType, item.Word.NumberValue.StaticValue);
					break;
				}
				break;
			// Looks up the script by ScriptID in the project's scripts. If no script has that ID,
			// nothing is added.
			case WordFunctionType.EXE_SCRIPT:
				foreach (ScriptData item2 in Pdata.AllScript.Items)
				{
					if (item.Word.ScriptID == item2.ScriptID)
					{
						text = text + " : " + item2.ScriptName;
						break;
					}
				}
				break;
			case WordFunctionType.RAMP_UP_OVFL:
			case WordFunctionType.RAMP_UP_NO_OVFL:
				foreach (NameValue commCodeListNameValue6 in COMMCODEINFO.GetCommCodeListNameValue(typeof(WordFunctionSP)))
				{
					if (commCodeListNameValue6.Value.ToInteger() == item.Word.SPType.ToInteger())
					{
						text = text + ": " + commCodeListNameValue6.Name;
						break;
					}
				}
				// SPLength is always added for ramp types, even when no SP type name matched.
				text = text + " " + item.Word.SPLength;
				break;
			}
			break;
		case FunctionObjectType.ScreenChange:
			text = iasm.Module.GetAppResource("__SYS_1758", "화면전환");
			foreach (NameValue commCodeListNameValue in COMMCODEINFO.GetCommCodeListNameValue(typeof(ScreenFunctionType)))
			{
				if (commCodeListNameValue.Value.ToInteger() == item.ScreenChange.ScreenFunction.ToInteger())
				{
					text = text + " " + commCodeListNameValue.Name + " ";
					break;
				}
			}
			// Only the ADDRESS and Fixed screen functions add detail. Previous screen and main
			// screen show just the function name.
			switch (item.ScreenChange.ScreenFunction)
			{
			case ScreenFunctionType.ADDRESS:
				text += AddressFunc.GetAddressDisplay(Pdata, item.ScreenChange.Address);
				break;
			case ScreenFunctionType.PrevScreen:
			case ScreenFunctionType.MAINSCREEN:
				break;
			case ScreenFunctionType.Fixed:
				text += item.ScreenChange.FixedScreen;
				break;
			}
			break;
		default:
		{
			// The default case is reached by Special and by any other type, so this check ends the
			// method early with an empty string for everything except Special.
			if (item.FunctionType != FunctionObjectType.Special)
			{
				break;
			}
			text = iasm.Module.GetAppResource("__SYS_1759", "특수");
			foreach (NameValue commCodeListNameValue5 in COMMCODEINFO.GetCommCodeListNameValue(typeof(SpecialFunctionType)))
			{
				if (commCodeListNameValue5.Value.ToInteger() == item.Special.FunctionType.ToInteger())
				{
					text = text + " " + commCodeListNameValue5.Name + ": ";
					break;
				}
			}
			switch (item.Special.FunctionType)
			{
			case SpecialFunctionType.FIXED:
			{
				// Splits the packed ID into bytes: byte 0 is read as the large type, byte 1 as the
				// sub-type and byte 2 as an extra option.
				byte[] array = SpeicalButtonFunc.GETSpecialFunctionIDByte(item.Special.Button.SpecialFunctionID);
				foreach (NameValue commCodeListNameValue7 in COMMCODEINFO.GetCommCodeListNameValue(typeof(SpButtonLargeType)))
				{
					// The large type name is added once, for the code-list entry whose value
					// equals byte 0. The loop is left right after that branch.
					SpButtonLargeType val = (SpButtonLargeType)array[0];
					if (commCodeListNameValue7.Value.ToInteger() != (int)val)
					{
						continue;
					}
					text += commCodeListNameValue7.Name;
					switch (val)
					{
					case SpButtonLargeType.HistoryExplore:
					{
						foreach (NameValue commCodeListNameValue13 in COMMCODEINFO.GetCommCodeListNameValue(typeof(HistoryExplore_Sub)))
						{
							HistoryExplore_Sub val3 = (HistoryExplore_Sub)array[1];
							if (commCodeListNameValue13.Value.ToInteger() != (int)val3)
							{
								continue;
							}
							text = text + "/" + commCodeListNameValue13.Name;
							// For the alarm history sub-type, byte 2 with a value from 0 to 3 adds
							// one of four fixed labels; any other value adds nothing.
							if (val3 == HistoryExplore_Sub.Alarm)
							{
								switch (SpeicalButtonFunc.GETSpecialFunctionIDByte(item.Special.Button.SpecialFunctionID)[2])
								{
								case 0:
									text += "/발생";
									break;
								case 1:
									text += "/확인";
									break;
								case 2:
									text += "/미확인";
									break;
								case 3:
									text += "/미복구";
									break;
								}
							}
							// The first value byte is used as an alarm group ID. The matching
							// group's name is added only when the byte array is not empty and a
							// group matches.
							if (item.Special.Button.SpecialFunctionValue != null && item.Special.Button.SpecialFunctionValue.Length != 0)
							{
								foreach (HistoryAlarmGroup groupDatum in Pdata.HistoryAlarm.GroupData)
								{
									if (groupDatum.AlarmGroupID == item.Special.Button.SpecialFunctionValue[0])
									{
										text = text + "/" + groupDatum.GroupName;
										break;
									}
								}
							}
							break;
						}
						break;
					}
					// These sub-type branches add only the name of the entry whose value equals
					// byte 1.
					case SpButtonLargeType.AlrarmExplore:
						foreach (NameValue commCodeListNameValue14 in COMMCODEINFO.GetCommCodeListNameValue(typeof(AlrarmExplore_Sub)))
						{
							if (commCodeListNameValue14.Value.ToInteger() == array[1])
							{
								text = text + "/" + commCodeListNameValue14.Name;
								break;
							}
						}
						break;
					case SpButtonLargeType.LoggingTable:
						foreach (NameValue commCodeListNameValue15 in COMMCODEINFO.GetCommCodeListNameValue(typeof(LoggingTable_Sub)))
						{
							if (commCodeListNameValue15.Value.ToInteger() == array[1])
							{
								text = text + "/" + commCodeListNameValue15.Name;
								break;
							}
						}
						break;
					case SpButtonLargeType.LoggingTrend:
						foreach (NameValue commCodeListNameValue16 in COMMCODEINFO.GetCommCodeListNameValue(typeof(LoggingTrend_Sub)))
						{
							if (commCodeListNameValue16.Value.ToInteger() == array[1])
							{
								text = text + "/" + commCodeListNameValue16.Name;
								break;
							}
						}
						break;
					case SpButtonLargeType.SystemLoggingTable:
						foreach (NameValue commCodeListNameValue17 in COMMCODEINFO.GetCommCodeListNameValue(typeof(SystemLoggingTable_Sub)))
						{
							if (commCodeListNameValue17.Value.ToInteger() == array[1])
							{
								text = text + "/" + commCodeListNameValue17.Name;
								break;
							}
						}
						break;
					case SpButtonLargeType.RecipeEditor:
						foreach (NameValue commCodeListNameValue18 in COMMCODEINFO.GetCommCodeListNameValue(typeof(RecipeEditor_Sub)))
						{
							if (commCodeListNameValue18.Value.ToInteger() == array[1])
							{
								text = text + "/" + commCodeListNameValue18.Name;
								break;
							}
						}
						break;
					case SpButtonLargeType.FileManager:
					{
						foreach (NameValue commCodeListNameValue19 in COMMCODEINFO.GetCommCodeListNameValue(typeof(FileManager_Sub)))
						{
							FileManager_Sub val2 = (FileManager_Sub)array[1];
							if (commCodeListNameValue19.Value.ToInteger() != (int)val2)
							{
								continue;
							}
							text = text + "/" + commCodeListNameValue19.Name;
							// Only sub-type values of 3 or less add a side label, picked by byte
							// 2: 0 adds the left-side resource text, 1 adds the right-side one,
							// and other values add nothing.
							if (array[1] <= 3)
							{
								switch (SpeicalButtonFunc.GETSpecialFunctionIDByte(item.Special.Button.SpecialFunctionID)[2])
								{
								case 0:
									text = text + "/" + iasm.Module.GetAppResource("__SYS_0197", "왼쪽");
									break;
								case 1:
									text = text + "/" + iasm.Module.GetAppResource("__SYS_0198", "오른쪽");
									break;
								}
							}
							break;
						}
						break;
					}
					case SpButtonLargeType.FileList:
					{
						foreach (NameValue commCodeListNameValue20 in COMMCODEINFO.GetCommCodeListNameValue(typeof(Filelist_Sub)))
						{
							Filelist_Sub filelist_Sub = (Filelist_Sub)array[1];
							if (commCodeListNameValue20.Value.ToInteger() != (int)filelist_Sub)
							{
								continue;
							}
							text = text + "/" + commCodeListNameValue20.Name;
							// The custom file list shows its two value bytes as "/a,b" only when
							// exactly two bytes are stored; for example bytes 4 and 7 add "/4,7".
							if (filelist_Sub == Filelist_Sub.Custom && item.Special.Button.SpecialFunctionValue != null && item.Special.Button.SpecialFunctionValue.Length == 2)
							{
								text = text + "/" + item.Special.Button.SpecialFunctionValue[0];
								text = text + "," + item.Special.Button.SpecialFunctionValue[1];
							}
							break;
						}
						break;
					}
					case SpButtonLargeType.Multimedia:
						foreach (NameValue commCodeListNameValue21 in COMMCODEINFO.GetCommCodeListNameValue(typeof(Multimedia_Sub)))
						{
							if (commCodeListNameValue21.Value.ToInteger() == array[1])
							{
								text = text + "/" + commCodeListNameValue21.Name;
								break;
							}
						}
						break;
					case SpButtonLargeType.Another:
					{
						foreach (NameValue commCodeListNameValue22 in COMMCODEINFO.GetCommCodeListNameValue(typeof(Another_Sub)))
						{
							Another_Sub another_Sub = (Another_Sub)array[1];
							if (commCodeListNameValue22.Value.ToInteger() != (int)another_Sub)
							{
								continue;
							}
							text = text + "/" + commCodeListNameValue22.Name;
							// For language selection, the first value byte is used as an index
							// into the vector font language table. The loop stops at that index,
							// so an index past the end of the table adds nothing.
							if (another_Sub == Another_Sub.LangSelect)
							{
								if (item.Special.Button.SpecialFunctionValue != null && item.Special.Button.SpecialFunctionValue.Length != 0)
								{
									for (int j = 0; j < Pdata.CommonSetting.ResoruceSetting.VectorFontTableLangInfos.Count; j++)
									{
										if (j == item.Special.Button.SpecialFunctionValue[0])
										{
											text = text + "/" + LanguageFunc.FindLanguageVectorDisplayName(Pdata.CommonSetting.ResoruceSetting.VectorFontTableLangInfos[j].Lang);
											break;
										}
									}
								}
							}
							else if (another_Sub == Another_Sub.LangSelectBitmap && item.Special.Button.SpecialFunctionValue != null && item.Special.Button.SpecialFunctionValue.Length != 0)
							{
								// The bitmap language choice reads its index the same way, from
								// the bitmap font language table.
								for (int k = 0; k < Pdata.CommonSetting.ResoruceSetting.BitmapFontTableLangs.Count; k++)
								{
									if (k == item.Special.Button.SpecialFunctionValue[0])
									{
										text = text + "/" + LanguageFunc.FindLanguageBitmapDisplayName(Pdata.CommonSetting.ResoruceSetting.BitmapFontTableLangs[k].Lang);
										break;
									}
								}
							}
							break;
						}
						break;
					}
					case SpButtonLargeType.ControlKey:
						foreach (NameValue commCodeListNameValue23 in COMMCODEINFO.GetCommCodeListNameValue(typeof(ControlKey_Sub)))
						{
							if (commCodeListNameValue23.Value.ToInteger() == array[1])
							{
								text = text + "/" + commCodeListNameValue23.Name;
								break;
							}
						}
						break;
					}
					break;
				}
				break;
			}
			// The single stored ASCII code byte is added as one character.
			case SpecialFunctionType.ASCII:
				text += Encoding.ASCII.GetString(new byte[1] { item.Special.Button.Asciicode });
				break;
			// The stored Unicode bytes are decoded with UTF-8 through iasm.Convert before being
			// added.
			case SpecialFunctionType.Unicode:
				text += iasm.Convert.DeEncodingTextByte(Encoding.UTF8, item.Special.Button.UniCode);
				break;
			}
			break;
		}
		}
		return text;
	}

	/// <summary>
	/// Handles the "+" button in a row. It opens the dialog on that row's setting and on OK updates
	/// the row text, then replaces the matching entry in Data.FunctionSetting and the row's Tag
	/// with the setting the dialog returns.
	/// </summary>
	private void Click(object sender, RoutedEventArgs e)
	{
		// The row comes from the button's DataContext, so clicking the button edits its own row
		// even if the grid selection is on another row.
		if (((FrameworkElement)sender).DataContext is MultiDeviceinfo multiDeviceinfo)
		{
			FrmMultiSwitch frmMultiSwitch = new FrmMultiSwitch();
			frmMultiSwitch.Load(Pdata, multiDeviceinfo.Tag, DrawPannel.Screen);
			bool? flag = frmMultiSwitch.ShowDialog();
			if (flag == true)
			{
				// Setting ConditionText raises PropertyChanged, which refreshes the bound cell
				// right away.
				multiDeviceinfo.ConditionText = OperString(frmMultiSwitch.Data);
				// The entry is found with Equals against the old Tag. If none matches, the list
				// and Tag stay unchanged, but the row text already shows the edited setting.
				for (int i = 0; i < Data.FunctionSetting.Count; i++)
				{
					if (multiDeviceinfo.Tag.Equals(Data.FunctionSetting[i]))
					{
						multiDeviceinfo.Tag = Data.FunctionSetting[i] = frmMultiSwitch.Data;
						break;
					}
				}
			}
		}
		// Runs even when the sender has no MultiDeviceinfo context or the dialog is cancelled.
		MaxAdditemCheck();
	}

	/// <summary>
	/// Works like Click but edits the grid's selected row; does nothing when no row is selected.
	/// </summary>
	private void txtexConditionList_MouseDoubleClick(object sender, MouseButtonEventArgs e)
	{
		if (txtexConditionList.SelectedItem is MultiDeviceinfo multiDeviceinfo)
		{
			FrmMultiSwitch frmMultiSwitch = new FrmMultiSwitch();
			frmMultiSwitch.Load(Pdata, multiDeviceinfo.Tag, DrawPannel.Screen);
			bool? flag = frmMultiSwitch.ShowDialog();
			if (flag == true)
			{
				multiDeviceinfo.ConditionText = OperString(frmMultiSwitch.Data);
				for (int i = 0; i < Data.FunctionSetting.Count; i++)
				{
					if (multiDeviceinfo.Tag.Equals(Data.FunctionSetting[i]))
					{
						multiDeviceinfo.Tag = Data.FunctionSetting[i] = frmMultiSwitch.Data;
						break;
					}
				}
			}
		}
		MaxAdditemCheck();
	}

	/// <summary>
	/// Builds a header template with a centred text block that stretches to fill the header.
	/// </summary>
	private DataTemplate CreateHeader(string Name)
	{
		DataTemplate dataTemplate = new DataTemplate();
		FrameworkElementFactory frameworkElementFactory = new FrameworkElementFactory(typeof(TextBlock));
		frameworkElementFactory.SetValue(TextBlock.TextProperty, Name);
		frameworkElementFactory.SetValue(TextBlock.TextAlignmentProperty, TextAlignment.Center);
		frameworkElementFactory.SetValue(FrameworkElement.HorizontalAlignmentProperty, HorizontalAlignment.Stretch);
		frameworkElementFactory.SetValue(FrameworkElement.VerticalAlignmentProperty, VerticalAlignment.Stretch);
		dataTemplate.VisualTree = frameworkElementFactory;
		return dataTemplate;
	}

	/// <summary>
	/// Builds a cell template whose text block is bound to the named property of the row, centred,
	/// with a margin of 2.
	/// </summary>
	private DataTemplate CreateDefault(string BindingName)
	{
		DataTemplate dataTemplate = new DataTemplate();
		FrameworkElementFactory frameworkElementFactory = new FrameworkElementFactory(typeof(TextBlock));
		Binding binding = new Binding(BindingName);
		frameworkElementFactory.SetBinding(TextBlock.TextProperty, binding);
		frameworkElementFactory.SetValue(TextBlock.TextAlignmentProperty, TextAlignment.Center);
		frameworkElementFactory.SetValue(FrameworkElement.VerticalAlignmentProperty, VerticalAlignment.Stretch);
		frameworkElementFactory.SetValue(FrameworkElement.HorizontalAlignmentProperty, HorizontalAlignment.Stretch);
		frameworkElementFactory.SetValue(FrameworkElement.MarginProperty, new Thickness(2.0));
		dataTemplate.VisualTree = frameworkElementFactory;
		return dataTemplate;
	}

	/// <summary>
	/// Deletes the selected row after the user confirms, removing its setting from
	/// Data.FunctionSetting with List.Remove, which matches by Equals, and then removing the row
	/// itself.
	/// </summary>
	private void btndelete_Click(object sender, MouseButtonEventArgs e)
	{
		if (txtexConditionList.SelectedItem != null && MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_0559", "삭제 하시겠습니까?"), MessageBoxButton.YesNo, MessageBoxImage.Question) == System.Windows.Forms.DialogResult.Yes)
		{
			MultiDeviceinfo multiDeviceinfo = txtexConditionList.SelectedItem as MultiDeviceinfo;
			Data.FunctionSetting.Remove(multiDeviceinfo.Tag);
			MultiDeviceinfos.Remove(multiDeviceinfo);
			MaxAdditemCheck();
		}
	}

	/// <summary>
	/// The Delete key does the same as the delete button. Key presses that come from a TextBox are
	/// ignored so editing text does not remove rows. The base handler always runs afterwards.
	/// </summary>
	protected override void OnPreviewKeyUp(KeyEventArgs e)
	{
		if (e.Key == Key.Delete && !(e.OriginalSource is TextBox) && txtexConditionList.SelectedItem != null && MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_0559", "삭제 하시겠습니까?"), MessageBoxButton.YesNo, MessageBoxImage.Question) == System.Windows.Forms.DialogResult.Yes)
		{
			MultiDeviceinfo multiDeviceinfo = txtexConditionList.SelectedItem as MultiDeviceinfo;
			Data.FunctionSetting.Remove(multiDeviceinfo.Tag);
			MultiDeviceinfos.Remove(multiDeviceinfo);
			MaxAdditemCheck();
		}
		base.OnPreviewKeyUp(e);
	}

	/// <summary>
	/// Moves the selected row up one place in both lists. It returns early with one row or fewer,
	/// no selection, or the up button disabled.
	/// </summary>
	private void btnup_Click(object sender, MouseButtonEventArgs e)
	{
		if (MultiDeviceinfos.Count <= 1 || txtexConditionList.SelectedItem == null || !btnup.IsEnabled)
		{
			return;
		}
		MultiDeviceinfo multiDeviceinfo = txtexConditionList.SelectedItem as MultiDeviceinfo;
		// The screen-change entry cannot move, which keeps it at the end of the list.
		if (multiDeviceinfo.Tag.FunctionType == FunctionObjectType.ScreenChange)
		{
			MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_1760", "화면 전환 스위치 항목은 올리기가 되지 않습니다."));
			return;
		}
		// For example, moving index 3 moves the row to 2. The loop below then moves the same
		// setting from i to i - 1 in Data.FunctionSetting, so both orders stay the same.
		int num = MultiDeviceinfos.IndexOf(multiDeviceinfo);
		int num2 = num - 1;
		MultiDeviceinfos.Move(num, num2);
		for (int i = 0; i < Data.FunctionSetting.Count; i++)
		{
			if (Data.FunctionSetting[i].Equals(multiDeviceinfo.Tag))
			{
				FunctionObjectSetting item = Data.FunctionSetting[i];
				Data.FunctionSetting.RemoveAt(i);
				Data.FunctionSetting.Insert(i - 1, item);
				break;
			}
		}
		// After moving to index 0 there is nothing above, so up is turned off. Down is always
		// turned back on because the row has just left a lower position.
		if (num2 <= 0)
		{
			btnup.IsEnabled = false;
			btndown.IsEnabled = true;
		}
		else
		{
			btndown.IsEnabled = true;
		}
	}

	/// <summary>
	/// Moves the selected row down one place in both lists, with the same early returns as
	/// btnup_Click.
	/// </summary>
	private void btndown_Click(object sender, MouseButtonEventArgs e)
	{
		if (MultiDeviceinfos.Count <= 1 || txtexConditionList.SelectedItem == null || !btndown.IsEnabled)
		{
			return;
		}
		MultiDeviceinfo multiDeviceinfo = txtexConditionList.SelectedItem as MultiDeviceinfo;
		// A screen-change row cannot move down, and the message shown here is the same one the up
		// button uses.
		if (multiDeviceinfo.Tag.FunctionType == FunctionObjectType.ScreenChange)
		{
			MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_1760", "화면 전환 스위치 항목은 올리기가 되지 않습니다."));
			return;
		}
		int num = MultiDeviceinfos.IndexOf(multiDeviceinfo);
		int num2 = num + 1;
		// Stops a row from swapping with a screen-change entry at the end. For example, with 4
		// rows and the screen entry at index 3, moving index 2 to 3 is refused.
		if (MultiDeviceinfos[MultiDeviceinfos.Count - 1].Tag.FunctionType == FunctionObjectType.ScreenChange && num2 == MultiDeviceinfos.Count - 1)
		{
			return;
		}
		MultiDeviceinfos.Move(num, num2);
		for (int i = 0; i < Data.FunctionSetting.Count; i++)
		{
			if (Data.FunctionSetting[i].Equals(multiDeviceinfo.Tag))
			{
				FunctionObjectSetting item = Data.FunctionSetting[i];
				Data.FunctionSetting.RemoveAt(i);
				Data.FunctionSetting.Insert(i + 1, item);
				break;
			}
		}
		// When the row reaches the last index, down is turned off; up is turned back on in both
		// branches.
		if (num2 >= MultiDeviceinfos.Count - 1)
		{
			btndown.IsEnabled = false;
			btnup.IsEnabled = true;
		}
		else
		{
			btnup.IsEnabled = true;
		}
	}

	/// <summary>
	/// Sets up and down for the new selection. With a single row, index 0 is also the last, and the
	/// first branch wins, so down stays enabled; btndown_Click then returns because of its count
	/// check. With no selection the index is -1 and both buttons are enabled, and the move handlers
	/// then return on the null selection.
	/// </summary>
	private void txtexConditionList_SelectedCellsChanged(object sender, SelectedCellsChangedEventArgs e)
	{
		if (txtexConditionList.SelectedIndex == 0)
		{
			btnup.IsEnabled = false;
			btndown.IsEnabled = true;
		}
		else if (txtexConditionList.SelectedIndex == MultiDeviceinfos.Count - 1)
		{
			btnup.IsEnabled = true;
			btndown.IsEnabled = false;
		}
		else
		{
			btnup.IsEnabled = true;
			btndown.IsEnabled = true;
		}
	}

	/// <summary>
	/// Replaces RunMaxCounter with the numeric default of the reference entry. Null, empty or
	/// non-numeric data keeps the current value, and exceptions are swallowed. The buttons are not
	/// re-checked here, so a new limit takes effect on the next MaxAdditemCheck.
	/// </summary>
	public void SET_GRAPHICMULTISWITCH_BASE_RUNMAXCOUNTER(ReferenceStruct data)
	{
		try
		{
			if (data != null && !data.Default.IsNullOrEmpty() && data.Default.isNumber())
			{
				RunMaxCounter = data.Default.ToInteger();
			}
		}
		catch
		{
		}
	}

	/// <summary>
	/// Applies the reference entry's layout to btnbitadd through ReferenceFileFunc.LayoutControl.
	/// Null data leaves the button unchanged, and any exception is swallowed.
	/// </summary>
	public void SET_GRAPHICMULTISWITCH_BASE_BITACTION(ReferenceStruct data)
	{
		try
		{
			if (data != null)
			{
				ReferenceFileFunc.LayoutControl(btnbitadd, data);
			}
		}
		catch
		{
		}
	}

	/// <summary>
	/// Applies the reference entry's layout to btnwordadd in the same way, with the same null check
	/// and swallowed exceptions.
	/// </summary>
	public void SET_GRAPHICMULTISWITCH_BASE_WORDACTION(ReferenceStruct data)
	{
		try
		{
			if (data != null)
			{
				ReferenceFileFunc.LayoutControl(btnwordadd, data);
			}
		}
		catch
		{
		}
	}

	/// <summary>
	/// Applies the given reference entry's layout to btnscreenadd, with the same null check and
	/// swallowed exceptions.
	/// </summary>
	public void SET_GRAPHICMULTISWITCH_BASE_SPECIALACTION(ReferenceStruct data)
	{
		try
		{
			if (data != null)
			{
				ReferenceFileFunc.LayoutControl(btnscreenadd, data);
			}
		}
		catch
		{
		}
	}

	/// <summary>
	/// Applies the given reference entry's layout to btnspecialadd, with the same null check and
	/// swallowed exceptions.
	/// </summary>
	public void SET_GRAPHICMULTISWITCH_BASE_SCREENMOVE(ReferenceStruct data)
	{
		try
		{
			if (data != null)
			{
				ReferenceFileFunc.LayoutControl(btnspecialadd, data);
			}
		}
		catch
		{
		}
	}

	/// <summary>
	/// Grid row model. Only ConditionText is bound, and it raises change notification so edits show
	/// up without rebuilding the rows.
	/// </summary>
	private class MultiDeviceinfo : INotifyPropertyChanged
	{
		private string _ConditionText = "";

		/// <summary>
		/// The setting this row stands for; it is shared with Data.FunctionSetting and used to find
		/// the entry again with Equals. It is a plain field and raises no notification.
		/// </summary>
		public FunctionObjectSetting Tag = null;

		/// <summary>
		/// Every assignment raises PropertyChanged, even when the text is unchanged.
		/// </summary>
		public string ConditionText
		{
			get
			{
				return _ConditionText;
			}
			set
			{
				_ConditionText = value;
				OnPropertyChanged("ConditionText");
			}
		}

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Does nothing when no listener is attached, for example before the row is bound to the
		/// grid.
		/// </summary>
		private void OnPropertyChanged(string prop)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(prop));
		}
	}
}
