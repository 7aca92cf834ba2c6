/*
 * Parses a print format source, writes it back with GetSource, parses that again and checks the
 * second result, so each test covers the parser and the writer together. The sources use CRLF line
 * ends and one element per brace block. As the assertions read it, a border of y,y,y,n turns on
 * the overall, left, top and right borders and leaves the bottom one off.
 */
using Gartevex.Printing.VouPrn;
using Xunit;

namespace Gartevex.Tests.Printing
{
    [Collection("Printing")]
    public class FormatSourceTests
    {
        [Fact]
        public void TheSourceWrittenByTheDesignerReadsBackTheSameElements()
        {
            string src = "surface\r\n{\r\n box\r\n {\r\n  width:200\r\n }\r\n text\r\n {\r\n  text:A\r\n  border:y,y,y,n\r\n }\r\n}\r\n";
            VouPrnFormat again = new VouPrnFormat(1000, 1000, new VouPrnFormat(1000, 1000, src).GetSource());

            VPSurface s = again.surfaces[0];
            Assert.IsType<VPBox>(s.elements[0]);
            Assert.Equal(200, s.elements[0].sw);
            VPBoxInfo box = ((VPText)s.elements[1]).box;
            Assert.True(box.border && box.l_border && box.t_border && box.r_border);
            Assert.False(box.b_border);
        }

        [Fact]
        public void AHiddenSurfaceAndATablesXOffsetReadBackAfterSaving()
        {
            string src = "surface\r\n{\r\n hide\r\n}\r\ntable\r\n{\r\n cols:100|200\r\n x:50\r\n}\r\n";
            VouPrnFormat again = new VouPrnFormat(1000, 1000, new VouPrnFormat(1000, 1000, src).GetSource());

            Assert.True(again.surfaces[0].isHidden);
            Assert.Equal(50, again.tables[0].xOffset);
        }
    }
}
