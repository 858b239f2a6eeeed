/*
 * Editor kinds numbered 0 to 5, where the default value 0 is NoEdit.
 */
namespace DALBEREN.Data.Interface
{
    public enum EditType
    {
        NoEdit = 0,
        TextBox = 1,
        Combo = 2,
        DropDownList = 3,
        CheckBox = 4,
        IntegerUpDownCombo = 5,
    }
}
