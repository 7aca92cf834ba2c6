namespace GARTEVEX.Core.Common
{
    /// <summary>
    /// The Unique Quantity Codes of the GST unit list. An item's UQC is stored by its code; the
    /// index is its place in the list.
    /// </summary>
    public static class UQC
    {
        static readonly string[,] codes = {
            {"BAG", "Bags"}, {"BAL", "Bale"}, {"BDL", "Bundles"}, {"BKL", "Buckles"}, {"BOU", "Billions of Units"},
            {"BOX", "Box"}, {"BTL", "Bottles"}, {"BUN", "Bunches"}, {"CAN", "Cans"}, {"CBM", "Cubic Meter"},
            {"CCM", "Cubic Centimeter"}, {"CMS", "Centimeter"}, {"CTN", "Cartons"}, {"DOZ", "Dozen"}, {"DRM", "Drum"},
            {"GGK", "Great Gross"}, {"GMS", "Grams"}, {"GRS", "Gross"}, {"GYD", "Gross Yards"}, {"KGS", "Kilograms"},
            {"KLR", "Kilolitre"}, {"KME", "Kilometre"}, {"LTR", "Litres"}, {"MLT", "Millilitre"}, {"MTR", "Meters"},
            {"MTS", "Metric Ton"}, {"NOS", "Numbers"}, {"OTH", "Others"}, {"PAC", "Packs"}, {"PCS", "Pieces"},
            {"PRS", "Pairs"}, {"QTL", "Quintal"}, {"ROL", "Rolls"}, {"SET", "Sets"}, {"SQF", "Square Feet"},
            {"SQM", "Square Meters"}, {"SQY", "Square Yards"}, {"TBS", "Tablets"}, {"TGM", "Ten Gross"}, {"THD", "Thousands"},
            {"TON", "Tonnes"}, {"TUB", "Tubes"}, {"UGS", "US Gallons"}, {"UNT", "Units"}, {"YDS", "Yards"},
        };

        /// <summary>
        /// Each code with its meaning, the value of each its index.
        /// </summary>
        public static QList GetIQList()
        {
            QList q = new QList();
            for (int i = 0; i < codes.GetLength(0); i++)
                q.Add(codes[i, 0] + " - " + codes[i, 1], i);
            return q;
        }

        /// <summary>
        /// The index of a code (any case); -1 when it is not in the list.
        /// </summary>
        public static int GetIndex(string code)
        {
            if (code == null) return -1;
            code = code.Trim().ToUpper();
            for (int i = 0; i < codes.GetLength(0); i++)
                if (codes[i, 0] == code)
                    return i;
            return -1;
        }

        /// <summary>
        /// The code at an index; "" for an index outside the list.
        /// </summary>
        public static string GetName(int index)
        {
            if (index < 0 || index >= codes.GetLength(0))
                return "";
            return codes[index, 0];
        }
    }
}
