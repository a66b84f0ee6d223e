/*
 * Holds one document record (id, type, size in bytes, archive flag) and formats it as a single
 * text line for the register's listings.
 */
namespace Maturita_reseni_2019
{
    class dokument
    {
        public int Id { get; private set; }
        public string Typ { get; private set; }
        public int Velikost { get; private set; }
        public bool K_archivaci { get; private set; }

        public dokument(int _id, string _typ, int _velikost, bool _k_archivaci)
        {
            Id = _id;
            Typ = _typ;
            Velikost = _velikost;
            K_archivaci = _k_archivaci;
        }
        public string Vypis()
        {
            // The suffix defaults to the not-for-archive wording and is replaced only when
            // K_archivaci is true.
            string retezec = " není k archivaci";
            if (K_archivaci) retezec = " k archivaci";
            return "Id: " + Id.ToString() + " Skupina: " + Typ.ToString() + " Velikost: " + Velikost.ToString() + " Bytů " + retezec;

        }
    }
}
