/*
 * Event handler signature that takes a sender and a TabChangingEventArgs.
 */
namespace Gartevex.LorroVik.Engine.Controls.acTabs
{
    public delegate void TabChangingEventHandler(object sender, TabChangingEventArgs tcea); 
}
