/*
 * One trigger event key whose text, "Cardholder Dialog.Save", contains a space and a dot.
 */
namespace DALBEREN.Data.Interface.Constants
{
    public class TriggerEventKeys
    {
        public const string CardholderDialogSave = "Cardholder Dialog.Save";
    }
}
