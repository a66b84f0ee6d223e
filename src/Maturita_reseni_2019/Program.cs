/*
 * Runs a console menu over one static register shared by all methods. Main calls Menu repeatedly
 * until it returns false, which only the Q key does. Menu upper-cases the pressed key to pick a
 * branch, either calling Zadej to build and add a document or printing listings and counts from
 * the register.
 */
using System;

namespace Maturita_reseni_2019
{
    class Program
    {
        /// <summary>
        /// Created once and kept for the whole run, so every added document stays until exit.
        /// </summary>
        private static registr_dokumenty muj_registr = new registr_dokumenty();
        private static void Zadej()
        {

            // Waits for one key press before the prompts; the value read here is overwritten by
            // the archive answer below.
            ConsoleKeyInfo key = Console.ReadKey();

            try
            {

                Console.WriteLine("Zadejte ID:");
                // Non-numeric or out-of-range text makes Convert throw, which lands in the catch
                // and restarts the whole entry.
                int _id = Convert.ToInt32(Console.ReadLine());
                Console.WriteLine("Zadejte typ dokumentu:");
                string _typ = Console.ReadLine();
                Console.WriteLine("Zadejte velikost dokumentu v Bytech:");
                int _velikost = Convert.ToInt32(Console.ReadLine());
                Console.WriteLine("Zadejte A-k archivaci /N-není k archivaci:");
                key = Console.ReadKey();
                bool _archivace;
                // Only A or N (either case) is accepted; any other key is turned into a
                // FormatException so it goes through the same retry path.
                if (key.KeyChar.ToString().ToUpper() == "A") _archivace = true;
                else if (key.KeyChar.ToString().ToUpper() == "N") _archivace = false;

                else throw new FormatException();

                // Rule for a new record: id at least 1, non-empty type, size zero or more; for
                // example id 0 or size -5 is rejected and retried.
                if ((_id > 0) && (_typ != "") && (_velikost >= 0))
                {
                    dokument novy_dokument = new dokument(_id, _typ, _velikost, _archivace);
                    // A duplicate id is reported by Pridej returning -1; this is not treated as an
                    // error, so the user is not asked again and the method just returns.
                    if (muj_registr.Pridej(novy_dokument) == -1)
                        Console.WriteLine("\ndokument se stejným Id je již v seznamu - nemůže být přidán do registru");
                    else
                        Console.WriteLine("\ndokument byl přidán do registru");

                        
                }
                else throw new FormatException();


            }
            catch (Exception)
            {
                Console.WriteLine("Chyba při vytvoření nového záznamu, zkontrolujte vstupní údaje");
                // Retry by recursion: each failed attempt adds a nested call, and the method only
                // returns once a record is added or rejected as a duplicate.
                Zadej();

            }


        }
        private static bool Menu()
        {

            Console.WriteLine("Zadejte z/Z k zadání nového záznamu dokumentu do registru");
            Console.WriteLine("Zadejte v/V k výpisu seznamu všech dokumentů");
            Console.WriteLine("Zadejte w/W k výpisu seznamu všech dokumentů, které jsou/nejsou k archivaci");
            Console.WriteLine("Zadejte h/H k výpisu počtu dokumentů určitého datového typu");
            Console.WriteLine("Zadejte q/Q pro ukončení programu");
            ConsoleKeyInfo key = Console.ReadKey();

            Console.WriteLine();

            if (key.KeyChar.ToString().ToUpper() == "Z")
            {
                Zadej();
                return true;
            }
            else if (key.KeyChar.ToString().ToUpper() == "V")
            {
                Console.WriteLine(muj_registr.Vypis_all());
                return true;
            }
            else if (key.KeyChar.ToString().ToUpper() == "W")
            {
                Console.WriteLine("\nZadejte 0-pro výpis k archivaci/1-ne k archivaci");

                key = Console.ReadKey();
                Console.WriteLine();

                // ToUpper has no effect on digits; 0 selects documents for archiving, 1 those not
                // for archiving.
                if (key.KeyChar.ToString().ToUpper() == "0")
                {
                    Console.WriteLine(muj_registr.Vypis_selected(true));
                    return true;

                }
                else if (key.KeyChar.ToString().ToUpper() == "1")
                {
                    Console.WriteLine(muj_registr.Vypis_selected(false));
                    return true;
                }
                else
                {
                    Console.WriteLine("\nChyba na vstupu - zkontrolujte zadané údaje");
                    return true;
                }

            }
            else if (key.KeyChar.ToString().ToUpper() == "H")
            {
                Console.WriteLine("Zadejte typ souboru");
                string _typ = Console.ReadLine();
                Console.WriteLine("\nPočet dokumentů tohoto typu je: {0}", muj_registr.Pocet_dokumentu_typu(_typ));
                return true;
            }
            else if (key.KeyChar.ToString().ToUpper() == "Q")
            {
                Console.WriteLine("\nKonec");
                return false;
            }
            return true;


        }
        static void Main(string[] args)
        {
            
            Console.BackgroundColor = ConsoleColor.White;
            Console.ForegroundColor = ConsoleColor.Black;
            
            bool pokracovat = true;

            do
            {

                pokracovat = Menu();

            }
            while (pokracovat == true);
           

        }
    }
}
