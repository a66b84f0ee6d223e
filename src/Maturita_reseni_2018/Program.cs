/*
 * Runs a console menu for a blood-donor register held in one static registr_darci instance. Main
 * first prints two sample donors, then calls Menu repeatedly until it returns false. Menu reads a
 * single key, compares it upper-cased so either letter case works, and hands off either to Zadej,
 * which adds a donor, or to the register's listing and counting methods. Any failure during entry
 * makes Zadej call itself again, so it keeps asking until a valid record is entered.
 */
using System;

namespace Maturita_reseni_2018
{
    class Program
    {
        /// <summary>
        /// The only register in the program; Zadej and Menu both read and change it, and its
        /// contents last for the whole run.
        /// </summary>
        static registr_darci muj_registr = new registr_darci();
        private static void Zadej()
        {
            // A key is read before any prompt is shown, and its value is replaced at the A/N
            // prompt, so each call to Zadej waits for one extra keypress.
            ConsoleKeyInfo klavesa = Console.ReadKey();
            try
            {
                Console.WriteLine("Zadejte ID:");
                // Non-numeric input throws FormatException and values outside the int range throw
                // OverflowException; the catch below handles both.
                int _Id = Convert.ToInt32(Console.ReadLine());
                Console.WriteLine("Zadejte krevní skupinu:");
                string _Skupina = Console.ReadLine();
                Console.WriteLine("Zadejte věk:");
                int _Vek= Convert.ToInt32(Console.ReadLine());
                Console.WriteLine("Zadejte A-je aktivní /N-není aktivní:");
                klavesa= Console.ReadKey();
                bool _Aktivni;
                // Only A or N is accepted, in either case; any other key throws and restarts the
                // entry.
                if(klavesa.KeyChar.ToString().ToUpper()=="A")
                {
                    _Aktivni = true;
                }
                else if(klavesa.KeyChar.ToString().ToUpper() == "N")
                {
                    _Aktivni = false;
                }
                else
                {
                    throw new FormatException();
                }
                // kontrola - testy dle zadání
                if(_Id <=0 || _Skupina=="" || _Vek <1 || _Vek>150) throw new FormatException();
                // máme OK - zapiš do registru
                darce _novy_darce = new darce(_Id, _Skupina, _Vek, _Aktivni);
                // The validation above keeps Ids positive, so the -1 that Pridej returns for a
                // duplicate Id can never be mistaken for a real Id.
                if(muj_registr.Pridej(_novy_darce)==-1)            // přidej nového dárce
                {
                    // pokud již v registru je - vrací -1
                    Console.WriteLine("\ndárce se stejným Id je již v seznamu - nemůže být přidán do registru");
                }
                else
                {
                    Console.WriteLine("\ndárce byl přidán do registru");
                }
                
            }
            catch (Exception)
            {

                Console.WriteLine("Chyba při vytvoření nového záznamu, zkontrolujte vstupní údaje");
                // Each retry is a new recursive call that begins again with a keypress and asks
                // for every field from the start.
                Zadej();
            }
        }


        /// <summary>
        /// Returns false only for Q; every other path returns true, so Main shows the menu again.
        /// </summary>
        static bool Menu()
        {
            Console.WriteLine("Zadejte z/Z k zadání nového záznamu dárce do registru");
            Console.WriteLine("Zadejte v/V k výpisu seznamu všech dárců");
            Console.WriteLine("Zadejte w/W k výpisu seznamu všech dárců, kteří jsou/nejsou aktivní");
            Console.WriteLine("Zadejte h/H k výpisu počtu dárců s konkrétní skupinou");
            Console.WriteLine("Zadejte q/Q pro ukončení programu");

            ConsoleKeyInfo klavesa= Console.ReadKey();
            Console.WriteLine();
            if(klavesa.KeyChar.ToString().ToUpper()=="Z")
            {
                Zadej();
                return true;
            }
            else if(klavesa.KeyChar.ToString().ToUpper() == "V")
            {
                Console.WriteLine(muj_registr.Vypis_all());
                return true;
            }
            else if (klavesa.KeyChar.ToString().ToUpper() == "W")
            {
                Console.WriteLine("\nZadejte 0-pro výpis aktivních/1-neaktivních dárců");
                klavesa = Console.ReadKey();
                Console.WriteLine();
                // Key 0 selects active donors (true) and key 1 selects inactive ones; any other
                // key prints an error and returns to the menu.
                if (klavesa.KeyChar.ToString().ToUpper() == "0")
                {
                    Console.WriteLine(muj_registr.Vypis_selected(true));
                    return true;
                }
                else if (klavesa.KeyChar.ToString().ToUpper() == "1")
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
            else if (klavesa.KeyChar.ToString().ToUpper() == "H")
            {
                Console.WriteLine("Zadejte krevní skupinu");
                string skupina = Console.ReadLine();
                // Pocet_darcu_skupiny lower-cases both sides, so entering "a" also counts donors
                // of group "A".
                Console.WriteLine("\nPočet dárců v registru s touto skupinou je: {0}",muj_registr.Pocet_darcu_skupiny(skupina));
                return true;
            }
            else if (klavesa.KeyChar.ToString().ToUpper() == "Q")
            {
                // pouze pro akci Q
                Console.WriteLine("\nKonec");
                return false;
            }
            else
            {
                // Unrecognised keys do nothing, and the menu is printed again.
                return true;
            }
        }

        static void Main(string[] args)
        {
            // vytvoři "nejaké" dárce a vypíše je - jen pro kontrolu

            darce _dar1 = new darce(1, "A", 15, true);
            // These sample donors are only printed and never added to muj_registr.
            darce _dar2 = new darce(2, "B", 25, false);
            Console.WriteLine(_dar1.Vypis());
            Console.WriteLine(_dar2.Vypis());

            // opakuje menu, dokud není zadáno Q
            while (Menu()) { }
        }
    }
}
