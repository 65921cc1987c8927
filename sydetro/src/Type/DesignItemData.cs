/*
 * Holds a design item's floating-point location and size with the Control shown for it, if any.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace sydetro.Type
{
public class DesignItemData
{
	public PointF Location;
	public SizeF Size ;
	public Control ctl = null;
}
}
