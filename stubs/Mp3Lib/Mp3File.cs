// Stand-in for Mp3Lib (with the Id3Lib TagHandler it exposes): Mp3File reads a file's MPEG audio
// statistics by walking its frame headers (and the Xing/Info or VBRI header of the first frame)
// and its ID3 values through TagLibSharp. Reading only; nothing is written back.
using System;
using System.Drawing;
using System.IO;
using System.Linq;

namespace Mp3Lib
{
    public class Mp3File
    {
        public Mp3File(string fileName)
        {
            var data = File.ReadAllBytes(fileName);
            int start = 0, paddingSize = 0;
            if (data.Length >= 10 && data[0] == 'I' && data[1] == 'D' && data[2] == '3')
            {
                int size = data[6] << 21 | data[7] << 14 | data[8] << 7 | data[9];
                paddingSize = Id3v2Padding(data, data[3], size);
                start = 10 + size + ((data[5] & 0x10) != 0 ? 10 : 0);
            }
            int end = data.Length;
            if (end - 128 >= start && data[end - 128] == 'T' && data[end - 127] == 'A' && data[end - 126] == 'G') end -= 128;
            Audio = new Audio(data, start, end);
            TagHandler = new TagHandler(fileName, (uint)paddingSize);
        }

        public Audio Audio { get; }
        public TagHandler TagHandler { get; }

        /// <summary>The unused bytes at the end of an ID3v2 tag, after its last frame.</summary>
        static int Id3v2Padding(byte[] data, int version, int size)
        {
            int pos = 10, end = Math.Min(10 + size, data.Length);
            int headerSize = version == 2 ? 6 : 10;
            while (pos + headerSize <= end && data[pos] != 0)
            {
                int frameSize = version == 2 ? data[pos + 3] << 16 | data[pos + 4] << 8 | data[pos + 5]
                    : version == 4 ? data[pos + 4] << 21 | data[pos + 5] << 14 | data[pos + 6] << 7 | data[pos + 7]
                    : data[pos + 4] << 24 | data[pos + 5] << 16 | data[pos + 6] << 8 | data[pos + 7];
                pos += headerSize + frameSize;
            }
            return Math.Max(0, end - pos);
        }
    }

    /// <summary>The MPEG audio of a file: frame and byte counts, duration and bit rates.</summary>
    public class Audio
    {
        static readonly int[,] BitRates =
        {
            { 0, 32, 64, 96, 128, 160, 192, 224, 256, 288, 320, 352, 384, 416, 448 },   // MPEG1 layer I
            { 0, 32, 48, 56, 64, 80, 96, 112, 128, 160, 192, 224, 256, 320, 384 },      // MPEG1 layer II
            { 0, 32, 40, 48, 56, 64, 80, 96, 112, 128, 160, 192, 224, 256, 320 },       // MPEG1 layer III
            { 0, 32, 48, 56, 64, 80, 96, 112, 128, 144, 160, 176, 192, 224, 256 },      // MPEG2/2.5 layer I
            { 0, 8, 16, 24, 32, 40, 48, 56, 64, 80, 96, 112, 128, 144, 160 },           // MPEG2/2.5 layer II, III
        };
        static readonly int[] SampleRates = { 44100, 48000, 32000 };

