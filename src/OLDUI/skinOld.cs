using System;
using System.Drawing;
using GARTEVEX.Core.OLHelper;

namespace Gartevex.OLDUI
{
    /// <summary>
    /// The skin choice as the options dialog and the main window see it: the current skin is the
    /// user's saved one, Select tells the listeners that another was chosen, and Lighter gives the
    /// paler shades that frames around colour swatches use.
    /// </summary>
    internal static class skinOld
    {
        public static event SkinChanged SkinChanged;

        public static int curSkin
        {
            get { return UserConfigManager.config.selectedSkin; }
        }

        public static void Select(int index)
        {
            UserConfigManager.config.selectedSkin = index;
            if (SkinChanged != null)
                SkinChanged();
        }

        /// <summary>
        /// The colour moved the given fraction of the way to white (0 keeps it, 1 gives white).
        /// </summary>
        public static Color Lighter(Color c, double fraction)
        {
            Func<int, int> up = v => (int)Math.Round(v + (255 - v) * fraction);
            return Color.FromArgb(c.A, up(c.R), up(c.G), up(c.B));
        }
    }
}
