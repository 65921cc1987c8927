/*
 * Builds the collapsible property sections for three drawing object types: a rectangular panel, a
 * pie and a circular panel. Each method creates a PropertiGroupBox with a resource-looked-up
 * title, passes it to TabControl along with the matching DrawDataRefs entry, and appends it to
 * MainSp, so the call order sets the on-screen order. Editor controls are built lazily, only on
 * the first expand, and each method's closure keeps its own isFirstLoad flag. Every edit control's
 * EventPropertyChanged is routed to UndoListManage as an undo/redo pair of object snapshots.
 */
#pragma warning disable CS0693 // Type parameter has the same name as the type parameter from outer type

namespace ClientSolution
{
	using DevExpress.Xpf.Grid;
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Linq;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Documents;
	using System.Windows.Markup;
	using LibrarySolution;
	using System.Resources;
	using System.Runtime.Remoting.Messaging;
	using System.Security.Cryptography;
	using System.Security.Policy;
	using System.Windows.Media;
	using System.Windows.Media.Effects;
	using GraphicDrawingPannelLibrary;
	using sydetro;
	using Color = System.Windows.Media.Color;
	using Point = System.Drawing.Point;
	using Size = System.Drawing.Size;
	using Application = System.Windows.Forms.Application;
	using System.Windows.Media.Media3D;

	/// <summary>
	/// UserProperti.xaml에 대한 상호 작용 논리
	/// </summary>
	public partial class UserProperti : UserControl
	{
		#region GraphicPanelRect