        internal Audio(byte[] data, int start, int end)
        {
            int pos = start, headerFrameBytes = 0;
            uint? xingFrames = null, xingBytes = null;
            int samplesPerFrame = 1152, sampleRate = 44100;
            while (pos + 4 <= end)
            {
                if (!ReadHeader(data, pos, out int length, out int bitRate, out int rate, out int samples, out int sideInfo))
                {
                    if (NumAudioFrames == 0) { pos++; continue; } // junk before the first frame
                    break;
                }
                if (NumAudioFrames == 0)
                {
                    BitRateMp3 = (uint)bitRate;
                    sampleRate = rate; samplesPerFrame = samples;
                    int x = pos + 4 + sideInfo;
                    if (x + 12 <= end && (Tag(data, x, "Xing") || Tag(data, x, "Info")))
                    {
                        IsVbr = Tag(data, x, "Xing");
                        int flags = BigEndian(data, x + 4), p = x + 8;
                        if ((flags & 1) != 0 && p + 4 <= end) { xingFrames = (uint)BigEndian(data, p); p += 4; }
                        if ((flags & 2) != 0 && p + 4 <= end) xingBytes = (uint)BigEndian(data, p);
                        headerFrameBytes = length;
                    }
                    else if (pos + 36 + 18 <= end && Tag(data, pos + 36, "VBRI"))
                    {
                        IsVbr = true;
                        xingBytes = (uint)BigEndian(data, pos + 36 + 10);
                        xingFrames = (uint)BigEndian(data, pos + 36 + 14);
                        headerFrameBytes = length;
                    }
                }
                NumAudioFrames++;
                NumAudioBytes += (uint)Math.Min(length, end - pos);
                pos += length;
            }
            NumPayloadFrames = headerFrameBytes > 0 && NumAudioFrames > 0 ? NumAudioFrames - 1 : NumAudioFrames;
            NumPayloadBytes = headerFrameBytes > 0 ? NumAudioBytes - (uint)Math.Min(headerFrameBytes, (int)NumAudioBytes) : NumAudioBytes;
            Duration = (double)NumPayloadFrames * samplesPerFrame / sampleRate;
            if (Duration > 0) BitRateCalc = NumPayloadBytes * 8.0 / Duration;
            if (xingFrames.HasValue && xingFrames.Value > 0)
            {
                double seconds = (double)xingFrames.Value * samplesPerFrame / sampleRate;
                BitRateVbr = (xingBytes ?? NumPayloadBytes) * 8.0 / seconds;
            }
            HasInconsistencies = (xingFrames.HasValue && xingFrames.Value != NumPayloadFrames && xingFrames.Value != NumAudioFrames)
                || (xingBytes.HasValue && xingBytes.Value != NumPayloadBytes && xingBytes.Value != NumAudioBytes);
            BitRate = IsVbr ? (BitRateVbr ?? BitRateCalc ?? 0) : (BitRateMp3 ?? (uint)(BitRateCalc ?? 0));
            DebugString = $"{NumAudioFrames} frames, {NumAudioBytes} bytes, {sampleRate} Hz, {(IsVbr ? "VBR" : "CBR")} {BitRate / 1000:0.#} kbit/s, {Duration:0.###} s"
                + (HasInconsistencies ? ", header counts differ" : "");
        }

        static bool Tag(byte[] d, int p, string s) => d[p] == s[0] && d[p + 1] == s[1] && d[p + 2] == s[2] && d[p + 3] == s[3];
        static int BigEndian(byte[] d, int p) => d[p] << 24 | d[p + 1] << 16 | d[p + 2] << 8 | d[p + 3];

        /// <summary>Reads an MPEG audio frame header: the frame's length, bit rate (bit/s), sample rate, samples and side-info size.</summary>
        static bool ReadHeader(byte[] d, int p, out int length, out int bitRate, out int sampleRate, out int samples, out int sideInfo)
        {
            length = bitRate = sampleRate = samples = sideInfo = 0;
            if (d[p] != 0xFF || (d[p + 1] & 0xE0) != 0xE0) return false;
            int version = (d[p + 1] >> 3) & 3, layer = (d[p + 1] >> 1) & 3, rateIndex = d[p + 2] >> 4, srIndex = (d[p + 2] >> 2) & 3, padding = (d[p + 2] >> 1) & 1;
            bool mono = (d[p + 3] >> 6) == 3;
            if (version == 1 || layer == 0 || rateIndex == 0 || rateIndex == 15 || srIndex == 3) return false;
            bool mpeg1 = version == 3;
            int row = mpeg1 ? 3 - layer : (layer == 3 ? 3 : 4);
            bitRate = BitRates[row, rateIndex] * 1000;
            sampleRate = SampleRates[srIndex] / (mpeg1 ? 1 : version == 2 ? 2 : 4);
            if (layer == 3) { samples = 384; length = (12 * bitRate / sampleRate + padding) * 4; }
            else if (layer == 2 || mpeg1) { samples = 1152; length = 144 * bitRate / sampleRate + padding; }
            else { samples = 576; length = 72 * bitRate / sampleRate + padding; }
            sideInfo = mpeg1 ? (mono ? 17 : 32) : (mono ? 9 : 17);
            return length > 4;
        }

