/*
 * Keeps documents in an untyped ArrayList and answers the menu's queries over it. Pridej checks
 * for a duplicate id via Je_v_registru before adding; the listing and counting methods each scan
 * the whole list in insertion order, casting every element to dokument.
 */
using System;
using System.Collections;

namespace Maturita_reseni_2019
{
    class registr_dokumenty
    {
        ArrayList registr;
                      

        public registr_dokumenty()
        {
            registr = new ArrayList();
        }

        bool Je_v_registru(int Id)
        {
            bool nalezen = false;
            foreach(dokument d in registr)
            {
                // The scan does not stop at the first match; a false result needs all elements
                // checked anyway.
                if (d.Id == Id) nalezen = true;
            }

            return nalezen;
        }
        public int Pridej(dokument _novy)
        {
            if (Je_v_registru(_novy.Id) == true)
            {
                // -1 signals a duplicate and nothing is added; otherwise the new document's own Id
                // is returned.
                return -1;
            }
            registr.Add(_novy);
            return _novy.Id;

        }

        public int Pocet_dokumentu_typu(string _typ)
        {
            int cislo = 0;
            
            foreach(dokument d in registr)
            {
                // Both sides are lower-cased, so a query of PDF counts documents typed pdf or Pdf;
                // an empty register gives 0.
                if (d.Typ.ToLower() == _typ.ToLower())
                {
                    cislo++;
                }
            }

            return cislo;
        }

        double Celkova_velikost()
        {
            double soucet = 0;
            try
            {
                foreach (dokument d in registr)
                {
                    soucet = soucet + d.Velikost;
                }

                // Bytes to megabytes at 1,000,000 per MB, rounded to two places: sizes 1,500,000
                // and 250,000 sum to 1,750,000, shown as 1.75; an empty register gives 0.
                return Math.Round(soucet/1000000.0,2);

            }
            catch (Exception)
            {
                // -1 is the failure value, and Vypis_all prints it unchanged as the total size.
                return -1;

            }
        }
        public string Vypis_all()
        {
            string vystup = "";
            
            
            int vse = registr.Count;

            double velikost = Celkova_velikost();



            vystup = "******************************************\n";
            vystup = vystup + "* Seznam dokumentů v regitru\n";
            vystup = vystup + "* Počet všech dokumentů..." + vse.ToString() + "\n";
            vystup = vystup + "* Celková velikost ..." + velikost.ToString() + " MB\n";
            vystup = vystup + "******************************************\n";

            foreach (dokument d in registr)
            {
                vystup = vystup + d.Vypis() + "\n";
            }

            return vystup;
        }

        public string Vypis_selected(bool _k_archivaci)
        {
            string vystup = "";
            if (_k_archivaci)
            {
                vystup = "******************************************\n";
                vystup = vystup + "* Seznam dokumentů k archivaci\n";
                vystup = vystup + "******************************************\n";
            }
            else
            {
                vystup = "******************************************\n";
                vystup = vystup + "* Seznam dokumentů, které nebudou archivovány\n";
                vystup = vystup + "******************************************\n";


            }
            foreach (dokument d in registr)
            {
                // Keeps only documents whose flag equals the argument; with no matches only the
                // header is returned.
                if (d.K_archivaci == _k_archivaci) vystup = vystup + d.Vypis() + "\n";

            }

            return vystup;
        }
    }
}
