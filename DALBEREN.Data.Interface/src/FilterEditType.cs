/*
 * Filter editor kinds whose values 0 to 4 match EditType; 5 here is SameAsEditType, not
 * IntegerUpDownCombo.
 */
namespace DALBEREN.Data.Interface
{
    public enum FilterEditType : int
    {
        NoEdit = 0,
        TextBox = 1,
        Combo = 2,
        DropDownList = 3,
        CheckBox = 4,
        SameAsEditType = 5
    }
}
