/*
 * Void handler signature taking the sender and an ImageInfoChangeEventArgs payload.
 */
namespace sydetro.Events
{
    public delegate void ImageInfoChangeEventHandler(object sender, ImageInfoChangeEventArgs e);
}
