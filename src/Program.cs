/*
 * Starts the Windows Forms message loop with Form1 as its main window.
 */
using System.Windows.Forms;

namespace CPCL_DEMO
{
    static class Program
    {
        static void Main()
        {
            Application.Run(new Form1());
        }
    }
}
