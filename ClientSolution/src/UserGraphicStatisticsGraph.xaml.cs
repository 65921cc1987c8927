/*
 * Property editor for a statistics graph object. Load stores the graph object, the project data
 * and the reference map, then wires each editor control so that a user edit writes into the object
 * and raises EventPropertyChanged with it. The area count editor keeps Valueinfo as long as
 * AreaCount, adding default fill entries or trimming from the end, and InitAreas then rebuilds the
 * fill editor with one labelled fill per entry. The SET_ methods apply reference entries to
 * control layout. Load hands GraphTypeListData and Area_AreaCount to their controls, so a later
 * reassignment of either field reaches the control only when Load runs again.
 */
using sydetro;
using sydetro.Type;
using sydetro.Wpf.Tool.UI;
using LibrarySolution;

using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;

namespace ClientSolution
{
	/// <summary>
	/// UserGraphicStatisticsGraph.xaml의 상호 작용 논리
	/// </summary>
	public partial class UserGraphicStatisticsGraph : UserControl
	{
		MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;
		/// <summary>
		/// Prefix for the area labels in InitAreas, looked up by resource key with a built-in
		/// default, so the first two areas are labelled prefix plus "1" and prefix plus "2".
		/// </summary>
		string Text_Number = iasm.Module.GetAppResource("__SYS_1732", "분할", "", "", "");

		LibrarySolution.GraphicStatisticsGraph Data;
		public Action<LibrarySolution.GraphicStatisticsGraph> EventPropertyChanged = null;
		/// <summary>
		/// Passes the same Data instance that the handlers just modified, not a copy.
		/// </summary>
		void FireEventPropertyChanged() { if (EventPropertyChanged != null) EventPropertyChanged(Data); }

		ProjectData PData;
		SortedList<string, ReferenceStruct> DrawDataRefs;


		/// <summary>
		/// Name/value list built from the StatisticsGraphType enum.
		/// SET_GRAPHICSTATISTICSGRAPH_GRAPHTYPE may rewrite it through a ref argument.
		/// </summary>
		List<NameValue> GraphTypeListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(LibrarySolution.StatisticsGraphType));

		/// <summary>
		/// Handed to the area count editor as its NumberArea. SET_GRAPHICSTATISTICSGRAPH_AREACOUNT
		/// may replace it.
		/// </summary>
		double[] Area_AreaCount = new double[] { 2, 4 };

		public UserGraphicStatisticsGraph()
		{
			this.InitializeComponent();
		}



		/// <summary>
		/// Builds one new Valueinfo entry whose Background is set up from PData and the same
		/// reference keys the fill editor uses. It is called only when the area count grows.
		/// </summary>
		private GraphicStatisticsValueinfo InitFillSetting()
		{
			GraphicStatisticsValueinfo fv = new GraphicStatisticsValueinfo();
			fv.Background = new FillSetting();
			PropertySetFunc.Init_FillSetting(PData, fv.Background,
					DrawDataRefs,
					ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_GROUPBOX,
					ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_TYPE,
					ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_SOLIDFILL,
					ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_GRADIENT,
					ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_PATTERN,
					ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_PATTERNFORECOLOR,
					ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_PATTERNBACKCOLOR,
					ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_DEFAULTLIBRARY,
					ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_IMAGEIMAGESTRECH,
					ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_VECTORIMAGESTRECH,
					ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_DEFAULTLIBESTRECH,
					ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_PROJECTFIND,
					ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_FIND,
					ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_VECTOR_PROJECTFIND,
					ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_VECTOR_FIND,
					ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_GIF_PROJECTFIND,
					ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_GIF_FIND,
					ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_GIF_EDIT,
					ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_DEFALUTLIB,
					ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_PART_PROJECTFIND,
					ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_PART_FIND,
					ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_BASESHAPEFRAMECOLOR,
					ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_BASESHAPEFLATECOLOR,
					ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_BASESHAPETYPE,
					ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_MASK_GROUPBOX,
					ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_MASK_TYPE,
					ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_MASK_PATTERN,
					ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_BLINK_GROUPBOX,
					ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_BLINK_USEED,
					ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_BLINK_SPEED
					);
			return fv;
		}


