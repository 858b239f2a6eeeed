/*
 * Lists audited command kinds: cardholder, visitor, forgive, APB area changes, image and snapshot
 * viewing, and DVR playback.
 */
namespace DALBEREN.Data.Interface.AuditTrail
{
	public enum AuditTrailCommandType
	{
        CardholderCommand,
        VisitorCommand,
        ForgiveCommand,
        AddToAPBAreaCommand,
        RemoveFromAPBAreaCommand,
        ViewImage,
        ViewSnapshot,
        DVRPlayBack
	}
}
