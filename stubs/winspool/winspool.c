/* Stand-in for winspool (winspool.Drv), the Windows print spooler, which can't be had here: the calls
 * that RawPrinterHelper makes. Every printer name that could be a file name is a printer; each RAW
 * document it gets is written, byte for byte, to a file named after the printer in the working folder.
 * Calls return 0 on failure, with the code in errno. */
#include <errno.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef struct { char *pDocName; char *pOutputFile; char *pDataType; } DOC_INFO_1A;
typedef struct { char name[256]; FILE *doc; } PRINTER;

static int fail(int code)
{
    errno = code;
    return 0;
}

int OpenPrinterA(const char *name, PRINTER **handle, void *defaults)
{
    PRINTER *printer;
    if (!name || !*name || strlen(name) >= sizeof printer->name || strchr(name, '/'))
        return fail(ENOENT);
    printer = calloc(1, sizeof *printer);
    strcpy(printer->name, name);
    *handle = printer;
    return 1;
}

int StartDocPrinterA(PRINTER *printer, int level, DOC_INFO_1A *info)
{
    if (level != 1 || printer->doc || !info->pDataType || strcmp(info->pDataType, "RAW") != 0)
        return fail(EINVAL);
    printer->doc = fopen(printer->name, "wb");
    return printer->doc != NULL;
}

int StartPagePrinter(PRINTER *printer) { return printer->doc ? 1 : fail(EINVAL); }
int EndPagePrinter(PRINTER *printer) { return printer->doc ? 1 : fail(EINVAL); }

int WritePrinter(PRINTER *printer, const void *bytes, int count, int *written)
{
    *written = 0;
    if (!printer->doc)
        return fail(EINVAL);
    *written = (int)fwrite(bytes, 1, count, printer->doc);
    return *written == count;
}

int EndDocPrinter(PRINTER *printer)
{
    int ok;
    if (!printer->doc)
        return fail(EINVAL);
    ok = fclose(printer->doc) == 0;
    printer->doc = NULL;
    return ok;
}

int ClosePrinter(PRINTER *printer)
{
    if (printer->doc)
        fclose(printer->doc);
    free(printer);
    return 1;
}
