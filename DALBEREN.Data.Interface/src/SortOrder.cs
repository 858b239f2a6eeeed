using System;

namespace DALBEREN.Data.Interface
{
    /// <summary>
    /// Serialized by value, so keep the member order.
    /// </summary>
    [Serializable]
    public enum SortOrder
    {
        /// <summary>
        /// Unsorted order - the default.
        /// </summary>
        Unsorted,

        /// <summary>
        /// Ascending order - A to Z.
        /// </summary>
        Ascending,

        /// <summary>
        /// Descending order - Z to A.
        /// </summary>
        Descending
    }
}
