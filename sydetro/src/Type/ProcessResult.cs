using System;

namespace sydetro.Type
{
    /// <summary>
    /// Outcome of a process run. Success stays false and the texts stay null unless set.
    /// </summary>
    public class ProcessResult
    {
        public bool Success = false;
        public string ErrorMessage=null;
        public string ResultString = null;
        public int ErrorLine = 0;
    }
}
