// Stand-in for the Unity engine: Texture, Texture2D (a pixel array with PNG encoding and decoding) and TextureFormat.
using System;
using System.IO;
using System.IO.Compression;

namespace UnityEngine
{
    public enum TextureFormat
    {
        RGBA32 = 4,
        ARGB32 = 5
    }

    public class Texture : Object
    {
        public virtual int width
        {
            get { return 0; }
        }

        public virtual int height
        {
            get { return 0; }
        }
    }

    // Pixels are kept row by row from the bottom row up, as Unity orders them.
    public class Texture2D : Texture
    {
        private int w;
        private int h;
        private Color[] pixels;

        public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true)
        {
        }

        /// <summary>
        /// Unlike Unity, which creates the texture in the given format and with a mip chain when
        /// mipmap is true, this stub ignores both format and mipmap and keeps one Color per pixel
        /// whatever they are.
        /// </summary>
        public Texture2D(int width, int height, TextureFormat format, bool mipmap)
        {
            Allocate(width, height);
        }

        public override int width
        {
            get { return w; }
        }

        public override int height
        {
            get { return h; }
        }

        private void Allocate(int width, int height)
        {
            if (width < 0 || height < 0)
            {
                throw new UnityException("Texture2D: negative size " + width + "x" + height);
            }
            w = width;
            h = height;
            pixels = new Color[width * height];
        }

        public Color[] GetPixels()
        {
            return (Color[])pixels.Clone();
        }

        public void SetPixels(Color[] colors)
        {
            if (colors == null || colors.Length < pixels.Length)
            {
                throw new UnityException("Texture2D.SetPixels: size of data to be filled was larger than the size of data");
            }
            Array.Copy(colors, pixels, pixels.Length);
        }

        /// <summary>
        /// The body is empty here, while in Unity this uploads the pixel changes to the GPU and,
        /// with makeNoLongerReadable true, drops the CPU copy so that later reads such as GetPixels
        /// fail; in this stub both arguments are ignored and the pixels stay readable.
        /// </summary>
        public void Apply(bool updateMipmaps = true, bool makeNoLongerReadable = false)
        {
        }

        // Changes the size; the pixels become undefined (here: cleared).
        public bool Resize(int width, int height)
        {
            Allocate(width, height);
            return true;
        }

        public byte[] EncodeToPNG()
        {
            return Png.Encode(w, h, pixels);
        }

