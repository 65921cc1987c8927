/*
 * Result of looking for a date on a media file: the source, the target and modification dates,
 * whether a date was found, and the isExifData flag.
 */
using Microsoft.VisualBasic.Devices;
using System;

namespace sydetro.Type
{
    public class MediaDateResult
    {
        public string Source;
        public DateTime TargetDate;
        public DateTime ModifyDate;
        public bool FinedDate;
        public bool isExifData;
    }
}
