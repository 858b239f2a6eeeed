/*
 * Exposes two events: reporting in progress and start of receiving, each with its own argument
 * type.
 */
using System;

namespace DALBEREN.Data.Interface
{
	public interface IProgressStatus
	{
        event EventHandler<ReportingInProgressArgs> event_InProgress;
		event EventHandler<ReportingStartReceivingArgs> event_StartReceiving;
	}
}