        // Replaces size and pixels with a decoded PNG (8-bit RGBA, not interlaced, as EncodeToPNG writes).
        public bool LoadImage(byte[] data)
        {
            int width, height;
            Color[] decoded = Png.Decode(data, out width, out height);
            // Unity's LoadImage also reads JPG data and PNGs of other bit depths and color types;
            // here those give false, and the texture keeps its old size and pixels.
            if (decoded == null)
            {
                return false;
            }
            w = width;
            h = height;
            pixels = decoded;
            return true;
        }
    }

    internal static class Png
    {
        private static readonly byte[] Signature = { 137, 80, 78, 71, 13, 10, 26, 10 };
        private static readonly uint[] CrcTable = MakeCrcTable();

        private static uint[] MakeCrcTable()
        {
            uint[] table = new uint[256];
            for (uint n = 0; n < 256; n++)
            {
                uint c = n;
                for (int k = 0; k < 8; k++)
                {
                    c = (c & 1) != 0 ? 0xEDB88320u ^ (c >> 1) : c >> 1;
                }
                table[n] = c;
            }
            return table;
        }

        private static uint Crc(byte[] data, int offset, int count)
        {
            uint c = 0xFFFFFFFFu;
            for (int i = offset; i < offset + count; i++)
            {
                c = CrcTable[(c ^ data[i]) & 0xFF] ^ (c >> 8);
            }
            return c ^ 0xFFFFFFFFu;
        }

        private static byte ToByte(float v)
        {
            return (byte)Math.Round(Math.Clamp(v, 0f, 1f) * 255f);
        }

        // 8-bit RGBA, filter type None on every row, top row first.
        internal static byte[] Encode(int w, int h, Color[] pixels)
        {
            int stride = 1 + w * 4;
            byte[] raw = new byte[h * stride];
            for (int y = 0; y < h; y++)
            {
                int o = y * stride;
                raw[o++] = 0;
                int row = (h - 1 - y) * w;
                for (int x = 0; x < w; x++)
                {
                    Color c = pixels[row + x];
                    raw[o++] = ToByte(c.r);
                    raw[o++] = ToByte(c.g);
                    raw[o++] = ToByte(c.b);
                    raw[o++] = ToByte(c.a);
                }
            }
            MemoryStream packed = new MemoryStream();
            using (ZLibStream z = new ZLibStream(packed, CompressionLevel.Optimal, true))
            {
                z.Write(raw, 0, raw.Length);
            }
            byte[] header = new byte[13];
            WriteUInt(header, 0, (uint)w);
            WriteUInt(header, 4, (uint)h);
            header[8] = 8;
            header[9] = 6;
            MemoryStream file = new MemoryStream();
            file.Write(Signature, 0, Signature.Length);
            WriteChunk(file, "IHDR", header);
            WriteChunk(file, "IDAT", packed.ToArray());
            WriteChunk(file, "IEND", new byte[0]);
            return file.ToArray();
        }

        private static void WriteChunk(Stream s, string type, byte[] data)
        {
            byte[] chunk = new byte[12 + data.Length];
            WriteUInt(chunk, 0, (uint)data.Length);
            for (int i = 0; i < 4; i++)
            {
                chunk[4 + i] = (byte)type[i];
            }
            Array.Copy(data, 0, chunk, 8, data.Length);
            WriteUInt(chunk, 8 + data.Length, Crc(chunk, 4, 4 + data.Length));
            s.Write(chunk, 0, chunk.Length);
        }

        private static void WriteUInt(byte[] b, int o, uint v)
        {
            b[o] = (byte)(v >> 24);
            b[o + 1] = (byte)(v >> 16);
            b[o + 2] = (byte)(v >> 8);
            b[o + 3] = (byte)v;
        }

        private static uint ReadUInt(byte[] b, int o)
        {
            return ((uint)b[o] << 24) | ((uint)b[o + 1] << 16) | ((uint)b[o + 2] << 8) | b[o + 3];
        }

        // Returns the pixels bottom row first, or null when the data is not a PNG this reads.
        internal static Color[] Decode(byte[] data, out int w, out int h)
        {
            w = 0;
            h = 0;
            if (data == null || data.Length < Signature.Length)
            {
                return null;
            }
            for (int i = 0; i < Signature.Length; i++)
            {
                if (data[i] != Signature[i])
                {
                    return null;
                }
            }
            const int channels = 4;
            bool sawHeader = false;
            bool sawEnd = false;
            MemoryStream idat = new MemoryStream();
            int p = Signature.Length;
            while (p + 12 <= data.Length && !sawEnd)
            {
                uint length = ReadUInt(data, p);
                if (length > (uint)(data.Length - p - 12))
                {
                    return null;
                }
                int n = (int)length;
                string type = "" + (char)data[p + 4] + (char)data[p + 5] + (char)data[p + 6] + (char)data[p + 7];
                int d = p + 8;
                if (type == "IHDR")
                {
                    if (n < 13)
                    {
                        return null;
                    }
                    uint width = ReadUInt(data, d);
                    uint height = ReadUInt(data, d + 4);
                    if (data[d + 8] != 8 || data[d + 9] != 6 || data[d + 10] != 0 || data[d + 11] != 0 || data[d + 12] != 0
                        || width == 0 || height == 0 || (long)width * height > 1 << 26)
                    {
                        return null;
                    }
                    w = (int)width;
                    h = (int)height;
                    sawHeader = true;
                }
                else if (type == "IDAT")
                {
                    idat.Write(data, d, n);
                }
                else if (type == "IEND")
                {
                    sawEnd = true;
                }
                p += 12 + n;
            }
            if (!sawHeader || !sawEnd)
            {
                return null;
            }
            int stride = w * channels;
            byte[] raw = new byte[h * (stride + 1)];
            try
            {
                idat.Position = 0;
                using (ZLibStream z = new ZLibStream(idat, CompressionMode.Decompress))
                {
                    int got = 0;
                    int read;
                    while (got < raw.Length && (read = z.Read(raw, got, raw.Length - got)) > 0)
                    {
                        got += read;
                    }
                    if (got < raw.Length)
                    {
                        return null;
                    }
                }
            }
            catch (InvalidDataException)
            {
                return null;
            }
            if (!Unfilter(raw, h, stride, channels))
            {
                return null;
            }
            Color[] pixels = new Color[w * h];
            for (int y = 0; y < h; y++)
            {
                int o = y * (stride + 1) + 1;
                int row = (h - 1 - y) * w;
                for (int x = 0; x < w; x++, o += channels)
                {
                    pixels[row + x] = new Color(raw[o] / 255f, raw[o + 1] / 255f, raw[o + 2] / 255f, raw[o + 3] / 255f);
                }
            }
            return pixels;
        }

        // Undoes the five PNG filter types in place; bpp is the bytes per pixel.
        private static bool Unfilter(byte[] raw, int h, int stride, int bpp)
        {
            for (int y = 0; y < h; y++)
            {
                int start = y * (stride + 1);
                int filter = raw[start];
                int cur = start + 1;
                int prev = cur - (stride + 1);
                for (int i = 0; i < stride; i++)
                {
                    int left = i >= bpp ? raw[cur + i - bpp] : 0;
                    int up = y > 0 ? raw[prev + i] : 0;
                    int upLeft = y > 0 && i >= bpp ? raw[prev + i - bpp] : 0;
                    int add;
                    switch (filter)
                    {
                        case 0: add = 0; break;
                        case 1: add = left; break;
                        case 2: add = up; break;
                        case 3: add = (left + up) / 2; break;
                        case 4: add = Paeth(left, up, upLeft); break;
                        default: return false;
                    }
                    raw[cur + i] = (byte)(raw[cur + i] + add);
                }
            }
            return true;
        }

        private static int Paeth(int a, int b, int c)
        {
            int p = a + b - c;
            int pa = Math.Abs(p - a);
            int pb = Math.Abs(p - b);
            int pc = Math.Abs(p - c);
            return pa <= pb && pa <= pc ? a : pb <= pc ? b : c;
        }
    }
}
