/*
 * Applies a shift cipher over the 26 uppercase letters of Alfabeto. Sostituisci uppercases its
 * input, replaces each letter with the one chiave positions further on with wrap-around, and
 * throws on any other character. EstraiCaratteriAlfabeto uppercases and keeps only letters of
 * Alfabeto, so its output can go to Sostituisci without that exception.
 */
namespace CifraChiave {
    using System;
    using System.Text;

    public static  class Cifrario {

        public const string Alfabeto = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";

        public static string Sostituisci(string s, int chiave) {
            StringBuilder sb = new StringBuilder();
            char c;
            int idx, shiftIdx;

            string inputStr = s.ToUpper();

            for (int strIdx = 0; strIdx < inputStr.Length; ++strIdx) {

                c = inputStr[strIdx];

                idx = Alfabeto.IndexOf(c);

                if (idx < 0) {
                    throw new Exception(String.Format("Il carattere '{0}' non appartiene all'alfabeto", c));
                }

                // Example: 'Y' is index 24; with chiave 3, (24 + 3) % 26 = 1, giving 'B'.
                shiftIdx = (idx + chiave) % Alfabeto.Length;

                // Se il numero è negativo devo lavorare al contrario
                if (shiftIdx < 0) {
                    // C# % keeps the dividend's sign: 'A' with chiave -3 gives -3, and -3 + 26 =
                    // 23 gives 'X'.
                    shiftIdx += Alfabeto.Length;
                }

                sb.Append(Alfabeto[shiftIdx]);
            }

            return sb.ToString();

        }
        /// <summary>
        /// Considera solo i caratteri alfabetici
        /// </summary>
        public static string EstraiCaratteriAlfabeto(string s) {
            StringBuilder sb = new StringBuilder();
            char c;

            string inputStr = s.ToUpper();

            for (int strIdx = 0; strIdx < inputStr.Length; ++strIdx) {

                c = inputStr[strIdx];

                if (Alfabeto.IndexOf(c) >= 0) {
                    sb.Append(c);
                }
            }

            return sb.ToString();

        }
    }
}
