/*
 * Adds ListView and ListViewItem extensions. The export, debug and logging calls pass the control
 * straight to iasm.Convert, the check helpers walk Items setting Checked, and SetResource
 * localizes column headers. SetResource has two modes, chosen by the language that iasm.Module
 * reports. With a language set and grid resources present, it reads header text and widths for
 * each column index. With no language set, a super user gets the current headers and widths
 * written once as an XML template, keyed the same way.
 */
using System;
using System.Windows.Forms;
namespace sydetro
{
    public static class ExtensionListView
    {
        /// <summary>
        /// ListView의 출력형태 텍스트로 변환
        /// </summary>
        /// <param name="listData"></param>
        /// <param name="OnlyChecked"></param>
        public static System.IO.StringWriter ToCSV(this ListView listData,bool OnlyChecked=false)
        {
            return iasm.Convert.ToCSV(listData,OnlyChecked);
        }
        public static System.IO.StringWriter ToDebug(this ListView listData)
        {
            return iasm.Convert.ToDebug(listData);
        }
        public static void ToLogFile(this ListView view, string FileName)
        {
            iasm.Convert.ToLogFile(view, FileName);
        }
        public static void ToLogFile(this ListView view, string FileName,string FileDesc, System.Windows.Forms.ColumnHeader FlexibleHeader)
        {
            iasm.Convert.ToLogFile(view, FileName, FileDesc, FlexibleHeader);
        }
        public static void ToLogFile(this ListViewItem nn, string FileName)
        {
            iasm.Convert.ToLogFile(nn, FileName);
        }
        public static void ToLogFile(this ListViewItem nn, string FileName, string FileDesc, System.Windows.Forms.ColumnHeader FlexibleHeader)
        {
            iasm.Convert.ToLogFile(nn, FileName, FileDesc, FlexibleHeader);
        }
        public static string ToStringDebug(this ListViewItem nn,bool VisibleCheck = false)
        {
            return iasm.Convert.ToStringDebug(nn, VisibleCheck);
        }
        /// <summary>
        /// 리스트 뷰의 Item들 모두 체크 처리
        /// </summary>
        /// <param name="lv"></param>
        public static void CheckAll(this System.Windows.Forms.ListView lv)
        {
            for (int i = 0; i < lv.Items.Count; i++)
            {
                lv.Items[i].Checked = true;
            }
        }
        /// <summary>
        /// 리스트 뷰의 Item들 모두 체크 취소처리
        /// </summary>
        /// <param name="lv"></param>
        public static void CheckNotAll(this System.Windows.Forms.ListView lv)
        {
            for (int i = 0; i < lv.Items.Count; i++)
            {
                lv.Items[i].Checked = false;
            }
        }
        public static void SetResource(this ListView dgr, string ProgramID, string AppID, bool isSuperUser)
        {
            // Lookup keys replace each dot with this marker. The saved XML template keeps plain
            // dots instead.
            string UnderbarChange = "__dot__";
            string isLang = iasm.Module.GetLanguage();
            string FormName = "FrmName";
            string dgrName = dgr.Name;
            // When FindForm yields no form, the exception is swallowed and the placeholder name
            // stays, so keys can still be built.
            try
            {
                FormName = dgr.FindForm().Name;
            }
            catch
            {

            }
            if (iasm.Module.HaveGridResource() && isLang != "")
            {
                for (int i = 0; i < dgr.Columns.Count; i++)
                {
                    ColumnHeader ch = dgr.Columns[i];
                    // Keys follow column position, not column name. For example, form FrmMain,
                    // list lvData and column 2 give FrmMain.lvData.Columns.2, looked up as
                    // FrmMain__dot__lvData__dot__Columns__dot__2. Reordering columns changes which
                    // entry each column receives.
                    string search1 = FormName + "." + dgrName + ".Columns." + i.ToString();
                    string search2 = iasm.Module.GetGridResource(search1.Replace(".", UnderbarChange));
                    // A value starting with @ names another resource key, and only one level is
                    // followed. For example, @Common is replaced by whatever is stored under
                    // Common.
                    if (search2.Left(1) == "@") search2 = iasm.Module.GetGridResource(search2.Substring(1));
                    // An empty result keeps the designer text.
                    if (search2 != "" && search2 != ch.Text)
                        ch.Text = search2;
                    search2 = iasm.Module.GetGridResource(search1.Replace(".", UnderbarChange) + "_Width");
                    // Width text is parsed with ToInteger, and an empty entry keeps the current
                    // width.
                    if (search2 != "" && ch.Width != search2.ToInteger())
                        ch.Width = search2.ToInteger();
                }
            }
            // The template is written only for a super user when no language is active.
            if (isSuperUser && isLang == "")
            {
                string PathName = iasm.ComputerInfo.GetVELRANIAPath() + @"GridLanguage\" + ProgramID + @"\" + AppID + @"\";
                iasm.File.CreateDirectory(PathName);
                string SaveFileName = FormName + "_" + dgrName + "_List.xml";
                if (isLang != "") SaveFileName = FormName + "_" + dgrName + "_List" + isLang + ".xml";
                // An existing template is never overwritten, so hand edits to it survive later
                // runs.
                if (iasm.File.FileExist(PathName + SaveFileName, true) == false)
                {
                    Type.GridLangData gridCol = new Type.GridLangData();
                    for (int i = 0; i < dgr.Columns.Count; i++)
                    {
                        ColumnHeader ch = dgr.Columns[i];
                        string search1 = FormName + "." + dgrName + ".Columns." + i.ToString();
                        // Each column is saved under the same index-based key that the lookup
                        // above builds, with dots left in, plus a matching _Width entry.
                        gridCol.Set(search1, ch.Text);
                        gridCol.Set(search1 + "_Width", ch.Width.ToString());
                    }
                    iasm.Xml.SaveXML(PathName + SaveFileName, gridCol);
                }
            }
        }
    }
}
