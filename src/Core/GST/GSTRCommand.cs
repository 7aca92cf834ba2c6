namespace Gartevex.Core.GST
{
    /// <summary>
    /// A command offered on a GST statement or entry list: the caption of its button in the GST
    /// screen and the handler that runs with the return data in view.
    /// </summary>
    public class GSTRCommand
    {
        /// <summary>
        /// fp runs when the GST screen's button captioned with name is pressed.
        /// </summary>
        public fpGSTRCommandFunc fp;
        public string name;
    }
}
