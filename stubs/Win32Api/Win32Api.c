/*
 * Stand-in for the few Windows system functions (kernel32, gdi32, msvcrt) that the program and its
 * QuickBooks plug-in import, for Mono on Linux: a plain stand-in that lets their calls run.
 * SetErrorMode keeps and returns the mode; CreateFile finds no device (the USB scale path) and
 * records the error GetLastError returns; GetDeviceCaps reports no physical printer margins;
 * _controlfp changes nothing and reports the default floating-point control word.
 */
#include <errno.h>

#define INVALID_HANDLE_VALUE (-1)
#define ERROR_FILE_NOT_FOUND 2

static int error_mode;
static unsigned int last_error;

int SetErrorMode(int mode)
{
    int previous = error_mode;
    error_mode = mode;
    return previous;
}

int CreateFile(const char *name, unsigned int access, int share, int security, int disposition, int flags, int template_file)
{
    last_error = ERROR_FILE_NOT_FOUND;
    return INVALID_HANDLE_VALUE;
}

unsigned int GetLastError(void)
{
    return last_error;
}

int GetDeviceCaps(void *hdc, int index)
{
    return 0;
}

int _controlfp(int new_control, int mask)
{
    return 0x9001F;
}
