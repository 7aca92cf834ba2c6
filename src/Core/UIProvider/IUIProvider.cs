/*
 * Message responses and message types; the default of each is yes and yesno.
 */
namespace Gartevex.Core.UIProvider
{
    public enum MessageResponce {yes, no, ok, none};
    public enum MessageType {yesno, noyes, info, error};
}
