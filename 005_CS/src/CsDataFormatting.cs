/*
 * Turns a two-element [station, offset] string array into station notation by rounding the station
 * to a whole number and putting a plus sign before its last two digits.
 */
using System;


// Enable Autocad namespaces
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Geometry;

namespace CS
{
    class CsDataFormatting
    {
        public static string csArrayToStation(string[] saStationOffset)
        {
            double doubleStationOffset;
            string sSta;
            doubleStationOffset = Convert.ToDouble(saStationOffset[1]);

            // Math.Round with zero digits rounds halves to even, so "12.5" gives "12" and "13.5"
            // gives "14"; "1234.6" gives "1235", which the length-4 branch turns into "12+35".
            sSta = Math.Round(Convert.ToDouble(saStationOffset[0]), 0).ToString();
            

            // An offset whose magnitude exceeds CsPreferences.iAlignmentOffsetLimit, positive or
            // negative, yields this placeholder instead of a station.
            if (Math.Abs(doubleStationOffset) > CsPreferences.iAlignmentOffsetLimit)
            { return "(Sta:?)"; }
            else
            {
                // Short stations are padded so two digits always follow the plus: "7" becomes
                // "0+07" and "45" becomes "0+45"; six or more characters fall through to "(Err!)".
                if (sSta.Length == 1)
                {
                    return ("0+0" + sSta);
                }
                else if (sSta.Length == 2)
                {
                    return ("0+" + sSta );
                }
                else if (sSta.Length == 3)
                {
                    return (sSta.Substring(0, 1) + "+" + sSta.Substring(1, 2));
                }
                else if (sSta.Length == 4)
                {
                    return (sSta.Substring(0, 2) + "+" + sSta.Substring(2, 2));
                }
                else if (sSta.Length == 5)
                {
                    return (sSta.Substring(0, 3) + "+" + sSta.Substring(3, 2));
                }
                else return "(Err!)";
            }
            

        }

    }
}
