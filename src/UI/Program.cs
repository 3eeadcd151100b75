/*
 * Declares the platform kinds and a parameterless delegate type used for menu actions.
 */
using System.Resources;
using System.Windows.Forms;
using UI;

namespace UI
{
    public enum Platform
    {
        PocketPC,
        WindowsCE,
        Smartphone,
        Win32NT,
        Win32S,
        Win32Windows,
        Unknown
    }

    public delegate void MenuAction();
}
