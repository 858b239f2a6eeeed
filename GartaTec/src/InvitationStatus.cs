/// <summary>
/// Invitation Status
/// </summary>
public enum InvitationStatus
{
    /// <summary>
    /// Keep these numeric values unchanged, because they may be stored or exchanged.
    /// </summary>
    PENDING = 0,
    ACKNOWLEDGED = 1,
    EXPIRED = 2
}
