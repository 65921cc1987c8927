namespace System.Timers
{
    /// <summary>
    /// Timer that carries a Tag (MultiPoolData pool timers keep their pool info in it).
    /// </summary>
    public class TimerEx : Timer
    {
        public object Tag = null;
    }
}
