/*
 * Stand-in for Media Center's shell (ehome/ehshell.exe) and its recorder service
 * (ehome/ehrecvr.exe): the same program built under both names. It notes the arguments it was
 * started with in <name>.log in the %windir% stand-in folder, then runs until it is ended.
 */
#include <limits.h>
#include <stdio.h>
#include <string.h>
#include <unistd.h>

int main(int argc, char **argv)
{
    char dir[PATH_MAX], log[PATH_MAX + 16];
    ssize_t n = readlink("/proc/self/exe", dir, sizeof dir - 1);
    if (n < 0)
        return 1;
    dir[n] = 0;
    char *name = strrchr(dir, '/');
    *name++ = 0;
    *strrchr(dir, '/') = 0;
    snprintf(log, sizeof log, "%s/%s.log", dir, name);

    FILE *f = fopen(log, "a");
    if (f)
    {
        for (int i = 1; i < argc; i++)
            fprintf(f, i > 1 ? " %s" : "%s", argv[i]);
        fputc('\n', f);
        fclose(f);
    }
    for (;;)
        pause();
}
