// Stand-in for the maker's BrowserControlLib.Utils.ImageUtils: image helpers of the browser controls.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace BrowserControlLib.Utils
{
    public static class ImageUtils
    {
        /// <summary>
        /// A new w x h bitmap filled with bk, holding img scaled to fit (aspect kept) and centred.
        /// </summary>
        public static Image CreateResizedBitmap(Image img, int w, int h, Color bk)
        {
            Bitmap bmp = new Bitmap(w, h);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(bk);
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                float scale = Math.Min((float)w / img.Width, (float)h / img.Height);
                int sw = (int)(img.Width * scale), sh = (int)(img.Height * scale);
                g.DrawImage(img, (w - sw) / 2, (h - sh) / 2, sw, sh);
            }
            return bmp;
        }
    }
}
