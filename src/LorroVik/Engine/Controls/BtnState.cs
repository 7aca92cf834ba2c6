/*
 * Internal button states normal, mouseover, pressed and disabled; normal is the default.
 */
namespace Gartevex.LorroVik.Engine.Controls
{
    enum BtnState { normal, mouseover, pressed, disabled };
}
