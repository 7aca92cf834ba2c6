namespace Gartevex.LorroVik.Engine.BarCodeGen
{
    public enum SaveTypes {
        /// <summary>
        /// Saves the file in JPEG format
        /// </summary>
        JPG,
        /// <summary>
        /// Saves the file in BMP format
        /// </summary>
        BMP,
        /// <summary>
        /// Saves the file in PNG format
        /// </summary>
        PNG,
        /// <summary>
        /// Saves the file in GIF format
        /// </summary>
        GIF,
        /// <summary>
        /// Saves the file in TIFF format
        /// </summary>
        TIFF,
        /// <summary>
        /// UNSPECIFIED is last, so adding a format before it changes its value, currently 5.
        /// </summary>
        UNSPECIFIED
    };
}
