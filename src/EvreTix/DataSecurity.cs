using System;

namespace EvreTix.Common
{
    public class DataSecurity
    {
        private static Random rnd = new Random();

        public static string MakeRandomString(string pwdchars, int pwdlen)
        {
            string str = "";
            for (int i = 0; i < pwdlen; i++)
            {
                str += pwdchars[rnd.Next(pwdchars.Length)];
            }
            return str;
        }
    }
}
