using System;
using System.Collections;

namespace Maturita_reseni_2018
{
    /// <summary>
    /// Registr akreditovaných dárců krve
    /// </summary>
    internal class registr_darci
    {
        /// <summary>
        /// Holds only darce objects added by Pridej; insertion order is also the order of every
        /// printout.
        /// </summary>
        private ArrayList registr;          // seznam dárců
        public registr_darci()
        {
            registr = new ArrayList();
        }

        /// <summary>
        /// Scans the whole list without stopping early, so each call costs one pass over all
        /// donors.
        /// </summary>
        private bool Je_v_registru(int Id)
        {
            bool _ret = false;
            foreach (darce _dar in registr)
            {
                if (_dar.Id == Id) _ret = true;
            }
            return _ret;
        }

        /// <returns>vrací číslo dárce, pokud byl uspěšně zapsán - nebo -1, pokud již je v seznamu (a nebyl tedy přidán)</returns>
        public int Pridej(darce _novy)
        {
            // On a duplicate Id the first stored donor is kept and the new object is dropped.
            if (Je_v_registru(_novy.Id)) return -1;
            else
            {
                registr.Add(_novy);
                return _novy.Id;
            }
        }

        /// <returns>vrací počet dárců ze zadané krevní skupiny</returns>
        public int Pocet_darcu_skupiny(string _skupina)
        {
            int _ret = 0;
            foreach (darce _d in registr)
            {
                // Comparison ignores case using the current culture, so "A" and "a" count as one
                // group; a null group throws.
                if (_d.Skupina_krev.ToLower() == _skupina.ToLower()) _ret++;
            }
            return _ret;
        }

        private double Prumerny_vek()
        {
            double _ret = 0;
            try
            {
                foreach (darce _d in registr)
                {
                    _ret += _d.Vek;
                }
                // Rounds to one decimal place, e.g. ages 20, 25 and 31 give 76 / 3 = 25.33,
                // printed as 25.3.
                return Math.Round((_ret / registr.Count), 1);
            }
            catch (Exception)
            {
                return -1;
            }
        }

        /// <summary>
        /// Vrací celý seznam dárců v registru jako string (včetně převodu boolean na aktivini/neaktivni)
        /// </summary>
        public string Vypis_all()
        {
            string _ret = "";
            int _pocet = registr.Count;
            // The average is formatted with the current culture, so the decimal separator depends
            // on the machine settings.
            double _vek=Prumerny_vek();
            _ret = "******************************************\n";
            _ret += "* Seznam dárců v regitru\n";
            _ret += "* Počet všech dárců..." + _pocet.ToString() + "\n";
            _ret += "* Průměrný věk ..." + _vek.ToString() + " roků\n";
            _ret += "******************************************\n";

            foreach (darce _d in registr)
            {
                _ret += _d.Vypis() + "\n";
            }
            return _ret;
        }

        /// <summary>
        /// Vypisuje jen ty dárce, kteří jsou/nejsou aktivní dle zadaného parametru
        /// </summary>
        /// <param name="_aktivni">zadej true/false pro vypsání aktivních/neaktivních</param>
        public string Vypis_selected(bool _aktivni)
        {
            string _ret = "";
            // záhlaví
            if(_aktivni)
            {
                _ret = "******************************************\n";
                _ret += "* Seznam aktivních dárců v regitru\n";
                _ret += "******************************************\n";
            }
            else
            {
                _ret = "******************************************\n";
                _ret += "* Seznam neaktivních dárců v regitru\n";
                _ret += "******************************************\n";
            }

            foreach (darce _d in registr)
            {
                // Keeps only donors whose flag equals the argument; donor order stays as stored.
                if(_d.Aktivni==_aktivni) _ret += _d.Vypis() + "\n";
            }
                return _ret;
        }
    }
}
