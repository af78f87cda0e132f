/*
 * Builds random strings from a caller-given alphabet using one shared cryptographic generator.
 */
using System;
using System.Security.Cryptography;

namespace EvreTix.Common
{
    public class DataSecurity
    {
        private static RandomNumberGenerator rnd = RandomNumberGenerator.Create();

        public static string MakeRandomString(string pwdchars, int pwdlen)
        {
            string str = "";
            byte[] b = new byte[pwdlen * sizeof(uint)];
            rnd.GetBytes(b);
            for (int i = 0; i < pwdlen; i++)
            {
                // Each character uses four random bytes read as a uint, taken modulo the alphabet
                // length; for example, 1234567 % 10 picks index 7.
                str += pwdchars[(int)(BitConverter.ToUInt32(b, i * sizeof(uint)) % pwdchars.Length)];
            }
            return str;
        }
    }
}
