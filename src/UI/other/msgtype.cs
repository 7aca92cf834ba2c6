namespace Gartevex.UI.other
{
    /// <summary>
    /// Same member names as MessageResponce in Gartevex.Core.UIProvider, but a separate type, so
    /// converting between them needs a cast.
    /// </summary>
    public enum MsgResponce { yes, no, ok, none };
    public enum msgtype { error, info, question };
}
