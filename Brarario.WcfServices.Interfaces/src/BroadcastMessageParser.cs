/*
 * Turns a tab-separated broadcast message string into an array of EventMsg objects.
 * ConvertMessageToEventMsg hands the text to ParseMessageType, which splits it and reads the
 * object type and action from two hexadecimal header fields. ParseMessage then switches on the
 * object type to a per-type Event_On handler, which reads further fields by enum index. Handlers
 * for alarm, drawing, plan, point state, point, point group, alarm class, unit and device build a
 * pair of messages, one for the alarm side and one for the site plan side; the others build one
 * message, which ParseMessage wraps in a one-element array. Too few fields gives a placeholder
 * message and a log entry; a conversion or indexing failure is logged in ParseMessageType and
 * rethrown.
 */
namespace Brarario.WcfServices.Interfaces
{
    using System;
    using System.Linq;
    using global::Common.Logging;

    using Brarario.Common;
	using Brarario.WcfServices.Interfaces.EventMsgs;

    /// <summary>
    /// Has only static members and keeps no state besides the logger, so calls need no instance and
    /// no set-up order.
    /// </summary>
    public class BroadcastMessageParser
	{

		#region del

        #endregion delegates 

        #region private variables
        /// <summary>
        /// One logger shared by every static method; each error path below writes through it.
        /// </summary>
        private static readonly ILog CLog = LogManager.GetLogger(typeof(BroadcastMessageParser));
		/// <summary>
		/// Fields are separated by a single tab. A message with no tab splits into a one-element
		/// array holding the whole string.
		/// </summary>
		private const char CDelimiter = '\t';
		#endregion private variables

		#region constructor

		#endregion constructor

		#region public methods

		/// <summary>
		/// Public entry point. It passes both arguments unchanged to ParseMessageType, so any
		/// exception from parsing reaches the caller after being logged there.
		/// </summary>
		public static EventMsg[] ConvertMessageToEventMsg(string inMsg, uint msgSize)
		{
			return ParseMessageType(inMsg, msgSize);
		}

		#endregion public methods

		#region private methods

		/// <summary>
		/// Splits the message, decodes the two header fields and dispatches. The two locals are set
		/// before the try block so the catch can log them even when decoding fails partway.
		/// </summary>
		private static EventMsg[] ParseMessageType(string inMsg, uint msgSize)
		{
			// These starting values are what the error log reports if the type field itself cannot
			// be read. If only the action field fails, the log shows the real type with action
			// None.
			var eventType = MsgEventType.MsgObjectType_User;
			var actionType = MsgActionType.MsgActionType_None;
			try
			{
				// String.Split keeps empty entries, so two adjacent tabs give an empty field at
				// that position. Convert.ToInt32 then throws on that empty field wherever a number
				// is expected.
				var inMsgFields = inMsg.Split(CDelimiter);

				// The header fields are parsed in base 16, unlike the payload fields below, which
				// use decimal. For example "1A" gives 26 and "10" gives 16 before the cast to the
				// enum. A value not defined in the enum still casts and later reaches the default
				// branch of ParseMessage.
				eventType = (MsgEventType)Convert.ToInt32(inMsgFields[(int)MsgFieldPartIndex.e_MsgType], 16);
				actionType = (MsgActionType)Convert.ToInt32(inMsgFields[(int)MsgFieldPartIndex.e_MsgAction], 16);
				return ParseMessage(eventType, actionType, inMsgFields, msgSize);
			}
			catch (Exception e)
			{
				// Any failure from Split, the hex conversions or a handler lands here. The
				// exception object goes to the logger together with the type, action and raw text.
				CLog.ErrorFormat("*** ParseMessageType exception for EventType={0}, EventAction={1} for Message <{2}>.", e, eventType, actionType, inMsg);

				// A bare throw keeps the original stack trace, so the caller sees where in a
				// handler the conversion failed.
				throw;
			}
		}

