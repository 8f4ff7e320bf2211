/*
 * Exposes a stored network status code, starting at INVALID_NETWORK_STATUS, through NetworkState.
 */
using UnityEngine;

public class NetWorkState
{
	public static int INVALID_NETWORK_STATUS = -1;
	public static int WIFI_NETWORK = 4;
	public static int NO_NETWORK = 5;

	private static int NetWorkStatus = INVALID_NETWORK_STATUS;

	public static int NetworkState()
	{
		return NetWorkStatus;
	}
}
