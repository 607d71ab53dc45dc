/*
 * Maps time-zone offsets in minutes to display labels in UTC form and Moscow-relative form.
 */
using System;
using System.Collections.Generic;

namespace BrareLix.Engine.Model.DateTimeCheck
{
    public class Data
    {        
        /// <summary>
        /// Keys carry the opposite sign of the UTC offset and are whole hours from -720 to 840: 840
        /// is UTC-14:00 and -180 is UTC+03:00 (МСК+0). Every label is unique, so GuiModel can look
        /// keys up by label as well as labels by key.
        /// </summary>
        public static Dictionary<Int16, string> clockZoneDictionary = new Dictionary<Int16, string> {
           {  840, "UTC-14:00 (МСК-17)"},
           {  780, "UTC-13:00 (МСК-16)"},
           {  720, "UTC-12:00 (МСК-15)"},
           {  660, "UTC-11:00 (МСК-14)"},
           {  600, "UTC-10:00 (МСК-13)"},
           {  540, "UTC-09:00 (МСК-12)"},
           {  480, "UTC-08:00 (МСК-11)"},
           {  420, "UTC-07:00 (МСК-10)"},
           {  360, "UTC-06:00 (МСК-9)"},
           {  300, "UTC-05:00 (МСК-8)"},
           {  240, "UTC-04:00 (МСК-7)"},
           {  180, "UTC-03:00 (МСК-6)"},
           {  120, "UTC-02:00 (МСК-5)"},
           {  60, "UTC-01:00 (МСК-4)"},
           {   0, "UTC+00:00 (МСК-3)"},
           { -60, "UTC+01:00 (МСК-2)"},
           {-120, "UTC+02:00 (МСК-1)"},
           {-180, "UTC+03:00 (МСК+0)"},
           {-240, "UTC+04:00 (МСК+1)"},
           {-300, "UTC+05:00 (МСК+2)"},
           {-360, "UTC+06:00 (МСК+3)"},
           {-420, "UTC+07:00 (МСК+4)"},                     
           {-480, "UTC+08:00 (МСК+5)"},
           {-540, "UTC+09:00 (МСК+6)"},
           {-600, "UTC+10:00 (МСК+7)"},
           {-660, "UTC+11:00 (МСК+8)"},
           {-720, "UTC+12:00 (МСК+9)"},           

        }; 
    }
}