		/// <summary>
		/// Calls exactly one handler per object type. Array-producing handlers fill eventMsgs
		/// directly; single-message handlers fill eventMsg, which is wrapped below.
		/// </summary>
		private static EventMsg[] ParseMessage(MsgEventType eventType, MsgActionType actionType, string[] inMsgFields, uint msgSize)
		{
			EventMsg eventMsg = null;
			EventMsg []eventMsgs = null;
			// Each case leaves exactly one of the two locals non-null, or leaves both null when
			// the alarm handler gets an action it does not handle.
			switch (eventType)
			{
				case MsgEventType.MsgObjectType_Alarm:
					eventMsgs = Event_OnPointAlarmChanged(actionType, inMsgFields);
					break;
				case MsgEventType.MsgObjectType_Application:
					eventMsg = Event_OnServerChanged(actionType, inMsgFields);
					break;
				case MsgEventType.MsgObjectType_AuditTrail:
					eventMsg = Event_OnAuditTrailChanged(actionType, inMsgFields);
					break;
				case MsgEventType.MsgObjectType_Buss:
					eventMsg = Event_OnBussChanged(actionType, inMsgFields);
					break;
				case MsgEventType.MsgObjectType_BussInit:
					eventMsg = Event_OnBussInitChanged(actionType, inMsgFields);
					break;
				case MsgEventType.MsgObjectType_Drawing:
					eventMsgs = Event_OnDrawingChanged(actionType, inMsgFields);
					break;
				case MsgEventType.MsgObjectType_Plan:
					eventMsgs = Event_OnPlanChanged(actionType, inMsgFields);
					break;
				case MsgEventType.MsgObjectType_PointState:
					eventMsgs = Event_OnPointStateChanged(actionType, inMsgFields);
					break;
				case MsgEventType.MsgObjectType_User:
					eventMsg = Event_OnUserChanged(actionType, inMsgFields);
					break;
				case MsgEventType.MsgObjectType_Point:
					eventMsgs = Event_OnPointChanged(actionType, inMsgFields);
					break;
				case MsgEventType.MsgObjectType_PointGroup:
					eventMsgs = Event_OnPointGroupChanged(actionType, inMsgFields);
					break;
				case MsgEventType.MsgObjectType_Employee:
					eventMsg = Event_OnEmployeeChanged(actionType, inMsgFields);
					break;
				case MsgEventType.MsgObjectType_Report:
					eventMsg = Event_OnReportChanged(actionType, inMsgFields);
					break;
				case MsgEventType.MsgObjectType_AlarmClass:
					eventMsgs = Event_OnAlarmClassChanged(actionType, inMsgFields);
					break;
				case MsgEventType.MsgObjectType_Printer:
					eventMsg = Event_OnSetPrinter(actionType, inMsgFields);
					break;
				// Remote and Workgroup messages share one handler and yield the same
				// WorkgroupChangedEventMsg shape.
				case MsgEventType.MsgObjectType_Remote:
					eventMsg = Event_OnWorkgroupChanged(actionType, inMsgFields);
					break;
				case MsgEventType.MsgObjectType_Workgroup:
					eventMsg = Event_OnWorkgroupChanged(actionType, inMsgFields);
					break;
				case MsgEventType.MsgObjectType_Unit:
					eventMsgs = Event_OnUnitChanged(actionType, inMsgFields);
					break;
				case MsgEventType.MsgObjectType_ImageVerification:
					eventMsg = Event_OnImageVerification(actionType, inMsgFields);
					break;
				case MsgEventType.MsgObjectType_DvrOperation:
					eventMsg = Event_OnDvrOperation(actionType, inMsgFields);
					break;
				case MsgEventType.MsgObjectType_ObjectGroup:
					eventMsg = Event_OnObjectGroupChanged(actionType, inMsgFields);
					break;
				case MsgEventType.MsgObjectType_Device:
					eventMsgs = Event_OnDeviceChanged(actionType, inMsgFields);
					break;
				case MsgEventType.MsgObjectType_Restore:
					eventMsg = Event_OnRestore(actionType, inMsgFields);
					break;
				case MsgEventType.MsgObjectType_FlagState:
					eventMsg = Event_OnFlagStateChanged(actionType, inMsgFields);
					break;
				case MsgEventType.MsgObjectType_CounterState:
					eventMsg = Event_OnCounterChanged(actionType, inMsgFields);
					break;
				case MsgEventType.MsgObjectType_TimerState:
					eventMsg = Event_OnTimerChanged(actionType, inMsgFields);
					break;
				case MsgEventType.MsgObjectType_APBAreaState:
					eventMsg = Event_OnAPBAreaStateChanged(actionType, inMsgFields);
					break;
				// An object type with no case here is handled like a User message and yields a
				// plain EventMsg.
				default:
					eventMsg = Event_OnUserChanged(actionType, inMsgFields);
					break;
			}

			// Only a single-message result is wrapped here; an array from a handler is returned as
			// it stands.
			if (eventMsg != null)
			{
				eventMsgs = new EventMsg[1] { eventMsg };
			}

			// This can be null when Event_OnPointAlarmChanged returns null for an action other
			// than Add or Delete.
			return eventMsgs;
		}

		/// <summary>
		/// Builds point identity, alarm state and priority from the fields, then pairs an
		/// alarm-side message with a site plan state message according to the action.
		/// </summary>
		private static EventMsg[] Event_OnPointAlarmChanged(MsgActionType actionType, string[] inMsgFields)
		{
			// With fewer than 12 fields, the method returns two empty base messages instead of
			// throwing, whatever the action.
			if (inMsgFields.Count() < 12)
			{
				CLog.ErrorFormat("AlarmEventMsg with wrong number of parameters. Expected 12, arrived with {0}. {1}", null,
					inMsgFields.Count(), inMsgFields.ToString());
				return new EventMsg[] { new AlarmEventMsg(), new SitePlanEventMsg() };
			}

			// The point fields are decimal text; Convert.ToInt32 throws FormatException on
			// non-numeric text, which ParseMessageType logs and rethrows.
			var pointConfigurationInfo = new PointIdInfo
			{
				Type = (PointIdInfo.PointIdType)Convert.ToInt32(inMsgFields[(int)PointPartIndex.Type]),
				DbType = Convert.ToInt32(inMsgFields[(int)PointPartIndex.DbType]),
				Id = Convert.ToInt32(inMsgFields[(int)PointPartIndex.Id])
			};

			// AlarmCount uses Convert.ToUInt32, so negative text such as "-1" throws
			// OverflowException. Date and Time are kept as the raw strings.
			var alarmState = new AlarmStates
			{
				OperatorState = (AlarmStates.OPERATOR_STATE)Convert.ToInt32(inMsgFields[(int)PointPartIndex.OperatorState]),
				DisabledState = (AlarmStates.DISABLED_STATE)Convert.ToInt32(inMsgFields[(int)PointPartIndex.DisabledState]),
				ActualState = Convert.ToInt32(inMsgFields[(int)PointPartIndex.ActualState]),
				AlarmCount = Convert.ToUInt32(inMsgFields[(int)PointPartIndex.AlarmCount]),
				Date = inMsgFields[(int)PointPartIndex.Date],
				Time = inMsgFields[(int)PointPartIndex.Time]
			};

			var alarmInfo = new AlarmInfo
			{
				PointIdInfo = pointConfigurationInfo,
				AlarmStates = alarmState,
				PriorityId = Convert.ToInt32(inMsgFields[(int)PointPartIndex.Priority])
			};

			EventMsg[] res = null;

			// Add yields a display message and Delete a remove message, each with a site plan
			// state message built from the same alarmInfo.
			switch (actionType)
			{
				case MsgActionType.MsgActionType_Add:
					var alarmDisplayEventMessage = new AlarmDisplayAlarmWarningEventMsg
					{
						AlarmInfo = alarmInfo
					};

					var sitePlanAlarmDisplayEventMessage = new SitePlanStateChangedEventMsg
					{
						Alarm = alarmInfo
					};

					res = new EventMsg[]{alarmDisplayEventMessage, sitePlanAlarmDisplayEventMessage};
					break;
				case MsgActionType.MsgActionType_Delete:
					var alarmRemoveEventMessage = new AlarmRemoveAlarmWarningEventMsg
					{
						AlarmInfo = alarmInfo
					};

					var sitePlanAlarmRemovedEventMessage = new SitePlanStateChangedEventMsg
					{
						Alarm = alarmInfo
					};

					res = new EventMsg[] {alarmRemoveEventMessage, sitePlanAlarmRemovedEventMessage};
					break;
				// Any other action leaves res null, and ParseMessage returns that null to the
				// caller.
				default:
					break;
			}

			return res;
		}

