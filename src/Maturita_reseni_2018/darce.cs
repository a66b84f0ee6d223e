/*
 * Holds one blood donor's Id, blood group, age and active flag, and formats them as one line of
 * text. Only the constructor can set Id, age and the active flag; the blood group can be changed
 * later through its public setter.
 */
namespace Maturita_reseni_2018
{
    internal class darce
    {
        private int _Id;
        public int Id { get => _Id; private set => _Id = value; }

        private string _Skupina_krev;
        public string Skupina_krev { get => _Skupina_krev; set => _Skupina_krev = value; }

        private int _Vek;
        public int Vek { get => _Vek; private set => _Vek = value; }

        private bool _Aktivni;
        public bool Aktivni { get => _Aktivni; private set => _Aktivni = value; }
        
        /// <summary>
        /// Konstruktor dárce krve
        /// </summary>
        public darce(int _id, string _skupina, int _vek, bool _aktivni)
        {
            // No checks are done here; the range checks are in Program.Zadej.
            Id = _id;
            Skupina_krev = _skupina;
            Vek = _vek;
            Aktivni = _aktivni;
        }

        /// <summary>
        /// Vrací daného dárce jako string, včetně převodu bool na aktivni/neaktivni
        /// </summary>
        public string Vypis()
        {
            string _strAkt = "";
            if (Aktivni) _strAkt = " aktivní "; else _strAkt = " neaktivní ";
            // Requires Skupina_krev to be non-null. For example, darce(2, "B", 25, false) gives
            // "Id: 2 Skupina: B Věk: 25 neaktivní ", ending in a space.
            return "Id: " + Id.ToString() + " Skupina: " + Skupina_krev.ToString() +
                " Věk: " + Vek.ToString() + _strAkt;
        }
    }
}
