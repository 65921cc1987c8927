/*
 * Holds what was read about a video file: success and message, source, file name and extension,
 * duration as text and as a TimeSpan, an optional date, start and bit-rate text, and stream
 * descriptions.
 */
using static System.Net.Mime.MediaTypeNames;

namespace sydetro.Type
{
    public class VideoInformation
    {
        public bool Success;
        public string Message;

        public string Source;
        public string FileName;
        public string Ext;
        public string DurationString = "";
        public System.TimeSpan Duration;
        public bool HaveDateTime;
        public System.DateTime DateTime;

        public string Start = "";
        public string BitRate = "";

        public string AudioStream = "";
        public string VideoStream = "";
    }
}
