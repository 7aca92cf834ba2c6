namespace Gartevex.LorroVik.Engine.Fields
{
    /// <summary>
    /// A field whose value can be written and read back as plain text.
    /// </summary>
    public interface ITextVal
    {
        void SetTextVal(string val);
        /// <summary>
        /// Gives the value back as text in the form SetTextVal takes.
        /// </summary>
        string GetTextVal();
    }
}
