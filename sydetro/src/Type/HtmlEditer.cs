/*
 * Enums for font weight, debug confirm dialogs and HTML editor modes.
 */
using System;


namespace sydetro.Type {
    public enum FontWeightType {
        Bold = 0,
        Regular = 1,
        Thin = 2,
        /// <summary>
        /// Normal aliases Regular (1), while Bold is 0 and so is the default.
        /// </summary>
        Normal = Regular
    }
    
    public enum HtmlDebuConfirmMode {
        None = 1,
        YesNo = 2,
        Confirm = 3,
        OK = 4,
        View = 5
    }

    public enum HtmlEditMode {
        InputMode = 1,
        ViewMode = 2,
        Edit = 3,
        /// <summary>
        /// ViewerOnly aliases ViewMode (2), and 4 has no member.
        /// </summary>
        ViewerOnly = ViewMode,
        WysiwygEditing = 5
    }

    public enum HtmlEditorMode
    {
        AppWebHtmlEditor = 1,
        OfflineHtmlEditor = 2,
        EditBox = 3,
        BrEditor = 4,
        Fredck = 5,
        PlainTextBox = 6
    }


}
