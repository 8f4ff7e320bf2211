namespace VRTK
{
    /// <summary>
    /// The telepad
    /// </summary>
    public delegate void TeleportEventHandler(object sender, DestinationMarkerEventArgs e);

}
