using System.Drawing;
using Microsoft.Office.Interop.Excel;

namespace ClientSolution
{
    /// <summary>
    /// 엑셀 통합문서 (Excel COM 개체를 늦은 바인딩으로 다룬다)
    /// </summary>
    public class WorkbookManager
    {
        private dynamic App;
        private dynamic Book;
        private int SheetCount = 0;

        public WorkbookManager(Application app)
        {
            App = app;
            App.DisplayAlerts = false;
            Book = App.Workbooks.Add();
        }

        /// <summary>
        /// 시트 생성: 처음에는 새 통합문서의 첫 시트, 이후에는 맨 앞에 추가 (호출하는 쪽이 역순으로 만든다)
        /// </summary>
        public Worksheet CreateWorksheet()
        {
            dynamic Sheets = Book.Worksheets;
            dynamic Sheet = SheetCount++ == 0 ? Sheets[1] : Sheets.Add(Before: Sheets[1]);
            return (Worksheet)Sheet;
        }

        /// <summary>
        /// 모든 시트의 페이지 설정 (여백은 cm). 머리글/바닥글은 시트 이름을 받아 왼쪽, 가운데, 오른쪽 글을 돌려준다 (null 이면 쓰지 않음)
        /// </summary>
        public void SetPageSetup(XlPaperSize Size, XlPageOrientation Orientation, System.Windows.Thickness Margin, double HeaderMargin, double FooterMargin,
            System.Func<string, string[]> Header, System.Func<string, string[]> Footer)
        {
            dynamic Sheets = Book.Worksheets;
            for (int i = 1; i <= Sheets.Count; i++)
            {
                dynamic Sheet = Sheets[i];
                dynamic Setup = Sheet.PageSetup;
                Setup.PaperSize = (int)Size;
                Setup.Orientation = (int)Orientation;
                Setup.LeftMargin = App.CentimetersToPoints(Margin.Left);
                Setup.TopMargin = App.CentimetersToPoints(Margin.Top);
                Setup.RightMargin = App.CentimetersToPoints(Margin.Right);
                Setup.BottomMargin = App.CentimetersToPoints(Margin.Bottom);
                Setup.HeaderMargin = App.CentimetersToPoints(HeaderMargin);
                Setup.FooterMargin = App.CentimetersToPoints(FooterMargin);
                if (Header != null)
                {
                    string[] Texts = Header(Sheet.Name);
                    Setup.LeftHeader = Texts[0];
                    Setup.CenterHeader = Texts[1];
                    Setup.RightHeader = Texts[2];
                }
                if (Footer != null)
                {
                    string[] Texts = Footer(Sheet.Name);
                    Setup.LeftFooter = Texts[0];
                    Setup.CenterFooter = Texts[1];
                    Setup.RightFooter = Texts[2];
                }
            }
        }

        /// <summary>
        /// 저장 후 닫고, 실제 저장된 경로를 돌려준다
        /// </summary>
        public string SaveFile(string FilePath)
        {
            Book.SaveAs(FilePath);
            string SavePath = Book.FullName;
            Book.Close(false);
            App.Quit();
            return SavePath;
        }
    }

    /// <summary>
    /// 엑셀 시트 쓰기 (셀 위치는 "A1" 형식)
    /// </summary>
    public class WorksheetManager
    {
        /// <summary>글자 스타일 (비트): 보통, 굵게, 기울임, 밑줄</summary>
        public const int NORMAL = 0;
        public const int BOLD = 1;
        public const int ITALIC = 2;
        public const int UNDERLINE = 4;

        /// <summary>가운데 정렬 (xlCenter)</summary>
        public const int CENTER = -4108;

        private dynamic Sheet;

        /// <summary>
        /// 시트 이름은 엑셀 규칙에 맞춘다: 쓸 수 없는 글자 ([ ] : * ? / \) 는 빼고 31자까지
        /// </summary>
        public WorksheetManager(Worksheet sheet, string SheetName)
        {
            Sheet = sheet;
            foreach (char c in @"[]:*?/\") SheetName = SheetName.Replace(c.ToString(), "");
            Sheet.Name = SheetName.Length > 31 ? SheetName.Substring(0, 31) : SheetName;
        }

        public void InsertTextFast(string Pos, string Text)
        {
            Sheet.Range[Pos].Value2 = Text;
        }

        public void InsertText(string Pos, string Text, int Style, Color? TextColor = null)
        {
            dynamic Cell = Sheet.Range[Pos];
            Cell.Value2 = Text;
            Cell.Font.Bold = (Style & BOLD) != 0;
            Cell.Font.Italic = (Style & ITALIC) != 0;
            if ((Style & UNDERLINE) != 0) Cell.Font.Underline = 2; // xlUnderlineStyleSingle
            if (TextColor != null) Cell.Font.Color = ColorTranslator.ToOle(TextColor.Value);
        }

        public void SetAlign(string StartPos, string EndPos, int Align)
        {
            Sheet.Range[StartPos, EndPos].HorizontalAlignment = Align;
        }

        public void SetBackgroundColor(string StartPos, string EndPos, Color BackColor)
        {
            Sheet.Range[StartPos, EndPos].Interior.Color = ColorTranslator.ToOle(BackColor);
        }

        /// <summary>
        /// 범위의 모든 칸에 가는 실선 테두리
        /// </summary>
        public void SetTableBorder(string StartPos, string EndPos)
        {
            dynamic Borders = Sheet.Range[StartPos, EndPos].Borders;
            Borders.LineStyle = 1; // xlContinuous
            Borders.Weight = 2; // xlThin
        }

        /// <summary>
        /// 이미지를 범위 크기에 맞춰 넣는다
        /// </summary>
        public void InsertImage(string StartPos, string EndPos, string FilePath)
        {
            dynamic Area = Sheet.Range[StartPos, EndPos];
            Sheet.Shapes.AddPicture(FilePath, 0, -1, Area.Left, Area.Top, Area.Width, Area.Height);
        }

        public void AutoFit()
        {
            Sheet.Columns.AutoFit();
        }
    }
}
