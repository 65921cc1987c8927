/*
 * A Border subclass with an empty constructor, adding no behavior.
 */
using System.Windows;

using System.Windows.Controls;



namespace GarphicDrawingPannelLibrary

{
    public class PannelBorder : Border

    {

        public PannelBorder()

        {



        }

    }

}
