/*
 * Reads a console line, keeps only alphabet letters in upper case, shifts each forward three
 * places, and prints the result or error message.
 */
using System;


namespace CifraCesare
{
    class Program
    {
        static void Main(string[] args)
        {
            Console.Write("Stringa da cifrare: ");
            var testo = Console.ReadLine();
            testo = Cifrario.EstraiCaratteriAlfabeto(testo);

            try
            {
                // With key 3, letters wrap around modulo 26, so "XYZ" becomes "ABC".
                var testo_cifrato = Cifrario.Sostituisci(testo, 3);

                Console.WriteLine(String.Format("Testo cifrato: {0}", testo_cifrato));
            }
            catch (Exception e)
            { Console.Error.WriteLine(e.Message); }
        }
    }
}
