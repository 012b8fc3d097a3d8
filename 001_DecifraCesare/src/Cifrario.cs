/*
 * Caesar-shifts each letter of the uppercased input through the 26-letter alphabet by a signed
 * key; any other character, spaces included, throws.
 */
using System;
using System.Linq;
using System.Text;

namespace DecifraCesare
{
    public static class Cifrario
    {
        public const String Alfabeto = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";

        public static String Sostituisci(String s, int chiave)
        {
            StringBuilder sb = new StringBuilder();
            String t = s.ToUpper();

            for (int i = 0; i < t.Length; i++)
            {
                char c = t[i];
                int k = Alfabeto.IndexOf(c);
                if (k < 0) throw new Exception(String.Format("Il carattere '{0}' non appartiene all'alfabeto", c));
                int j = (k + chiave) % Alfabeto.Length;
                // C# % keeps the sign of k + chiave, so key -3 on A gives -3, corrected here to
                // 23, which is X.
                if (j < 0) j += Alfabeto.Length;

                Console.Error.WriteLine("k = {0}  j = {1}",k,j);

                sb.Append(Alfabeto[j]);
            }

            return sb.ToString();
        }
    }
}
