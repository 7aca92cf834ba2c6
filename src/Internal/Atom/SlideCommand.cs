/*
 * Defines a plain command record holding a kind, text and wait time. Four subclasses have
 * constructors that only preset the kind plus either the text or the wait time. This lets a caller
 * create each command with a single constructor call.
 */
namespace Gartevex.Internal.Atom
{
    public class SlideCommand
    {
        public SlideCommandType cmdType;
        public string commandText;
        /// <summary>
        /// Only SlideCommandWait sets waitTime; the other kinds leave it at 0. A wait command
        /// leaves commandText null.
        /// </summary>
        public int waitTime;

        public SlideCommand()
        {
        }

    }

    public class SlideCommandSpeak : SlideCommand
    {
        public SlideCommandSpeak(string str)
        {
            base.cmdType = SlideCommandType.Speak;
            base.commandText = str;
        }
    }

    public class SlideCommandText : SlideCommand
    {
        public SlideCommandText(string str)
        {
            base.cmdType = SlideCommandType.Text;
            base.commandText = str;
        }
    }
    public class SlideCommandTextAndSpeak : SlideCommand
    {
        public SlideCommandTextAndSpeak(string str)
        {
            base.cmdType = SlideCommandType.TextSpeak;
            base.commandText = str;
        }
    }
    public class SlideCommandWait : SlideCommand
    {
        public SlideCommandWait(int n)
        {
            base.cmdType=SlideCommandType.Wait;
            waitTime = n;
        }
    }
}
