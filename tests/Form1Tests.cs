/*
 * Runs Form1 headless and checks its print output. It clicks button1 and reads back the text
 * written to a temporary port file. It compares that text line by line with a fixed CPCL command
 * sequence. The image line is checked against the size of the bitmap the test loads.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace CPCL_DEMO
{
    public class Form1Tests
    {
        [Fact]
        public void Button1PrintsTheDemoLabel()
        {
            // starts Mono's timer thread before xunit's exit
            new System.Threading.Timer(_ => { }).Dispose();
            // The base directory ends with a separator, so plain concatenation builds valid paths
            // from it.
            string drive = AppDomain.CurrentDomain.BaseDirectory;
            string port = Path.GetTempFileName();
            // Only the BMP header is used later, so the file must exist under the test output
            // directory.
            byte[] bmp = File.ReadAllBytes(drive + "Program Files/CPCL_DEMO/1.bmp");
            // Both variables are set before the form is created, so they apply both at
            // construction and on the click.
            Environment.SetEnvironmentVariable("CPCL_PORT", port);
            Environment.SetEnvironmentVariable("CPCL_DRIVE", drive);
            using (Form1 form = new Form1())
            {
                form.Show();
                ((Button)form.Controls["button1"]).PerformClick();
            }
            // The port file is read only after the using block has disposed the form.
            string[] label = File.ReadAllLines(port);

            Assert.Equal(new[]
            {
                "! 0 200 200 1200 1", "CENTER", "TEXT 7 2 10 5 你好", "TEXT 7 2 10 25 hello",
                "TEXT 7 2 10 45 こんにちは", "BARCODE-TEXT 7 0 5", "BARCODE 128 1 1 50 10 80 123456789",
                "BARCODE I2OF5 1 1 50 10 180 66886868", "BARCODE MSI 1 1 50 10 280 88886666",
                "BARCODE EAN13 1 1 50 10 380 012345678901", "BARCODE EAN8 1 1 50 10 480 1234567",
                "BARCODE QR 10 580 M 2 U 6", "MA,1010011110", "ENDQR",
                "BARCODE PDF-417 10 750 XD 2 YD 6 C 8 S 1", "0010101101", "ENDPDF",
                "BOX 10 820 40 880 1", "LINE 10 900 80 970 3"
            }, label.Take(19));
            // BMP width sits at offset 18 and height at offset 22. Width is rounded up to whole
            // bytes, so a width of 100 gives (100+7)/8 = 13. The image data after the coordinates
            // is not compared.
            Assert.StartsWith("EG " + (BitConverter.ToInt32(bmp, 18) + 7) / 8 + " " + BitConverter.ToInt32(bmp, 22)
                + " 10 980 ", label[19]);
            // Skip(20) skips the 19 fixed lines plus the image line.
            Assert.Equal(new[] { "CONTRAST 3", "SETBOLD 3", "PRINT" }, label.Skip(20));
        }
    }
}
