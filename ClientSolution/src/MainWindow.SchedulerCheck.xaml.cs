/*
 * Validates every item of a scheduler during manual project validation and reports each problem it
 * finds to the window's error list. For each item it first checks the trigger addresses chosen by
 * the logging type, then requires at least one run action and checks the address or script
 * reference of each run. Address checks go through AddressFunc.InvaildCheckAddressDataString,
 * which returns a result text and signals failure through a ref flag. Each failure sets
 * e.ValidateError and adds an ErrorItem tagged with the scheduler type and the project. The
 * scheduler itself is only read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Markup;
using DevExpress.Xpf.Ribbon;
using sydetro;
using sydetro.Type;
using LibrarySolution;

namespace ClientSolution
{
	public partial class MainWindow : DXRibbonWindow, INotifyPropertyChanged, IComponentConnector, IStyleConnector
	{
		/// <summary>
		/// Only ever raises e.ValidateError to true and never resets it, so a value already set by
		/// the caller is kept; the caller sees the outcome through that flag together with the
		/// errors added via AddError.
		/// </summary>
		private void SchedulerValidDataCheck(ProjectData project, HwCommStruct target, ref COMMDEFINE.ManualValidatingArgs e)
		{
			// The cast goes through object, so a target that is not a Scheduler throws
			// InvalidCastException here instead of returning quietly.
			Scheduler scheduler = (Scheduler)(object)target;
			// Stored as the "Type" tag of every error item, so code handling the error list can
			// tell that an entry came from the scheduler check.
			string type = "scheduler";
			// An empty scheduler has nothing to check and leaves e untouched.
			if (((List<SchedulerItem>)scheduler.Items).Count == 0)
			{
				return;
			}
			foreach (SchedulerItem item in (List<SchedulerItem>)scheduler.Items)
			{
				// Declared per item and passed by reference to each address check of that item;
				// each branch reads it right after its own call and reports only when it comes
				// back true.
				bool isInvalid = false;
				// Holds the text returned by the latest address check, which is appended at the
				// end of the error message for that check.
				string checkResult = "";
				// Only the Device and Condition logging types carry trigger addresses; any other
				// type adds no error here and goes straight to the run checks.
				switch (item.Conditions.LoggingType)
				{
				case LoggingConditionType.Device:
					// A device-triggered item is checked against its single trigger device
					// address.
					checkResult = AddressFunc.InvaildCheckAddressDataString(project, item.Conditions.Device.Device, ref isInvalid);
					if (isInvalid)
					{
						e.ValidateError = true;
						StringBuilder message = new StringBuilder();
						message.Append("[");
						// The resource text for key __SYS_0552 is fetched with its fallback and
						// the item index is inserted at position 0, so for index 3 the text starts
						// with "3" followed by that resource text; the same prefix opens every
						// message in this method.
						message.Append(sydetro.iasm.Module.GetAppResource("__SYS_0552", "\ubc88", "", "", "").Insert(0, item.Index.ToString()));
						message.Append(" ");
						message.Append(sydetro.iasm.Module.GetAppResource("__SYS_0374", "스케줄러"));
						message.Append("]");
						message.Append(" - ");
						message.Append(" [ ");
						message.Append(sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본"));
						message.Append(" ] ");
						message.Append(sydetro.iasm.Module.GetAppResource("__SYS_0200", "주기(디바이스)"));
						message.Append(" : ");
						message.Append(checkResult);
						// The item index as a string becomes the error's key and "Validate" its
						// source; the project tag lets the entry be traced back to the project
						// that was checked.
						ErrorItem errorItem = AddError(ErrorType.Error, item.Index.ToString(), "", message.ToString(), "Validate");
						errorItem.SetTag("Type", type);
						errorItem.SetTag("project", project);
					}
					break;
				case LoggingConditionType.Condition:
					// Only Bit and Word conditions are checked; any other condition type adds no
					// error.
					switch (item.Conditions.Condition.ConditionType)
					{
					case LoggingDeviceType.Bit:
						// A bit condition is checked against its bit device address, and the
						// message names the device without an operand label.
						checkResult = AddressFunc.InvaildCheckAddressDataString(project, item.Conditions.Condition.BitDevice, ref isInvalid);
						if (isInvalid)
						{
							e.ValidateError = true;
							StringBuilder message = new StringBuilder();
							message.Append("[");
							message.Append(sydetro.iasm.Module.GetAppResource("__SYS_0552", "\ubc88", "", "", "").Insert(0, item.Index.ToString()));
							message.Append(" ");
							message.Append(sydetro.iasm.Module.GetAppResource("__SYS_0374", "스케줄러"));
							message.Append("]");
							message.Append(" - ");
							message.Append(" [ ");
							message.Append(sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본"));
							message.Append(" ] ");
							message.Append(sydetro.iasm.Module.GetAppResource("__SYS_0201", "디바이스"));
							message.Append(" : ");
							message.Append(checkResult);
							ErrorItem errorItem = AddError(ErrorType.Error, item.Index.ToString(), "", message.ToString(), "Validate");
							errorItem.SetTag("Type", type);
							errorItem.SetTag("project", project);
						}
						break;
					case LoggingDeviceType.Word:
						// The compared value is checked only when it is present and given as an
						// address; a null value or one of another value type is skipped because
						// there is no device to resolve.
						if (item.Conditions.Condition.WordDevice.MiddleValue != null && item.Conditions.Condition.WordDevice.MiddleValue.ValueType == NumberValueType.DECIMAL_ADDRESS)
						{
							checkResult = AddressFunc.InvaildCheckAddressDataString(project, item.Conditions.Condition.WordDevice.MiddleValue.ValueAddress, ref isInvalid);
							if (isInvalid)
							{
								e.ValidateError = true;
								StringBuilder message = new StringBuilder();
								message.Append("[");
								message.Append(sydetro.iasm.Module.GetAppResource("__SYS_0552", "\ubc88", "", "", "").Insert(0, item.Index.ToString()));
								message.Append(" ");
								message.Append(sydetro.iasm.Module.GetAppResource("__SYS_0374", "스케줄러"));
								message.Append("]");
								message.Append(" - ");
								message.Append(" [ ");
								message.Append(sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본"));
								message.Append(" ] ");
								message.Append(sydetro.iasm.Module.GetAppResource("__SYS_0201", "디바이스"));
								message.Append(" : ");
								// Each word operand uses its own resource key (__SYS_0643,
								// __SYS_0642, __SYS_0644), so the message says which operand
								// failed.
								message.Append(sydetro.iasm.Module.GetAppResource("__SYS_0643", "조건 - 워드디바이스 - 피연산자B 디바이스"));
								message.Append(" - ");
								message.Append(checkResult);
								ErrorItem errorItem = AddError(ErrorType.Error, item.Index.ToString(), "", message.ToString(), "Validate");
								errorItem.SetTag("Type", type);
								errorItem.SetTag("project", project);
							}
						}
						// The range is optional; when present, its start and end are each checked
						// on their own with the same address-only rule as the compared value, so
						// one item can produce two separate errors here.
						if (item.Conditions.Condition.WordDevice.NumberArea != null)
						{
							if (item.Conditions.Condition.WordDevice.NumberArea.StartValue != null && item.Conditions.Condition.WordDevice.NumberArea.StartValue.ValueType == NumberValueType.DECIMAL_ADDRESS)
							{
								checkResult = AddressFunc.InvaildCheckAddressDataString(project, item.Conditions.Condition.WordDevice.NumberArea.StartValue.ValueAddress, ref isInvalid);
								if (isInvalid)
								{
									e.ValidateError = true;
									StringBuilder message = new StringBuilder();
									message.Append("[");
									message.Append(sydetro.iasm.Module.GetAppResource("__SYS_0552", "\ubc88", "", "", "").Insert(0, item.Index.ToString()));
									message.Append(" ");
									message.Append(sydetro.iasm.Module.GetAppResource("__SYS_0374", "스케줄러"));
									message.Append("]");
									message.Append(" - ");
									message.Append(" [ ");
									message.Append(sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본"));
									message.Append(" ] ");
									message.Append(sydetro.iasm.Module.GetAppResource("__SYS_0201", "디바이스"));
									message.Append(" : ");
									message.Append(sydetro.iasm.Module.GetAppResource("__SYS_0642", "조건 - 워드디바이스 - 피연산자A 디바이스"));
									message.Append(" - ");
									message.Append(checkResult);
									ErrorItem errorItem = AddError(ErrorType.Error, item.Index.ToString(), "", message.ToString(), "Validate");
									errorItem.SetTag("Type", type);
									errorItem.SetTag("project", project);
								}
							}
							if (item.Conditions.Condition.WordDevice.NumberArea.EndValue != null && item.Conditions.Condition.WordDevice.NumberArea.EndValue.ValueType == NumberValueType.DECIMAL_ADDRESS)
							{
								checkResult = AddressFunc.InvaildCheckAddressDataString(project, item.Conditions.Condition.WordDevice.NumberArea.EndValue.ValueAddress, ref isInvalid);
								if (isInvalid)
								{
									e.ValidateError = true;
									StringBuilder message = new StringBuilder();
									message.Append("[");
									message.Append(sydetro.iasm.Module.GetAppResource("__SYS_0552", "\ubc88", "", "", "").Insert(0, item.Index.ToString()));
									message.Append(" ");
									message.Append(sydetro.iasm.Module.GetAppResource("__SYS_0374", "스케줄러"));
									message.Append("]");
									message.Append(" - ");
									message.Append(" [ ");
									message.Append(sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본"));
									message.Append(" ] ");
									message.Append(sydetro.iasm.Module.GetAppResource("__SYS_0201", "디바이스"));
									message.Append(" : ");
									message.Append(sydetro.iasm.Module.GetAppResource("__SYS_0644", "조건 - 워드디바이스 - 피연산자C 디바이스"));
									message.Append(" - ");
									message.Append(checkResult);
									ErrorItem errorItem = AddError(ErrorType.Error, item.Index.ToString(), "", message.ToString(), "Validate");
									errorItem.SetTag("Type", type);
									errorItem.SetTag("project", project);
								}
							}
						}
						break;
					}
					break;
				}
				// An item with no run actions gets exactly one error, and continue skips its run
				// checks since there is nothing to iterate.
				if (((List<SchedulerRun>)item.Runinfos).Count == 0)
				{
					e.ValidateError = true;
					StringBuilder message = new StringBuilder();
					message.Append("[");
					message.Append(sydetro.iasm.Module.GetAppResource("__SYS_0552", "\ubc88", "", "", "").Insert(0, item.Index.ToString()));
					message.Append(" ");
					message.Append(sydetro.iasm.Module.GetAppResource("__SYS_0374", "스케줄러"));
					message.Append("]");
					message.Append(" - ");
					message.Append(" [ ");
					message.Append(sydetro.iasm.Module.GetAppResource("__SYS_0902", "동작"));
					message.Append(" ] ");
					message.Append(sydetro.iasm.Module.GetAppResource("__SYS_3025", "추가된 동작이 없습니다."));
					ErrorItem errorItem = AddError(ErrorType.Error, item.Index.ToString(), "", message.ToString(), "Validate");
					errorItem.SetTag("Type", type);
					errorItem.SetTag("project", project);
					continue;
				}
				// Walks the runs with an explicit enumerator inside using, which behaves like
				// foreach over the list and disposes the enumerator when the loop ends.
				using (List<SchedulerRun>.Enumerator runEnumerator = ((List<SchedulerRun>)item.Runinfos).GetEnumerator())
				{
					while (runEnumerator.MoveNext())
					{
						SchedulerRun runInfo = runEnumerator.Current;
						// Run types other than the bit, word and script kinds below add no error.
						switch (runInfo.RunType)
						{
						// The three bit actions check the same BitAddress and differ only in the
						// resource key that names the action in the message.
						case SchedulerRunType.BitON:
							checkResult = AddressFunc.InvaildCheckAddressDataString(project, runInfo.BitAddress, ref isInvalid);
							if (isInvalid)
							{
								e.ValidateError = true;
								StringBuilder message = new StringBuilder();
								message.Append("[");
								message.Append(sydetro.iasm.Module.GetAppResource("__SYS_0552", "\ubc88", "", "", "").Insert(0, item.Index.ToString()));
								message.Append(" ");
								message.Append(sydetro.iasm.Module.GetAppResource("__SYS_0374", "스케줄러"));
								message.Append("]");
								message.Append(" - ");
								message.Append(sydetro.iasm.Module.GetAppResource("__SYS_0645", "[동작] 비트ON"));
								message.Append(" : ");
								message.Append(checkResult);
								ErrorItem errorItem = AddError(ErrorType.Error, item.Index.ToString(), "", message.ToString(), "Validate");
								errorItem.SetTag("Type", type);
								errorItem.SetTag("project", project);
							}
							break;
						case SchedulerRunType.Bitoff:
							checkResult = AddressFunc.InvaildCheckAddressDataString(project, runInfo.BitAddress, ref isInvalid);
							if (isInvalid)
							{
								e.ValidateError = true;
								StringBuilder message = new StringBuilder();
								message.Append("[");
								message.Append(sydetro.iasm.Module.GetAppResource("__SYS_0552", "\ubc88", "", "", "").Insert(0, item.Index.ToString()));
								message.Append(" ");
								message.Append(sydetro.iasm.Module.GetAppResource("__SYS_0374", "스케줄러"));
								message.Append("]");
								message.Append(" - ");
								message.Append(sydetro.iasm.Module.GetAppResource("__SYS_0646", "[동작] 비트OFF"));
								message.Append(" : ");
								message.Append(checkResult);
								ErrorItem errorItem = AddError(ErrorType.Error, item.Index.ToString(), "", message.ToString(), "Validate");
								errorItem.SetTag("Type", type);
								errorItem.SetTag("project", project);
							}
							break;
						case SchedulerRunType.Bitreverse:
							checkResult = AddressFunc.InvaildCheckAddressDataString(project, runInfo.BitAddress, ref isInvalid);
							if (isInvalid)
							{
								e.ValidateError = true;
								StringBuilder message = new StringBuilder();
								message.Append("[");
								message.Append(sydetro.iasm.Module.GetAppResource("__SYS_0552", "\ubc88", "", "", "").Insert(0, item.Index.ToString()));
								message.Append(" ");
								message.Append(sydetro.iasm.Module.GetAppResource("__SYS_0374", "스케줄러"));
								message.Append("]");
								message.Append(" - ");
								message.Append(sydetro.iasm.Module.GetAppResource("__SYS_0647", "[동작] 비트반전"));
								message.Append(" : ");
								message.Append(checkResult);
								ErrorItem errorItem = AddError(ErrorType.Error, item.Index.ToString(), "", message.ToString(), "Validate");
								errorItem.SetTag("Type", type);
								errorItem.SetTag("project", project);
							}
							break;
						case SchedulerRunType.Word:
							// The target word address is always checked first, whatever the
							// function type; the source value checks below can add a second error
							// for the same run.
							checkResult = AddressFunc.InvaildCheckAddressDataString(project, runInfo.WordAddress.NumberAddress.Address, ref isInvalid);
							if (isInvalid)
							{
								e.ValidateError = true;
								StringBuilder message = new StringBuilder();
								message.Append("[");
								message.Append(sydetro.iasm.Module.GetAppResource("__SYS_0552", "\ubc88", "", "", "").Insert(0, item.Index.ToString()));
								message.Append(" ");
								message.Append(sydetro.iasm.Module.GetAppResource("__SYS_0374", "스케줄러"));
								message.Append("]");
								message.Append(" - ");
								message.Append(sydetro.iasm.Module.GetAppResource("__SYS_0648", "[동작] 워드 - 기본디바이스"));
								message.Append(" : ");
								message.Append(checkResult);
								ErrorItem errorItem = AddError(ErrorType.Error, item.Index.ToString(), "", message.ToString(), "Validate");
								errorItem.SetTag("Type", type);
								errorItem.SetTag("project", project);
							}
							// For NONE, CONSTANT and CONTIGUOUS the source value is checked only
							// when it is an address; a value of any other type has no device to
							// resolve and is skipped.
							if (runInfo.WordAddress.FuntionType == WordFunctionType.NONE || runInfo.WordAddress.FuntionType == WordFunctionType.CONSTANT || runInfo.WordAddress.FuntionType == WordFunctionType.CONTIGUOUS)
							{
								if (runInfo.WordAddress.NumberValue.ValueType == NumberValueType.DECIMAL_ADDRESS)
								{
									checkResult = AddressFunc.InvaildCheckAddressDataString(project, runInfo.WordAddress.NumberValue.ValueAddress, ref isInvalid);
									if (isInvalid)
									{
										e.ValidateError = true;
										StringBuilder message = new StringBuilder();
										message.Append("[");
										message.Append(sydetro.iasm.Module.GetAppResource("__SYS_0552", "\ubc88", "", "", "").Insert(0, item.Index.ToString()));
										message.Append(" ");
										message.Append(sydetro.iasm.Module.GetAppResource("__SYS_0374", "스케줄러"));
										message.Append("]");
										message.Append(" - ");
										message.Append(sydetro.iasm.Module.GetAppResource("__SYS_0649", "[동작] 워드"));
										message.Append(" : ");
										message.Append(checkResult);
										ErrorItem errorItem = AddError(ErrorType.Error, item.Index.ToString(), "", message.ToString(), "Validate");
										errorItem.SetTag("Type", type);
										errorItem.SetTag("project", project);
									}
								}
							}
							else if (runInfo.WordAddress.FuntionType == WordFunctionType.Script)
							{
								// A script id of 0 is reported as a missing script, and the return
								// ends the whole method, so the remaining runs of this item and
								// all later items are not checked in this pass.
								if (runInfo.WordAddress.ScriptID == 0)
								{
									e.ValidateError = true;
									StringBuilder message = new StringBuilder();
									message.Append("[");
									message.Append(sydetro.iasm.Module.GetAppResource("__SYS_0552", "\ubc88", "", "", "").Insert(0, item.Index.ToString()));
									message.Append(" ");
									message.Append(sydetro.iasm.Module.GetAppResource("__SYS_0374", "스케줄러"));
									message.Append("]");
									message.Append(" - ");
									message.Append(sydetro.iasm.Module.GetAppResource("__SYS_0649", "[동작] 워드"));
									message.Append(" : ");
									message.Append(sydetro.iasm.Module.GetAppResource("__SYS_0781", "스크립트가 존재 하지 않습니다."));
									ErrorItem errorItem = AddError(ErrorType.Error, item.Index.ToString(), "", message.ToString(), "Validate");
									errorItem.SetTag("Type", type);
									errorItem.SetTag("project", project);
									return;
								}
								// When the project has scripts the id must match one of them; when
								// it has none, any nonzero id is reported, and both cases use the
								// same missing-script message.
								if (((List<ScriptData>)project.AllScript.Items).Count != 0)
								{
									// The lambda captures runInfo, which is declared inside the
									// loop, so each lookup compares against the ScriptID of the
									// run being checked.
									if (!((List<ScriptData>)project.AllScript.Items).Exists((ScriptData data) => data.ScriptID == runInfo.WordAddress.ScriptID))
									{
										e.ValidateError = true;
										StringBuilder message = new StringBuilder();
										message.Append("[");
										message.Append(sydetro.iasm.Module.GetAppResource("__SYS_0552", "\ubc88", "", "", "").Insert(0, item.Index.ToString()));
										message.Append(" ");
										message.Append(sydetro.iasm.Module.GetAppResource("__SYS_0374", "스케줄러"));
										message.Append("]");
										message.Append(" - ");
										message.Append(sydetro.iasm.Module.GetAppResource("__SYS_0649", "[동작] 워드"));
										message.Append(" : ");
										message.Append(sydetro.iasm.Module.GetAppResource("__SYS_0781", "스크립트가 존재 하지 않습니다."));
										ErrorItem errorItem = AddError(ErrorType.Error, item.Index.ToString(), "", message.ToString(), "Validate");
										errorItem.SetTag("Type", type);
										errorItem.SetTag("project", project);
									}
								}
								else
								{
									e.ValidateError = true;
									StringBuilder message = new StringBuilder();
									message.Append("[");
									message.Append(sydetro.iasm.Module.GetAppResource("__SYS_0552", "\ubc88", "", "", "").Insert(0, item.Index.ToString()));
									message.Append(" ");
									message.Append(sydetro.iasm.Module.GetAppResource("__SYS_0374", "스케줄러"));
									message.Append("]");
									message.Append(" - ");
									message.Append(sydetro.iasm.Module.GetAppResource("__SYS_0649", "[동작] 워드"));
									message.Append(" : ");
									message.Append(sydetro.iasm.Module.GetAppResource("__SYS_0781", "스크립트가 존재 하지 않습니다."));
									ErrorItem errorItem = AddError(ErrorType.Error, item.Index.ToString(), "", message.ToString(), "Validate");
									errorItem.SetTag("Type", type);
									errorItem.SetTag("project", project);
								}
							}
							break;
						case SchedulerRunType.Script:
							// Exists returns false on an empty script list, so a script run in a
							// project without scripts is always reported; unlike the word script
							// case there is no separate check for a key of 0 and the method goes
							// on to the next run.
							if (!((List<ScriptData>)project.AllScript.Items).Exists((ScriptData data) => data.ScriptID == runInfo.ScriptKey))
							{
								e.ValidateError = true;
								StringBuilder message = new StringBuilder();
								message.Append("[");
								message.Append(sydetro.iasm.Module.GetAppResource("__SYS_0552", "\ubc88", "", "", "").Insert(0, item.Index.ToString()));
								message.Append(" ");
								message.Append(sydetro.iasm.Module.GetAppResource("__SYS_0374", "스케줄러"));
								message.Append("]");
								message.Append(" - ");
								message.Append(sydetro.iasm.Module.GetAppResource("__SYS_1032", "[동작] 스크립트"));
								message.Append(" : ");
								message.Append(sydetro.iasm.Module.GetAppResource("__SYS_0781", "스크립트가 존재 하지 않습니다."));
								ErrorItem errorItem = AddError(ErrorType.Error, item.Index.ToString(), "", message.ToString(), "Validate");
								errorItem.SetTag("Type", type);
								errorItem.SetTag("project", project);
							}
							break;
						}
					}
				}
			}
		}
	}
}
