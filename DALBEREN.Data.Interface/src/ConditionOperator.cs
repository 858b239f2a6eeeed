/*
 * Serializable list of comparison operators for conditions, each with an explicit number from 0 to
 * 17, so reordering the members leaves the stored numbers unchanged.
 */
using System;

namespace DALBEREN.Data.Interface
{
    [Serializable]
    public enum ConditionOperator
    {
        Equal = 0,
        NotEqual = 1,
        GreaterThan = 2,
        LessThan = 3,
        GreaterThanOrEqualTo = 4,
        LessThanOrEqualTo = 5,
        Between = 6,
        NotBetween = 7,
        Contains = 8,
        NotContains = 9,
        BeginsWith = 10,
        EndsWith = 11,
        IsNull = 12,
        NotIsNull = 13,
        IsEmpty = 14,
        NotIsEmpty = 15,
        In = 16,
        NotIn = 17
    }
}
