using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace Common.Utils
{
    public static class EscPosImageHelper
    {
        public static byte[] GetImageCommand(Bitmap bmp)
        {
            // Copy as 32bpp ARGB to read each pixel; the loop below turns it into 1-bit dots
            Bitmap argb = bmp.Clone(new Rectangle(0, 0, bmp.Width, bmp.Height), PixelFormat.Format32bppArgb);

            int w = argb.Width;
            int h = argb.Height;
            // Each row is padded to whole bytes: 100 pixels take 13 bytes, and the last 4 bits
            // stay blank.
            int widthBytes = (w + 7) / 8;

            BitmapData data = argb.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);

            byte[] cmd = new byte[8 + widthBytes * h];
            cmd[0] = 0x1D; cmd[1] = 0x76; cmd[2] = 0x30; cmd[3] = 0x00; // GS v 0 m=0 (normal)
            // Width in bytes and height in dots are written low byte first, so a height of 300
            // becomes 0x2C, 0x01.
            cmd[4] = (byte)(widthBytes & 0xFF);
            cmd[5] = (byte)((widthBytes >> 8) & 0xFF);
            cmd[6] = (byte)(h & 0xFF);
            cmd[7] = (byte)((h >> 8) & 0xFF);

            IntPtr ptr = data.Scan0;
            for (int row = 0; row < h; row++)
            {
                for (int x = 0; x < w; x++)
                {
                    // In GS v 0 a 1 bit is a printed dot: set it for a dark pixel that is not transparent (paper)
                    Color pixel = Color.FromArgb(Marshal.ReadInt32(ptr, row * data.Stride + x * 4));
                    if (pixel.A >= 128 && pixel.GetBrightness() < 0.5f)
                        cmd[8 + row * widthBytes + x / 8] |= (byte)(0x80 >> (x % 8));
                }
            }

            argb.UnlockBits(data);
            argb.Dispose();

            return cmd;
        }
    }
}
