/*
 * Kinds of change, alarm-warning and initialisation messages, as a plain enum numbered from zero
 * by position.
 */
namespace Brarario.WcfServices.Interfaces.EventMsgs
{
    public enum ESitPlanMsg
    {
        DrawingChanged,
        PlanChanged,
        StateChanged,
        AlarmChanged,
        PointChanged,
        DisplayAlarmWarning,
        RemoveAlarmWarning,
        AlarmClassChanged,
        CompleteInitialise,
    }
}
