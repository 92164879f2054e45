/* Stand-in for ClientInner.DLL, the client installer library, which can't be had here.
   It keeps the installer's server address and prints each call on a line of its own;
   it downloads and starts nothing. */
#include <stdio.h>

static char server[1024];

int SetNSServerURL(const char *url, const char *uri, const char *mainProductID)
{
	snprintf(server, sizeof server, "%s", url);
	printf("SetNSServerURL(\"%s\", \"%s\", \"%s\")\n", url, uri, mainProductID);
	fflush(stdout);
	return 1;
}

void *AutoRun(void *hwnd, const char *mainProductID, const char *productID, int nExe, const char *para)
{
	printf("AutoRun(\"%s\", \"%s\", %d, \"%s\") from %s\n", mainProductID, productID, nExe, para, server);
	fflush(stdout);
	return (void *)1;
}
