/*
 * Log levels ordered 0 to 3, and connection states running from unconfigured to connected.
 */
using UnityEngine;




public enum GPLogLevel {
	
	VERBOSE  =  0,
	INFO = 1,
	WARNING =  2,
	ERROR = 3
}


public enum GPConnectionState {
	STATE_UNCONFIGURED 		= 0,
	STATE_DISCONNECTED 		= 1,
	STATE_CONNECTING 		= 2,
	STATE_CONNECTED 		= 3
}
