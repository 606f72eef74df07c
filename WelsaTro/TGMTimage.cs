/*
 * Static helpers that load, encode and resize System.Drawing images and turn them upright from
 * their EXIF orientation. The resize methods work out any missing side from the aspect ratio, and
 * each of them goes through one private Resize that draws into a new bitmap. The caller owns every
 * bitmap returned.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;

namespace WelsaTro
{
    public static class TGMTimage
    {
        /// <summary>
        /// Reads the whole file into memory first, so the file stays free to move or delete.
        /// </summary>
        public static Bitmap LoadBitmapWithoutLock(string path)
        {
            // The memory stream stays open because an image read by FromStream needs its stream
            // for as long as the image lives.
            return (Bitmap)Image.FromStream(new MemoryStream(File.ReadAllBytes(path)));
        }

        public static string ImageToBase64(Image image)
        {
            using (var stream = new MemoryStream())
            {
                // The image is always re-encoded as JPEG whatever its source format, so
                // transparency is not kept.
                image.Save(stream, ImageFormat.Jpeg);
                return Convert.ToBase64String(stream.ToArray());
            }
        }

        public static Bitmap Base64ToImage(string base64)
        {
            return (Bitmap)Image.FromStream(new MemoryStream(Convert.FromBase64String(base64)));
        }

        public static Image ResizeImageByWidth(Image image, int width)
        {
            // Integer maths: a 400x300 image at width 200 gets height 300*200/400 = 150. Max keeps
            // a very wide image at least 1 pixel high.
            return Resize(image, width, Math.Max(1, image.Height * width / image.Width));
        }

        public static Image ResizeImageByHeight(Image image, int height)
        {
            return Resize(image, Math.Max(1, image.Width * height / image.Height), height);
        }

        public static Bitmap ResizeBitmap(Bitmap bitmap, int width, int height)
        {
            return Resize(bitmap, width, height);
        }

        private static Bitmap Resize(Image image, int width, int height)
        {
            // A fresh bitmap, so the source is neither changed nor disposed.
            var result = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(result))
            {
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                g.DrawImage(image, 0, 0, width, height);
            }
            return result;
        }

        /// <summary>
        /// Turns the image upright as its EXIF orientation tag (0x0112) says, and drops the tag.
        /// </summary>
        public static Bitmap CorrectOrientation(Bitmap bitmap)
        {
            const int orientationTag = 0x0112;
            // Without the tag there is nothing to correct.
            if (!bitmap.PropertyIdList.Contains(orientationTag))
            {
                return bitmap;
            }
            RotateFlipType flip;
            // Only the first byte of the value is read. A value of 1 (already upright), and any
            // unknown value, return the bitmap untouched with its tag kept.
            switch (bitmap.GetPropertyItem(orientationTag).Value[0])
            {
                case 2: flip = RotateFlipType.RotateNoneFlipX; break;
                case 3: flip = RotateFlipType.Rotate180FlipNone; break;
                case 4: flip = RotateFlipType.Rotate180FlipX; break;
                case 5: flip = RotateFlipType.Rotate90FlipX; break;
                case 6: flip = RotateFlipType.Rotate90FlipNone; break;
                case 7: flip = RotateFlipType.Rotate270FlipX; break;
                case 8: flip = RotateFlipType.Rotate270FlipNone; break;
                default: return bitmap;
            }
            // Rotates the bitmap in place, so the object returned is the one passed in. Removing
            // the tag stops a later call from turning it again.
            bitmap.RotateFlip(flip);
            bitmap.RemovePropertyItem(orientationTag);
            return bitmap;
        }
    }
}
