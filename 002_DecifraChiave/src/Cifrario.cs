using System;
using System.Text;

namespace DecifraChiave
{
    public static class Cifrario
    {
        public const string Alfabeto = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
        public static string Sostituisci(string s, int chiave)
        {
            StringBuilder builder = new StringBuilder();
            // Uppercasing lets lowercase input match the table; spaces, digits and punctuation
            // still fail the lookup and abort the whole message.
            string messaggio = s.ToUpper();

            for (int i = 0; i < messaggio.Length; i++)
            {
                char carattere = messaggio[i];
                int posizioneOriginale = Alfabeto.IndexOf(carattere);

                if (posizioneOriginale < 0)
                    throw new Exception(String.Format("Il carattere '{0}' non appartiene all'alfabeto", carattere));

                // C# % keeps the dividend's sign, so a negative key can give a value down to -25;
                // adding Alfabeto.Length below maps it back, e.g. (2 + -5) % 26 = -3 becomes 23.
                int posizioneTrasposta = (posizioneOriginale + chiave) % Alfabeto.Length;
                if (posizioneTrasposta < 0)
                    posizioneTrasposta += Alfabeto.Length;

                builder.Append(Alfabeto[posizioneTrasposta]);
            }
            return builder.ToString();
        }
    }
}
