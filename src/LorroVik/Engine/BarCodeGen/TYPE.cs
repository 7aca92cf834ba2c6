namespace Gartevex.LorroVik.Engine.BarCodeGen
{
    /// <summary>
    /// The symbologies the barcode generator encodes.
    /// </summary>
    public enum TYPE
    {
        CODE39,
        CODE128,
        Interleaved2of5
    }
}
