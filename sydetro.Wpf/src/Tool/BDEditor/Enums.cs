namespace sydetro.Wpf.Tool.BDEditor
{
    public enum CopyPointType
    {
        CopyPoint = 0,
        LocalPoint = 1,
        CustomPoint = 2
    }

    /// <summary>
    /// What MainDraw.EventUnDoRedo reports (passed as int)
    /// </summary>
    public enum MainDrawEventUnDoRedePreddTypes
    {
        UnDo,
        Redo
    }

    public enum DrawItemFuncType
    {
        ItemNewAdd,
        ItemUpdate
    }

    public enum GroupTypes
    {
        item,
        Group
    }

    //최초 객체 생성시 그릴 객체의 종류
    public enum InsertTypes
    {
        None = 0,
        Line,        //Line
        MultiLine,   //MultiLine
        Rectangle,   //Rectangle
        RoundRect,   //Rectangle
        Circle,      //Circle
        Polygon,     //Polygon
        Arc,         //Arc
        Chord,       //Chord
        Fan,         //Fan

        /// <summary>
        /// Fan ends at 9, so Custom's fixed 10 follows directly; inserting a shape before Fan would
        /// collide with it.
        /// </summary>
        Custom = 10,
        Freeline     //Freeline
    }


    public enum MouseDragModes
    {
        Normal = 0,
        Panning,
        MousePartZoom

    }

    public enum PointCalcultypes
    {
        /// <summary>
        /// RawPoint is 0 and None is 1, so a default-initialised value means RawPoint, not None.
        /// </summary>
        RawPoint = 0,
        None,
        Plus,
        Minus,
        Snap
    }

    public enum SizeChangeTypes
    {
        /// <summary>
        /// None comes last (4), so the default value is LEFT.
        /// </summary>
        LEFT,
        RIGHT,
        TOP,
        BOTTOM,
        None 
    }

    /// <summary>
    /// 스넵 모드 포지션 타입
    /// </summary>
    public enum SnapDrawingTypes
    {
        Dot = 0,
        Line,
        Custom
    }


    /// <summary>
    /// 스넵 위치 플래그
    /// </summary>
    public enum SnapPosTypes
    {
        /// <summary>
        /// Numbering starts at 1, so default(SnapPosTypes), which is 0, is not a named value.
        /// </summary>
        None = 1,
        Top,
        Bottom
    }
}
