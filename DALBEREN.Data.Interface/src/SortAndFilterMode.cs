/*
 * Serializable choice among Default, Automatic and Manual; Default is zero.
 */
using System;

namespace DALBEREN.Data.Interface
{
    [Serializable]
    public enum SortAndFilterMode
    {
        Default,
        Automatic,
        Manual
    }
}
