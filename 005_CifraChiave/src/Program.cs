/*
 * Reads a line of text, then asks for an integer key until Convert.ToInt32 parses one, printing
 * each parse error to standard error. The text is filtered to letters of Alfabeto before
 * Cifrario.Sostituisci shifts it, and the result or the error message is printed.
 */
namespace CifraChiave
{
    using System;

    class Program
    {
        static void Main(string[] args)
        {
            Console.Write("Stringa da cifrare: ");
            string inputStr = Console.ReadLine();
            string cifrata;
            int chiave;

            do
            {
                // Acquisisci e verifica la chiave
                try
                {
                    Console.Write("Chiave numerica: ");

                    string chiaveStr = Console.ReadLine();
                    chiave = Convert.ToInt32(chiaveStr);
                    
                    // Leaves the loop only after a successful parse, so chiave is definitely
                    // assigned where it is used below.
                    break;
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine(ex.Message);
                }
            } while (true);

            // Considera solo i caratteri dell'Alfabeto

            inputStr = Cifrario.EstraiCaratteriAlfabeto(inputStr);

            // Cifra
            try
            {
                cifrata = Cifrario.Sostituisci(inputStr, chiave);

                Console.WriteLine("Testo cifrato: {0}", cifrata);

            }
            catch(Exception ex)
            {
                Console.Error.WriteLine(ex.Message);
            }            
        }
    }
}