        public string DebugString { get; }
        public bool IsVbr { get; }
        public uint NumPayloadBytes { get; }
        public uint NumAudioBytes { get; }
        public uint NumPayloadFrames { get; }
        public uint NumAudioFrames { get; }
        /// <summary>Seconds of audio.</summary>
        public double Duration { get; }
        /// <summary>Bit rate from payload bytes and duration (bit/s).</summary>
        public double? BitRateCalc { get; }
        /// <summary>Bit rate of the first frame's header (bit/s).</summary>
        public uint? BitRateMp3 { get; }
        /// <summary>Bit rate from the Xing/VBRI header's counts (bit/s).</summary>
        public double? BitRateVbr { get; }
        public double BitRate { get; }
        /// <summary>Whether the Xing/VBRI header's counts disagree with the frames found.</summary>
        public bool HasInconsistencies { get; }
    }

    /// <summary>The ID3 values of a file.</summary>
    public class TagHandler
    {
        internal TagHandler(string fileName, uint paddingSize)
        {
            PaddingSize = paddingSize;
            using (var f = TagLib.File.Create(fileName))
            {
                var t = f.Tag;
                Title = Song = t.Title ?? "";
                Artist = t.JoinedPerformers ?? "";
                Album = t.Album ?? "";
                Year = t.Year == 0 ? "" : t.Year.ToString();
                Composer = t.JoinedComposers ?? "";
                Genre = t.JoinedGenres ?? "";
                Track = t.Track == 0 ? "" : t.TrackCount > 0 ? t.Track + "/" + t.TrackCount : t.Track.ToString();
                Disc = t.Disc == 0 ? "" : t.DiscCount > 0 ? t.Disc + "/" + t.DiscCount : t.Disc.ToString();
                Lyrics = t.Lyrics ?? "";
                Comment = t.Comment ?? "";
                if (f.GetTag(TagLib.TagTypes.Id3v2, false) is TagLib.Id3v2.Tag id3
                    && TagLib.Id3v2.TextInformationFrame.Get(id3, "TLEN", false)?.Text.FirstOrDefault() is string tlen
                    && long.TryParse(tlen, out var ms))
                    Length = TimeSpan.FromMilliseconds(ms);
                var picture = t.Pictures.FirstOrDefault(p => p.Type == TagLib.PictureType.FrontCover) ?? t.Pictures.FirstOrDefault();
                if (picture != null) Picture = Image.FromStream(new MemoryStream(picture.Data.Data));
            }
        }

        /// <summary>
        /// These are get-only here, whereas Id3Lib's TagHandler also lets these values be set and
        /// written back.
        /// </summary>
        public string Song { get; }
        public string Title { get; }
        public string Artist { get; }
        public string Album { get; }
        public string Year { get; }
        public string Composer { get; }
        public string Genre { get; }
        public string Track { get; }
        public string Disc { get; }
        /// <summary>The TLEN frame's length, when the tag has one.</summary>
        public TimeSpan? Length { get; }
        public uint PaddingSize { get; }
        public string Lyrics { get; }
        public string Comment { get; }
        /// <summary>The front cover (else the first) picture, or null.</summary>
        public Image Picture { get; }
    }
}
