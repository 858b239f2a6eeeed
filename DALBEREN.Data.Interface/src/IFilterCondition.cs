/*
 * Describes a filter condition: a field, a ConditionOperator, two value slots and a negation flag,
 * plus a collection of nested conditions that can be added with or without a LogicalOperator,
 * removed by instance or index, or cleared, with IsComposite reporting the nested form.
 */
using System.Collections.Generic;

namespace DALBEREN.Data.Interface
{
    public interface IFilterCondition
    {
        ConditionOperator ConditionOperator { get; set; }

        ICollection<IFilterCondition> Conditions { get; }

        IField Field { get; set; }

        bool IsComposite { get; }

        LogicalOperator LogicalOperator { get; set; }

        bool Negation { get; set; }

        object Value1 { get; set; }

        object Value2 { get; set; }

        void AddCondition(IFilterCondition condition);

        void AddCondition(LogicalOperator logicalOperator, IFilterCondition condition);

        void Clear();

        void RemoveCondition(IFilterCondition condition);

        void RemoveConditionAt(int index);
    }
}
