/*
 * Declares the draw entry for custom items with an empty body, so a call draws nothing and reports
 * no geometry.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using System.Windows;
using System.Data.SqlClient;
using System.Windows.Media;
using System.ServiceProcess;
using System.Collections.Specialized;
using sydetro.Type;
using Size = System.Windows.Size;
using Rectangle = System.Drawing.Rectangle;
using Image = System.Windows.Controls.Image;
using Point = System.Drawing.Point;
using System.Windows.Shapes;
using Color = System.Drawing.Color;
using Style = System.Windows.Style;
using Brush = System.Windows.Media.Brush;
using Microsoft.Win32;
using System.ServiceModel;
using System.Deployment.Application;
using static System.Collections.Specialized.BitVector32;
using System.ServiceModel.Configuration;
using System.IO.Ports;

using System.Runtime.Remoting.Contexts;
using System.Runtime.CompilerServices;
using System.Windows.Controls.Primitives;
using System.Security.Cryptography;
using Microsoft.Win32.SafeHandles;


namespace sydetro.Type
{
    public static partial class System_Drawing
    {
        /// <summary>
        /// Takes the same four arguments as the other item draw methods in this partial class.
        /// Because the body is empty, the paint state, the item and the geometry callback are all
        /// left untouched.
        /// </summary>
        public static void BD_DrawCustomDraw(ItemPaintArgs paint, Rect DrawArea, BD_DrawCustom item, BDEditorData Data)
        {
        }
    }
}
