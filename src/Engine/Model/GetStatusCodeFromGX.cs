using Gurux.DLMS.Objects;
using System;
using System.Collections.Generic;
using System.Linq;
using BrareLix.Models.SpodesObjects;
using BrareLix.HelperClasses;
using BrareLix.Tasks;

namespace BrareLix.Engine.Model
{
    public static class GetStatusCodeFromGX
    {
        //статический метод -  перебор всех битов в байте (вернет массив из степеней, в которых был найден 1)
        public static int[] FindByteNumbers(int num)
        {
            var temp = new List<int>();
            // For a negative num the binary string has 32 digits, and Math.Pow(2, 31) overflows
            // when cast to int.
            var str = Convert.ToString(num, 2);
            for (int i = 0; i < str.Length; i++)
            {
                if (str[i] == '1')
                {
                    temp.Add((int)Math.Pow(2, str.Length - i - 1));
                }
            }
            return temp.ToArray();
        }
    }
}
