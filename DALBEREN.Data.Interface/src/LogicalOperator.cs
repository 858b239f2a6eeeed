using System;

namespace DALBEREN.Data.Interface
{
    /// <summary>
    /// This enum is serializable, so reordering its members changes the stored values. None is
    /// zero, so it is the default.
    /// </summary>
    [Serializable]
    public enum LogicalOperator
    {
        /// <summary>
        /// Means that no operator joins the condition.
        /// </summary>
        None,

        /// <summary>
        /// Boolean And operator.
        /// </summary>
        And,

        /// <summary>
        /// Boolean Or operator.
        /// </summary>
        Or,

        /// <summary>
        /// Boolean Exclusive Or operator.
        /// </summary>
        Xor
    }
}
