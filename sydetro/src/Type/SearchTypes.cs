/*
 * Declares enums for BD data search modes, web search engine choice, the parts of a selection, and
 * the kinds of item in a file selector.
 */
using System;

namespace sydetro.Type
{
    public enum SearchBdDataTypes
    {
        PointData = 0,
        RangeData = 1,
        CursorPosition = 2,
        CursorValue = 3
    }

    public enum SearchEngine
    {
        Google = 0,
        Naver = 1,
        Daum = 2,
        Yahoo = 3,
        Nate = 4,
        Bing = 5,
        Zum = 6,
        Msn = 7
    }

    public enum SelectedTypes
    {
        Start = 0,
        End = 1,
        Area = 2
    }

    public enum SelectorFileType
    {
        Parent = 0,
        Folder = 1,
        File = 2,
        /// <summary>
        /// ParentFolder is another name for Parent (0), which is also the enum's default value.
        /// </summary>
        ParentFolder = Parent
    }
}
