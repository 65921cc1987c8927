/*
 * Enums for erase shapes, side selection and how a form is shown as a dialog.
 */
using System;

namespace sydetro.Type {
    public enum EraseShapeType {
        Circle = 0,
        Rect = 1,
        /// <summary>
        /// Ellipse aliases Circle, so both are 0.
        /// </summary>
        Ellipse = Circle
    }
    public enum FourSideTypes {
        Side1 = 0,
        Side2 = 1,
        Side3 = 2,
        Side4 = 3,
        SideYTop = 4,
        SideYBottom = 5,
        SideXRight = 6,
        SideXLeft = 7,
        /// <summary>
        /// None is 8, coming after the eight side members numbered 0 to 7.
        /// </summary>
        None = 8
    }
    public enum FrmShowDialogFlag {
        NoDialog = 0,
        Show = 1,
        DialogOffMessage_MDI = 2,
        dialogCompulsionDownload = 3,
        showDialog = 4
    }
}
