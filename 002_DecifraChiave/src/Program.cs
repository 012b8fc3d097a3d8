/*
 * Reads a message once, asks for an integer key until one parses, and prints the message shifted
 * back by that key through Cifrario.Sostituisci.
 */
using System;

namespace DecifraChiave
{
    class Program
    {
        static void Main(string[] args)
        {
            Console.Write("Stringa da decifrare: ");
            string s = Console.ReadLine();
            while (true)
            {
                try
                {
                    Console.Write("Chiave numerica: ");
                    string chiave = Console.ReadLine();
                    int chiaveInteger = Convert.ToInt32(chiave);
                    try
                    {
                        // Negating the key reverses the shift, e.g. key 3 turns D (index 3) back
                        // into A (index 0).
                        string decifrata = Cifrario.Sostituisci(s, -chiaveInteger);
                        Console.WriteLine("Testo decifrato: {0}", decifrata);
                    }
                    catch (Exception x)
                    {
                        Console.Error.WriteLine(x.Message);
                    }
                    // Reached even after a Sostituisci error, so only a key that fails to parse is
                    // asked for again.
                    break;
                }
                catch (Exception x)
                {
                    Console.Error.WriteLine(x.Message);
                }
            }
        }
    }
}
