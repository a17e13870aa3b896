/*
 * Makes a form take the shape of an embedded image. First, pixels close to magenta become
 * transparent, with a soft edge. Next, each pixel row is scanned for runs whose alpha is above a
 * threshold, and each run becomes a rectangle one pixel tall. The union of these rectangles
 * becomes the form's Region, which limits where the form is drawn and where it takes mouse input.
 * When stretch is set, the rectangles are scaled from bitmap size to the form's client size.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Omega.Launcher.Properties;

namespace Omega.Launcher.Source_files
{
    internal class clsProcessImages
    {
        /// <summary>
        /// Remove magenta e aplica a forma da imagem ao form via Region.
        /// </summary>
        public static void ApplyMagentaTransparentShape(
            Form form,
            bool stretch = false,
            int magentaTolerance = 30,
            byte alphaThreshold = 10)
        {
            // Rejects a null form before any bitmap is allocated.
            if (form == null) throw new ArgumentNullException(nameof(form));

            // 1) Carrega e converte magenta → transparente
            Bitmap orig = new Bitmap(Resources.finalwinter_WELSALIA4);
            // The converted copy is kept as the form's background, so only the original is
            // disposed here.
            Bitmap bmpTransp = ConvertMagentaToTransparent(orig, magentaTolerance);
            orig.Dispose();

            // Layout is suspended so the changes to border, size and background are applied
            // together at ResumeLayout.
            form.SuspendLayout();

            // 2) Configurações do form
            form.FormBorderStyle = FormBorderStyle.None;
            form.StartPosition = FormStartPosition.CenterScreen;
            form.BackgroundImage = bmpTransp;
            form.BackgroundImageLayout = stretch
                ? ImageLayout.Stretch
                : ImageLayout.None;

            // 3) opcional: ajusta tamanho conforme a imagem  
            if (!stretch)
                form.ClientSize = bmpTransp.Size;

            // 4) Cria região baseada em alpha
            Region region = BitmapToRegionFromAlpha(bmpTransp, alphaThreshold, form.ClientSize, stretch);
            // The region is built from ClientSize after any resize. Without stretch the client
            // size equals the bitmap size, so the scale is 1.
            form.Region = region;

            form.ResumeLayout();
            
        }

        // ----- métodos privados ----

        private static Bitmap ConvertMagentaToTransparent(Bitmap src, int tolerance)
        {
            // Both bitmaps are locked as 32bpp ARGB, so each pixel is four bytes in memory order
            // B, G, R, A.
            Bitmap bmp = new Bitmap(src.Width, src.Height, PixelFormat.Format32bppArgb);
            Rectangle rect = new Rectangle(0, 0, src.Width, src.Height);

            BitmapData srcData = src.LockBits(rect, ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            BitmapData dstData = bmp.LockBits(rect, ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);

            // The stride for 32bpp is width times 4, so the buffer holds whole pixels and the loop
            // below can step by 4.
            int bytes = Math.Abs(srcData.Stride) * src.Height;
            byte[] srcBuffer = new byte[bytes];
            byte[] dstBuffer = new byte[bytes];
            Marshal.Copy(srcData.Scan0, srcBuffer, 0, bytes);

            for (int idx = 0; idx < bytes; idx += 4)
            {
                byte b = srcBuffer[idx + 0],
                     g = srcBuffer[idx + 1],
                     r = srcBuffer[idx + 2],
                     a = srcBuffer[idx + 3];

                // This is the distance to pure magenta (255, 0, 255). Green is compared against 0,
                // so dg is just g. For example, pixel (250, 10, 250) gives the square root of 150,
                // about 12.2, which is cleared at the default tolerance of 30.
                int dr = r - 255, dg = g, db = b - 255;
                double dist = Math.Sqrt(dr * dr + dg * dg + db * db);

                // Pixels close to magenta become fully transparent black.
                if (dist <= tolerance)
                {
                    dstBuffer[idx + 0] = 0;
                    dstBuffer[idx + 1] = 0;
                    dstBuffer[idx + 2] = 0;
                    dstBuffer[idx + 3] = 0;
                }
                else if (dist <= tolerance * 2)
                {
                    // Between tolerance and twice tolerance, alpha rises in a straight line. With
                    // tolerance 30 and a distance of 45, the factor is 0.5, so alpha 255 becomes
                    // 127.
                    double factor = (dist - tolerance) / tolerance;
                    if (factor < 0) factor = 0;
                    if (factor > 1) factor = 1;
                    byte na = (byte)(a * factor);

                    dstBuffer[idx + 0] = b;
                    dstBuffer[idx + 1] = g;
                    dstBuffer[idx + 2] = r;
                    dstBuffer[idx + 3] = na;
                }
                else
                {
                    // Pixels farther than twice the tolerance are copied unchanged.
                    dstBuffer[idx + 0] = b;
                    dstBuffer[idx + 1] = g;
                    dstBuffer[idx + 2] = r;
                    dstBuffer[idx + 3] = a;
                }
            }

            // The results are copied back into the locked destination before both bitmaps are
            // unlocked.
            Marshal.Copy(dstBuffer, 0, dstData.Scan0, bytes);

            src.UnlockBits(srcData);
            bmp.UnlockBits(dstData);
            return bmp;
        }

        /// <summary>
        /// Builds a region from every pixel whose alpha is above the threshold. Each row is split
        /// into runs of such pixels, and each run becomes one rectangle one pixel tall.
        /// </summary>
        private static Region BitmapToRegionFromAlpha(
            Bitmap bmp,
            byte alphaThreshold,
            Size targetSize,
            bool stretched)
        {
            Rectangle rect = new Rectangle(0, 0, bmp.Width, bmp.Height);
            BitmapData data = bmp.LockBits(rect, ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);

            int stride = data.Stride;
            int bytes = Math.Abs(stride) * bmp.Height;
            byte[] buffer = new byte[bytes];
            Marshal.Copy(data.Scan0, buffer, 0, bytes);

            // Without stretch both scales stay at 1, so rectangles keep their bitmap coordinates.
            double scaleX = 1, scaleY = 1;
            if (stretched)
            {
                scaleX = (double)targetSize.Width / bmp.Width;
                scaleY = (double)targetSize.Height / bmp.Height;
            }

            GraphicsPath path = new GraphicsPath();
            for (int y = 0; y < bmp.Height; y++)
            {
                int startX = -1;
                for (int x = 0; x < bmp.Width; x++)
                {
                    // Rows start at y times stride, and each pixel is 4 bytes; offset 3 is alpha.
                    int idx = y * stride + x * 4;
                    if (buffer[idx + 3] > alphaThreshold)
                    {
                        if (startX == -1) startX = x;
                    }
                    else if (startX != -1)
                    {
                        // The run ends before x, so its width is x minus startX. In a row with
                        // alpha 0, 200, 200, 0 and threshold 10, the run starts at 1 and ends at
                        // 3, giving width 2.
                        AddScaledRect(path, startX, y, x - startX, 1, scaleX, scaleY);
                        startX = -1;
                    }
                }
                // A run that reaches the right edge is closed here, because the inner loop never
                // sees a transparent pixel after it.
                if (startX != -1)
                    AddScaledRect(path, startX, y, bmp.Width - startX, 1, scaleX, scaleY);
            }

            bmp.UnlockBits(data);
            Region rgn = new Region(path);
            path.Dispose();
            return rgn;
        }

        /// <summary>
        /// Scales a rectangle from bitmap to form coordinates and rounds it to whole pixels. At 2x
        /// scale, the run (3, 5, 4, 1) becomes (6, 10, 8, 2).
        /// </summary>
        private static void AddScaledRect(
            GraphicsPath path,
            int x, int y, int w, int h,
            double sx, double sy)
        {
            RectangleF rf = new RectangleF(
                (float)(x * sx),
                (float)(y * sy),
                (float)(w * sx),
                (float)(h * sy)
            );
            path.AddRectangle(Rectangle.Round(rf));
        }
    }
}
