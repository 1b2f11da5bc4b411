/*
 * Declares a single operation, with no arguments, that hides the keyboard.
 */
namespace PelleRix
{
    public interface IKeyboardService
    {
        void HideKeyboard();
    }
}
