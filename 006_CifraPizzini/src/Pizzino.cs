/*
 * Encodes a message as numbers by replacing each letter with its index in a 21-letter alphabet
 * plus four, rejecting anything outside that alphabet, spaces included.
 */
using System;
using System.Collections.Generic;

namespace CifraPizzini {
    public static class Pizzino {
        public const string Alfabeto = "ABCDEFGHILMNOPQRSTUVZ";
        
        public static int[] Trasforma(string s) {
            List<int> codici = new List<int>();
            string messaggio = s.ToUpper();
            for(int i = 0; i < messaggio.Length; i++) {
                char carattere = messaggio[i];
                int code = Alfabeto.IndexOf(carattere);
                if(code < 0)
                    throw new Exception(string.Format("Il carattere {0} non è valido.", carattere));
                // The shift makes codes run from 4 to 24: C, at index 2, becomes 6.
                code += 4;
                codici.Add(code);
            }
            return codici.ToArray();
        }
    }
}
