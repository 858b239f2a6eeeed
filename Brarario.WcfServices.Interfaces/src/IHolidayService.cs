/*
 * Declares a request/reply WCF contract for calendars, holiday types and custom colours. Calendars
 * are created, updated and deleted as ICalendar, listed as a DataTable and fetched by id as
 * Calendar. No operation declares a fault contract, so errors reach callers only as untyped
 * faults.
 */
using System;
using System.Data;
using System.ServiceModel;
using EntityModelFoundation;
using Si.Common;
using Si.Entities;
using Si.Entities.Interfaces;
using WsSiPass;
using ICalendar = Si.Entities.Interfaces.ICalendar;

namespace Brarario.WcfServices.Interfaces
{
    /// <summary>
    /// The known types let ICalendar-typed values carry the concrete Calendar along with its id and
    /// revision types.
    /// </summary>
    [ServiceContract]
    [Attributes.WebServiceSingleway(RelativePath = "/SiPass/Holiday")]
    [ServiceKnownType(typeof(Calendar))]
    [ServiceKnownType(typeof(UniversalPersistentId))]
    [ServiceKnownType(typeof(UniversalRevision))]
    public interface IHolidayService
    {
        [OperationContract]
        ICalendar CreateCalendar(ICalendar pCalendar);

        [OperationContract]
        ICalendar UpdateCalendar(ICalendar pCalendar);

        [OperationContract]
        void DeleteCalendar(ICalendar pCalendar);

        [OperationContract]
        DataTable GetCalendarsSummaryData(QueryParam pQueryParams);

        [OperationContract]
        Calendar GetCalendar(Int32 iCalendar);

        [OperationContract]
        Boolean UpdateHolidayType(Int32 pHolidayTypeId, String pNewHolidayTypeName, Int32 pNewHolidayTypeARGBColor);

        [OperationContract]
        DataTable GetHolidayTypes();

        [OperationContract]
        Boolean SaveCustomColors(Int32[] pColors);

        [OperationContract]
        Int32[] GetCustomColors();
    }
}
