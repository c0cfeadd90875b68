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
