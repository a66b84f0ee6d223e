/*
 * Unit tests for the 2018 donor registry that use registr_darci and darce directly, with no
 * console. Each test fills a fresh registry through Pridej. It then checks Pridej's return value,
 * the text from Vypis_all or Vypis_selected, or the number from Pocet_darcu_skupiny.
 */
using System.Globalization;
using Maturita_reseni_2018;
using Xunit;

namespace Maturita_reseni.Tests
{
    public class Registr_darci_testy
    {
        [Fact]
        public void Pridej_vraci_id_a_stejne_id_odmitne()
        {
            registr_darci registr = new registr_darci();
            Assert.Equal(7, registr.Pridej(new darce(7, "A", 30, true)));
            // A second donor with the existing Id 7 is refused with -1. The next line confirms
            // that its group B never reached the listing.
            Assert.Equal(-1, registr.Pridej(new darce(7, "B", 40, false)));
            Assert.DoesNotContain("Skupina: B", registr.Vypis_all());
        }

        [Fact]
        public void Vypis_all_ukaze_pocet_prumerny_vek_a_darce()
        {
            // Fixes the decimal separator to '.', so the expected average does not depend on the
            // machine's culture.
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            registr_darci registr = new registr_darci();
            registr.Pridej(new darce(1, "A", 20, true));
            registr.Pridej(new darce(2, "B", 25, false));
            registr.Pridej(new darce(3, "0", 31, true));
            string vypis = registr.Vypis_all();
            Assert.Contains("* Počet všech dárců...3\n", vypis);
            // Ages 20, 25 and 31 sum to 76, and 76 / 3 = 25.33..., which is expected with one
            // decimal as 25.3.
            Assert.Contains("* Průměrný věk ...25.3 roků\n", vypis);
            // The match is exact, including the space after "neaktivní" before the newline.
            Assert.Contains("Id: 2 Skupina: B Věk: 25 neaktivní \n", vypis);
        }

        [Fact]
        public void Vypis_selected_vypise_jen_aktivni_nebo_neaktivni()
        {
            registr_darci registr = new registr_darci();
            registr.Pridej(new darce(1, "A", 20, true));
            registr.Pridej(new darce(2, "B", 25, false));
            string aktivni = registr.Vypis_selected(true);
            string neaktivni = registr.Vypis_selected(false);
            Assert.Contains("Id: 1 ", aktivni);
            Assert.DoesNotContain("Id: 2 ", aktivni);
            Assert.Contains("Id: 2 ", neaktivni);
            Assert.DoesNotContain("Id: 1 ", neaktivni);
        }

        [Fact]
        public void Pocet_darcu_skupiny_pocita_bez_ohledu_na_velikost_pismen()
        {
            registr_darci registr = new registr_darci();
            registr.Pridej(new darce(1, "A", 20, true));
            registr.Pridej(new darce(2, "a", 25, false));
            registr.Pridej(new darce(3, "B", 31, true));
            // "A" and "a" both count for "A", so case is ignored. "AB" matches no stored group and
            // gives 0.
            Assert.Equal(2, registr.Pocet_darcu_skupiny("A"));
            Assert.Equal(1, registr.Pocet_darcu_skupiny("b"));
            Assert.Equal(0, registr.Pocet_darcu_skupiny("AB"));
        }
    }
}
