/*
 * Stand-in for the Windows shell's shell32.dll, for running under Mono on Linux.
 * It holds only SHChangeNotify, which FileUtility.RefreshShell calls after the
 * .pijset association is written or removed. There is no Windows shell here to
 * refresh, so it only reports the call on stderr.
 */
#include <stdio.h>

void SHChangeNotify(unsigned int wEventId, unsigned int uFlags, void *dwItem1, void *dwItem2)
{
    (void)dwItem1;
    (void)dwItem2;
    fprintf(stderr, "SHChangeNotify: event 0x%08x, flags 0x%08x\n", wEventId, uFlags);
}