		/// <summary>
		/// Maps an audit trail record of at least 49 fields into one AuditTrailEventMsg; the action
		/// type is not used.
		/// </summary>
		private static EventMsg Event_OnAuditTrailChanged(MsgActionType actionType, string[] inMsgFields)
		{
			// A short record yields an AuditTrailEventMsg with every property at its default.
			if (inMsgFields.Count() < 49)
			{
				CLog.ErrorFormat("AuditTrailEventMsg with wrong number of parameters. Expected 49, arrived with {0}. {1}", null,
					inMsgFields.Count(), inMsgFields.ToString());
				return new AuditTrailEventMsg();
			}

			// The three date fields go through ConvertToDate, so a date out of range becomes 1
			// January 1970 instead of failing. Time fields stay as raw strings, and every numeric
			// field is parsed as decimal.
			return new AuditTrailEventMsg
			{
				AuditTrailId = Convert.ToInt32(inMsgFields[(int)AuditTrailMsgPartIndex.auditTrailId]),
				Server = inMsgFields[(int)AuditTrailMsgPartIndex.server],
				BusName = inMsgFields[(int)AuditTrailMsgPartIndex.bus],
				UnitTypeEnum = Convert.ToInt32(inMsgFields[(int)AuditTrailMsgPartIndex.dataType]),
				UnitNumber = Convert.ToInt32(inMsgFields[(int)AuditTrailMsgPartIndex.unitNumber]),
				PointNumber = Convert.ToInt32(inMsgFields[(int)AuditTrailMsgPartIndex.pointNumber]),
				PointTypeEnum = Convert.ToInt32(inMsgFields[(int)AuditTrailMsgPartIndex.pointType]),
				Location = inMsgFields[(int)AuditTrailMsgPartIndex.location],
				UnitDateOccurred = ConvertToDate(inMsgFields[(int)AuditTrailMsgPartIndex.unitDateOccurred]),
				UnitTimeOccurred = inMsgFields[(int)AuditTrailMsgPartIndex.unitTimeOccurred],
				DateRecorded = ConvertToDate(inMsgFields[(int)AuditTrailMsgPartIndex.dateRecorded]),
				TimeRecorded = inMsgFields[(int)AuditTrailMsgPartIndex.timeRecorded],
				AuditTrailCategoryEnum = Convert.ToInt32(inMsgFields[(int)AuditTrailMsgPartIndex.auditTrailCategory]),
				Message = inMsgFields[(int)AuditTrailMsgPartIndex.message],
				FirstName = inMsgFields[(int)AuditTrailMsgPartIndex.firstName],
				LastName = inMsgFields[(int)AuditTrailMsgPartIndex.lastName],
				Workgroup = inMsgFields[(int)AuditTrailMsgPartIndex.workgroup],
				PointState = Convert.ToInt32(inMsgFields[(int)AuditTrailMsgPartIndex.pointState]),
				Floor = inMsgFields[(int)AuditTrailMsgPartIndex.floor],
				UnitName = inMsgFields[(int)AuditTrailMsgPartIndex.unitName],
				EmployeeNumber = inMsgFields[(int)AuditTrailMsgPartIndex.employeeNumber],
				ApbArea = inMsgFields[(int)AuditTrailMsgPartIndex.apbArea],
				IntrusionArea = inMsgFields[(int)AuditTrailMsgPartIndex.intrusionAreaArea],
				UDF7 = inMsgFields[(int)AuditTrailMsgPartIndex.udf7],
				PointId = Convert.ToInt32(inMsgFields[(int)AuditTrailMsgPartIndex.pointID]),
				CardNumber = inMsgFields[(int)AuditTrailMsgPartIndex.cardNo],
				AuditTrailTypeEnum = Convert.ToInt32(inMsgFields[(int)AuditTrailMsgPartIndex.auditTrailType]),
				LocalServerDateOccurred = ConvertToDate(inMsgFields[(int)AuditTrailMsgPartIndex.localServerDateOccurred]),
				LocalServerTimeOccurred = inMsgFields[(int)AuditTrailMsgPartIndex.localServerTimeOccurred],
				FlnNumber = Convert.ToInt32(inMsgFields[(int)AuditTrailMsgPartIndex.flnNumber]),
				DeviceNumber = Convert.ToInt32(inMsgFields[(int)AuditTrailMsgPartIndex.deviceNumber]),
				EmployeeId = Convert.ToInt32(inMsgFields[(int)AuditTrailMsgPartIndex.employeeId]),
				UnitId = Convert.ToInt32(inMsgFields[(int)AuditTrailMsgPartIndex.unitId]),
                CardFacility = Convert.ToInt32(inMsgFields[(int)AuditTrailMsgPartIndex.cardFacility]),
                CardTechEnum = Convert.ToInt32(inMsgFields[(int)AuditTrailMsgPartIndex.cardTech])

			};
		}

		/// <summary>
		/// Needs 3 fields and copies the message field as text, together with the action type.
		/// </summary>
		private static EventMsg Event_OnServerChanged(MsgActionType actionType, string[] inMsgFields)
		{
			if (inMsgFields.Count() < 3)
			{
				CLog.ErrorFormat("ServerChangedEventMsg with wrong number of parameters. Expected 3, arrived with {0}. {1}", null,
					inMsgFields.Count(), inMsgFields.ToString());
				return new ServerChangedEventMsg();
			}

			return new ServerChangedEventMsg
			{
				ActionType = actionType,
				Message = inMsgFields[(int)MsgFieldPartIndex.e_Message]
			};
		}

