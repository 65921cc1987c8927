/*
 * Enums for docking state, drawing passes and modes, editor communication, editor data kinds and
 * ellipse direction.
 */
using System;

namespace sydetro.Type {
    public enum DockState {
        None,
        Hide,
        Docked,
        Floating
    }

    public enum DrawingItemType {
        BeforeFullArea = 0,
        AreaItem = 1,
        GridItem = 2,
        AfterFullArea = 3,
        Control = 4,
        Paint = 5
    }
    public enum DrawingObjectMode {
        BD_Data = 0,
        Chart = 1,
        Editor_Object = 2,
    }

    /// <summary>
    /// A protobuf contract with [Flags], yet its two members are 0 and 1, so Editing_WPFMode is
    /// also the default.
    /// </summary>
    [Flags]
    [ProtoBuf.ProtoContract(ImplicitFields = ProtoBuf.ImplicitFields.AllFields)]
    public enum EditorCommMode {
        Editing_WPFMode = 0,
        Editing_HWMode = 1,
    }

    /// <summary>
    /// The numbers have gaps, e.g. 4 and 6 to 9 have no member, so a value is not its position in
    /// the list.
    /// </summary>
    public enum EditorDataType {
        Classify1 = 1, //이동
        Classify2 = 2, //분류
        Classify3 = 3, //설비
        RecordInfo = 5, //레코드
        CalTime = 10, //작성
        Title = 20, //제목
        Fields = 22, //항목
        GroupHeader = 23,
        GroupHeaderHidden = 24,
        DataLine = 30, //라인
        Uploader = 31, //업로드
        Contents = 32, //내용
        GpsAddress = 33, //주소
        OneImage = 35,// 이미지
        ButtonEx = 40,
    }

    /// <summary>
    /// CCW and CounterClock equal 0, and CW, Clock and ClockWise equal 1. 시계방향 has its own value,
    /// 10.
    /// </summary>
    public enum EllipseDirection {
        Counterclockwise = 0,
        Clockwise = 1,
        Big = 2,
        CCW = Counterclockwise,
        CW = Clockwise,
        Clock = Clockwise,
        CounterClock = Counterclockwise,
        In = 7,
        Out = 8,
        Up = 9,
        시계방향 = 10,
        ClockWise = Clockwise
    }
}
