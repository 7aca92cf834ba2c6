namespace Gartevex.LorroVik.Engine.Common
{
    //if an object controls a container it must implement this interface
    // so that fields in the container can find it
    
    interface IChildCtrlFinder
    {
        /// <summary>
        /// Looks a control up by name. The result is typed object, so callers cast it.
        /// </summary>
        object FindChildControl(string name);
    }
}
