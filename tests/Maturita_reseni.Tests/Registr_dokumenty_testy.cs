/*
 * Unit tests for the 2019 document registry that use registr_dokumenty and dokument directly, with
 * no console. Each test fills a fresh registry through Pridej. It then checks the returned Id, the
 * Vypis_all summary, the split made by Vypis_selected, or the count from Pocet_dokumentu_typu.
 */
using System.Globalization;
using Maturita_reseni_2019;
using Xunit;

namespace Maturita_reseni.Tests
{
    public class Registr_dokumenty_testy
    {
        [Fact]
        public void Pridej_vraci_id_a_stejne_id_odmitne()
        {
            registr_dokumenty registr = new registr_dokumenty();
            Assert.Equal(5, registr.Pridej(new dokument(5, "pdf", 100, true)));
            // A document reusing Id 5 is refused with -1, and the listing must not contain its
            // type doc.
            Assert.Equal(-1, registr.Pridej(new dokument(5, "doc", 200, false)));
            Assert.DoesNotContain("Skupina: doc", registr.Vypis_all());
        }

        [Fact]
        public void Vypis_all_ukaze_pocet_celkovou_velikost_a_dokumenty()
        {
            // Keeps '.' as the decimal separator so the expected size text is culture-independent.
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            registr_dokumenty registr = new registr_dokumenty();
            registr.Pridej(new dokument(1, "pdf", 1234567, true));
            registr.Pridej(new dokument(2, "doc", 2000000, false));
            string vypis = registr.Vypis_all();
            Assert.Contains("* Počet všech dokumentů...2\n", vypis);
            // 1234567 + 2000000 = 3234567 bytes. The expected 3.23 matches dividing by 1,000,000
            // and keeping two decimals.
            Assert.Contains("* Celková velikost ...3.23 MB\n", vypis);
            // The expected line is matched exactly, including the double space before "není k
            // archivaci".
            Assert.Contains("Id: 2 Skupina: doc Velikost: 2000000 Bytů  není k archivaci\n", vypis);
        }

        [Fact]
        public void Vypis_selected_vypise_jen_k_archivaci_nebo_ostatni()
        {
            registr_dokumenty registr = new registr_dokumenty();
            registr.Pridej(new dokument(1, "pdf", 10, true));
            registr.Pridej(new dokument(2, "doc", 20, false));
            string k_archivaci = registr.Vypis_selected(true);
            string ostatni = registr.Vypis_selected(false);
            Assert.Contains("Id: 1 ", k_archivaci);
            Assert.DoesNotContain("Id: 2 ", k_archivaci);
            Assert.Contains("Id: 2 ", ostatni);
            Assert.DoesNotContain("Id: 1 ", ostatni);
        }

        [Fact]
        public void Pocet_dokumentu_typu_pocita_bez_ohledu_na_velikost_pismen()
        {
            registr_dokumenty registr = new registr_dokumenty();
            registr.Pridej(new dokument(1, "PDF", 10, true));
            registr.Pridej(new dokument(2, "pdf", 20, false));
            registr.Pridej(new dokument(3, "doc", 30, true));
            // "Pdf" matches both "PDF" and "pdf" even though one is archived and one is not, so
            // the count ignores case and the archive flag.
            Assert.Equal(2, registr.Pocet_dokumentu_typu("Pdf"));
            Assert.Equal(0, registr.Pocet_dokumentu_typu("xls"));
        }
    }
}