		/// <summary>
		/// Needs 3 fields; the message field must hold a decimal bus id.
		/// </summary>
		private static EventMsg Event_OnBussChanged(MsgActionType actionType, string[] inMsgFields)
		{
			if (inMsgFields.Count() < 3)
			{
				CLog.ErrorFormat("BussChangedEventMsg with wrong number of parameters. Expected 3, arrived with {0}. {1}", null,
					inMsgFields.Count(), inMsgFields.ToString());
				return new BussChangedEventMsg();
			}

			return new BussChangedEventMsg
			{
				ActionType = actionType,
				BussId = Convert.ToInt32(inMsgFields[(int)MsgFieldPartIndex.e_Message])
			};
		}

		/// <summary>
		/// Ignores both arguments and always returns a plain EventMsg.
		/// </summary>
		private static EventMsg Event_OnBussInitChanged(MsgActionType actionType, string[] inMsgFields)
		{
			return new EventMsg();
		}
		/// <summary>
		/// Needs 4 fields. The drawing name and relative directory are copied into both the
		/// alarm-side and the site plan message; the action type is not used.
		/// </summary>
		private static EventMsg[] Event_OnDrawingChanged(MsgActionType actionType, string[] inMsgFields)
		{
			if (inMsgFields.Count() < 4)
			{
				CLog.ErrorFormat("DrawingChangedEventMsg with wrong number of parameters. Expected 4, arrived with {0}. {1}", null,
					inMsgFields.Count(), inMsgFields.ToString());
				return new EventMsg[] { new AlarmEventMsg(), new SitePlanEventMsg() };
			}

			var alarmDrawingEventMessage = new AlarmDrawingChangedEventMsg
			{
				DrawingName = inMsgFields[(int)EventMsgDrawingPartIndex.DRAWINGNAME],
				DrawingRelativeDirectory = inMsgFields[(int)EventMsgDrawingPartIndex.DRAWINGRELATIVEDIR]
			};

			var sitePlanDrawingEventMessage = new SitePlanDrawingChangedEventMsg
			{
				DrawingName = inMsgFields[(int)EventMsgDrawingPartIndex.DRAWINGNAME],
				DrawingRelativeDirectory = inMsgFields[(int)EventMsgDrawingPartIndex.DRAWINGRELATIVEDIR]
			};

			return new EventMsg[]{alarmDrawingEventMessage, sitePlanDrawingEventMessage};
		}
		/// <summary>
		/// Needs only 3 fields and copies the site plan name into both messages; the action type is
		/// not used.
		/// </summary>
		private static EventMsg[] Event_OnPlanChanged(MsgActionType actionType, string[] inMsgFields)
		{
			if (inMsgFields.Count() < 3)
			{
				CLog.ErrorFormat("SitePlanChangedEventMsg with wrong number of parameters. Expected 4, arrived with {0}. {1}", null,
					inMsgFields.Count(), inMsgFields.ToString());
				return new EventMsg[] { new AlarmEventMsg(), new SitePlanEventMsg() };
			}

			var alarmSitePlanEventMessage = new AlarmPlanChangedEventMsg
			{
				SitePlanName = inMsgFields[(int)EventMsgPlanPartIndex.SITEPLANNAME]
			};

			var sitePlanPlanEventMessage = new SitePlanChangedEventMsg
			{
				SitePlanName = inMsgFields[(int)EventMsgPlanPartIndex.SITEPLANNAME]
			};

			return new EventMsg[] { alarmSitePlanEventMessage, sitePlanPlanEventMessage };
        }

		/// <summary>
		/// Reads the same 12-field layout as the alarm handler but always returns a state-changed
		/// pair, whatever the action.
		/// </summary>
		private static EventMsg[] Event_OnPointStateChanged(MsgActionType actionType, string[] inMsgFields)
		{
			if (inMsgFields.Count() < 12)
			{
				CLog.ErrorFormat("PointStateChangedEventMsg with wrong number of parameters. Expected 12, arrived with {0}. {1}", null,
					inMsgFields.Count(), inMsgFields.ToString());
				return new EventMsg[] { new AlarmEventMsg(), new SitePlanEventMsg() };
			}

			var pointConfigurationInfo = new PointIdInfo
			{
				Type = (PointIdInfo.PointIdType)Convert.ToInt32(inMsgFields[(int)PointPartIndex.Type]),
				DbType = Convert.ToInt32(inMsgFields[(int)PointPartIndex.DbType]),
				Id = Convert.ToInt32(inMsgFields[(int)PointPartIndex.Id])
			};

			var alarmState = new AlarmStates
			{
				OperatorState = (AlarmStates.OPERATOR_STATE)Convert.ToInt32(inMsgFields[(int)PointPartIndex.OperatorState]),
				DisabledState = (AlarmStates.DISABLED_STATE)Convert.ToInt32(inMsgFields[(int)PointPartIndex.DisabledState]),
				ActualState = Convert.ToInt32(inMsgFields[(int)PointPartIndex.ActualState]),
				AlarmCount = Convert.ToUInt32(inMsgFields[(int)PointPartIndex.AlarmCount]),
				Date = inMsgFields[(int)PointPartIndex.Date],
				Time = inMsgFields[(int)PointPartIndex.Time]
			};

			var alarmInfo = new AlarmInfo
			{
				PointIdInfo = pointConfigurationInfo,
				AlarmStates = alarmState,
				PriorityId = Convert.ToInt32(inMsgFields[(int)PointPartIndex.Priority])
			};

			var alarmStateEventMessage = new AlarmStateChangedEventMsg
			{
				AlarmInfo = alarmInfo
			};

			var sitePlanAlarmStateEventMessage = new SitePlanStateChangedEventMsg
			{
				Alarm = alarmInfo
			};

			// Both messages carry the same alarmInfo value built above.
			return new EventMsg[]{alarmStateEventMessage, sitePlanAlarmStateEventMessage};
		}

