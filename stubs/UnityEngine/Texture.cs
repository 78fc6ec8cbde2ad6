// Stand-in for the Unity engine: Texture, Texture2D (pixels kept in memory, PNG encoding), RenderTexture and
// TextureFormat. Nothing is rendered here, so what ReadPixels reads from the screen or a render texture is black.
using System;
using System.IO;
using System.IO.Compression;

namespace UnityEngine
{
    public enum TextureFormat
    {
        RGB24 = 3,
        RGBA32 = 4
    }

    public class Texture : Object
    {
        internal int m_Width;
        internal int m_Height;
    }

    public class Texture2D : Texture
    {
        Color32[] m_Pixels;
        TextureFormat m_Format;

        // A blank placeholder, as Resources.Load gives for art that is not here.
        Texture2D() : this(1, 1, TextureFormat.RGBA32, false)
        {
        }

        public Texture2D(int width, int height, TextureFormat format, bool mipmap)
        {
            m_Width = width;
            m_Height = height;
            m_Format = format;
            m_Pixels = new Color32[Math.Max(0, width) * Math.Max(0, height)];
        }

        /// <summary>
        /// Copies the rect of the active render target (RenderTexture.active, else the screen) to (destX, destY).
        /// Nothing has been drawn there, so the pixels read are opaque black.
        /// </summary>
        public void ReadPixels(Rect source, int destX, int destY)
        {
            int w = (int)source.width;
            int h = (int)source.height;
            for (int y = 0; y < h; y++)
            {
                int ty = destY + y;
                if (ty < 0 || ty >= m_Height)
                    continue;
                for (int x = 0; x < w; x++)
                {
                    int tx = destX + x;
                    if (tx >= 0 && tx < m_Width)
                        m_Pixels[ty * m_Width + tx] = new Color32(0, 0, 0, 255);
                }
            }
        }

        public void Apply()
        {
        }

        /// <summary>The texture as a PNG file (RGB for RGB24, else RGBA), rows from the top as PNG stores them.</summary>
        public byte[] EncodeToPNG()
        {
            bool alpha = m_Format != TextureFormat.RGB24;
            int channels = alpha ? 4 : 3;
            byte[] raw = new byte[(m_Width * channels + 1) * m_Height];
            int o = 0;
            for (int y = m_Height - 1; y >= 0; y--)
            {
                raw[o++] = 0;
                for (int x = 0; x < m_Width; x++)
                {
                    Color32 c = m_Pixels[y * m_Width + x];
                    raw[o++] = c.r;
                    raw[o++] = c.g;
                    raw[o++] = c.b;
                    if (alpha)
                        raw[o++] = c.a;
                }
            }
            using (MemoryStream png = new MemoryStream())
            {
                png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 }, 0, 8);
                byte[] ihdr = new byte[13];
                PutInt(ihdr, 0, m_Width);
                PutInt(ihdr, 4, m_Height);
                ihdr[8] = 8;
                ihdr[9] = (byte)(alpha ? 6 : 2);
                WriteChunk(png, "IHDR", ihdr);
                WriteChunk(png, "IDAT", Zlib(raw));
                WriteChunk(png, "IEND", new byte[0]);
                return png.ToArray();
            }
        }

        static void PutInt(byte[] b, int at, int v)
        {
            b[at] = (byte)(v >> 24);
            b[at + 1] = (byte)(v >> 16);
            b[at + 2] = (byte)(v >> 8);
            b[at + 3] = (byte)v;
        }

        static byte[] Zlib(byte[] data)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                ms.WriteByte(0x78);
                ms.WriteByte(0x9C);
                using (DeflateStream d = new DeflateStream(ms, CompressionMode.Compress, true))
                    d.Write(data, 0, data.Length);
                uint a = 1, b = 0;
                foreach (byte x in data)
                {
                    a = (a + x) % 65521;
                    b = (b + a) % 65521;
                }
                byte[] adler = new byte[4];
                PutInt(adler, 0, (int)((b << 16) | a));
                ms.Write(adler, 0, 4);
                return ms.ToArray();
            }
        }

        static uint[] s_CrcTable;

        static void WriteChunk(Stream s, string type, byte[] data)
        {
            byte[] len = new byte[4];
            PutInt(len, 0, data.Length);
            s.Write(len, 0, 4);
            byte[] body = new byte[4 + data.Length];
            for (int i = 0; i < 4; i++)
                body[i] = (byte)type[i];
            Buffer.BlockCopy(data, 0, body, 4, data.Length);
            s.Write(body, 0, body.Length);
            if (s_CrcTable == null)
            {
                uint[] t = new uint[256];
                for (uint n = 0; n < 256; n++)
                {
                    uint c = n;
                    for (int k = 0; k < 8; k++)
                        c = (c & 1) != 0 ? 0xEDB88320u ^ (c >> 1) : c >> 1;
                    t[n] = c;
                }
                s_CrcTable = t;
            }
            uint crc = 0xFFFFFFFFu;
            foreach (byte x in body)
                crc = s_CrcTable[(crc ^ x) & 0xFF] ^ (crc >> 8);
            byte[] crcBytes = new byte[4];
            PutInt(crcBytes, 0, (int)(crc ^ 0xFFFFFFFFu));
            s.Write(crcBytes, 0, 4);
        }
    }

    public class RenderTexture : Texture
    {
        // A blank placeholder, as Resources.Load gives for art that is not here.
        RenderTexture() : this(256, 256, 0)
        {
        }

        public RenderTexture(int width, int height, int depth)
        {
            m_Width = width;
            m_Height = height;
        }

        /// <summary>The render target that ReadPixels reads; null is the screen.</summary>
        public static RenderTexture active { get; set; }
    }
}
