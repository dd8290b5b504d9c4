using System;

namespace Mileto.SDK.Entities
{
    /// <summary>
    /// Encodes local numbers to client type hexadecimal strings and decodes hexadecimal strings to local numbers
    /// </summary>
    public static class InternalIdEncoder
    {
        private const int PRIME = 350470937;
        private const int PRIME_INVERSE = 622127401;
        private const int MAXID = int.MaxValue;
        private const int RNDXOR = 1295573119;

        /// <summary>
        /// Encoding Algorithm :  ( ( i * PRIME & MAXID) ^ RNDXOR ).toString('x');
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static string Encode(int input)
        {
            try
            {
                // Masking with MAXID clears the sign bit, so the output is non-negative lowercase
                // hex without padding. For example, 1 gives 0x14e3c319 ^ 0x4d38e07f = "59db2366".
                return ((input * PRIME & MAXID) ^ RNDXOR).ToString("x");
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Decoding algorithm : ( ( parseInt( s, 16 ) ^ RNDXOR ) * PRIME_INVERSE & MAXID)
        /// </summary> 
        /// <param name="input"></param>
        /// <returns></returns>
        public static int Decode(string input)
        {
            try
            {
                if (input.Contains("_"))
                {
                    input = input.Split('_')[1];
                }
                // Only the part between the first and second underscore is parsed. Null, empty,
                // non-hex or more than eight hex digits throw. Decoding reverses Encode only if
                // PRIME_INVERSE inverts PRIME modulo 2^31.
                return ( (int.Parse(input, System.Globalization.NumberStyles.HexNumber) ^ RNDXOR) * PRIME_INVERSE & MAXID);
            }
            catch
            {
                throw;
            }
        }
    }
}