		/// <summary>
		/// The three fields are stored first because every handler and InitAreas read them.
		/// </summary>
		public void Load(ProjectData m_PData, LibrarySolution.GraphicStatisticsGraph m_Data, SortedList<string, ReferenceStruct> m_DrawDataRefs)
		{
			this.Data = m_Data;
			this.PData = m_PData;
			this.DrawDataRefs = m_DrawDataRefs;

			// 그래프타입
			{
				txtexGraphType.ListData = this.GraphTypeListData;
				txtexGraphType.EventTextChanged = (e) =>
				{
					// Edits that arrive before the control is loaded are dropped. This also covers
					// the Text assignment below, if setting Text raises the event.
					if (!IsLoaded) return;
					// The editor text holds the enum's integer code, not its name.
					Data.GraphType = (StatisticsGraphType)e.Text.ToInteger();
					this.FireEventPropertyChanged();
				};
				// The handler is attached before the initial Text is set, so the IsLoaded guard is
				// what keeps this assignment from writing back.
				txtexGraphType.Text = Data.GraphType.ToInteger().ToString();
			}

			// 테두리 사용
			{
				txtexborderthickness.EventTextChanged = (e) =>
				 {
					 if (!IsLoaded) return;
					 Data.AreaUseBorder = e.Text.ToBool();
					 this.FireEventPropertyChanged();
				 };
				txtexborderthickness.Text = Data.AreaUseBorder.ToString();
			}

			// 테두리 색상
			{
				UIControlFunc.SETColorSelectedMode(txtexborder, PData);
				txtexborder.EventTextChanged = (e) =>
				{
					if (!IsLoaded) return;
					Data.AreaBorderColor = e.Text.ToStringARGBToColor();

					this.FireEventPropertyChanged();
				};
				txtexborder.Text = this.Data.AreaBorderColor.ToSystemColorTransMediaColor();
			}



			// 면적갯수
			{
				txtexAreaCount.NumberArea = Area_AreaCount; // 레퍼런스 파일로부터 가져옴.
				txtexAreaCount.EventTextChanged = (e) => // 세부 설정
				{
					if (!IsLoaded)
						return;

					string txt = e.Text.Trim();
					string patt = @"^(\d+)$";
					// Empty, negative or non-digit text, such as "abc" or "-2", falls back to 3
					// areas.
					if ((string.IsNullOrEmpty(txt) || txt.StartsWith("-")) || !Regex.IsMatch(txt, patt))
					{
						txt = "3";
					}

					// Digits-only text can still be larger than a byte. For example "300" passes
					// the pattern, so such text also falls back to 3 areas.
					byte value;
					if (!byte.TryParse(txt, out value)) value = 3;
					// When the count is unchanged the list is left alone, but InitAreas still runs
					// below.
					if (value != Data.AreaCount)
					{
						Data.AreaCount = value;

						// The list is resized to match the new value rather than the old
						// AreaCount. For example, with 2 entries and a value of 4, diff is 2 and
						// two default fills are added. A value of 2 with 4 entries removes the
						// last two. "0" passes the pattern and empties the list.
						int diff = value - Data.Valueinfo.Count;
						if (diff > 0)
						{
							for (int i = 0; i < Math.Abs(diff); i++)
								Data.Valueinfo.Add(InitFillSetting());
						}
						else
						{
							for (int i = 0; i < Math.Abs(diff); i++)
								Data.Valueinfo.RemoveAt(Data.Valueinfo.Count - 1);
						}
					}

					// Rebuilds the fill editor so that its entries and labels follow the resized
					// list.
					InitAreas();

					this.FireEventPropertyChanged();
				};
				txtexAreaCount.Text = Data.AreaCount.ToString();
			}

			// Initial build of the fill editor for the loaded object.
			InitAreas();
		}

