/*
 * Declares the native entry points of cpcl.dll for building and printing CPCL labels.
 * PrinterCreatorS returns an int handle, and every other function takes that handle as its first
 * argument. Each call returns an int status.
 */
using System.Runtime.InteropServices;

namespace CPCL_DEMO
{
    /// <summary>
    /// All members except the printer field are static, so the class needs no instance to call the
    /// library.
    /// </summary>
    public class cpcl_dll
    {
        /// <summary>
        /// Every DllImport below names this constant, so the library name changes in one place.
        /// </summary>
        const string DLL = "cpcl.dll";

        /// <summary>
        /// This instance field is separate from the handle arguments: the static externs never read
        /// it, so callers must pass it themselves.
        /// </summary>
        public int printer;

        /// <summary>
        /// The strings here and below have no CharSet, so they use the default DllImport string
        /// marshalling.
        /// </summary>
        [DllImport(DLL)] public static extern int PrinterCreatorS(string model);
        [DllImport(DLL)] public static extern int PortOpen(int printer, string port);
        [DllImport(DLL)] public static extern int CPCL_AddLabel(int printer, int offset, int height, int quantity);
        [DllImport(DLL)] public static extern int CPCL_SetAlign(int printer, int align);
        [DllImport(DLL)] public static extern int CPCL_AddText(int printer, int rotate, int font, int size, int x, int y, string text);
        [DllImport(DLL)] public static extern int CPCL_AddBarCodeText(int printer, int enable, int font, int size, int offset);
        [DllImport(DLL)] public static extern int CPCL_AddBarCode(int printer, int rotate, int type, int width, int ratio, int height, int x, int y, string data);
        [DllImport(DLL)] public static extern int CPCL_AddQRCode(int printer, int rotate, int x, int y, int model, int unit, int eccLevel, string data);
        [DllImport(DLL)] public static extern int CPCL_AddPDF417(int printer, int rotate, int x, int y, int xd, int yd, int columns, int rows, int eccLevel, string data);
        [DllImport(DLL)] public static extern int CPCL_AddBox(int printer, int x0, int y0, int x1, int y1, int width);
        [DllImport(DLL)] public static extern int CPCL_AddLine(int printer, int x0, int y0, int x1, int y1, int width);
        [DllImport(DLL)] public static extern int CPCL_AddImage(int printer, int mode, int x, int y, string path);
        [DllImport(DLL)] public static extern int CPCL_SetDensity(int printer, int density);
        [DllImport(DLL)] public static extern int CPCL_SetTextBold(int printer, int bold);
        /// <summary>
        /// Print, PortClose and PrinterDestroy all take the same handle that PrinterCreatorS
        /// returned.
        /// </summary>
        [DllImport(DLL)] public static extern int CPCL_Print(int printer);
        [DllImport(DLL)] public static extern int PortClose(int printer);
        [DllImport(DLL)] public static extern int PrinterDestroy(int printer);
    }
}
