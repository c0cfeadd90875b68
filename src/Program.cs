using System;
using System.Windows.Forms;

namespace china_touch_type
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // A failed update check must not keep the keyboard from opening: UpdateWork throws
            // where the user environment variables can't be read (Mono returns null for them).
            try
            {
                new FtpWork().UpdateWork();
            }
            catch
            {
            }
            Application.Run(new FormFullKeyboard());
        }
    }
}
