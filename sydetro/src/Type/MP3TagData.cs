/*
 * Collects what is read from an MP3 file: payload and audio byte and frame counts, duration,
 * several bit-rate figures and padding size. It also holds tag text such as title, artist, album,
 * genre, track, lyrics and comment.
 */
using System;

namespace sydetro.Type
{
    public class MP3TagData
    {
        public string DebugString { get; set; }

        public bool IsVbr { get; set; }

        public UInt32 NumPayloadBytes { get; set; }

        public UInt32 NumAudioBytes { get; set; }

        public UInt32 NumPayloadFrames { get; set; }

        public UInt32 NumAudioFrames { get; set; }

        public double Duration { get; set; }

        /// <summary>
        /// The nullable bit-rate properties can stay null when no value was obtained. BitRate below
        /// has no such empty state and defaults to 0.
        /// </summary>
        public double? BitRateCalc { get; set; }

        public UInt32? BitRateMp3 { get; set; }
        public double? BitRateVbr { get; set; }
        public double BitRate { get; set; }

        public bool HasInconsistencies { get; set; }

        public string Song { get; set; }
        public string Title { get; set; }
        public string Artist { get; set; }
        public string Album { get; set; }
        public string Year { get; set; }
        public string Composer { get; set; }
        public string Genre { get; set; }
        public string Track { get; set; }
        public string Disc { get; set; }
        /// <summary>
        /// Nullable, unlike Duration, so an absent length can be told apart from a zero one.
        /// </summary>
        public TimeSpan? Length { get; set; }

        public UInt32 PaddingSize { get; set; }

        public string Lyrics { get; set; }
        public string Comment { get; set; }
    }
}
