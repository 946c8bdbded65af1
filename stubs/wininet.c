/*
 * Stand-in for Windows' wininet.dll: only InternetGetConnectedState, the one call the reader
 * makes. Built into libwininet.so beside the reader, where Mono finds [DllImport("wininet.dll")].
 * Connected means that a network interface other than loopback is up.
 */
#include <ifaddrs.h>
#include <net/if.h>

#define INTERNET_CONNECTION_LAN 0x02
#define INTERNET_CONNECTION_OFFLINE 0x20
#define INTERNET_CONNECTION_CONFIGURED 0x40

int InternetGetConnectedState(int *description, int reserved)
{
    struct ifaddrs *addresses, *a;
    int connected = 0;
    (void)reserved;
    if (getifaddrs(&addresses) == 0) {
        for (a = addresses; a; a = a->ifa_next)
            if ((a->ifa_flags & IFF_UP) && !(a->ifa_flags & IFF_LOOPBACK))
                connected = 1;
        freeifaddrs(addresses);
    }
    *description = connected ? INTERNET_CONNECTION_LAN | INTERNET_CONNECTION_CONFIGURED : INTERNET_CONNECTION_OFFLINE;
    return connected;
}
