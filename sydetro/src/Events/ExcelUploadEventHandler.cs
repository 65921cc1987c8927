/*
 * Void handler signature taking the sender and an ExcelUploadEventArgs payload.
 */
namespace sydetro.Events
{
    public delegate void ExcelUploadEventHandler(object sender, ExcelUploadEventArgs e);
}
