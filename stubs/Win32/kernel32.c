/* Stand-in for the Windows kernel32 call that PCSAuto's Container makes, for Linux/Mono:
   the host's buffer (Marshal.StringToHGlobalAnsi, malloc under Mono) is released with free. */
#include <stdlib.h>

int VirtualFreeEx(void *process, void *address, int size, int freeType)
{
	free(address);
	return 1;
}
