/*
 * Turns unit type codes into localized display names from the resource file. It uses a dictionary
 * that the static constructor fills once. Lookup returns the code's digits for any code not
 * listed.
 */
using System.Collections.Generic;
using DALBEREN.Data.Interface.Properties;

namespace DALBEREN.Data.Interface.Constants
{
    public static class UnitType
    {
        /// <summary>
        /// The keys are unit type codes spread across ranges from 70 to 561, and the values are
        /// resource strings.
        /// </summary>
        private static Dictionary<int, string> mDictionary;

        static UnitType()
        {
            Initialise();
        }

        public static string Lookup(int pKey)
        {
            string result;
            // An unlisted code such as 100 is returned as "100".
            if (!mDictionary.TryGetValue(pKey, out result))
                result = pKey.ToString();
            
            return result;
        }

        private static void Initialise()
        {
            // Two pairs of codes share one resource string: 325 with 326, and 548 with 549. The
            // displayed name alone therefore does not identify the code.
            mDictionary = new Dictionary<int, string>();
            mDictionary.Add(70, Resources.UnitType_CCZ3124);
            mDictionary.Add(71, Resources.UnitType_CCZ3128);
            mDictionary.Add(72, Resources.UnitType_CCZ3134);
            mDictionary.Add(73, Resources.UnitType_CCZ3138);
            mDictionary.Add(95, Resources.UnitType_ACC);
            mDictionary.Add(172, Resources.UnitType_ACC_4);
            mDictionary.Add(173, Resources.UnitType_ACC_8);
            mDictionary.Add(174, Resources.UnitType_ACC_16);
            mDictionary.Add(175, Resources.UnitType_ACC_32);
            mDictionary.Add(176, Resources.UnitType_ACC_LITE);
            mDictionary.Add(177, Resources.UnitType_ACC_G2);
            mDictionary.Add(178, Resources.UnitType_ACC_GRANTA);
            mDictionary.Add(304, Resources.UnitType_CCTV_Generic);
            mDictionary.Add(320, Resources.UnitType_CCTV_PACOM);
            mDictionary.Add(325, Resources.UnitType_CCTV_PELCO);
            mDictionary.Add(326, Resources.UnitType_CCTV_PELCO);
            mDictionary.Add(335, Resources.UnitType_CCTV_SIMATRIX);
            mDictionary.Add(521, Resources.UnitType_OPC_CONN);
            mDictionary.Add(522, Resources.UnitType_GSM_MODEM);
            mDictionary.Add(541, Resources.UnitType_DVR_KODICOM);
            mDictionary.Add(542, Resources.UnitType_DVR_DM);
            mDictionary.Add(543, Resources.UnitType_DVR_SISTORE_MX);
            mDictionary.Add(544, Resources.UnitType_DVR_SISTORE_AX);
            mDictionary.Add(545, Resources.UnitType_DVR_GENERIC);
            mDictionary.Add(546, Resources.UnitType_DVR_SISTORE_SX);
            mDictionary.Add(547, Resources.UnitType_DVR_SISTORE_CX);
            mDictionary.Add(548, Resources.UnitType_DVR_SISTORE_GENERAL);
            mDictionary.Add(549, Resources.UnitType_DVR_SISTORE_GENERAL);
            mDictionary.Add(550, Resources.UnitType_DVR_SISTORE_AX_II);
            // Adding a new code needs one Add line, and a repeated key throws inside the static
            // constructor.
            mDictionary.Add(561, Resources.UnitType_OPEN_PROCESSOR);
        }
    }
}
