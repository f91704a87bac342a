/* Stand-in for the iOS store plugin (the StoreKit bridge that IOS_StoreKitManagerScript calls
 * through DllImport("__Internal")), a billing service, not rebuilt: nothing is ever paid. A
 * purchase is refused and a restore finds nothing; each prints so, and answers the object named
 * StoreKitManager with InAppFailed or RestoreFailed, as the plugin answers through
 * UnitySendMessage. It never reports a success. Built with cc into lib__Internal.so. */
#include <stdio.h>

typedef void (*unity_send_message)(const char *object, const char *method, const char *message);

static unity_send_message send_message;

/* The player hands in its UnitySendMessage. */
void UnityRegisterSendMessage(unity_send_message callback)
{
	send_message = callback;
}

void _purchaseItem(const char *inApp_id)
{
	printf("[Store] purchase of %s refused: no payment\n", inApp_id);
	fflush(stdout);
	if (send_message)
		send_message("StoreKitManager", "InAppFailed", inApp_id);
}

void _restoreNonConsumableItems(void)
{
	printf("[Store] nothing to restore\n");
	fflush(stdout);
	if (send_message)
		send_message("StoreKitManager", "RestoreFailed", "");
}