		/// <summary>
		/// Ignores both arguments and always returns a plain EventMsg; ParseMessage also routes
		/// unknown object types here.
		/// </summary>
		private static EventMsg Event_OnUserChanged(MsgActionType actionType, string[] inMsgFields)
		{
			return new EventMsg();
		}

		/// <summary>
		/// Needs 4 fields. The message field holds the point id and Extra1 its database type, both
		/// in decimal.
		/// </summary>
		private static EventMsg[] Event_OnPointChanged(MsgActionType actionType, string[] inMsgFields)
		{
			if (inMsgFields.Count() < 4)
			{
				CLog.ErrorFormat("PointChangedEventMsg with wrong number of parameters. Expected 3, arrived with {0}. {1}", null,
					inMsgFields.Count(), inMsgFields.ToString());
				return new EventMsg[] { new AlarmEventMsg(), new SitePlanEventMsg() };
			}

		    // DbType is read once and set on the identity used by both outgoing messages.
		    int dbType = Convert.ToInt32(inMsgFields[(int)MsgFieldPartIndex.e_Extra1]); 
            var pointIdParentObject = new PointIdInfo
            {
                Id = Convert.ToInt32(inMsgFields[(int)MsgFieldPartIndex.e_Message]),
                Type = PointIdInfo.PointIdType.IDT_POINT,
                DbType = dbType
            };            

			var alarmPointChangedEventMsg = new AlarmPointChangedEventMsg
			{
                PointId = pointIdParentObject,
                ActionType = actionType
			};

			var sitePlanPointChangedEventMsg = new SitePlanPointChangedEventMsg
			{
                PointId = pointIdParentObject,
                ActionType = actionType
            };

		    return new EventMsg[] { alarmPointChangedEventMsg, sitePlanPointChangedEventMsg };
		}

        /// <summary>
        /// Same layout as Event_OnPointChanged, but the identity is marked as a point group.
        /// </summary>
        private static EventMsg[] Event_OnPointGroupChanged(MsgActionType actionType, string[] inMsgFields)
        {
            if (inMsgFields.Count() < 4)
            {
                CLog.ErrorFormat("PointGroupChangedEventMsg with wrong number of parameters. Expected 3, arrived with {0}. {1}", null,
                    inMsgFields.Count(), inMsgFields.ToString());
                return new EventMsg[] { new AlarmEventMsg(), new SitePlanEventMsg() };
            }

            int dbType = Convert.ToInt32(inMsgFields[(int)MsgFieldPartIndex.e_Extra1]);
            var pointIdParentObject = new PointIdInfo
            {
                Id = Convert.ToInt32(inMsgFields[(int)MsgFieldPartIndex.e_Message]),
                Type = PointIdInfo.PointIdType.IDT_POINTGROUP,
                DbType = dbType
            };

            var alarmPointChangedEventMsg = new AlarmPointChangedEventMsg
            {
                PointId = pointIdParentObject,
                ActionType = actionType
            };

            var sitePlanPointChangedEventMsg = new SitePlanPointChangedEventMsg
            {
                PointId = pointIdParentObject,
                ActionType = actionType
            };

            return new EventMsg[] { alarmPointChangedEventMsg, sitePlanPointChangedEventMsg };
        }
        /// <summary>
        /// Needs 3 fields; the message field holds the decimal employee id.
        /// </summary>
        private static EventMsg Event_OnEmployeeChanged(MsgActionType actionType, string[] inMsgFields)
		{
			if (inMsgFields.Count() < 3)
			{
				CLog.ErrorFormat("EmployeeChangedEventMsg with wrong number of parameters. Expected 3, arrived with {0}. {1}", null,
					inMsgFields.Count(), inMsgFields.ToString());
				return new EmployeeChangedEventMsg();
			}

			return new EmployeeChangedEventMsg
			{
				EmployeeId = Convert.ToInt32(inMsgFields[(int)MsgFieldPartIndex.e_Message]),
				ActionType = actionType
			};
		}
		/// <summary>
		/// Ignores both arguments and always returns a plain EventMsg.
		/// </summary>
		private static EventMsg Event_OnReportChanged(MsgActionType actionType, string[] inMsgFields)
		{
			return new EventMsg();
		}
		/// <summary>
		/// Needs 3 fields. The message field is parsed twice, once for each message, so both carry
		/// the same id.
		/// </summary>
		private static EventMsg[] Event_OnAlarmClassChanged(MsgActionType actionType, string[] inMsgFields)
		{
			if (inMsgFields.Count() < 3)
			{
				CLog.ErrorFormat("AlarmClassChangedEventMsg with wrong number of parameters. Expected 3, arrived with {0}. {1}", null,
					inMsgFields.Count(), inMsgFields.ToString());
				return new EventMsg[] { new AlarmEventMsg(), new SitePlanEventMsg() };
			}

            var alarmClassChangedEventMsg =  new AlarmClassChangedEventMsg
			{
				ActionType = actionType,
				Id = Convert.ToInt32(inMsgFields[(int)MsgFieldPartIndex.e_Message])
			};

		    var sitePlanAlarmClassChangedEventMsg = new SitePlanAlarmClassChangedEventMsg
		    {
		        ActionType = actionType,
		        Id = Convert.ToInt32(inMsgFields[(int)MsgFieldPartIndex.e_Message])
		    };

            return new EventMsg []{alarmClassChangedEventMsg, sitePlanAlarmClassChangedEventMsg};
		}
		/// <summary>
		/// Needs 3 fields; the decimal message field is cast to PrinterCommand, and a number the
		/// enum does not define still casts.
		/// </summary>
		private static EventMsg Event_OnSetPrinter(MsgActionType actionType, string[] inMsgFields)
		{
			if (inMsgFields.Count() < 3)
			{
				CLog.ErrorFormat("PrinterEventMsg with wrong number of parameters. Expected 3, arrived with {0}. {1}", null,
					inMsgFields.Count(), inMsgFields.ToString());
				return new PrinterEventMsg();
			}

			return new PrinterEventMsg
			{
				Command = (PrinterCommand)Convert.ToInt32(inMsgFields[(int)MsgFieldPartIndex.e_Message])
			};
		}
		/// <summary>
		/// Needs 3 fields and takes the workgroup id from the message field; the action type is not
		/// copied.
		/// </summary>
		private static EventMsg Event_OnWorkgroupChanged(MsgActionType actionType, string[] inMsgFields)
		{
			if (inMsgFields.Count() < 3)
			{
				CLog.ErrorFormat("WorkgroupChangedEventMsg with wrong number of parameters. Expected 3, arrived with {0}. {1}", null,
					inMsgFields.Count(), inMsgFields.ToString());
				return new WorkgroupChangedEventMsg();
			}

			return new WorkgroupChangedEventMsg
            {
                WorkgroupId = Convert.ToInt32(inMsgFields[(int) MsgFieldPartIndex.e_Message])
            };
		}
       
