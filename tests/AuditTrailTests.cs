/*
 * Exercises the audit-trail data stores and the record-classifying helper as xUnit facts, using
 * Record, a caller-side implementation of ISCFAuditTrailData. Each fact builds records that set
 * only the fields a check reads. The two store facts compare id sequences taken from DataSource,
 * and they watch its ListChanged events to see what a change of cap or of binding raises. The
 * schema fact parses the store's XML schema back into a DataTable. The helper fact pairs records
 * that each classification must accept with near-identical ones it must reject.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using DALBEREN.Data.Interface.AuditTrail;
using DALBEREN.Data.Interface.Constants;
using Xunit;

namespace Tests
{
    // The audit-trail store and record classifications, on records of the caller's own class.
    public class AuditTrailTests
    {
        // The record is the caller's to implement: each column a plain property.
        public class Record : ISCFAuditTrailData
        {
            /// <summary>
            /// Every interface member is a settable auto-property, so an object initialiser can set
            /// just the fields under test and leave the rest at their defaults: null strings and
            /// zero numbers and dates.
            /// </summary>
            public DateTime UnitDateOccurred { get; set; } public DateTime DateRecorded { get; set; } public DateTime LocalServerDateOccurred { get; set; }
            public string UnitTimeOccurred { get; set; } public string Location { get; set; } public string FirstName { get; set; }
            public string LastName { get; set; } public string Message { get; set; } public string TimeRecorded { get; set; }
            public string LocalServerTimeOccurred { get; set; } public string Server { get; set; } public string AuditTrailCategory { get; set; }
            public string AuditTrailType { get; set; } public string UnitType { get; set; } public string PointType { get; set; }
            public string CardTech { get; set; } public string AuditTrailCommonType_StateAlarmNormal { get; set; } public string BusName { get; set; }
            public string UnitName { get; set; } public string CardNumber { get; set; } public string Workgroup { get; set; }
            public string Floor { get; set; } public string EmployeeNumber { get; set; } public string ApbArea { get; set; }
            public string IntrusionArea { get; set; } public string UDF7 { get; set; }
            public int UnitNumber { get; set; } public int FlnNumber { get; set; } public int DeviceNumber { get; set; }
            public int PointNumber { get; set; } public int AuditTrailCategoryEnum { get; set; } public int AuditTrailTypeEnum { get; set; }
            public int UnitId { get; set; } public int UnitTypeEnum { get; set; } public int PointTypeEnum { get; set; }
            public int CardTechEnum { get; set; }
            public long CardFacility { get; set; } public long AuditTrailId { get; set; } public long PointId { get; set; }
            public long EmployeeId { get; set; } public long PointState { get; set; }
        }

        /// <summary>
        /// Sets only AuditTrailId, since the store facts compare nothing but ids and their order.
        /// </summary>
        private static Record R(long id) => new Record { AuditTrailId = id };
        /// <summary>
        /// Reads the ids in DataSource order, so an expected array such as {3, 4, 5} checks both
        /// which rows stay and their order.
        /// </summary>
        private static long[] Ids(IAuditTrailDataStore s) => s.DataSource.Select(r => r.AuditTrailId).ToArray();

        [Fact]
        public void DefaultStoreKeepsTheNewestRowsAndLoweringTheCapResetsBoundListsOnce()
        {
            IAuditTrailDataStore store = DefaultAuditTrailDataStore.Instance;
            // Two reads of Instance must give the same object, so every user of the default store
            // shares one list and one cap.
            Assert.Same(store, DefaultAuditTrailDataStore.Instance);
            // A null list with a cap of 3: adding ids 1 to 5 must leave only the newest three, 3,
            // 4, 5, in the order added, so the oldest rows are the ones dropped.
            store.Initialise(null, 3);
            for (int i = 1; i <= 5; i++) store.Add(R(i));
            Assert.Equal(new long[] { 3, 4, 5 }, Ids(store));

            var events = new List<ListChangedType>();
            // The handler is attached only after the five adds, so events records just what the
            // cap change raises.
            store.DataSource.ListChanged += (s, e) => events.Add(e.ListChangedType);
            // Lowering the cap from 3 to 1 drops ids 3 and 4 and must raise exactly one Reset, not
            // one event per removed row.
            store.MaximumRows = 1;
            Assert.Equal(new long[] { 5 }, Ids(store));
            Assert.Equal(ListChangedType.Reset, Assert.Single(events));
        }

        [Fact]
        public void SuspendedBindingHoldsEventsUntilOneResetAndCapsBelowOneAreIgnored()
        {
            var store = new AuditTrailDataStore();
            var events = new List<ListChangedType>();
            store.DataSource.ListChanged += (s, e) => events.Add(e.ListChangedType);
            // While binding is suspended the two adds must raise nothing; ResumeBinding must then
            // raise a single Reset covering both.
            store.SuspendBinding();
            store.Add(R(1)); store.Add(R(2));
            Assert.Empty(events);
            store.ResumeBinding();
            Assert.Equal(ListChangedType.Reset, Assert.Single(events));

            // A cap of 0 is ignored, and MaximumRows reads 50000; nothing else has set the cap on
            // this new store, so that is its starting value.
            store.MaximumRows = 0;
            Assert.Equal(50000, store.MaximumRows);
            // A given list becomes the data source as it is (not trimmed); a cap below one keeps the old cap.
            var given = new List<ISCFAuditTrailData> { R(7), R(8) };
            store.MaximumRows = 1;
            // A cap of -1 keeps the cap of 1 set just before, and the given list of ids 7 and 8
            // becomes the data source untrimmed even though it is over that cap.
            store.Initialise(given, -1);
            Assert.Equal(1, store.MaximumRows);
            Assert.Equal(new long[] { 7, 8 }, Ids(store));
            // The cap applies on the next Add: 7 and 8 go and only 9 stays, and the check on given
            // shows that the store trims that same list object, not a copy.
            store.Add(R(9));
            Assert.Equal(new long[] { 9 }, Ids(store));
            Assert.Equal(new long[] { 9 }, given.Select(r => r.AuditTrailId));
        }

        [Fact]
        public void SchemaHasOneTypedColumnPerRecordProperty()
        {
            var table = new DataTable();
            // Reads the schema text back with DataTable.ReadXmlSchema, so the checks apply to the
            // schema as ADO.NET parses it.
            table.ReadXmlSchema(new StringReader(new AuditTrailDataStore().XMLSchema));
            Assert.Equal("SchemaTable", table.TableName);
            // One column per interface property, so a property added to ISCFAuditTrailData without
            // a matching schema column fails here.
            Assert.Equal(typeof(ISCFAuditTrailData).GetProperties().Length, table.Columns.Count);
            // One spot check per kind of property: DateTime, long and string.
            Assert.Equal(typeof(DateTime), table.Columns["DateRecorded"].DataType);
            Assert.Equal(typeof(long), table.Columns["PointState"].DataType);
            Assert.Equal(typeof(string), table.Columns["CardTech"].DataType);
        }

        [Fact]
        public void HelperClassifiesRecordsByTheirFields()
        {
            // A single record that every positive classification must accept: employee id 4, floor
            // "1", card "1234", point id 9 and point state 40, a state that is also among the APB
            // alarm states checked below.
            var visitorAtApbDoor = new Record { EmployeeId = 4, Floor = "1", CardNumber = "1234", PointId = 9, PointState = 40 };
            Assert.True(AuditTrailDataHelper.IsPointAuditTrail(visitorAtApbDoor));
            Assert.True(AuditTrailDataHelper.IsCardholderAuditTrail(visitorAtApbDoor));
            Assert.True(AuditTrailDataHelper.IsVisitorAuditTrail(visitorAtApbDoor));
            Assert.True(AuditTrailDataHelper.IsCardAuditTrail(visitorAtApbDoor));
            Assert.True(AuditTrailDataHelper.IsPassbackViolationAuditTrail(visitorAtApbDoor));
            // Each of the point states 65, 39, 40 and 42 must count as an APB alarm state on its
            // own, with every other field left unset.
            Assert.All(new long[] { 65, 39, 40, 42 }, s => Assert.True(AuditTrailDataHelper.IsAPBAlarmState(new Record { PointState = s })));

            // Floor "2", card "0", point state 41 and no ids set: the point, cardholder and
            // APB-state checks must all reject it.
            var plain = new Record { Floor = "2", CardNumber = "0", PointState = 41 };
            Assert.False(AuditTrailDataHelper.IsPointAuditTrail(plain));
            Assert.False(AuditTrailDataHelper.IsCardholderAuditTrail(plain));
            // Employee id 4 with floor "2" must not count as a visitor, while the record above
            // with floor "1" does.
            Assert.False(AuditTrailDataHelper.IsVisitorAuditTrail(new Record { EmployeeId = 4, Floor = "2" }));
            Assert.False(AuditTrailDataHelper.IsAPBAlarmState(plain));
            // A real card at state 41 is no passback violation, and card "0" at APB state 40 below
            // is not one either, so a violation needs both a card and an APB alarm state.
            Assert.False(AuditTrailDataHelper.IsPassbackViolationAuditTrail(new Record { CardNumber = "1234", PointState = 41 }));
            // Card numbers "0", empty and null must all count as no card, even at an APB alarm
            // state.
            Assert.All(new[] { "0", "", null }, c => Assert.False(AuditTrailDataHelper.IsCardAuditTrail(new Record { CardNumber = c, PointState = 40 })));
            Assert.False(AuditTrailDataHelper.IsPassbackViolationAuditTrail(new Record { CardNumber = "0", PointState = 40 }));

            // Only these four categories are image-verification messages, and only DVRRecord is a
            // DVR-recording message; looping over every enum value also checks the negative case
            // for each other value, including any added later.
            var imageCategories = new[] { AuditTrailCategory.CategoryEnum.Request, AuditTrailCategory.CategoryEnum.Allow, AuditTrailCategory.CategoryEnum.Deny, AuditTrailCategory.CategoryEnum.ViewOnly };
            foreach (AuditTrailCategory.CategoryEnum c in Enum.GetValues(typeof(AuditTrailCategory.CategoryEnum)))
            {
                var r = new Record { AuditTrailCategoryEnum = (int)c };
                Assert.Equal(imageCategories.Contains(c), AuditTrailDataHelper.IsImageVerificationMessage(r));
                Assert.Equal(c == AuditTrailCategory.CategoryEnum.DVRRecord, AuditTrailDataHelper.IsDVRRecordingMessage(r));
            }
        }
    }
}