		/// <summary>
		/// Collects each area's Background and a 1-based label in the same order, so fills[k] and
		/// names[k] describe the same area. The method then configures userfill from the reference
		/// entries and loads them. It reads Data, PData and DrawDataRefs, so it needs Load to have
		/// run first.
		/// </summary>
		void InitAreas()
		{
			HwCommList<FillSetting> fills = new HwCommList<FillSetting>();
			HwCommList<string> names = new HwCommList<string>();
			int i = 1;
			foreach (var item in Data.Valueinfo)
			{
				fills.Add(item.Background);
				names.Add(Text_Number + i.ToString());
				i++;
			}

			RefControlSetting.FillSetting(DrawDataRefs, PData.TargetMachine, userfill,
				ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_GROUPBOX,
				ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_TYPE,
				ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_SOLIDFILL,
				ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_GRADIENT,
				ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_PATTERN,
				ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_PATTERNFORECOLOR,
				ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_PATTERNBACKCOLOR,
				ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_DEFAULTLIBRARY,
				ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_IMAGEIMAGESTRECH,
				ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_VECTORIMAGESTRECH,
				ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_DEFAULTLIBESTRECH,
				ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_PROJECTFIND,
				ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_FIND,
				ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_VECTOR_PROJECTFIND,
				ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_VECTOR_FIND,
				ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_GIF_PROJECTFIND,
				ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_GIF_FIND,
				ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_GIF_EDIT,
				ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_DEFALUTLIB,
				ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_PART_PROJECTFIND,
				ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_PART_FIND,
				ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_BASESHAPEFRAMECOLOR,
				ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_BASESHAPEFLATECOLOR,
				ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_BASESHAPETYPE,
				ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_MASK_GROUPBOX,
				ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_MASK_TYPE,
				ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_MASK_PATTERN,
				ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_BLINK_GROUPBOX,
				ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_BLINK_USEED,
				ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_BLINK_SPEED);
			// Plain assignment replaces any earlier handler, so repeated calls to InitAreas do not
			// stack handlers.
			userfill.EventPropertyChanged = (e) =>
			{
				if (!IsLoaded) return;
				this.FireEventPropertyChanged();
			};
			userfill.SpecialFillMode(new List<LibrarySolution.FillMode>() { FillMode.Gradient , FillMode.Pattern, FillMode.ANIMATED, FillMode.DefaultLibrary, FillMode.IMAGE });
			// Must follow the configuration calls above so that the editor loads with the
			// reference layout and the restricted mode list already applied.
			userfill.LoadArray(PData, fills, names.ToArray());
		}

		#region Ref파일 설정
		/// <summary>
		/// Each setter below ignores a null entry and swallows any exception, so a bad reference
		/// entry leaves its control as it was.
		/// </summary>
		public void SET_GRAPHICSTATISTICSGRAPH_GRAPHTYPE(ReferenceStruct data)
		{
			try
			{
				if (data == null) return;
				// Passed by ref, so the field may be replaced. If that happens after Load,
				// txtexGraphType keeps the list it was given.
				ReferenceFileFunc.RefTrans_Enum(data, ref this.GraphTypeListData);

				ReferenceFileFunc.LayoutControl(txtexGraphType, data);
			}
			catch (Exception e)
			{
			}
		}
		public void SET_GRAPHICSTATISTICSGRAPH_AREACOUNT(ReferenceStruct data)
		{
			try
			{
				if (data == null) return;
				// Replaces the field with the range derived from the entry, using the current
				// array as the fallback input. Load copies the field into
				// txtexAreaCount.NumberArea, so this must run before Load to take effect.
				this.Area_AreaCount = ReferenceFileFunc.RefTarns_Range(data, this.Area_AreaCount);
				ReferenceFileFunc.LayoutControl(txtexAreaCount, data);
			}
			catch (Exception e)
			{
			}
		}
		public void SET_GRAPHICSTATISTICSGRAPH_AREAUSEBORDER(ReferenceStruct data)
		{
			try
			{
				if (data == null) return;
				ReferenceFileFunc.LayoutControl(txtexborderthickness, data);
			}
			catch (Exception e)
			{
			}
		}
		public void SET_GRAPHICSTATISTICSGRAPH_AREABORDERCOLOR(ReferenceStruct data)
		{
			try
			{
				if (data == null) return;
				ReferenceFileFunc.LayoutControl(txtexborder, data);
			}
			catch (Exception e)
			{
			}
		}
		#endregion
	}
}
