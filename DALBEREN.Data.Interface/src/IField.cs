/*
 * Contract for a field known only by its string key, referenced by filter conditions and sort
 * keys.
 */
namespace DALBEREN.Data.Interface
{
    public interface IField
    {
        string Key { get; set; }
    }
}
