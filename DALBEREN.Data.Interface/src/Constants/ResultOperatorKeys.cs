/*
 * Two string keys, ForEach and ForAny, each with its own name as its value.
 */
namespace DALBEREN.Data.Interface.Constants
{
    public class ResultOperatorKeys
    {
        public const string ForEach = "ForEach";
        public const string ForAny = "ForAny";
    }
}
