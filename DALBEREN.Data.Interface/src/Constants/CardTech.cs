/*
 * Turns card technology codes into localized display names taken from the resource file. The codes
 * are plain integers with no enum. The static constructor fills them into a dictionary once, and
 * Lookup is the only public member.
 */
using DALBEREN.Data.Interface.Properties;
using System.Collections.Generic;

namespace DALBEREN.Data.Interface.Constants
{
    public static class CardTech
    {
        /// <summary>
        /// The keys are the card technology codes, and the values are the resource strings for
        /// those codes.
        /// </summary>
        private static Dictionary<int, string> mDictionary;

        static CardTech()
        {
            Initialise();
        }

        public static string Lookup(int pKey)
        {
            string result;
            // A code not added below, such as 20, comes back as its digits, so an unlisted code
            // still shows some text.
            if (!mDictionary.TryGetValue(pKey, out result))
                result = pKey.ToString();

            return result;
        }

        private static void Initialise()
        {
            // Thirty codes are listed. Codes 1 to 17 run in order, and after that the numbering
            // jumps: 18 to 25, 32 to 34, 36, 39, 41 to 46 and 48 to 51 are absent. A new code
            // needs one Add line here. A repeated key would throw while the static constructor
            // runs, which leaves the type unusable.
            mDictionary = new Dictionary<int, string>();
            mDictionary.Add(1, Resources.CardTech_Barcode_2_of_5);
            mDictionary.Add(2, Resources.CardTech_Barcode_3_of_9);
            mDictionary.Add(3, Resources.CardTech_Barcode_Encrypted);
            mDictionary.Add(4, Resources.CardTech_Barcode_Facility);
            mDictionary.Add(5, Resources.CardTech_Magstripe_Credit_Card);
            mDictionary.Add(6, Resources.CardTech_Magstripe_Encrypted);
            mDictionary.Add(7, Resources.CardTech_Magstripe_Facility);
            mDictionary.Add(8, Resources.CardTech_HID_Proximity_26_Bit);
            mDictionary.Add(9, Resources.CardTech_HID_Proximity_36_Bit_Asco);
            mDictionary.Add(10, Resources.CardTech_HID_Proximity_Corporate_1000_35_Bit);
            mDictionary.Add(11, Resources.CardTech_HID_Proximity_SIEMENS_Encrypted_52_Bit);
            mDictionary.Add(12, Resources.CardTech_HID_Proximity_Siemens_STG);
            mDictionary.Add(13, Resources.CardTech_Indala_Proximity_27_Bit);
            mDictionary.Add(14, Resources.CardTech_Cotag_Proximity_27_Bit);
            mDictionary.Add(15, Resources.CardTech_Mifare_CSN32);
            mDictionary.Add(16, Resources.CardTech_Mifare_CSN40);
            mDictionary.Add(17, Resources.CardTech_Mifare_Smart);
            mDictionary.Add(26, Resources.CardTech_Siemens_Readers_Clkdata_RS485);
            mDictionary.Add(27, Resources.CardTech_Mifare_26_Bit);
            mDictionary.Add(28, Resources.CardTech_HID_Proximity_26_Bit_Multi_Facility);
            mDictionary.Add(29, Resources.CardTech_Siemens_Mifare_Numeric);
            mDictionary.Add(30, Resources.CardTech_Siemens_Mifare_GID);
            mDictionary.Add(31, Resources.CardTech_Mifare_Facility);
            mDictionary.Add(35, Resources.CardTech_Digikey_NexWatch_34_Bit);
            mDictionary.Add(37, Resources.CardTech_Custom_Card);
            mDictionary.Add(38, Resources.CardTech_Norway_Post);
            mDictionary.Add(40, Resources.CardTech_Siemens_Entro);
            mDictionary.Add(47, Resources.CardTech_iClassOSDP);
            mDictionary.Add(52, Resources.CardTech_SiemensGrantaGeneric);
            mDictionary.Add(53, Resources.CardTech_SiemensGrantaVendorSpecific);
        }
    }
}
