global using KeyCode = PelleRix.KeyEventHandler.KeyCode;
using System;

namespace PelleRix
{
    /// <summary>
    /// Hands the hardware keys that no input field took to the active page's KeyDown. The platform
    /// passes its own key codes; KeyCode keeps Android's numbers, so they map one to one.
    /// </summary>
    public class KeyEventHandler
    {
        public static KeyEventHandler Instance { get; } = new KeyEventHandler();

        /// <summary>
        /// Set by each page while it is active; returns true when it handled the key.
        /// </summary>
        public Func<KeyCode, bool?> KeyDown { get; set; }

        public bool InvokeKeyDown(Enum keyCode)
        {
            return KeyDown?.Invoke((KeyCode)Convert.ToInt32(keyCode)) == true;
        }

        public enum KeyCode
        {
            Unknown = 0,
            Back = 4,
            Num0 = 7, Num1 = 8, Num2 = 9, Num3 = 10, Num4 = 11, Num5 = 12, Num6 = 13, Num7 = 14, Num8 = 15, Num9 = 16,
            DpadUp = 19, DpadDown = 20, DpadLeft = 21, DpadRight = 22, DpadCenter = 23,
            A = 29, B = 30, C = 31, D = 32, E = 33, F = 34, G = 35, H = 36, I = 37, J = 38, K = 39, L = 40, M = 41,
            N = 42, O = 43, P = 44, Q = 45, R = 46, S = 47, T = 48, U = 49, V = 50, W = 51, X = 52, Y = 53, Z = 54,
            Tab = 61, Space = 62, Enter = 66, Del = 67, Escape = 111,
            F1 = 131, F2 = 132, F3 = 133, F4 = 134, F5 = 135, F6 = 136, F7 = 137, F8 = 138, F9 = 139, F10 = 140, F11 = 141, F12 = 142,
        }
    }
}
