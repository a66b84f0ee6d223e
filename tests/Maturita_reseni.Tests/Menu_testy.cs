/*
 * Runs the compiled 2018 and 2019 console programs as a user would and checks what they print.
 * Spust starts a program inside a pseudo-terminal and feeds it a fixed string of keystrokes. It
 * then waits for the program to finish and returns the output with carriage returns removed. Each
 * test asserts on fragments of that text.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Maturita_reseni.Tests
{
    /// <summary>
    /// Spouští programy jako uživatel - v pseudoterminálu (příkaz script), protože Console.ReadKey potřebuje terminál
    /// </summary>
    public class Menu_testy
    {
        private static string Spust(string program, string klavesy)
        {
            string dll = Path.Combine(AppContext.BaseDirectory, program + ".dll");
            // timeout stops the run after 60 seconds if the program is still waiting for input.
            // script -q hides its own messages, -e passes on the child's exit code and -c names
            // the command. /dev/null discards the typescript file.
            ProcessStartInfo info = new ProcessStartInfo("timeout", "60 script -qec \"dotnet " + dll + "\" /dev/null");
            info.RedirectStandardInput = true;
            info.RedirectStandardOutput = true;
            Process proces = Process.Start(info);
            proces.StandardInput.Write(klavesy);
            // Closing stdin sends end-of-file, so the program cannot block waiting for keys after
            // the script runs out.
            proces.StandardInput.Close();
            // Reading all output before WaitForExit keeps a full output pipe from stalling the
            // child.
            string vystup = proces.StandardOutput.ReadToEnd();
            proces.WaitForExit();
            // The terminal turns each newline into CR LF, and removing CR lets the assertions use
            // plain \n.
            return vystup.Replace("\r", "");
        }

        [Fact]
        public void Program_2018_spusti_menu_prida_vypise_spocita_a_skonci()
        {
            string vystup = Spust("Maturita_reseni_2018",
                "zx10\nA\n30\na" + "zx10\nB\n40\nn" + "zx11\n\n40\nn" + "x11\nB\n0\nn" + "x11\nB\n40\nn" + "vhb\n" + "q");
            Assert.Contains("Id: 1 Skupina: A Věk: 15 aktivní", vystup);
            Assert.Contains("dárce se stejným Id je již v seznamu", vystup);
            // Split returns one more piece than there are matches, so subtracting 1 counts
            // messages: two errors give three pieces, 3 - 1 = 2.
            Assert.Equal(2, vystup.Split("Chyba při vytvoření nového záznamu").Length - 1);
            Assert.Contains("* Počet všech dárců...2\n", vystup);
            Assert.Contains("Id: 11 Skupina: B Věk: 40 neaktivní", vystup);
            Assert.Contains("Počet dárců v registru s touto skupinou je: 1", vystup);
            Assert.EndsWith("Konec\n", vystup);
        }

        [Fact]
        public void Program_2019_prida_vypise_spocita_a_skonci()
        {
            string vystup = Spust("Maturita_reseni_2019",
                "zx1\npdf\n-5\na" + "x1\npdf\n2000000\na" + "zx1\ndoc\n10\nn" + "vhPDF\n" + "q");
            Assert.Equal(1, vystup.Split("Chyba při vytvoření nového záznamu").Length - 1);
            Assert.Contains("dokument se stejným Id je již v seznamu", vystup);
            Assert.Contains("* Počet všech dokumentů...1\n* Celková velikost ...2 MB\n", vystup);
            Assert.Contains("Počet dokumentů tohoto typu je: 1", vystup);
            Assert.EndsWith("Konec\n", vystup);
        }
    }
}
