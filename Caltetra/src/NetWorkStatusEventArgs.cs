using System;

/// <summary>
/// A change of the network status, with NetWorkState's values (WIFI_NETWORK 4, NO_NETWORK 5,
/// INVALID_NETWORK_STATUS -1).
/// </summary>
public class NetWorkStatusEventArgs : EventArgs
{
    public int preNetWorkStatus;
    public int currentNetWorkStatus;

    public NetWorkStatusEventArgs(int preNetWorkStatus, int currentNetWorkStatus)
    {
        this.preNetWorkStatus = preNetWorkStatus;
        this.currentNetWorkStatus = currentNetWorkStatus;
    }
}
