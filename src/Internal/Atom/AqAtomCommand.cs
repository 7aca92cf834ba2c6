namespace Gartevex.Internal.Atom
{
    public enum AqAtomCommand
    {
        /// <summary>
        /// none is 0, so it is the command an unset field holds.
        /// </summary>
        none,
        //loads file or creates new
        // now all visible commands to be written to file until run_single command
        begin_dump,
         //stops loading current file and displays it on screen
        run_single,

    }
}
