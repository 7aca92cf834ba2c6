/*
 * Packages a picked colour for event handlers, exposing it whole, as separate red, green and blue
 * values, and as a hex string built once in the constructor.
 */
using System;
using System.Linq;
using System.Text;

namespace Gartevex.LorroVik.Engine.Controls.ColorPicker
{
    public class ColorSelectedArg : EventArgs
    {
        private System.Drawing.Color _selectedColor;
        private string _hexColor;

        public System.Drawing.Color Color
        {
            get { return _selectedColor; }
        }

        public string HexColor
        {
            get { return _hexColor; }            
        }

        public int R
        {
            get { return _selectedColor.R; }            
        }

        public int G
        {
            get { return _selectedColor.G; }
        }

        public int B
        {
            get { return _selectedColor.B; }            
        }

        public ColorSelectedArg(System.Drawing.Color selectedColor)
        {
            _selectedColor = selectedColor;

            // Each channel goes through BitConverter.ToString as a one-byte array, giving two
            // uppercase hex digits, so R=255, G=128, B=0 becomes "#FF8000"; alpha is left out.
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("#");
            sb.Append(BitConverter.ToString(new byte[] { _selectedColor.R }));
            sb.Append(BitConverter.ToString(new byte[] { _selectedColor.G }));
            sb.Append(BitConverter.ToString(new byte[] { _selectedColor.B }));

            _hexColor = sb.ToString();
        }
    }
}
