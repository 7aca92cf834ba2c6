/*
 * Slide command kinds Text, Speak, Wait and TextSpeak; Text is the default.
 */
namespace Gartevex.Internal.Atom
{
    public enum SlideCommandType
    {
        Text,
        Speak,
        Wait,
        TextSpeak
    }
}
