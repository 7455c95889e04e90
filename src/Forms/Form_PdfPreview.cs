/*
 * Renders a PDF into a stack of page images inside the constructor, so the form is fully built
 * before it is shown. The whole file is read into memory, and each page is rasterised into raw
 * pixel bytes and copied into a 32-bit bitmap. Each bitmap goes into a PictureBox of its own size,
 * added to the designer's top-down, non-wrapping panel, which scrolls once the pages outgrow it.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Docnet.Core;
using Docnet.Core.Converters;
using Docnet.Core.Models;

namespace OffLineBidingDocProduction.Forms
{
    /// <summary>
    /// pdf预览：各页由上到下依次显示
    /// </summary>
    public partial class Form_PdfPreview : Form
    {
        public Form_PdfPreview(string pdfPath)
        {
            InitializeComponent();
            // LastIndexOfAny gives -1 when the path has no separator, so the +1 makes the whole
            // string the name; for "d\a.pdf" it gives "a.pdf".
            this.Text = "预览：" + pdfPath.Substring(pdfPath.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
            // The file is read by the framework, so the renderer gets bytes, not a path.
            using (var docReader = DocLib.Instance.GetDocReader(File.ReadAllBytes(pdfPath), new PageDimensions(1.0)))
            {
                for (int i = 0; i < docReader.GetPageCount(); i++)
                {
                    using (var pageReader = docReader.GetPageReader(i))
                    {
                        int width = pageReader.GetPageWidth();
                        int height = pageReader.GetPageHeight();
                        // BGRA pixels, the transparent background made white.
                        byte[] pixels = pageReader.GetImage(new NaiveTransparencyRemover());
                        Bitmap bmp = new Bitmap(width, height, PixelFormat.Format32bppArgb);
                        BitmapData data = bmp.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, bmp.PixelFormat);
                        // With 32 bits per pixel the stride is width * 4, so the rows are
                        // contiguous and one copy fills the bitmap; a 300 x 400 page is 480000
                        // bytes.
                        Marshal.Copy(pixels, 0, data.Scan0, pixels.Length);
                        bmp.UnlockBits(data);

                        PictureBox pb_page = new PictureBox();
                        pb_page.Size = bmp.Size;
                        pb_page.Image = bmp;
                        panel_pages.Controls.Add(pb_page);
                    }
                }
            }
        }
    }
}
