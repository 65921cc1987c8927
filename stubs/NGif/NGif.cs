// Stand-in for NGif (Gif.Components GifDecoder / AnimatedGifEncoder, used by ClientSolution
// WinRegGIFAnimationTool without a using: global namespace). Decoding uses GDI+ frames and the
// frame-delay property; encoding lets GDI+ write each frame as a GIF and joins the frames into one
// animated GIF89a (NETSCAPE2.0 loop block, one graphic control block with the delay per frame,
// each frame's colour table kept as its local table).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

public class GifDecoder : IDisposable
{
    private Image image;
    private int frameCount;
    private int[] delays = new int[0];

    /// <summary>Reads the file; returns 0 on success, 2 when it cannot be opened.</summary>
    public int Read(string name)
    {
        try
        {
            image = Image.FromStream(new MemoryStream(File.ReadAllBytes(name)));
            frameCount = image.GetFrameCount(FrameDimension.Time);
            delays = new int[frameCount];
            // frame delays (property 0x5100, 1/100 s): one 4-byte value per frame, or only the
            // active frame's value on GDI+ versions that report per frame
            for (int i = 0; i < frameCount; i++)
            {
                image.SelectActiveFrame(FrameDimension.Time, i);
                foreach (PropertyItem item in image.PropertyItems)
                {
                    if (item.Id != 0x5100) continue;
                    int at = item.Value.Length >= frameCount * 4 ? i * 4 : 0;
                    delays[i] = BitConverter.ToInt32(item.Value, at) * 10;
                }
            }
            return 0;
        }
        catch
        {
            return 2;
        }
    }

    public int GetFrameCount() { return frameCount; }

    /// <summary>Frame delay in milliseconds.</summary>
    public int GetDelay(int n) { return n >= 0 && n < delays.Length ? delays[n] : -1; }

    public Image GetFrame(int n)
    {
        if (image == null || n < 0 || n >= frameCount) return null;
        image.SelectActiveFrame(FrameDimension.Time, n);
        return new Bitmap(image);
    }

    public void Dispose()
    {
        if (image != null) image.Dispose();
        image = null;
    }
}

public class AnimatedGifEncoder
{
    private Stream output;
    private int repeat = -1;
    private int delay = 0;
    private bool firstFrame = true;

    public bool Start(string file)
    {
        try { output = new FileStream(file, FileMode.Create, FileAccess.Write, FileShare.None); }
        catch { return false; }
        firstFrame = true;
        return true;
    }

    /// <summary>0 loops forever, -1 plays once, n plays n more times.</summary>
    public void SetRepeat(int iter) { repeat = iter; }

    /// <summary>Delay of the frames added next, in milliseconds.</summary>
    public void SetDelay(int ms) { delay = ms / 10; }

    public bool AddFrame(Image im)
    {
        if (output == null || im == null) return false;
        byte[] gif;
        using (MemoryStream ms = new MemoryStream())
        {
            im.Save(ms, ImageFormat.Gif);
            gif = ms.ToArray();
        }
        int p = 6;
        int width = gif[p] | gif[p + 1] << 8, height = gif[p + 2] | gif[p + 3] << 8;
        int packed = gif[p + 4];
        p += 7;
        byte[] table = null;
        int tableBits = 0;
        if ((packed & 0x80) != 0)
        {
            tableBits = packed & 0x07;
            table = new byte[3 << (tableBits + 1)];
            Array.Copy(gif, p, table, 0, table.Length);
            p += table.Length;
        }
        if (firstFrame)
        {
            Write(new byte[] { (byte)'G', (byte)'I', (byte)'F', (byte)'8', (byte)'9', (byte)'a',
                (byte)width, (byte)(width >> 8), (byte)height, (byte)(height >> 8), 0, 0, 0 });
            if (repeat >= 0)
                Write(new byte[] { 0x21, 0xFF, 0x0B, (byte)'N', (byte)'E', (byte)'T', (byte)'S', (byte)'C', (byte)'A', (byte)'P', (byte)'E',
                    (byte)'2', (byte)'.', (byte)'0', 0x03, 0x01, (byte)repeat, (byte)(repeat >> 8), 0x00 });
            firstFrame = false;
        }
        // skip the frame's own extensions up to its image descriptor
        while (p < gif.Length && gif[p] == 0x21)
        {
            p += 2;
            while (gif[p] != 0) p += gif[p] + 1;
            p++;
        }
        if (p >= gif.Length || gif[p] != 0x2C) return false;
        Write(new byte[] { 0x21, 0xF9, 0x04, 0x00, (byte)delay, (byte)(delay >> 8), 0x00, 0x00 });
        byte[] descriptor = new byte[10];
        Array.Copy(gif, p, descriptor, 0, 10);
        p += 10;
        if ((descriptor[9] & 0x80) == 0 && table != null)
            descriptor[9] = (byte)(0x80 | (descriptor[9] & 0x40) | tableBits);
        Write(descriptor);
        if ((gif[p - 1] & 0x80) != 0)
        {
            int localLength = 3 << ((gif[p - 1] & 0x07) + 1);
            Write(gif, p, localLength);
            p += localLength;
        }
        else if (table != null)
            Write(table);
        int start = p++;
        while (gif[p] != 0) p += gif[p] + 1;
        p++;
        Write(gif, start, p - start);
        return true;
    }

    public bool Finish()
    {
        if (output == null) return false;
        output.WriteByte(0x3B);
        output.Close();
        output = null;
        return true;
    }

    private void Write(byte[] data) { output.Write(data, 0, data.Length); }
    private void Write(byte[] data, int offset, int count) { output.Write(data, offset, count); }
}
