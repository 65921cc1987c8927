/*
 * Step kinds numbered from 1; End and Start alias EndFunction and StartFunction, and 0 and 6 match
 * no member.
 */
namespace sydetro.Type
{
    public enum ProcessTypeFlag
    {
        StartFunction = 1,
        InProcess = 2,
        EndFunction = 3,
        Called = 4,
        Complete = 5,
        End = EndFunction,
        Info = 7,
        Init = 8,
        InitEnd = 9,
        InitOk = 10,
        InitStart = 11,
        Process = 12,
        RESIZCONT = 13,
        RESIZEEND = 14,
        Start = StartFunction
    }
}
