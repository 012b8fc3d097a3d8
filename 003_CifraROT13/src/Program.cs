/*
 * Reads one console line, rotates each Latin letter 13 places while keeping its case, and prints
 * the result, so the same call both encrypts and decrypts.
 */
using System;
using System.Text;
namespace CifraROT13 {
    class Program {
        private static String ApplicaROT13(String s) {
            StringBuilder sb = new StringBuilder();
            char ch;
            foreach(char c in s) {
                ch = Char.ToUpper(c);
                // The range test uses the uppercased copy, but the shift is added to the original
                // char, so 'n' (110) becomes 'a' (97).
                if(ch >= 'A' && ch <= 'Z')
                    sb.Append((char)(c + ((ch <= 'M') ? 13 : - 13)));
                else
                    sb.Append(c);
            }
            return sb.ToString();
        }
        static void Main(string[] args) {
            Console.WriteLine("Inserire il testo da cifrare/decifrare: ");
            string testo = Console.ReadLine();
            string testocifrato = ApplicaROT13(testo);
            Console.WriteLine("Risultato: {0}", testocifrato);
        }
    }
}
