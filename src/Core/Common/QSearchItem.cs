/*
 * Pairs a command string with display text; ToString returns the text, so lists show it directly.
 */
namespace Gartevex.Core.Common
{
    public class QSearchItem
    {
        public string cmd;
        public string text;

        public QSearchItem(string cmd, string text)
        {
            this.cmd = cmd;
            this.text = text;
        }

        public override string ToString()
        {
            return this.text;
        }
    }
}