        /// <summary>
        /// Same layout as Event_OnPointChanged, but the identity is marked as a unit.
        /// </summary>
        private static EventMsg[] Event_OnUnitChanged(MsgActionType actionType, string[] inMsgFields)
        {
            if (inMsgFields.Count() < 4)
            {
                CLog.ErrorFormat("UnitChangedEventMsg with wrong number of parameters. Expected 3, arrived with {0}. {1}", null,
                    inMsgFields.Count(), inMsgFields.ToString());
                return new EventMsg[] { new AlarmEventMsg(), new SitePlanEventMsg() };
            }

            int dbType = Convert.ToInt32(inMsgFields[(int)MsgFieldPartIndex.e_Extra1]); 
            var pointIdParentObject = new PointIdInfo
            {
                Id = Convert.ToInt32(inMsgFields[(int)MsgFieldPartIndex.e_Message]),
                Type = PointIdInfo.PointIdType.IDT_UNIT,
                DbType = dbType
            };            

            var alarmPointChangedEventMsg = new AlarmPointChangedEventMsg
            {
                PointId = pointIdParentObject,
                ActionType = actionType
            };

            var sitePlanPointChangedEventMsg = new SitePlanPointChangedEventMsg
            {
                PointId = pointIdParentObject,
                ActionType = actionType
            };

            return new EventMsg[] { alarmPointChangedEventMsg, sitePlanPointChangedEventMsg };
        }

        /// <summary>
        /// Shared log helper for the image verification checks. The format placeholders are
        /// numbered out of argument order: {0} is nCount, {1} fields, {2} actionType and {3}
        /// nExpectedCount.
        /// </summary>
        private static void ImageVerificationParseErrorMsg(int nCount, int nExpectedCount, string fields, MsgActionType actionType)
        {
            CLog.ErrorFormat("ImageVerification for ActionType {2} with wrong number of parameters. Expected {3}, arrived with {0}. {1}", null,
                    nCount, fields, actionType, nExpectedCount);
        }

        /// <summary>
        /// The required field count depends on the action, so the check sits inside each case. On a
        /// short message the partly built object is returned with only ActionType set.
        /// </summary>
        private static EventMsg Event_OnImageVerification(MsgActionType actionType, string[] inMsgFields)
        {
            var imageVerificationUpdateEventMsg = new ImageVerificationEventMsg{ActionType = actionType };

            // An action other than Add, Delete or Change skips parsing and returns a message
            // holding only ActionType.
            switch (actionType)
            {
                case MsgActionType.MsgActionType_Add:
                    if (inMsgFields.Count() < 17)
                    {
                        ImageVerificationParseErrorMsg(inMsgFields.Count(), 17, inMsgFields.ToString(), actionType);
                        return imageVerificationUpdateEventMsg;
                    }

                    imageVerificationUpdateEventMsg.Mode = Convert.ToInt32(inMsgFields[(int)ImageVerificationMsgPartIndex.e_Mode]);
                    imageVerificationUpdateEventMsg.PointName = inMsgFields[(int)ImageVerificationMsgPartIndex.e_PointName];
                    imageVerificationUpdateEventMsg.PointId = Convert.ToInt32(inMsgFields[(int)ImageVerificationMsgPartIndex.e_PointId]);
                    imageVerificationUpdateEventMsg.EmployeeId = Convert.ToInt32(inMsgFields[(int)ImageVerificationMsgPartIndex.e_EmpId]);
                    imageVerificationUpdateEventMsg.FirstName = inMsgFields[(int)ImageVerificationMsgPartIndex.e_FirstName];
                    imageVerificationUpdateEventMsg.LastName = inMsgFields[(int)ImageVerificationMsgPartIndex.e_LastName];
                    imageVerificationUpdateEventMsg.CardNumber = inMsgFields[(int)ImageVerificationMsgPartIndex.e_CardNumber];
                    imageVerificationUpdateEventMsg.DateOccurred = inMsgFields[(int)ImageVerificationMsgPartIndex.e_DateOccurred];
                    imageVerificationUpdateEventMsg.TimeOccurred = inMsgFields[(int)ImageVerificationMsgPartIndex.e_TimeOccurred];                
                    imageVerificationUpdateEventMsg.SequenceId = Convert.ToInt32(inMsgFields[(int)ImageVerificationMsgPartIndex.e_sequenceind]);
                    imageVerificationUpdateEventMsg.DelayTime = Convert.ToDouble(inMsgFields[(int)ImageVerificationMsgPartIndex.e_delaytime]);                
                    imageVerificationUpdateEventMsg.CameraId = Convert.ToInt32(inMsgFields[(int)ImageVerificationMsgPartIndex.e_camid]);                
                    imageVerificationUpdateEventMsg.PresetNumber = Convert.ToInt32(inMsgFields[(int)ImageVerificationMsgPartIndex.e_preno]);                
                    imageVerificationUpdateEventMsg.Snapshot = Convert.ToInt32(inMsgFields[(int)ImageVerificationMsgPartIndex.e_snapshot]);                
                    // DriverId is parsed as a 16-bit integer; text above 32767 or below -32768
                    // throws OverflowException.
                    imageVerificationUpdateEventMsg.DriverId = Convert.ToInt16(inMsgFields[(int)ImageVerificationMsgPartIndex.e_repcamid]);
                    break;
                // Delete uses the generic header layout: the point id is in the message field and
                // the time in Extra1.
                case MsgActionType.MsgActionType_Delete:
                    if (inMsgFields.Count() < 4)
                    {
                        ImageVerificationParseErrorMsg(inMsgFields.Count(), 4, inMsgFields.ToString(), actionType);
                        return imageVerificationUpdateEventMsg;
                    }
                    imageVerificationUpdateEventMsg.PointId = Convert.ToInt32(inMsgFields[(int)MsgFieldPartIndex.e_Message]);
                    // The time is kept as raw text here, as in the Add case.
                    imageVerificationUpdateEventMsg.TimeOccurred = inMsgFields[(int)MsgFieldPartIndex.e_Extra1];
                    break;
                case MsgActionType.MsgActionType_Change:
                    if (inMsgFields.Count() < 3)
                    {
                        ImageVerificationParseErrorMsg(inMsgFields.Count(), 3, inMsgFields.ToString(), actionType);
                        return imageVerificationUpdateEventMsg;            
                    }
                    imageVerificationUpdateEventMsg.PointId = Convert.ToInt32(inMsgFields[(int)MsgFieldPartIndex.e_Message]);
                    break;            
            }

            return imageVerificationUpdateEventMsg;        
        }



