/*
 * Gives DataGridView columns a lookup by data property, a one-call setup that also assigns display
 * order, and localized header text and widths. SetColumn returns the next display index, so a
 * caller can chain calls to lay out visible columns one after another. SetResource reads headers
 * and widths from iasm.Module grid resources keyed by form, grid and column name. For a super user
 * with no language set, it writes the current headers and widths to an XML file instead.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Binary;

using System.IO;
using System.Xml;
using System.Collections.Concurrent;
using System.Management;
namespace sydetro
{
	public static class ExtensionGridView
	{
		/// <summary>
		/// Matches on DataPropertyName rather than the column Name, ignoring case and surrounding
		/// spaces; returns null if no column matches.
		/// </summary>
		public static DataGridViewColumn GetColumn(this DataGridView dgr, string field)
		{
			field = field.ToTrimLower();
			DataGridViewColumn retVal = null;
			for (int i = 0; i < dgr.Columns.Count; i++)
			{
				if (dgr.Columns[i].DataPropertyName.ToTrimLower() == field)
				{
					retVal = dgr.Columns[i];
					break;
				}
			}

			return retVal;
		}
		/// <summary>
		/// Returns the display index for the next column. A null column returns dindex unchanged,
		/// and hidden columns take no slot. For example, a visible column at 3 returns 4, and a
		/// hidden one returns 3.
		/// </summary>
		public static int SetColumn(this DataGridViewColumn col, string text, int Width, bool visible, int dindex)
		{
			int retVal = dindex;
			if (col == null) return dindex;
			col.HeaderText = text;
			col.Width = Width;
			col.Visible = visible;
			if (col.Visible)
			{
				col.DisplayIndex = dindex;
				dindex++;
			}
			return dindex;
		}
		public static int SetColumn(this DataGridViewColumn col, string text, int Width, DataGridViewContentAlignment align, bool visible, int dindex)
		{
			int retVal = dindex;
			if (col == null) return dindex;
			col.HeaderText = text;
			col.Width = Width;
			col.Visible = visible;
			col.HeaderCell.Style.Alignment = align;
			col.DefaultCellStyle.Alignment = align;
			if (col.Visible)
			{
				col.DisplayIndex = dindex;
				dindex++;
			}
			return dindex;
		}
		public static void SetResource(this DataGridView dgr, string ProgramID, string AppID, bool isSuperUser)
		{
			string _dot = "__dot__";
			string Lang = iasm.Module.GetLanguage();
			string frmName = "FrmName";
			string dgrName = dgr.Name;
			try
			{
				// If the grid is not yet on a form, the lookup throws, and the placeholder name
				// "FrmName" stays in the resource keys.
				frmName = dgr.FindForm().Name;
			}
			catch
			{
			}
			if (iasm.Module.HaveGridResource() && Lang != "")
			{
				for (int i = 0; i < dgr.Columns.Count; i++)
				{
					DataGridViewColumn col = dgr.Columns[i];
					string DataView = frmName + "." + dgrName + ".Columns." + col.Name;
					// The key is built as "form.grid.Columns.column" with every dot replaced by
					// "__dot__".
					string text = iasm.Module.GetGridResource(DataView.Replace(".", _dot));

					// A value that starts with "@" is treated as a second key, and its resource
					// replaces the header text.
					if (text.Left(1) == "@") text = iasm.Module.GetGridResource(text.Substring(1)); //@로 시작하면 변환
					if (text != "")
					{
						if (col.HeaderText != text) col.HeaderText = text;
					}
					// The width uses the same key with "_Width" appended; an empty value leaves
					// the width as it is.
					text = iasm.Module.GetGridResource(DataView.Replace(".", _dot) + "_Width");
					if (text != "")
					{
						if (col.Width != text.ToInteger()) col.Width = text.ToInteger();
					}
				}
			}
			// Only when no language is set does a super user get the current layout saved. The
			// file is written once and never overwritten while it exists.
			if (isSuperUser && Lang == "")
			{
				string path = iasm.ComputerInfo.GetVELRANIAPath() + "GridLanguage\\" + ProgramID + "\\" + AppID + "\\";
				iasm.File.CreateDirectory(path);

				string fileName = frmName + "_" + dgrName + "_List.xml";
				if (Lang != "") fileName = frmName + "_" + dgrName + "_List" + Lang + ".xml";
				if (iasm.File.FileExist(path + fileName, true) == false)
				{
					sydetro.Type.GridLangData gridData = new Type.GridLangData();
					for (int i = 0; i < dgr.Columns.Count; i++)
					{
						DataGridViewColumn col = dgr.Columns[i];
						string DataView = frmName + "." + dgrName + ".Columns." + col.Name;
						gridData.Set(DataView, col.HeaderText);
						gridData.Set(DataView + "_Width", col.Width.ToString());
					}
					iasm.Xml.SaveXML(path + fileName, gridData);
				}
			}
		}
	}
}
