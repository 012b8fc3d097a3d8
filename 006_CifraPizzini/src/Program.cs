/*
 * Reads one line from the console, encodes it with Pizzino.Trasforma and prints the codes, sending
 * the message of any invalid character to the error stream.
 */
using System;

namespace CifraPizzini {
    class Program {
        static void Main(string[] args) {
            Console.Write("Messaggio da cifrare: ");
            string testo = Console.ReadLine();
            try{
                int[] risultato = Pizzino.Trasforma(testo);
                Console.WriteLine("Messaggio cifrato: ");
                // Codes are printed with no separator, so AB prints 45.
                foreach(int x in risultato)
                    Console.Write("{0}", x);
                Console.WriteLine("");
            }
            catch(Exception ex) {
                Console.Error.WriteLine(ex.Message);
            }
        }
    }
}
