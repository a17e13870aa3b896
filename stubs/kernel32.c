/* Stand-in for Windows' kernel32.dll: IsDebuggerPresent, which pForm's anti-debug timer calls.
   Answers whether a tracer is attached to this process (TracerPid in /proc/self/status).
   Built as a file named kernel32.dll. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

int IsDebuggerPresent(void)
{
    char line[256];
    int tracer = 0;
    FILE *f = fopen("/proc/self/status", "r");
    if (!f)
        return 0;
    while (fgets(line, sizeof line, f))
        if (strncmp(line, "TracerPid:", 10) == 0)
            tracer = strtol(line + 10, NULL, 10);
    fclose(f);
    return tracer != 0;
}
