/*
 * Empty subclasses of the standard Literal, Label and Button web controls.
 */
using System.Web.UI.WebControls;

namespace FTWebControl
{
    public class FTWebLiteral : Literal
    {
    }

    public class FTWebLabel : Label
    {
    }

    public class FTWebButton : Button
    {
    }
}