		/// <summary>
		/// Adds the script section for a GraphicPanelRect. The script editor is created only on the
		/// first expand, not when the section is added.
		/// </summary>
		private void GraphicPanelRect_Script(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicPanelRect DrawData)
		{
			// The title comes from GetAppResource using a resource key plus inline text. The same
			// key is used by the pie's script section, so both show the same caption.
			PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, iasm.Module.GetAppResource("__SYS_0183", "스크립트", "", "", ""));
			// TabControl receives the DrawDataRefs entry for this object's script tab together
			// with the new group box.
			TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPANELRECT_TAB_SCRIPT), GroupBoxControl);

			// Each call gets its own flag, captured by the lambda below, so several sections can
			// be expanded independently without sharing state.
			bool isFirstLoad = true;
			GroupBoxControl.EventExpander = (isExpander) =>
			{
				// Collapsing (isExpander false) does nothing: content built earlier stays inside
				// the group box and is reused on the next expand.
				if (isExpander)
				{
					if (isFirstLoad)
					{
						// The editor is added to the group box before it is configured and loaded.
						UserProper_ScriptSetting UserProper_ScriptSetting1 = new UserProper_ScriptSetting();
						GroupBoxControl.AddUIElement(UserProper_ScriptSetting1);

						// One ReferenceStruct with IsVisble false is handed to the input-group-box
						// setter before RefControlSetting applies the entries from DrawDataRefs.
						ReferenceStruct rs = new ReferenceStruct();
						rs.IsVisble = false;

						UserProper_ScriptSetting1.SET_SCRIPT_INPUT_GROUPBOX(rs);

						// Input and output settings are each bound to their own pair of reference
						// keys, a group box key and a use key, for the target machine in PData.
						RefControlSetting.Script_Input(DrawDataRefs, PData.TargetMachine, UserProper_ScriptSetting1, ReferenceFileFunc.GRAPHICPANELRECT_SCRIPT_INPUT_GROUPBOX, ReferenceFileFunc.GRAPHICPANELRECT_SCRIPT_INPUT_USE);
						RefControlSetting.Script_Output(DrawDataRefs, PData.TargetMachine, UserProper_ScriptSetting1, ReferenceFileFunc.GRAPHICPANELRECT_SCRIPT_OUTPUT_GROUPBOX, ReferenceFileFunc.GRAPHICPANELRECT_SCRIPT_OUTPUT_USE);
						// Loading happens after the reference-based setup, so the editor is
						// already configured when it receives DrawData.Common.
						UserProper_ScriptSetting1.Load(PData, DrawData.Common);
						// The handler is attached only after Load, so it is not in place while
						// Load runs. Before is the prior Common value passed back by the editor.
						UserProper_ScriptSetting1.EventPropertyChanged = (Before) =>
						{
							// The undo state is taken from CopyHwCommStruct(DrawData), and only
							// its Common is replaced with Before. Every other field matches the
							// current object.
							GraphicPanelRect Undo = new GraphicPanelRect();
							Undo = sydetro.iasm.Convert.CopyHwCommStruct(DrawData);
							Undo.Common = Before;

							// The redo state is taken from DrawData as it stands when the event
							// fires, with Common left as the editor has it.
							GraphicPanelRect Redo = new GraphicPanelRect();
							Redo = sydetro.iasm.Convert.CopyHwCommStruct(DrawData);

							// UndoListManage receives the pair in (undo, redo) order. Every
							// section in this file calls it the same way.
							UndoListManage(Undo, Redo);
						};

						// The flag is cleared only after all setup steps have run, so any later
						// expand skips construction.
						isFirstLoad = false;
					}
				}


			};

			// The section is appended to MainSp right away, even though its contents are created
			// later on first expand.
			MainSp.Children.Add(GroupBoxControl);
		}

		/// <summary>
		/// Adds the common-effects section (shadow and blink settings) for a GraphicPanelRect.
		/// Unlike the other sections, it edits GraphicLayer.FigureEffects instead of Common.
		/// </summary>
		private void GraphicPanelRect_COMMOMEFFECT(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicPanelRect DrawData)
		{
			PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, iasm.Module.GetAppResource("__SYS_0604", "공통효과", "", "", ""));
			TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPANELRECT_TAB_COMMOMEFFECT), GroupBoxControl);

			bool isFirstLoad = true;
			GroupBoxControl.EventExpander = (isExpander) =>
			{
				if (isExpander)
				{
					if (isFirstLoad)
					{
						UserProper_CommEffectSet UserProper_CommEffectSet1 = new UserProper_CommEffectSet();
						GroupBoxControl.AddUIElement(UserProper_CommEffectSet1);

						// Eight reference keys set up the effect editor: shadow used, group box,
						// color, distance and direction, then blink group box, used and speed.
						RefControlSetting.CommonEffectSetting(DrawDataRefs, PData.TargetMachine, UserProper_CommEffectSet1, ReferenceFileFunc.GRAPHICPANELRECT_COMMEFFECT_SHADOW_USED, ReferenceFileFunc.GRAPHICPANELRECT_COMMEFFECT_SHADOW_GROUPBOX, ReferenceFileFunc.GRAPHICPANELRECT_COMMEFFECT_SHADOW_COLOR, ReferenceFileFunc.GRAPHICPANELRECT_COMMEFFECT_SHADOW_DISTANCE, ReferenceFileFunc.GRAPHICPANELRECT_COMMEFFECT_SHADOW_DIRECT, ReferenceFileFunc.GRAPHICPANELRECT_COMMEFFECT_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICPANELRECT_COMMEFFECT_BLINK_USEED, ReferenceFileFunc.GRAPHICPANELRECT_COMMEFFECT_BLINK_SPEED);
						// Load takes this.item, the figure effects and PData, in that order, and
						// nothing from Common.
						UserProper_CommEffectSet1.Load(this.item, DrawData.GraphicLayer.FigureEffects, PData);

						// Here Before is the earlier FigureEffects value, not a Common value.
						UserProper_CommEffectSet1.EventPropertyChanged = (Before) =>
						{
							GraphicPanelRect Undo = new GraphicPanelRect();
							Undo = sydetro.iasm.Convert.CopyHwCommStruct(DrawData);
							// Only GraphicLayer.FigureEffects is swapped on the undo snapshot.
							// Common and the other fields keep their current values.
							Undo.GraphicLayer.FigureEffects = Before;

							GraphicPanelRect Redo = new GraphicPanelRect();
							Redo = sydetro.iasm.Convert.CopyHwCommStruct(DrawData);

							UndoListManage(Undo, Redo);
						};

						// Clearing the flag here means the effect editor is built once per
						// section.
						isFirstLoad = false;
					}
				}
			};

			// Appended last, after the expander callback is wired.
			MainSp.Children.Add(GroupBoxControl);
		}
		#endregion

		#region GraphicPie

		/// <summary>
		/// Adds the basic section for a GraphicPie and registers it with the pie's base tab
		/// reference. The group box is appended to MainSp like the other sections.
		/// </summary>
		private void GraphicPie_Base(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicPie DrawData)
		{
			PropertiGroupBox GroupBoxControl1 = new PropertiGroupBox(ToggleStyle, iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", ""));
			TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPIE_TAB_BASE), GroupBoxControl1);
 
			bool isFirstLoad = true;
			GroupBoxControl1.EventExpander = (isExpander) =>
			{
				if (isExpander)
				{
					if (isFirstLoad)
					{
						isFirstLoad = false;
					}
				}
			};

			MainSp.Children.Add(GroupBoxControl1);
		}

		/// <summary>
		/// Adds the security (object authorization) section for a GraphicPie. It uses a
		/// common-settings editor limited to the Auth view.
		/// </summary>
		private void GraphicPie_SECURITY(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicPie DrawData)
		{
			PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, iasm.Module.GetAppResource("__SYS_0601", "보안", "", "", ""));
			TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPIE_TAB_SECURITY), GroupBoxControl);

			bool isFirstLoad = true;
			GroupBoxControl.EventExpander = (isExpander) =>
			{
				if (isExpander)
				{
					if (isFirstLoad)
					{
						// The shared common-settings control is reused for several sections. Which
						// part it shows is chosen by the views list passed to Load.
						UserProper_CommonSetting UserProper_CommonSetting_Auth = new UserProper_CommonSetting();
						GroupBoxControl.AddUIElement(UserProper_CommonSetting_Auth);

						// The same IsVisble-false ReferenceStruct goes to four no-auth setters:
						// the use-no-auth window, window ID, window ID button and no-auth group.
						// This happens before Security_Auth applies the pie's reference keys.
						ReferenceStruct rs = new ReferenceStruct();
						rs.IsVisble = false;

						UserProper_CommonSetting_Auth.SET_OBJECTAUTH_USENOAUTHWINDOW(rs);
						UserProper_CommonSetting_Auth.SET_OBJECTAUTH_NOAUTHWINDOWID(rs);
						UserProper_CommonSetting_Auth.SET_OBJECTAUTH_NOAUTHWINDOWIDBUTTON(rs);
						UserProper_CommonSetting_Auth.SET_OBJECTAUTH_NOAUTHGROUP(rs);

						// Security_Auth receives seven pie-specific keys: group box, rank,
						// only-one check, use-save-hide, and the three no-auth window keys.
						RefControlSetting.Security_Auth(DrawDataRefs, PData.TargetMachine, UserProper_CommonSetting_Auth, ReferenceFileFunc.GRAPHICPIE_OBJECTAUTH_GROUPBOX, ReferenceFileFunc.GRAPHICPIE_OBJECTAUTH_RANK, ReferenceFileFunc.GRAPHICPIE_OBJECTAUTH_ONLYONECHECK, ReferenceFileFunc.GRAPHICPIE_OBJECTAUTH_USESAVEHIDE, ReferenceFileFunc.GRAPHICPIE_OBJECTAUTH_USENOAUTHWINDOW, ReferenceFileFunc.GRAPHICPIE_OBJECTAUTH_NOAUTHWINDOWID, ReferenceFileFunc.GRAPHICPIE_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);

						// The list holds a single view, Auth, so only the authorization part of
						// the control is loaded.
						UserProper_CommonSetting_Auth.Load(PData, DrawData.Common, new List<UserProper_CommonSetting.CommonSettingViews>() { UserProper_CommonSetting.CommonSettingViews.Auth });
						// Undo is the current pie with Common replaced by Before, and redo is the
						// current pie. Both are built when the event fires, so any number of edits
						// each add their own pair.
						UserProper_CommonSetting_Auth.EventPropertyChanged = (Before) =>
						{
							GraphicPie Undo = new GraphicPie();
							Undo = sydetro.iasm.Convert.CopyHwCommStruct(DrawData);
							Undo.Common = Before;

							GraphicPie Redo = new GraphicPie();
							Redo = sydetro.iasm.Convert.CopyHwCommStruct(DrawData);

							UndoListManage(Undo, Redo);
						};

						isFirstLoad = false;
					}
				}
			};

			MainSp.Children.Add(GroupBoxControl);
		}

		/// <summary>
		/// Adds the interlock section for a GraphicPie. Its display condition is edited through a
		/// common-settings control loaded with the Visble view.
		/// </summary>
		private void GraphicPie_INTERLOCK(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicPie DrawData)
		{
			PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, iasm.Module.GetAppResource("__SYS_0602", "인터락", "", "", ""));
			TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPIE_TAB_INTERLOCK), GroupBoxControl);

			bool isFirstLoad = true;
			GroupBoxControl.EventExpander = (isExpander) =>
			{
				if (isExpander)
				{
					if (isFirstLoad)
					{
						UserProper_CommonSetting UserProper_CommonSetting_Visible = new UserProper_CommonSetting();
						GroupBoxControl.AddUIElement(UserProper_CommonSetting_Visible);

						// The display keys cover the group box, use condition, transfer type, bit
						// number and area number.
						RefControlSetting.interLock_Display(DrawDataRefs, PData.TargetMachine, UserProper_CommonSetting_Visible, ReferenceFileFunc.GRAPHICPIE_INTERLOCK_DISPLAY_GROUPBOX, ReferenceFileFunc.GRAPHICPIE_INTERLOCK_DISPLAY_USECONDITION, ReferenceFileFunc.GRAPHICPIE_INTERLOCK_DISPLAY_TRANSTYPE, ReferenceFileFunc.GRAPHICPIE_INTERLOCK_DISPLAY_BITNUMBER, ReferenceFileFunc.GRAPHICPIE_INTERLOCK_DISPLAY_AREANUMBER);
						// WordAreaDefaultData is set to a new AddressExtend before Load, so it is
						// already assigned when loading starts.
						UserProper_CommonSetting_Visible.WordAreaDefaultData = new AddressExtend();

						// Only the Visble view is requested, so the same control type shows the
						// interlock display settings here instead of authorization.
						UserProper_CommonSetting_Visible.Load(PData, DrawData.Common, new List<UserProper_CommonSetting.CommonSettingViews>() { UserProper_CommonSetting.CommonSettingViews.Visble });
						// The undo/redo pair replaces Common, the same way as the security
						// section.
						UserProper_CommonSetting_Visible.EventPropertyChanged = (Before) =>
						{
							GraphicPie Undo = new GraphicPie();
							Undo = sydetro.iasm.Convert.CopyHwCommStruct(DrawData);
							Undo.Common = Before;

							GraphicPie Redo = new GraphicPie();
							Redo = sydetro.iasm.Convert.CopyHwCommStruct(DrawData);

							UndoListManage(Undo, Redo);
						};

						isFirstLoad = false;
					}
				}
			};

			MainSp.Children.Add(GroupBoxControl);
		}

		/// <summary>
		/// Adds the offset section for a GraphicPie, using the common-settings control limited to
		/// the Offset view.
		/// </summary>
		private void GraphicPie_OFFSET(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicPie DrawData)
		{
			PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, iasm.Module.GetAppResource("__SYS_0603", "옵셋", "", "", ""));
			TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPIE_TAB_OFFSET), GroupBoxControl);

			bool isFirstLoad = true;
			GroupBoxControl.EventExpander = (isExpander) =>
			{
				if (isExpander)
				{
					if (isFirstLoad)
					{
						UserProper_CommonSetting UserProper_CommonSetting_Offset = new UserProper_CommonSetting();
						GroupBoxControl.AddUIElement(UserProper_CommonSetting_Offset);

						// Offset_Setting uses only two keys, the group box and the use-offset
						// flag.
						RefControlSetting.Offset_Setting(DrawDataRefs, PData.TargetMachine, UserProper_CommonSetting_Offset, ReferenceFileFunc.GRAPHICPIE_OFFSET_GROUPBOX, ReferenceFileFunc.GRAPHICPIE_OFFSET_USEOFFSET);

						// The Offset view is loaded from the pie's Common, so edits here also go
						// back through Common in the undo handler.
						UserProper_CommonSetting_Offset.Load(PData, DrawData.Common, new List<UserProper_CommonSetting.CommonSettingViews>() { UserProper_CommonSetting.CommonSettingViews.Offset });
						UserProper_CommonSetting_Offset.EventPropertyChanged = (Before) =>
						{
							GraphicPie Undo = new GraphicPie();
							Undo = sydetro.iasm.Convert.CopyHwCommStruct(DrawData);
							Undo.Common = Before;

							GraphicPie Redo = new GraphicPie();
							Redo = sydetro.iasm.Convert.CopyHwCommStruct(DrawData);

							UndoListManage(Undo, Redo);
						};

						isFirstLoad = false;
					}
				}
			};

			MainSp.Children.Add(GroupBoxControl);
		}

		/// <summary>
		/// Adds the script section for a GraphicPie. It follows the same steps as the
		/// panel-rectangle version but uses the pie's reference keys.
		/// </summary>
		private void GraphicPie_Script(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicPie DrawData)
		{
			PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, iasm.Module.GetAppResource("__SYS_0183", "스크립트", "", "", ""));
			TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPIE_TAB_SCRIPT), GroupBoxControl);

			bool isFirstLoad = true;
			GroupBoxControl.EventExpander = (isExpander) =>
			{
				if (isExpander)
				{
					if (isFirstLoad)
					{
						UserProper_ScriptSetting UserProper_ScriptSetting1 = new UserProper_ScriptSetting();
						GroupBoxControl.AddUIElement(UserProper_ScriptSetting1);

						ReferenceStruct rs = new ReferenceStruct();
						rs.IsVisble = false;

						UserProper_ScriptSetting1.SET_SCRIPT_INPUT_GROUPBOX(rs);

						// Script input and output are set up from the GRAPHICPIE keys, after the
						// input group box has been given the IsVisble-false ReferenceStruct.
						RefControlSetting.Script_Input(DrawDataRefs, PData.TargetMachine, UserProper_ScriptSetting1, ReferenceFileFunc.GRAPHICPIE_SCRIPT_INPUT_GROUPBOX, ReferenceFileFunc.GRAPHICPIE_SCRIPT_INPUT_USE);
						RefControlSetting.Script_Output(DrawDataRefs, PData.TargetMachine, UserProper_ScriptSetting1, ReferenceFileFunc.GRAPHICPIE_SCRIPT_OUTPUT_GROUPBOX, ReferenceFileFunc.GRAPHICPIE_SCRIPT_OUTPUT_USE);

						// Load follows both RefControlSetting calls, keeping the set-up-then-load
						// order used throughout this file.
						UserProper_ScriptSetting1.Load(PData, DrawData.Common);
						UserProper_ScriptSetting1.EventPropertyChanged = (Before) =>
						{
							GraphicPie Undo = new GraphicPie();
							Undo = sydetro.iasm.Convert.CopyHwCommStruct(DrawData);
							Undo.Common = Before;

							GraphicPie Redo = new GraphicPie();
							Redo = sydetro.iasm.Convert.CopyHwCommStruct(DrawData);

							UndoListManage(Undo, Redo);
						};

						isFirstLoad = false;
					}
				}
			};

			MainSp.Children.Add(GroupBoxControl);
		}

		/// <summary>
		/// Adds the common-effects section for a GraphicPie, mirroring the panel-rectangle version
		/// with the pie's reference keys.
		/// </summary>
		private void GraphicPie_COMMOMEFFECT(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicPie DrawData)
		{
			PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, iasm.Module.GetAppResource("__SYS_0604", "공통효과", "", "", ""));
			TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPIE_TAB_COMMOMEFFECT), GroupBoxControl);

			bool isFirstLoad = true;
			GroupBoxControl.EventExpander = (isExpander) =>
			{
				if (isExpander)
				{
					if (isFirstLoad)
					{
						UserProper_CommEffectSet UserProper_CommEffectSet1 = new UserProper_CommEffectSet();
						GroupBoxControl.AddUIElement(UserProper_CommEffectSet1);

						RefControlSetting.CommonEffectSetting(DrawDataRefs, PData.TargetMachine, UserProper_CommEffectSet1, ReferenceFileFunc.GRAPHICPIE_COMMEFFECT_SHADOW_USED, ReferenceFileFunc.GRAPHICPIE_COMMEFFECT_SHADOW_GROUPBOX, ReferenceFileFunc.GRAPHICPIE_COMMEFFECT_SHADOW_COLOR, ReferenceFileFunc.GRAPHICPIE_COMMEFFECT_SHADOW_DISTANCE, ReferenceFileFunc.GRAPHICPIE_COMMEFFECT_SHADOW_DIRECT, ReferenceFileFunc.GRAPHICPIE_COMMEFFECT_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICPIE_COMMEFFECT_BLINK_USEED, ReferenceFileFunc.GRAPHICPIE_COMMEFFECT_BLINK_SPEED);
						// Loads the pie's FigureEffects together with this.item and PData.
						UserProper_CommEffectSet1.Load(this.item, DrawData.GraphicLayer.FigureEffects, PData);

						UserProper_CommEffectSet1.EventPropertyChanged = (Before) =>
						{
							GraphicPie Undo = new GraphicPie();
							Undo = sydetro.iasm.Convert.CopyHwCommStruct(DrawData);
							// Only the effects layer is swapped on the undo snapshot, so undoing
							// an effect edit leaves Common unchanged.
							Undo.GraphicLayer.FigureEffects = Before;

							GraphicPie Redo = new GraphicPie();
							Redo = sydetro.iasm.Convert.CopyHwCommStruct(DrawData);

							UndoListManage(Undo, Redo);
						};

						isFirstLoad = false;
					}
				}
			};

			MainSp.Children.Add(GroupBoxControl);
		}
		#endregion

		#region GraphicPanelCircle

		/// <summary>
		/// Adds the basic section for a GraphicPanelCircle, registering it with the circle's base
		/// tab reference before appending it to MainSp.
		/// </summary>
		private void GraphicPanelCircle_Base(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicPanelCircle DrawData)
		{
			PropertiGroupBox GroupBoxControl1 = new PropertiGroupBox(ToggleStyle, iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", ""));
			TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPANELCIRCLE_TAB_BASE), GroupBoxControl1);

			bool isFirstLoad = true;
			GroupBoxControl1.EventExpander = (isExpander) =>
			{
				if (isExpander)
				{
					if (isFirstLoad)
					{
						isFirstLoad = false;
					}
				}
			};

			MainSp.Children.Add(GroupBoxControl1);
		}

		/// <summary>
		/// Adds the security section for a GraphicPanelCircle, using the same steps as
		/// GraphicPie_SECURITY but with the GRAPHICPANELCIRCLE keys.
		/// </summary>
		private void GraphicPanelCircle_SECURITY(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicPanelCircle DrawData)
		{
			PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, iasm.Module.GetAppResource("__SYS_0601", "보안", "", "", ""));
			TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPANELCIRCLE_TAB_SECURITY), GroupBoxControl);

			bool isFirstLoad = true;
			GroupBoxControl.EventExpander = (isExpander) =>
			{
				if (isExpander)
				{
					if (isFirstLoad)
					{
						UserProper_CommonSetting UserProper_CommonSetting_Auth = new UserProper_CommonSetting();
						GroupBoxControl.AddUIElement(UserProper_CommonSetting_Auth);

						ReferenceStruct rs = new ReferenceStruct();
						rs.IsVisble = false;

						UserProper_CommonSetting_Auth.SET_OBJECTAUTH_USENOAUTHWINDOW(rs);
						UserProper_CommonSetting_Auth.SET_OBJECTAUTH_NOAUTHWINDOWID(rs);
						UserProper_CommonSetting_Auth.SET_OBJECTAUTH_NOAUTHWINDOWIDBUTTON(rs);
						UserProper_CommonSetting_Auth.SET_OBJECTAUTH_NOAUTHGROUP(rs);

						RefControlSetting.Security_Auth(DrawDataRefs, PData.TargetMachine, UserProper_CommonSetting_Auth, ReferenceFileFunc.GRAPHICPANELCIRCLE_OBJECTAUTH_GROUPBOX, ReferenceFileFunc.GRAPHICPANELCIRCLE_OBJECTAUTH_RANK, ReferenceFileFunc.GRAPHICPANELCIRCLE_OBJECTAUTH_ONLYONECHECK, ReferenceFileFunc.GRAPHICPANELCIRCLE_OBJECTAUTH_USESAVEHIDE, ReferenceFileFunc.GRAPHICPANELCIRCLE_OBJECTAUTH_USENOAUTHWINDOW, ReferenceFileFunc.GRAPHICPANELCIRCLE_OBJECTAUTH_NOAUTHWINDOWID, ReferenceFileFunc.GRAPHICPANELCIRCLE_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);

						// Only the Auth view is loaded from the circle's Common.
						UserProper_CommonSetting_Auth.Load(PData, DrawData.Common, new List<UserProper_CommonSetting.CommonSettingViews>() { UserProper_CommonSetting.CommonSettingViews.Auth });
						UserProper_CommonSetting_Auth.EventPropertyChanged = (Before) =>
						{
							GraphicPanelCircle Undo = new GraphicPanelCircle();
							Undo = sydetro.iasm.Convert.CopyHwCommStruct(DrawData);
							Undo.Common = Before;

							GraphicPanelCircle Redo = new GraphicPanelCircle();
							Redo = sydetro.iasm.Convert.CopyHwCommStruct(DrawData);

							UndoListManage(Undo, Redo);
						};

						isFirstLoad = false;
					}
				}
			};

			MainSp.Children.Add(GroupBoxControl);
		}

		/// <summary>
		/// Adds the interlock section for a GraphicPanelCircle, using the same setup order as the
		/// pie version.
		/// </summary>
		private void GraphicPanelCircle_INTERLOCK(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicPanelCircle DrawData)
		{
			PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, iasm.Module.GetAppResource("__SYS_0602", "인터락", "", "", ""));
			TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPANELCIRCLE_TAB_INTERLOCK), GroupBoxControl);

			bool isFirstLoad = true;
			GroupBoxControl.EventExpander = (isExpander) =>
			{
				if (isExpander)
				{
					if (isFirstLoad)
					{
						UserProper_CommonSetting UserProper_CommonSetting_Visible = new UserProper_CommonSetting();
						GroupBoxControl.AddUIElement(UserProper_CommonSetting_Visible);

						RefControlSetting.interLock_Display(DrawDataRefs, PData.TargetMachine, UserProper_CommonSetting_Visible, ReferenceFileFunc.GRAPHICPANELCIRCLE_INTERLOCK_DISPLAY_GROUPBOX, ReferenceFileFunc.GRAPHICPANELCIRCLE_INTERLOCK_DISPLAY_USECONDITION, ReferenceFileFunc.GRAPHICPANELCIRCLE_INTERLOCK_DISPLAY_TRANSTYPE, ReferenceFileFunc.GRAPHICPANELCIRCLE_INTERLOCK_DISPLAY_BITNUMBER, ReferenceFileFunc.GRAPHICPANELCIRCLE_INTERLOCK_DISPLAY_AREANUMBER);
						// As in the pie version, a new AddressExtend default is assigned before
						// Load.
						UserProper_CommonSetting_Visible.WordAreaDefaultData = new AddressExtend();

						UserProper_CommonSetting_Visible.Load(PData, DrawData.Common, new List<UserProper_CommonSetting.CommonSettingViews>() { UserProper_CommonSetting.CommonSettingViews.Visble });
						UserProper_CommonSetting_Visible.EventPropertyChanged = (Before) =>
						{
							GraphicPanelCircle Undo = new GraphicPanelCircle();
							Undo = sydetro.iasm.Convert.CopyHwCommStruct(DrawData);
							Undo.Common = Before;

							GraphicPanelCircle Redo = new GraphicPanelCircle();
							Redo = sydetro.iasm.Convert.CopyHwCommStruct(DrawData);

							UndoListManage(Undo, Redo);
						};

						isFirstLoad = false;
					}
				}
			};

			MainSp.Children.Add(GroupBoxControl);
		}

		/// <summary>
		/// Adds the offset section for a GraphicPanelCircle, bound to the circle's offset group box
		/// and use-offset keys.
		/// </summary>
		private void GraphicPanelCircle_OFFSET(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicPanelCircle DrawData)
		{
			PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, iasm.Module.GetAppResource("__SYS_0603", "옵셋", "", "", ""));
			TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPANELCIRCLE_TAB_OFFSET), GroupBoxControl);

			bool isFirstLoad = true;
			GroupBoxControl.EventExpander = (isExpander) =>
			{
				if (isExpander)
				{
					if (isFirstLoad)
					{
						UserProper_CommonSetting UserProper_CommonSetting_Offset = new UserProper_CommonSetting();
						GroupBoxControl.AddUIElement(UserProper_CommonSetting_Offset);

						RefControlSetting.Offset_Setting(DrawDataRefs, PData.TargetMachine, UserProper_CommonSetting_Offset, ReferenceFileFunc.GRAPHICPANELCIRCLE_OFFSET_GROUPBOX, ReferenceFileFunc.GRAPHICPANELCIRCLE_OFFSET_USEOFFSET);

						// The Offset view is loaded from Common, and edits go back as undo/redo
						// snapshots of the whole GraphicPanelCircle.
						UserProper_CommonSetting_Offset.Load(PData, DrawData.Common, new List<UserProper_CommonSetting.CommonSettingViews>() { UserProper_CommonSetting.CommonSettingViews.Offset });
						UserProper_CommonSetting_Offset.EventPropertyChanged = (Before) =>
						{
							GraphicPanelCircle Undo = new GraphicPanelCircle();
							Undo = sydetro.iasm.Convert.CopyHwCommStruct(DrawData);
							Undo.Common = Before;

							GraphicPanelCircle Redo = new GraphicPanelCircle();
							Redo = sydetro.iasm.Convert.CopyHwCommStruct(DrawData);

							UndoListManage(Undo, Redo);
						};

						isFirstLoad = false;
					}
				}
			};

			// This section is appended after the circle's earlier sections, so the order in which
			// these methods are called sets the on-screen order.
			MainSp.Children.Add(GroupBoxControl);
		}
		#endregion


	}

}
