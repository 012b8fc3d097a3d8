using System;
using System.Linq;

namespace CifraCesare
{
    /// <summary>
    /// Classe contenente i metodi per la cifratura e la decifratura
    /// per sostituzione.
    /// </summary>
    public static class Cifrario
    {
        /// <summary>
        /// Alfabeto utilizzato per le stringhe (maiuscole).
        /// I caratteri non appartenenti a questo alfabeto vengono ignorati (vedi <see cref="EstraiCaratteriAlfabeto(string)"/>).
        /// </summary>
        public const string Alfabeto = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";


        /// <summary>
        /// Esegue una sostituzione.
        /// </summary>
        /// <param name="s">Stringa da cifrare o decifrare.</param>
        /// <param name="chiave">Chiave di spostamento.</param>
        /// <exception cref="Exception">La stringa contiene caratteri non appartenenti all'alfabeto.</exception>
        public static string Sostituisci(string s, int chiave)
        {
            var sb = new System.Text.StringBuilder();

            // Upper-casing before the lookup lets lower-case letters match the alphabet. Accented
            // letters stay outside it.
            var testo = s.ToUpper();
            for (int i = 0; i < testo.Length; i++)
            {
                var chiaro = testo[i];

                var chiarop = Alfabeto.IndexOf(chiaro);
                // A single character outside the alphabet aborts the whole string, so callers
                // filter first.
                if (chiarop < 0)
                    throw new Exception(String.Format("Il carattere '{0}' non appartiene all'alfabeto", chiaro));

                // Adding the length before the second modulo keeps the index in 0..25 for negative
                // keys, since % keeps the sign of the dividend. With key 3, Z (25) gives 28 % 26 =
                // 2, so C. With key -3, B (1) gives -2, then 24, so Y.
                var cifratap = ((chiarop + chiave) % Alfabeto.Length + Alfabeto.Length) % Alfabeto.Length;

                sb.Append(Alfabeto[cifratap]);
            }

            return sb.ToString();
        }

        /// <summary>
        /// Restituisce la stringa in maiuscolo, privata dei caratteri non appartenenti all'alfabeto.
        /// </summary>
        /// <param name="s">Stringa da filtrare.</param>
        public static string EstraiCaratteriAlfabeto(string s)
        {
            var sb = new System.Text.StringBuilder();

            var testo = s.ToUpper();
            for (int i = 0; i < testo.Length; i++)
            {
                var carattere = testo[i];

                // Characters outside the alphabet are dropped, not replaced, so the result can be
                // shorter or empty.
                if (Alfabeto.IndexOf(carattere) >= 0)
                    sb.Append(carattere);
            }

            return sb.ToString();
        }
    }
}
