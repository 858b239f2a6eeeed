namespace DALBEREN.Data.Interface {

/// <summary>
/// UnKnown is value 3, so the default value 0 is Insert.
/// </summary>
public enum HrEventType {
		EventType_Insert,
		EventType_Modify,
		EventType_Delete,
		EventType_UnKnown,
		// Names the HR API client uses; View is a kind of its own that needs no action.
		Insert = EventType_Insert,
		Update = EventType_Modify,
		Delete = EventType_Delete,
		View = 4
}
}
