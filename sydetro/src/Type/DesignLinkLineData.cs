/*
 * Connects two DesignItemData items through the LineShape drawn between them, with a Pen for its
 * border and a free Tag object.
 */
using Microsoft.VisualBasic.PowerPacks;
using System.Drawing;
using System;
using System.Windows.Forms;


namespace sydetro.Type
{
public class DesignLinkLineData
{
	public LineShape LineControl = null;
	public DesignItemData LinkControl1 = null;
	public DesignItemData LinkControl2 = null;
	public Pen Border;
	public object Tag;
}
}
