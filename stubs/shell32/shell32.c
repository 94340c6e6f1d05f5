/*
 * Stand-in for Windows' shell32.dll ShellExecute, so that Program.Main runs under Mono.
 * It runs the named file when it exists (a .exe through mono, anything else through xdg-open)
 * and otherwise answers ERROR_FILE_NOT_FOUND (2), as Windows does. Built as libshell32.so.
 */
#include <stdlib.h>
#include <string.h>
#include <unistd.h>

void *ShellExecute(void *hwnd_, const char *verb_, const char *file_, const char *parameters_,
                   const char *directory_, int showCmd_)
{
    const char *dot;
    if (file_ == NULL || (directory_ != NULL && *directory_ != '\0' && chdir(directory_) != 0)
        || access(file_, F_OK) != 0)
    {
        return (void *)2;
    }
    if (fork() == 0)
    {
        dot = strrchr(file_, '.');
        if (dot != NULL && strcasecmp(dot, ".exe") == 0)
        {
            execlp("mono", "mono", file_, parameters_, (char *)NULL);
        }
        else
        {
            execlp("xdg-open", "xdg-open", file_, (char *)NULL);
        }
        _exit(127);
    }
    return (void *)42;
}
