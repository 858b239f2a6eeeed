/*
 * Checks the constant lookups, which map a known code to its display text and an unknown code to
 * the number written as text. It also checks that the audit-trail type-state list pairs every
 * configurable type, plus one Other entry, with every configurable category, sorted by text.
 */
using System.Linq;
using DALBEREN.Data.Interface.Constants;
using Xunit;

namespace Tests
{
    // The display-name lookups of the data interface, read from its embedded resources.
    public class DisplayNameLookupTests
    {
        [Fact]
        public void KnownCodesGiveTheirTextAndUnknownCodesTheNumber()
        {
            Assert.Equal("Barcode 2 of 5", CardTech.Lookup(1));
            // 18 has no card-technology entry, so its decimal string comes back.
            Assert.Equal("18", CardTech.Lookup(18));
            Assert.Equal("Access Points", PointType.Lookup(1));
            Assert.Equal("SMARTMace ACC", UnitType.Lookup(95));
            Assert.Equal("ALARM", AuditTrailCategory.Lookup((int)AuditTrailCategory.CategoryEnum.Alarm));
            Assert.Equal("Log On/Off Actions", AuditTrailType.Lookup((int)AuditTrailType.TypeEnum.LogOnOff));
            Assert.Equal("7", AuditTrailCategory.Lookup(7));
        }

        [Fact]
        public void TypeStateListCombinesEveryTypeAndOtherWithEveryCategory()
        {
            var types = AuditTrailType.GetConfigurableAuditTrailTypesList().Count;
            var categories = AuditTrailCategory.GetConfigurableAuditTrailCategoriesList();
            var list = AuditTrailCommonTypeState.GetCommonTypeStateStrings().ToList();

            // One entry per type and category pair plus one Other per category; for example, 4
            // types and 3 categories give (4 + 1) × 3 = 15.
            Assert.Equal((types + 1) * categories.Count, list.Count);
            Assert.Contains(list, t => t.Item1 == "Other (" + categories[0].Value + ")");
            // Comparing the list with an ordinal sort of itself shows it already comes out in
            // ordinal order of its text.
            Assert.Equal(list.OrderBy(t => t.Item1, System.StringComparer.Ordinal).Select(t => t.Item1), list.Select(t => t.Item1));
        }
    }
}