		/// <summary>
		/// Requires 6 fields for every action, although only Add reads the unit type, unit id and
		/// camera id.
		/// </summary>
		private static EventMsg Event_OnDvrOperation(MsgActionType actionType, string[] inMsgFields)
		{
			if (inMsgFields.Count() < 6)
			{
				CLog.ErrorFormat("DvrOperationEventMsg with wrong number of parameters. Expected 6, arrived with {0}. {1}", null,
					inMsgFields.Count(), inMsgFields.ToString());
				return new DvrOperationEventMsg();
			}

			var res = new DvrOperationEventMsg
				{
					ActionType = actionType
				};
                // On Add, CameraNo keeps its default because no field is read for it.
                if (actionType == MsgActionType.MsgActionType_Add)
                {
                    res.UnitType = Convert.ToInt32(inMsgFields[(int)DvrOperationMsgIndex.e_UnitType]);
                    res.UnitId = Convert.ToInt32(inMsgFields[(int)DvrOperationMsgIndex.e_UnitId]);
                    res.CameraId = Convert.ToInt32(inMsgFields[(int)DvrOperationMsgIndex.e_CameraId]);
                }
                else
                {
                    // For non-Add actions, every id, including CameraNo, is set to -1 instead of
                    // being read from the message.
                    res.UnitType   = -1;
                    res.UnitId     = -1;
                    res.CameraId   = -1;
                    res.CameraNo   = -1;
                }

		    return res;
		}
		/// <summary>
		/// Needs 3 fields and returns only an alarm-side message, with no site plan counterpart.
		/// </summary>
		private static EventMsg Event_OnObjectGroupChanged(MsgActionType actionType, string[] inMsgFields)
		{
			if (inMsgFields.Count() < 3)
			{
				CLog.ErrorFormat("ObjectGroupChangedEventMsg with wrong number of parameters. Expected 3, arrived with {0}. {1}", null,
					inMsgFields.Count(), inMsgFields.ToString());
				// Unlike the other single-message handlers, a short message yields a plain
				// EventMsg here, not the typed message.
				return new EventMsg();
			}


			// DbType is fixed at 0 instead of being read from Extra1 as in the point group
			// handler, and the type is marked as a point group.
			var pointIdParentObject = new PointIdInfo
			{
				Id = Convert.ToInt32(inMsgFields[(int)MsgFieldPartIndex.e_Message]),
				Type = PointIdInfo.PointIdType.IDT_POINTGROUP,
				DbType = 0
			};
			return new AlarmObjectGroupChangedEventMsg
			{
                PointId = pointIdParentObject,
                ActionType = actionType
            };
		}

        /// <summary>
        /// Same layout as Event_OnPointChanged, but the identity is marked as a device.
        /// </summary>
        private static EventMsg[] Event_OnDeviceChanged(MsgActionType actionType, string[] inMsgFields)
		{
			if (inMsgFields.Count() < 4)
			{
				CLog.ErrorFormat("DeviceChangedEventMsg with wrong number of parameters. Expected 3, arrived with {0}. {1}", null,
					inMsgFields.Count(), inMsgFields.ToString());
				return new EventMsg[] { new AlarmEventMsg(), new SitePlanEventMsg() };
			}

		    int dbType = Convert.ToInt32(inMsgFields[(int)MsgFieldPartIndex.e_Extra1]);
		    var pointIdParentObject = new PointIdInfo
		    {
                Id = Convert.ToInt32(inMsgFields[(int)MsgFieldPartIndex.e_Message]),
                Type = PointIdInfo.PointIdType.IDT_DEVICE,
                DbType = dbType
            };

		    var alarmPointChangedEventMsg = new AlarmPointChangedEventMsg
		    {
		        PointId = pointIdParentObject,
		        ActionType = actionType
		    };

            var sitePlanPointChangedEventMsg = new SitePlanPointChangedEventMsg
		    {
		        PointId = pointIdParentObject,
		        ActionType = actionType
		    };

		    return new EventMsg[]{alarmPointChangedEventMsg, sitePlanPointChangedEventMsg};
		}

