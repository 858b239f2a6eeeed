/*
 * Builds four audit-trail records by hand and prints, for each, what seven AuditTrailDataHelper
 * tests say about it and the display strings looked up from its codes. It then feeds the same
 * records to the shared default audit-trail store. After each step it prints the store's row ids
 * and the number of ListChanged events: adding past a row cap, lowering the cap, and adding while
 * binding is suspended. Finally it loads the store's XML schema into a DataTable to show the
 * columns the schema describes.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using DALBEREN.Data.Interface.AuditTrail;
using C = DALBEREN.Data.Interface.Constants;

namespace DataInterfaceExample
{
    // An audit-trail record as a caller keeps it: codes are set, the display columns are looked up from them.
    public class Record : ISCFAuditTrailData
    {
        public DateTime UnitDateOccurred { get; set; } public DateTime DateRecorded { get; set; } public DateTime LocalServerDateOccurred { get; set; }
        public string UnitTimeOccurred { get; set; } public string Location { get; set; } public string FirstName { get; set; }
        public string LastName { get; set; } public string Message { get; set; } public string TimeRecorded { get; set; }
        public string LocalServerTimeOccurred { get; set; } public string Server { get; set; } public string BusName { get; set; }
        public string UnitName { get; set; } public string CardNumber { get; set; } public string Workgroup { get; set; }
        public string Floor { get; set; } public string EmployeeNumber { get; set; } public string ApbArea { get; set; }
        public string IntrusionArea { get; set; } public string UDF7 { get; set; }
        public int UnitNumber { get; set; } public int FlnNumber { get; set; } public int DeviceNumber { get; set; } public int PointNumber { get; set; }
        public int AuditTrailCategoryEnum { get; set; } public int AuditTrailTypeEnum { get; set; } public int UnitId { get; set; }
        public int UnitTypeEnum { get; set; } public int PointTypeEnum { get; set; } public int CardTechEnum { get; set; }
        public long CardFacility { get; set; } public long AuditTrailId { get; set; } public long PointId { get; set; }
        public long EmployeeId { get; set; } public long PointState { get; set; }
        public string AuditTrailCategory => C.AuditTrailCategory.Lookup(AuditTrailCategoryEnum);
        public string AuditTrailType => C.AuditTrailType.Lookup(AuditTrailTypeEnum);
        public string UnitType => C.UnitType.Lookup(UnitTypeEnum);
        public string PointType => C.PointType.Lookup(PointTypeEnum);
        public string CardTech => C.CardTech.Lookup(CardTechEnum);
        /// <summary>
        /// Joins two lookups; for example, a type text of T and a category text of C give "T (C)".
        /// </summary>
        public string AuditTrailCommonType_StateAlarmNormal => AuditTrailType + " (" + AuditTrailCategory + ")";
    }

    public static class Program
    {
        public static void Main()
        {
            // Each record sets a different mix of point, card, cardholder, unit and category
            // fields, so the classification tests get different inputs. Fields left unset keep
            // their defaults, null or 0.
            var records = new[]
            {
                new Record { AuditTrailId = 1, Message = "Door forced", PointId = 12, PointTypeEnum = 1, PointState = 65, CardNumber = "1234", EmployeeId = 7, Floor = "1", AuditTrailCategoryEnum = (int)C.AuditTrailCategory.CategoryEnum.Alarm },
                new Record { AuditTrailId = 2, Message = "Operator log on", AuditTrailTypeEnum = (int)C.AuditTrailType.TypeEnum.LogOnOff, AuditTrailCategoryEnum = (int)C.AuditTrailCategory.CategoryEnum.Normal },
                new Record { AuditTrailId = 3, Message = "Image check", CardNumber = "0", EmployeeId = 8, Floor = "2", CardTechEnum = 1, AuditTrailCategoryEnum = (int)C.AuditTrailCategory.CategoryEnum.Allow },
                new Record { AuditTrailId = 4, Message = "Recording", UnitTypeEnum = 95, AuditTrailCategoryEnum = (int)C.AuditTrailCategory.CategoryEnum.DVRRecord },
            };

            Console.WriteLine("Classification (point card cardholder visitor passback image dvr) and display columns:");
            // Prints the seven flags in the order the header line gives, one character each from
            // F.
            foreach (var r in records)
                Console.WriteLine($"  {r.AuditTrailId} {r.Message,-16} {F(AuditTrailDataHelper.IsPointAuditTrail(r))}{F(AuditTrailDataHelper.IsCardAuditTrail(r))}{F(AuditTrailDataHelper.IsCardholderAuditTrail(r))}{F(AuditTrailDataHelper.IsVisitorAuditTrail(r))}{F(AuditTrailDataHelper.IsPassbackViolationAuditTrail(r))}{F(AuditTrailDataHelper.IsImageVerificationMessage(r))}{F(AuditTrailDataHelper.IsDVRRecordingMessage(r))}  [{r.AuditTrailCommonType_StateAlarmNormal}; point type {r.PointType}; unit {r.UnitType}; card {r.CardTech}]");

            IAuditTrailDataStore store = DefaultAuditTrailDataStore.Instance;
            store.Initialise(null, 3);
            int events = 0;
            // The handler is attached after Initialise, so events raised during setup are not
            // counted. The counter is reset before each later step, so each printed count covers
            // only that step.
            store.DataSource.ListChanged += (s, e) => events++;
            foreach (var r in records) store.Add(r);
            Console.WriteLine($"Store capped at {store.MaximumRows} after 4 adds: ids {Ids(store)} ({events} list events)");
            events = 0;
            store.MaximumRows = 1;
            Console.WriteLine($"Cap lowered to 1: ids {Ids(store)} ({events} list event)");
            events = 0;
            // The ids are printed before resuming, so the output shows whether adds reach
            // DataSource while binding is suspended and whether their list events come now or only
            // at ResumeBinding.
            store.SuspendBinding();
            store.Add(records[0]); store.Add(records[1]);
            Console.WriteLine($"Suspended, 2 adds: ids {Ids(store)} ({events} list events)");
            store.ResumeBinding();
            // Instance is read again and compared by reference, to check that the same store
            // object comes back each time.
            Console.WriteLine($"Resumed: {events} list event; same default instance: {ReferenceEquals(store, DefaultAuditTrailDataStore.Instance)}");

            var table = new DataTable();
            // ReadXmlSchema on an empty DataTable takes the table name and the typed columns from
            // the schema string and loads no rows.
            table.ReadXmlSchema(new StringReader(store.XMLSchema));
            Console.WriteLine($"XML schema: table {table.TableName}, {table.Columns.Count} columns, e.g. " +
                string.Join(", ", table.Columns.Cast<DataColumn>().Take(3).Select(c => c.ColumnName + ":" + c.DataType.Name)));
        }

        private static string F(bool pValue) => pValue ? "Y" : "-";
        /// <summary>
        /// Joins the AuditTrailId of each row in the order DataSource enumerates them; for example,
        /// rows with ids 3 and 4 give "3,4".
        /// </summary>
        private static string Ids(IAuditTrailDataStore pStore) => string.Join(",", pStore.DataSource.Select(r => r.AuditTrailId));
    }
}
