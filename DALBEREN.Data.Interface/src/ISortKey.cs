/*
 * Pairs a field with a sort order to form one sort key.
 */
namespace DALBEREN.Data.Interface
{
    public interface ISortKey
    {
        IField Field { get; set; }

        SortOrder SortOrder { get; set; }
    }
}