		/// <summary>
		/// Needs 3 fields; the message field holds the decimal channel id, and the action type is
		/// not copied.
		/// </summary>
		private static EventMsg Event_OnRestore(MsgActionType actionType, string[] inMsgFields)
		{
			if (inMsgFields.Count() < 3)
			{
				CLog.ErrorFormat("RestoreEventMsg with wrong number of parameters. Expected 3, arrived with {0}. {1}", null,
					inMsgFields.Count(), inMsgFields.ToString());
				return new RestoreEventMsg();
			}


			return new RestoreEventMsg
			{
				ChannelId = Convert.ToInt32(inMsgFields[(int)MsgFieldPartIndex.e_Message])
			};
		}

		/// <summary>
		/// Needs 4 fields: the message field holds the id and Extra1 the state, both decimal.
		/// </summary>
		private static EventMsg Event_OnFlagStateChanged(MsgActionType actionType, string[] inMsgFields)
		{
            if (inMsgFields.Count() < 4)
			{
				CLog.ErrorFormat("FlagStateChangedEventMsg with wrong number of parameters. Expected 4, arrived with {0}. {1}", null,
					inMsgFields.Count(), inMsgFields.ToString());
				return new FlagStateChangedEventMsg();
			}

            return new FlagStateChangedEventMsg
            {
                Id = Convert.ToInt32(inMsgFields[(int)MsgFieldPartIndex.e_Message]),
                State = Convert.ToInt32(inMsgFields[(int)MsgFieldPartIndex.e_Extra1]),
                ActionType = actionType
            };
		}
        /// <summary>
        /// Same shape as the flag handler, with Extra1 read as the counter value.
        /// </summary>
        private static EventMsg Event_OnCounterChanged(MsgActionType actionType, string[] inMsgFields)
		{
            if (inMsgFields.Count() < 4)
			{
				CLog.ErrorFormat("CounterChangedEventMsg with wrong number of parameters. Expected 4, arrived with {0}. {1}", null,
					inMsgFields.Count(), inMsgFields.ToString());
				return new CounterChangedEventMsg();
			}

            return new CounterChangedEventMsg
            {
                Id = Convert.ToInt32(inMsgFields[(int)MsgFieldPartIndex.e_Message]),
                Value = Convert.ToInt32(inMsgFields[(int)MsgFieldPartIndex.e_Extra1]),
                ActionType = actionType
            };
		}
        /// <summary>
        /// Same shape as the counter handler, with Extra1 read as the timer value.
        /// </summary>
        private static EventMsg Event_OnTimerChanged(MsgActionType actionType, string[] inMsgFields)
		{
            if (inMsgFields.Count() < 4)
			{
				CLog.ErrorFormat("TimerChangedEventMsg with wrong number of parameters. Expected 4, arrived with {0}. {1}", null,
					inMsgFields.Count(), inMsgFields.ToString());
				return new TimerChangedEventMsg();
			}

            return new TimerChangedEventMsg
            {
                Id = Convert.ToInt32(inMsgFields[(int)MsgFieldPartIndex.e_Message]),
                Value = Convert.ToInt32(inMsgFields[(int)MsgFieldPartIndex.e_Extra1]),
                ActionType = actionType
            };
		}
        /// <summary>
        /// Needs at least 5 fields. The id is in the message field, the counter in Extra1 and the
        /// mode in Extra2.
        /// </summary>
        private static EventMsg Event_OnAPBAreaStateChanged(MsgActionType actionType, string[] inMsgFields)
		{
            if (inMsgFields.Count() < 5)
			{
				CLog.ErrorFormat("ApbAreaStateChangedEventMsg with wrong number of parameters. Expected 5, arrived with {0}. {1}", null,
					inMsgFields.Count(), inMsgFields.ToString());
				// A short message returns the typed message with its properties at their defaults.
				return new ApbAreaStateChangedEventMsg();
			}

            return new ApbAreaStateChangedEventMsg
            {
                Id = Convert.ToInt32(inMsgFields[(int)MsgFieldPartIndex.e_Message]),
                Counter = Convert.ToInt32(inMsgFields[(int)MsgFieldPartIndex.e_Extra1]),
                Mode = Convert.ToInt32(inMsgFields[(int)MsgFieldPartIndex.e_Extra2]),
                ActionType = actionType
            };
		}

		/// <summary>
		/// Reads a date packed as eight digits: year, then two-digit month, then two-digit day.
		/// Characters after the eighth are ignored.
		/// </summary>
		private static DateTime ConvertToDate(string szDate)
		{
			DateTime DateConverter;
			// Substring throws ArgumentOutOfRangeException on input shorter than eight characters,
			// and that exception reaches the catch in ParseMessageType. Because the range test
			// below uses short-circuit ||, DateTime.DaysInMonth only runs once year and month are
			// in range, so month 13 cannot make it throw.
			int nYear = Convert.ToInt32(szDate.Substring(0, 4));
			int nMonth = Convert.ToInt32(szDate.Substring(4, 2));
			int nDay = Convert.ToInt32(szDate.Substring(6, 2));

			// A year outside 100 to 2200, a month outside 1 to 12 or a day not in that month is
			// logged and replaced with 1 January 1970, not thrown. For example, "00001301" gives
			// year 0 and month 13 and falls back.
			if ((nYear < 100 || nYear > 2200)
			|| (nMonth < 1 || nMonth > 12)
			|| (nDay < 1 || nDay > DateTime.DaysInMonth(nYear, nMonth)))
			{
				CLog.ErrorFormat("ConvertToDate has bad value. {0}-{1}-{2}", null, nYear, nMonth, nDay);
                DateConverter = new DateTime(1970, 1, 1);
            }
			else
			{
				// Reached only when all three parts passed the range test, so this constructor
				// call cannot throw.
				DateConverter = new DateTime(nYear, nMonth, nDay);
			}
			return DateConverter;
		}



		#endregion private methods
	}
}
