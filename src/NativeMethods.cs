using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace china_touch_type
{
    public static class NativeMethods
    {
        private const int LANG_ENGLISH_US = 0x0409;
        private const int LANG_RUSSIAN = 0x0419;
        private const uint KEYEVENTF_EXTENDEDKEY = 0x0001;
        private const uint KEYEVENTF_KEYUP = 0x0002;

        [DllImport("user32.dll")]
        private static extern IntPtr GetForegroundWindow();
        [DllImport("user32.dll")]
        private static extern uint GetWindowThreadProcessId(IntPtr hWnd, IntPtr lpdwProcessId);
        [DllImport("user32.dll")]
        private static extern IntPtr GetKeyboardLayout(uint idThread);
        [DllImport("user32.dll")]
        private static extern void keybd_event(byte bVk, byte bScan, uint dwFlags, UIntPtr dwExtraInfo);

        /// <summary>
        /// SendKeys picks the keys for a char by the keyboard's startup layout, and the target
        /// window reads those keys in its current layout. Each table maps a pad char to the text
        /// whose keys give that char in the other layout; "{^}" is SendKeys' escape for '^'.
        /// </summary>
        private static readonly Dictionary<string, string> englishToRussian = new Dictionary<string, string>
        {
            { ",", "?" }, { ".", "/" }, { ":", "{^}" }, { ";", "$" }, { "?", "&" }, { "\"", "@" }
        };
        private static readonly Dictionary<string, string> russianToEnglish = new Dictionary<string, string>
        {
            { ",", "б" }, { ".", "ю" }, { ":", "Ж" }, { ";", "ж" }, { "?", "," }, { "\"", "Э" }
        };

        /// <summary>
        /// The LANGID, the low word of the keyboard layout of the window the user is typing in.
        /// </summary>
        public static int GetCurrentLanguage()
        {
            uint threadId = GetWindowThreadProcessId(GetForegroundWindow(), IntPtr.Zero);
            return (int)(GetKeyboardLayout(threadId).ToInt64() & 0xFFFF);
        }

        public static void SimulateKeyPress(VirtualKeyStates key)
        {
            keybd_event((byte)key, 0, KEYEVENTF_EXTENDEDKEY, UIntPtr.Zero);
            keybd_event((byte)key, 0, KEYEVENTF_EXTENDEDKEY | KEYEVENTF_KEYUP, UIntPtr.Zero);
        }

        /// <summary>
        /// Only English and Russian are known; any other text or pair of layouts comes back as it
        /// is.
        /// </summary>
        public static string HardcodePunctuation(string text, int startupLanguage, int currentLanguage)
        {
            Dictionary<string, string> table = null;
            if (startupLanguage == LANG_ENGLISH_US && currentLanguage == LANG_RUSSIAN) table = englishToRussian;
            else if (startupLanguage == LANG_RUSSIAN && currentLanguage == LANG_ENGLISH_US) table = russianToEnglish;

            string replacement;
            if (table != null && table.TryGetValue(text, out replacement)) return replacement;
            return text;
        }
    }
}
