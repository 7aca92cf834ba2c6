/*
 * Colour field whose value is a Color, shown as the background of a swatch panel. Clicking the
 * swatch opens a picker window. The chosen colour is painted onto the swatch, and ValueChanged
 * then makes BaseField read it back through FldValidateAndReadValue, so the swatch's BackColor is
 * where the stored value comes from.
 */
using System;

using System.Windows.Forms;
using System.Drawing;
using Gartevex.LorroVik.Engine.Controls.ColorPicker;

namespace Gartevex.LorroVik.Engine.Fields
{
    public partial class AqColorPicker : BaseField
    {
        public AqColorPicker()
        {
            InitializeComponent();
        }

       
 
        /// <summary>
        /// Each click creates a new picker window, placed at the swatch location converted to
        /// screen coordinates.
        /// </summary>
        private void panColor_Click(object sender, EventArgs e)
        {
            Point point = this.PointToScreen(panColor.Location);
            ThemeColorPickerWindow _themeColorWindow = new ThemeColorPickerWindow(point, System.Windows.Forms.FormBorderStyle.FixedToolWindow,
                                ThemeColorPickerWindow.Action.CloseWindow, ThemeColorPickerWindow.Action.CloseWindow);
            _themeColorWindow.ColorSelected += new ThemeColorPickerWindow.colorSelected(f_ColorSelected);
            _themeColorWindow.Show();
        }
        protected override void FldValidateAndReadValue()
        {
            this.SetValueNoUpdate(this.panColor.BackColor);
        }

        /// <summary>
        /// The swatch must be painted before ValueChanged, because ValueChanged re-reads the value
        /// from its BackColor.
        /// </summary>
        void f_ColorSelected(object sender, ColorSelectedArg e)
        {
            this.panColor.BackColor = e.Color;
            this.ValueChanged();
        }

        protected override void FldSetDefaultValue()
        {
         this.SetValue(Color.Black);
        }
        protected override void ShowDisplayValue()
        {
            this.panColor.BackColor = (Color)this.GetValue();
        }
        protected override void ShowEditValue()
        {
            this.ShowDisplayValue();
        }
        /// <summary>
        /// Returning true makes BaseField recompute the field height from this panel height.
        /// </summary>
        protected override bool ControlPanelAdjusted()
        {
            this.panControl.Height = panColor.Height;
            return true;
        }
        public void Set(Color val)
        {
            this.SetValue(val);
        }
        public Color Get()
        {
            this.ValidateAndReadValue();
             return (Color)this.GetValue();
        }

    }
}
