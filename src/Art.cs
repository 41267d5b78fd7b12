/*
 * Builds two procedural 32-bit ARGB bitmaps with GDI+ and returns them to the caller, who owns and
 * disposes them. Swirl works out, per pixel, how much a six-bladed logarithmic spiral inside a
 * ring covers it, shades it with layered value noise, and copies the pixel array in through
 * LockBits. Worn draws text as a filled path, reads the pixels back and lowers their alpha where
 * noise is high. Both rely on the same Hash and Noise helpers, so equal coordinates always give
 * equal grain.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ObrelioEmuLauncher
{
    // Procedural paintwork: the spiral swirl (log-spiral split into six
    // sectors with fbm grain) and the worn, eroded wordmark.
    internal static class Art
    {
        /// <summary>
        /// Mixes the coordinates with multiplies and xor-shifts in wrapping uint arithmetic, keeps
        /// the low 24 bits and divides by 0xFFFFFF, so the result lies in [0,1].
        /// </summary>
        private static double Hash(int x, int y)
        {
            unchecked
            {
                uint h = (uint)(x * 374761393 + y * 668265263);
                h = (h ^ (h >> 13)) * 1274126177u;
                uint r = (h ^ (h >> 16)) & 0xFFFFFFu;
                return r / (double)0xFFFFFF;
            }
        }

        /// <summary>
        /// Value noise: hashes the four corners of the lattice cell and blends them bilinearly with
        /// smoothstep-eased fractions, giving a result in [0,1].
        /// </summary>
        private static double Noise(double x, double y)
        {
            // Floor rather than a cast puts negative inputs in the right cell, so -0.5 gives -1,
            // not 0.
            int ix = (int)Math.Floor(x), iy = (int)Math.Floor(y);
            double fx = x - ix, fy = y - iy;
            fx = fx * fx * (3 - 2 * fx);
            fy = fy * fy * (3 - 2 * fy);
            double a = Hash(ix, iy), b = Hash(ix + 1, iy);
            double c = Hash(ix, iy + 1), d = Hash(ix + 1, iy + 1);
            return (a + (b - a) * fx) * (1 - fy) + (c + (d - c) * fx) * fy;
        }

        private static double Clamp(double v) { return v < 0 ? 0 : (v > 1 ? 1 : v); }

        /// <summary>
        /// Clamped smoothstep: 0 gives 0, 0.5 gives 0.5, and 1 gives 1.
        /// </summary>
        private static double Smooth(double v)
        {
            v = Clamp(v);
            return v * v * (3 - 2 * v);
        }

        public static Bitmap Swirl(int size, double brightness)
        {
            var bmp = new Bitmap(size, size, PixelFormat.Format32bppArgb);
            var px = new int[size * size];
            double mid = size / 2.0;
            // Noise is sampled in a space about 512 units wide whatever the size, so the grain
            // keeps its scale at any output size.
            double toUV = 512.0 / size; // texture is ~512px across
            // lobe clip radius and blade width per sector
            double[] r = { 1.0, 0.80, 0.94, 0.74, 0.97, 0.86 };
            double[] t = { 0.58, 0.48, 0.60, 0.46, 0.56, 0.52 };
            for (int y = 0; y < size; y++)
            {
                for (int x = 0; x < size; x++)
                {
                    // Maps pixel centres to [-1,1] on both axes.
                    double u = (x + 0.5 - mid) / mid;
                    double v = (y + 0.5 - mid) / mid;
                    double rad = Math.Sqrt(u * u + v * v);
                    // Pixels outside the 0.25 to 1 ring keep the array's zero, which is
                    // transparent.
                    if (rad > 1.0 || rad < 0.25) continue;
                    double ang = Math.Atan2(v, u);
                    // Adding the log-radius twist to the angle turns lines of equal w into log
                    // spirals; six sectors per turn give the blade index and frac, the position
                    // across one blade period.
                    double w = ang - 2.9 * Math.Log(rad);
                    double sectorF = w * 6.0 / (2 * Math.PI);
                    double fl = Math.Floor(sectorF);
                    double frac = sectorF - fl;
                    // Wraps negative floors into 0..5: fl = -1 gives -1 % 6 = -1, then 5.
                    int sec = (int)(((fl % 6) + 6) % 6);
                    double a;
                    if (rad < 0.34)
                    {
                        a = 1.0;
                    }
                    else
                    {
                        // f runs from 0 at radius 0.34 to 1 at this sector's clip radius, and
                        // anything at or beyond that radius is cut off.
                        double f = (rad - 0.34) / (r[sec] - 0.34);
                        if (f >= 1.0) continue;
                        double taper = t[sec] * (1 - Math.Pow(f, 1.7));
                        // Blades narrow toward their tips, but between radii 0.34 and 0.44 the
                        // width is eased up to a full period so the blades blend into the solid
                        // core; at 0.34, Smooth(0) is 0 and the taper is 1.
                        taper = 1 - Smooth((rad - 0.34) / 0.10) * (1 - taper);
                        double pw = 2 * Math.PI * rad * mid / 6.0;
                        // pw turns a fraction of the period into pixels at this radius, so ddist
                        // is the distance to the nearer blade edge and the clamp gives a one-pixel
                        // soft edge.
                        double ddist = Math.Min(frac, taper - frac) * pw;
                        a = Clamp(ddist + 0.5);
                    }
                    // Softens the inner and outer ring edges the same way.
                    a *= Clamp((rad - 0.25) * mid + 0.5) * Clamp((1 - rad) * mid + 0.5);
                    if (a <= 0.0) continue;
                    double tu = x * toUV, tv = y * toUV;
                    // The octave weights sum to 1, so v2 lies in [0.62,0.98].
                    double fbm = Noise(tu * 0.045, tv * 0.045) * 0.55
                               + Noise(tu * 0.16, tv * 0.16) * 0.30
                               + Noise(tu * 0.60, tv * 0.60) * 0.15;
                    double v2 = 0.62 + 0.36 * fbm;
                    // Where the noise passes close to 0.5, thin dark crease lines appear.
                    double crease = Math.Abs(Noise(tu * 0.07 + 7, tv * 0.07 + 3) - 0.5)
                                  + Math.Abs(Noise(tu * 0.02, tv * 0.02) - 0.5) * 0.04;
                    if (crease < 0.012) v2 *= 0.55 + crease * 30;
                    // Darkens about 1.5% of texture cells as specks.
                    if (Hash((int)tu, (int)tv) > 0.985) v2 *= 0.55;
                    // Shading rises from 0.85 at the inner edge to 1 at radius 0.5.
                    v2 *= 0.85 + 0.15 * Smooth((rad - 0.25) / 0.25);
                    int gv = (int)Math.Max(0, Math.Min(255, 190 * v2 * brightness));
                    int ga = (int)(a * 255);
                    // Packs A, R, G and B, with blue 5 below the grey for a slight warm cast.
                    px[y * size + x] = (ga << 24) | (gv << 16) | (gv << 8) | Math.Max(0, gv - 5);
                }
            }
            var data = bmp.LockBits(new Rectangle(0, 0, size, size), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
            Marshal.Copy(px, 0, data.Scan0, px.Length);
            bmp.UnlockBits(data);
            return bmp;
        }

        // Renders the text and erodes its alpha with noise for a worn look.
        public static Bitmap Worn(string text, Font font, Color color)
        {
            // Sizes the bitmap from the measured text plus a small margin.
            Size sz = TextRenderer.MeasureText(text, font, Size.Empty, TextFormatFlags.NoPadding);
            int w = sz.Width + 4, h = sz.Height + 2;
            var bmp = new Bitmap(w, h, PixelFormat.Format32bppArgb);
            using (var g = Graphics.FromImage(bmp))
            using (var path = new GraphicsPath())
            using (var b = new SolidBrush(color))
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                // AddString takes the em size in pixels, while the font gives it in points.
                path.AddString(text, font.FontFamily, (int)font.Style, g.DpiY * font.SizeInPoints / 72,
                    new Point(1, 0), StringFormat.GenericTypographic);
                g.FillPath(b, path);
            }
            // Reads the rendered pixels back so only alpha is eroded.
            var data = bmp.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
            var px = new int[w * h];
            Marshal.Copy(data.Scan0, px, 0, px.Length);
            for (int y = 0; y < h; y++)
            {
                for (int x = 0; x < w; x++)
                {
                    int p = px[y * w + x];
                    int ia = (p >> 24) & 0xFF;
                    if (ia == 0) continue;
                    double n = Noise(x * 0.35, y * 0.35) * 0.7 + Hash(x, y) * 0.3;
                    // With alpha 255 and n = 0.75, the kept alpha is 153, and with n = 0.8 it is
                    // 38.
                    double keep = n > 0.78 ? 0.15 : (n > 0.70 ? 0.60 : 1.0);
                    // RGB is kept and only alpha is replaced.
                    px[y * w + x] = ((int)(ia * keep) << 24) | (p & 0xFFFFFF);
                }
            }
            Marshal.Copy(px, 0, data.Scan0, px.Length);
            bmp.UnlockBits(data);
            return bmp;
        }
    }
}
