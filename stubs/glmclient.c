/* Stand-in for glmclient.dll, the maker's native licence client, which cannot be had here.
   It never grants a licence: Open always refuses and hands back no profile; Get and Free do nothing. */
#include <stdbool.h>
#include <stddef.h>

bool glmClientProfileOpen(void **profile)
{
    *profile = NULL;
    return false;
}

void glmClientProfileGet(void *profile, unsigned short *name, unsigned short *edition, unsigned short *lang, unsigned short *selProduct)
{
}

void glmClientProfileFree(void *profile)
{
}
