namespace sydetro.Win.Extension
{
    /// <summary>
    /// 프린트를 위한 DataGridView 클래스 (talroRo.PrintDgv); the printing itself is DataGridViewPrinter.
    /// </summary>
    public class PrintDGV
    {
    }
}
