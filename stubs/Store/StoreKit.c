/* Stand-in for the iOS store plugin (the StoreKit bridge that IOS_StoreKitManagerScript calls
 * through DllImport("__Internal")), a billing service, not rebuilt: nothing is ever paid, so a
 * purchase is refused and nothing is restored, and no success is ever reported. Built with cc into
 * lib__Internal.so. */
#include <stdio.h>

void _purchaseItem(const char *inApp_id)
{
	printf("[Store] purchase of %s refused: no payment\n", inApp_id);
	fflush(stdout);
}

void _restoreNonConsumableItems(void)
{
	printf("[Store] nothing to restore\n");
	fflush(stdout);
}
