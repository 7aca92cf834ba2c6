namespace GARTEVEX.Core.Common
{
    /// <summary>
    /// Handler of the EngineEvents notifications; they carry no arguments.
    /// </summary>
    public delegate void EngineStateChangeEvent();
}
