namespace System.Drawing.Printing
{
    /// <summary>
    /// PrintDocument of the DataListViewer print (printDocument), with a Tag like a control's.
    /// </summary>
    public class PrintDocumentEx : PrintDocument
    {
        /// <summary>
        /// Data of the print job, read back in the print events.
        /// </summary>
        public object Tag { get; set; }
    }
}
