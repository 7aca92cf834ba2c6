/*
 * Plain data holder: chart width, height, and separate horizontal and vertical rendering DPI.
 */
namespace PdfFileWriter
{
    public class Chart
    {
        public int Width;

        public int Height;

        public double RenderingDpiX;

        public double RenderingDpiY;
    }
}
