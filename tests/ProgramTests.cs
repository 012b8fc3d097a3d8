/*
 * Runs each console program end to end by loading its assembly by name, feeding scripted lines to
 * its prompts and checking what it prints. Run swaps the process-wide Console streams for
 * in-memory ones, invokes the entry point, and restores the originals in a finally block, so every
 * test reads output and errors as plain strings. Typed lines must be listed in the order the
 * program prompts for them.
 */
using System;
using System.IO;
using System.Reflection;
using Xunit;

// Console is global: the programs' Main methods must not run side by side.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Security.Tests
{
    public class ProgramTests
    {
        // Starts a program's own Main, the lines typed at its prompts as input; returns what it
        // printed to the output and error streams.
        static (string Out, string Err) Run(string program, params string[] typed)
        {
            TextReader stdin = Console.In;
            TextWriter stdout = Console.Out, stderr = Console.Error;
            var output = new StringWriter();
            var error = new StringWriter();
            try
            {
                // The trailing newline ends the last typed line too, so each ReadLine call gets
                // exactly one line; once they run out, ReadLine returns null.
                Console.SetIn(new StringReader(string.Join("\n", typed) + "\n"));
                Console.SetOut(output);
                Console.SetError(error);
                // Main gets an empty argument array, and any exception it throws arrives wrapped
                // in TargetInvocationException after the streams are restored.
                Assembly.Load(program).EntryPoint.Invoke(null, new object[] { new string[0] });
            }
            finally
            {
                Console.SetIn(stdin);
                Console.SetOut(stdout);
                Console.SetError(stderr);
            }
            return (output.ToString(), error.ToString());
        }

        [Fact]
        public void DecifraCesare_ShiftsBackThree_WrappingPastA()
        {
            Assert.Contains("Testo decifrato: CIAO", Run("DecifraCesare", "fldr").Out);
            // Shifting back three wraps 'a' and 'b' to X and Y, just as "fldr" becomes CIAO.
            Assert.Contains("Testo decifrato: XY", Run("DecifraCesare", "ab").Out);
        }

        [Fact]
        public void DecifraCesare_RejectsCharacterOutsideAlphabet()
        {
            var (output, error) = Run("DecifraCesare", "ciao mondo");
            Assert.Contains("Il carattere ' ' non appartiene all'alfabeto", error);
            Assert.DoesNotContain("Testo decifrato", output);
        }

        [Fact]
        public void DecifraChiave_AsksAgainForBadKey()
        {
            var (output, error) = Run("DecifraChiave", "ABC", "x", "3");
            Assert.Contains("'x'", error);
            // Splitting on the prompt gives one more piece than prompts shown, so three pieces
            // means the key was asked for twice: once for "x" and once for "3".
            Assert.Equal(3, output.Split("Chiave numerica: ").Length);
            Assert.Contains("Testo decifrato: XYZ", output);
        }

        [Fact]
        public void DecifraChiave_ReportsBadCharacterOnceAndStops()
        {
            var (output, error) = Run("DecifraChiave", "A B", "1");
            Assert.Equal("Il carattere ' ' non appartiene all'alfabeto", error.Trim());
            // Two pieces mean the key prompt appeared only once.
            Assert.Equal(2, output.Split("Chiave numerica: ").Length);
            Assert.DoesNotContain("Testo decifrato", output);
        }

        [Fact]
        public void CifraROT13_KeepsCaseAndPunctuation()
        {
            Assert.Contains("Risultato: Pvnb, Zbaqb!", Run("CifraROT13", "Ciao, Mondo!").Out);
        }

        [Fact]
        public void CifraCesare_DropsWhatIsNotALetterThenShiftsThree()
        {
            // Without the comma and spaces the text is "ciaomondoxyz", and shifting it by three
            // wraps x, y and z to A, B and C.
            Assert.Contains("Testo cifrato: FLDRPRQGRABC", Run("CifraCesare", "ciao, mondo xyz").Out);
        }

        [Fact]
        public void CifraChiave_AsksAgainForOutOfRangeKey_ThenShiftsBack()
        {
            // 99999999999 is beyond the Int32 range, so the program asks again, and a key of -1
            // shifts back one place, which wraps 'a' to Z.
            var (output, error) = Run("CifraChiave", "ciao, mondo", "99999999999", "-1");
            Assert.Contains("Int32", error);
            Assert.Equal(3, output.Split("Chiave numerica: ").Length);
            Assert.Contains("Testo cifrato: BHZNLNMCN", output);
        }

        [Fact]
        public void CifraPizzini_NumbersEachLetter()
        {
            Assert.Contains("612416", Run("CifraPizzini", "ciao").Out);
        }

        [Fact]
        public void CifraPizzini_RejectsLetterOutsideItalianAlphabet()
        {
            var (output, error) = Run("CifraPizzini", "jazz");
            Assert.Contains("Il carattere J non è valido.", error);
            Assert.DoesNotContain("Messaggio cifrato", output);
        }
    }
}
