/*
 * Stand-in for SendARP of Windows' Iphlpapi.dll, which PhysicalAddressUtil calls to find the
 * MAC address of an IPv4 address. Linux has no such library: this one answers from this host's
 * ARP table, /proc/net/arp, and sends nothing. The build compiles it into libIphlpapi.so beside
 * the program, and the program's .config maps Iphlpapi.dll to it for Mono.
 */
#include <stdio.h>
#include <stdint.h>
#include <arpa/inet.h>

#define NO_ERROR                    0
#define ERROR_GEN_FAILURE           31
#define ERROR_BUFFER_OVERFLOW       111
#define ERROR_NOT_FOUND             1168
#define ATF_COM                     0x2     /* the entry is complete */

/* destination is the IPv4 address as its bytes lie in memory (network order); source is unused,
 * as a source of 0 lets the system choose. A complete entry fills six bytes of mac and sets
 * *length to 6. */
int SendARP(uint32_t destination, uint32_t source, unsigned char *mac, uint32_t *length)
{
	char line[256], address[64], hardware[64], mask[64], device[64];
	unsigned int type, flags;
	struct in_addr parsed;
	int result = ERROR_NOT_FOUND;
	FILE *table = fopen("/proc/net/arp", "r");

	(void)source;
	if (table == NULL)
		return ERROR_GEN_FAILURE;
	/* The first line holds the column names. */
	if (fgets(line, sizeof line, table) != NULL) {
		while (result == ERROR_NOT_FOUND && fgets(line, sizeof line, table) != NULL) {
			if (sscanf(line, "%63s 0x%x 0x%x %63s %63s %63s", address, &type, &flags, hardware, mask, device) != 6
					|| inet_aton(address, &parsed) == 0 || parsed.s_addr != destination || !(flags & ATF_COM))
				continue;
			if (*length < 6)
				result = ERROR_BUFFER_OVERFLOW;
			else if (sscanf(hardware, "%hhx:%hhx:%hhx:%hhx:%hhx:%hhx", &mac[0], &mac[1], &mac[2], &mac[3], &mac[4], &mac[5]) == 6) {
				*length = 6;
				result = NO_ERROR;
			}
		}
	}
	fclose(table);
	return result;
}
