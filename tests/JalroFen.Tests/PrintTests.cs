/*
 * Checks the ESC/POS slip UserPrintButtonClick writes. Each test prints order 101 from the shared
 * Orders answer and reads PrinterPort back as a file, with or without a logo image at LogoPath.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using Newtonsoft.Json.Linq;
using Xunit;

namespace JalroFen.Tests
{
    public class PrintTests
    {
        private string logoPath = ConfigurationManager.AppSettings["LogoPath"];

        /// <summary>
        /// The form is disposed before the bytes written to the PrinterPort path are read back.
        /// </summary>
        private byte[] PrintOrder101()
        {
            using (Form1 form = new Form1())
            {
                form.SetOrderList((JArray)JObject.Parse(MainWindowTests.Orders(0))["orderList"]);
                form.UserPrintButtonClick(101);
            }
            return File.ReadAllBytes(ConfigurationManager.AppSettings["PrinterPort"]);
        }

        /// <summary>
        /// Plain search for part in data from start; -1 when absent.
        /// </summary>
        private static int IndexOf(byte[] data, byte[] part, int start = 0)
        {
            for (int i = start; i <= data.Length - part.Length; i++)
            {
                if (data.Skip(i).Take(part.Length).SequenceEqual(part))
                {
                    return i;
                }
            }
            return -1;
        }

        [Fact]
        public void SlipHasLogoBandsAndOrderLinesInCodePage949()
        {
            // 384 dots wide prints at scale 1: dark dots at (0,0), (5,10) and, in the second band, (7,25).
            using (Bitmap logo = new Bitmap(384, 30))
            {
                using (Graphics g = Graphics.FromImage(logo))
                {
                    g.Clear(Color.White);
                }
                logo.SetPixel(0, 0, Color.Black);
                logo.SetPixel(5, 10, Color.Black);
                logo.SetPixel(7, 25, Color.Black);
                logo.Save(logoPath, ImageFormat.Png);
            }

            byte[] slip = PrintOrder101();

            // ESC @ initializes, then ESC 3 24 sets line spacing for the image bands.
            Assert.Equal(new byte[] { 27, (byte)'@', 27, (byte)'3', 24 }, slip.Take(5));
            // ESC * mode 33 with width 384 written as low byte 128 and high byte 1 (128 + 256).
            byte[] band = { 27, (byte)'*', 33, 128, 1 };
            int first = IndexOf(slip, band);
            int second = IndexOf(slip, band, first + 1);
            Assert.Equal(5, first);
            // Each band is 5 header bytes, 384 columns of 3 bytes and one trailing byte; 30 rows
            // need two 24-dot bands.
            Assert.Equal(first + 5 + 384 * 3 + 1, second);
            Assert.Equal(0x80, slip[first + 5]);
            // Row 10 is byte 1 of column 5, bit 0x80 >> 2 = 0x20; row 25 is row 1 of band two,
            // 0x40.
            Assert.Equal(0x20, slip[first + 5 + 5 * 3 + 1]);
            Assert.Equal(0x40, slip[second + 5 + 7 * 3]);
            // ESC 3 30 follows the last band, before the order text.
            int end = IndexOf(slip, new byte[] { 27, (byte)'3', 30 });
            Assert.Equal(second + 5 + 384 * 3 + 1, end);
            Assert.True(IndexOf(slip, Encoding.GetEncoding(949).GetBytes("가나-101"), end) > end);
            Assert.Equal(new byte[] { 29, (byte)'V', 1 }, slip.Skip(slip.Length - 3));
        }

        [Fact]
        public void SlipWithoutLogoFileHasNoBitImage()
        {
            File.Delete(logoPath);

            byte[] slip = PrintOrder101();

            Assert.Equal(-1, IndexOf(slip, new byte[] { 27, (byte)'*' }));
            // Without a logo only ESC @, the text and the three-byte cut remain, so 5 bytes are
            // dropped around the text.
            Assert.Equal("A-001\n가나-101\n김민수\n매장\n라떼 x1\n\n\n\n\n", Encoding.GetEncoding(949).GetString(slip, 2, slip.Length - 5));
        }
    }
}
