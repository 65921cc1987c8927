// Stand-in for Microsoft.Office.Interop.Excel: the paper size and orientation enums (Excel's
// numbers) and the Application and Worksheet interface names. No COM object and no Excel
// stand behind them: the program checks for Excel's ProgID before it creates one.
namespace Microsoft.Office.Interop.Excel
{
    public enum XlPaperSize
    {
        xlPaperLetter = 1,
        xlPaperLegal = 5,
        xlPaperStatement = 6,
        xlPaperExecutive = 7,
        xlPaperA4 = 9,
        xlPaperA5 = 11,
        xlPaperB5 = 13,
        xlPaperEnvelope10 = 20,
        xlPaperEnvelopeDL = 27,
        xlPaperEnvelopeC5 = 28,
        xlPaperEnvelopeB5 = 34,
        xlPaperEnvelopeMonarch = 37,
        xlPaperUser = 256,
    }

    public enum XlPageOrientation
    {
        xlPortrait = 1,
        xlLandscape = 2,
    }

    public interface Application { }
    public interface Worksheet { }
}
