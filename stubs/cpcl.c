/* Stand-in for the printer maker's native CPCL SDK, and through CPCL_PORT for the printer:
   each call writes its CPCL command lines to the file that the setting CPCL_PORT names. */
#include <stdarg.h>
#include <stdio.h>
#include <stdlib.h>

#define PICK(t, i) ((unsigned)(i) < sizeof t / sizeof *t ? t[i] : NULL)

static FILE *out; /* the open port of the one printer, handle 1 */

static int put(int h, const char *fmt, ...)
{
    va_list a;
    if (h != 1 || !out)
        return 1;
    va_start(a, fmt);
    vfprintf(out, fmt, a);
    va_end(a);
    return 0;
}

int PrinterCreatorS(const char *model)
{
    return model && *model;
}

int PortOpen(int h, const char *name)
{
    const char *path = getenv("CPCL_PORT");
    return h != 1 || out || !path || !(out = fopen(path, "ab"));
}

int PortClose(int h)
{
    if (h != 1 || !out)
        return 1;
    fclose(out);
    out = NULL;
    return 0;
}

int PrinterDestroy(int h)
{
    PortClose(h);
    return h != 1;
}

int CPCL_AddLabel(int h, int offset, int height, int quantity)
{
    return put(h, "! %d 200 200 %d %d\r\n", offset, height, quantity);
}

int CPCL_SetAlign(int h, int align)
{
    static const char *t[] = { "LEFT", "CENTER", "RIGHT" };
    return PICK(t, align) ? put(h, "%s\r\n", t[align]) : 1;
}

int CPCL_AddText(int h, int rotate, int font, int size, int x, int y, const char *text)
{
    static const char *t[] = { "TEXT", "T90", "T180", "T270" };
    return PICK(t, rotate) ? put(h, "%s %d %d %d %d %s\r\n", t[rotate], font, size, x, y, text) : 1;
}

int CPCL_AddBarCodeText(int h, int enable, int font, int size, int offset)
{
    return enable ? put(h, "BARCODE-TEXT %d %d %d\r\n", font, size, offset) : put(h, "BARCODE-TEXT OFF\r\n");
}

int CPCL_AddBarCode(int h, int rotate, int type, int width, int ratio, int height, int x, int y, const char *data)
{
    static const char *t[] = { "128", "UPCA", "UPCE", "39", "93", "I2OF5", "CODABAR", "MSI", "PLESSEY",
        "F39", "EAN13", "EAN132", "EAN135", "EAN8" };
    return PICK(t, type) ? put(h, "%sBARCODE %s %d %d %d %d %d %s\r\n", rotate ? "V" : "", t[type],
        width, ratio, height, x, y, data) : 1;
}

int CPCL_AddQRCode(int h, int rotate, int x, int y, int model, int unit, int eccLevel, const char *data)
{
    return (unsigned)eccLevel < 4 ? put(h, "BARCODE QR %d %d M %d U %d\r\n%cA,%s\r\nENDQR\r\n",
        x, y, model, unit, "LMQH"[eccLevel], data) : 1;
}

int CPCL_AddPDF417(int h, int rotate, int x, int y, int xd, int yd, int columns, int rows, int eccLevel,
    const char *data)
{
    return put(h, "BARCODE PDF-417 %d %d XD %d YD %d C %d S %d\r\n%s\r\nENDPDF\r\n",
        x, y, xd, yd, columns, eccLevel, data);
}

int CPCL_AddBox(int h, int x0, int y0, int x1, int y1, int width)
{
    return put(h, "BOX %d %d %d %d %d\r\n", x0, y0, x1, y1, width);
}

int CPCL_AddLine(int h, int x0, int y0, int x1, int y1, int width)
{
    return put(h, "LINE %d %d %d %d %d\r\n", x0, y0, x1, y1, width);
}

static int le(const unsigned char *b)
{
    return b[0] | b[1] << 8 | b[2] << 16 | b[3] << 24;
}

static int dark(const unsigned char *q)
{
    return q[0] + q[1] + q[2] < 384 ? 0xFF : 0;
}

int CPCL_AddImage(int h, int mode, int x, int y, const char *path)
{
    static unsigned char b[1 << 20];
    char name[4096];
    const char *drive = getenv("CPCL_DRIVE");
    long n;
    int i, r, c, w, rows, row, pad, black0, black1;
    FILE *f;
    snprintf(name, sizeof name, "%s%s", drive ? drive : "", path);
    for (i = 0; name[i]; i++)
        if (name[i] == '\\')
            name[i] = '/';
    if (!out || !(f = fopen(name, "rb")))
        return 1;
    n = fread(b, 1, sizeof b, f);
    fclose(f);
    w = le(b + 18);
    rows = le(b + 22);
    row = (w + 7) / 8;
    pad = (row + 3) & ~3;
    if (n < 62 || w < 1 || rows < 1 || le(b + 10) + (long)pad * rows > n)
        return 1;
    black0 = dark(b + 14 + le(b + 14));
    black1 = dark(b + 18 + le(b + 14));
    put(h, "EG %d %d %d %d ", row, rows, x, y);
    for (r = rows - 1; r >= 0; r--)
        for (i = 0; i < row; i++)
        {
            c = b[le(b + 10) + r * pad + i];
            c = (c & black1) | (~c & black0);
            if (i == row - 1 && w % 8)
                c &= 0xFF << (8 - w % 8);
            put(h, "%02X", c & 0xFF);
        }
    return put(h, "\r\n");
}

int CPCL_SetDensity(int h, int density)
{
    return put(h, "CONTRAST %d\r\n", density);
}

int CPCL_SetTextBold(int h, int bold)
{
    return put(h, "SETBOLD %d\r\n", bold);
}

int CPCL_Print(int h)
{
    return put(h, "PRINT\r\n") || fflush(out);
}
