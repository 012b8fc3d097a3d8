/*
 * Reads one console line, undoes a shift of three and prints the plaintext; the message for an
 * invalid character goes to standard error instead.
 */
using System;

namespace DecifraCesare
{
    class Program
    {
        static void Main(string[] args)
        {
            Console.Write("Stringa da decifrare: ");

            String s;
            String cifrato = Console.ReadLine();

            try
            {
                s = Cifrario.Sostituisci(cifrato, -3);
                Console.WriteLine(String.Format("Testo decifrato: {0}", s));
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e.Message);
            }
        }
    }
}
