/*
 * Builds a header bar from its constructor arguments: an optional background image, a title and a
 * description with their colors, a menu icon on the left or right, and the horizontal position of
 * the text block spbox.
 */
using sydetro.Type;
using sydetro.Wpf;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace sydetro.Wpf.Tool.UI
{
    /// <summary>
    /// HeaderTop.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class HeaderTop : UserControl
    {
        public HeaderTop(string Title, Brush TitleColor,
            string Desc, Brush DescColor,
            string BackGroundImagePath, string MenuIconPath,
            HeaderImageDirect ImageDirect, HorizontalAlignment HeaderAlign)
        {
            InitializeComponent();

            // Images are loaded only when the file exists, with IgnoreImageCache passed to the
            // loader so the file is read again.
            if (iasm.File.FileExist(BackGroundImagePath))
                main.Background = ixsaFen.Picture.ImageBrushToPath(BackGroundImagePath, BitmapCreateOptions.IgnoreImageCache);

            tbtitle.Text = Title;
            tbtitle.Foreground = TitleColor;
            tbdesc.Text = Desc;
            tbdesc.Foreground = DescColor;

            // The image on the other side is shrunk to zero size. For any other ImageDirect value,
            // both images keep their layout sizes and no icon is loaded.
            if (ImageDirect == HeaderImageDirect.Left)
            {
                if (iasm.File.FileExist(MenuIconPath))
                    Imgleft.Source = ixsaFen.Picture.ImageBrushToPath(MenuIconPath, BitmapCreateOptions.IgnoreImageCache).ImageSource;
                imgright.Height = imgright.Width = 0;
            }
            else if (ImageDirect == HeaderImageDirect.Right)
            {
                if (iasm.File.FileExist(MenuIconPath))
                    imgright.Source = ixsaFen.Picture.ImageBrushToPath(MenuIconPath, BitmapCreateOptions.IgnoreImageCache).ImageSource;
                Imgleft.Height = Imgleft.Width = 0;
            }
            // Stretch is placed like Center, while Left and Right add a 10 pixel gap on that edge.
            switch (HeaderAlign)
            {
                case HorizontalAlignment.Center:
                    this.spbox.HorizontalAlignment = HorizontalAlignment.Center;
                    break;
                case HorizontalAlignment.Left:
                    this.spbox.HorizontalAlignment = HorizontalAlignment.Left;
                    this.spbox.Margin = new Thickness(10, 0, 0, 0);
                    break;
                case HorizontalAlignment.Right:
                    this.spbox.HorizontalAlignment = HorizontalAlignment.Right;
                    this.spbox.Margin = new Thickness(0, 0, 10, 0);
                    break;
                case HorizontalAlignment.Stretch:
                    this.spbox.HorizontalAlignment = HorizontalAlignment.Center;
                    break;
            }
        }
    }


}
