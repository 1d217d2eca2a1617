using AukcniSystem.Controllers;
using Xunit;

namespace AukcniSystem.Tests
{
    /// <summary>
    /// Účty přes běžící web: registrace, přihlášení a odhlášení, můj profil, jeho úprava a změna hesla.
    /// </summary>
    [Collection("Web")]
    public class UcetTests
    {
        readonly WebFixture web;
        public UcetTests(WebFixture web) { this.web = web; }

        static string[] Registrace(string nick, string heslo) => new[] {
            "nick", nick, "jmeno", "Pavel", "prijmeni", "Novák", "titul", "Ing.", "mobil", "777123456", "icq", "", "jabber", "",
            "skype", "", "msn", "", "datum_narozeni", "1.5.1990", "mail", nick + "@example.cz", "heslo", heslo,
            "ulice", "Dlouhá", "cislo_domu", "12", "mesto", "Brno", "psc", "60200" };

        /// <summary>Zaregistruje uživatele (heslo tajne1) a přihlásí ho; vrací stránku po přihlášení.</summary>
        string Prihlaseny(Navstevnik n, string nick)
        {
            n.Post("/Registrace/RegistraceUzivatele", Registrace(nick, "tajne1"));
            return n.Post("/Login/Prihlaseni", "UserName", nick, "Heslo", "tajne1");
        }

        [Fact]
        public void RegistraceAPrihlaseniUkazeMujProfilSAdresouBezHesla()
        {
            var n = web.Navstevnik();
            Assert.Contains("Přihlášen: <strong>uc_pavel</strong> (Uživatel)", Prihlaseny(n, "uc_pavel"));
            string profil = n.Get("/Ucet");
            Assert.Contains("Ing. Pavel Novák", profil);
            Assert.Contains("01.05.1990", profil);
            Assert.Contains("Dlouhá 12, 60200 Brno", profil);
            Assert.DoesNotContain(new SifrovaniHesla().SifrujHeslo("tajne1"), profil);
        }

        [Fact]
        public void RegistracePrazdnyNickUkazeFormularSHlasenimi()
        {
            var form = Registrace("", "tajne1");
            form[form.Length - 1] = "6o2";
            string stranka = web.Navstevnik().Post("/Registrace/RegistraceUzivatele", form);
            Assert.Contains("Kolonka nick je povinná!", stranka);
            Assert.Contains("Špatný formát čísla!", stranka);
            Assert.Contains("value=\"Dlouhá\"", stranka);

            form = Registrace("uc_spatnymail", "tajne1");
            form[21] = "bez-zavinace";
            Assert.Contains("E-mail je ve špatném formátu nebo nebyl zadán", web.Navstevnik().Post("/Registrace/RegistraceUzivatele", form));

            form = Registrace("uc_spatnedatum", "tajne1");
            form[19] = "neni-datum";
            Assert.Contains("Datum je špatně zadané nebo chybí!", web.Navstevnik().Post("/Registrace/RegistraceUzivatele", form));
            Assert.Equal("0", web.Sql("SELECT count(*) FROM uzivatel WHERE nick = 'uc_spatnedatum'"));
        }

        [Fact]
        public void SpatneHesloHlasiChybuAOdhlaseniUkonciPrihlaseni()
        {
            var n = web.Navstevnik();
            Prihlaseny(n, "uc_jana");
            string odhlaseni = n.Get("/Login/Odhlaseni");
            Assert.Contains("Byl jste úspěšně odhlášen.", odhlaseni);
            Assert.DoesNotContain("Přihlášen:", odhlaseni);
            Assert.Contains("Chyba: Nick nebo heslo neexistuje!", n.Post("/Login/Prihlaseni", "UserName", "uc_jana", "Heslo", "tajne2"));
        }

        [Fact]
        public void UpravaProfiluUlozZmenyAPrazdneJmenoUkazeHlaseni()
        {
            var n = web.Navstevnik();
            Prihlaseny(n, "uc_karel");
            n.Get("/Ucet/Edit");
            string[] form = { "nick", "uc_karel", "titul", "", "jmeno", "", "prijmeni", "Dvořák", "datum_narozeni", "2.6.1991",
                "mail", "karel@example.cz", "mobil", "", "icq", "", "jabber", "", "skype", "", "msn", "",
                "ulice", "Nová", "cislo_domu", "7", "mesto", "Olomouc", "psc", "77900" };
            Assert.Contains("Kolonka jméno je povinná!", n.Post("/Ucet/Edit", form));

            form[5] = "Karel";
            string profil = n.Post("/Ucet/Edit", form);
            Assert.Contains("Karel Dvořák", profil);
            Assert.Contains("02.06.1991", profil);
            Assert.Contains("Nová 7, 77900 Olomouc", profil);
        }

        [Fact]
        public void ZmenaHeslaHlasiChybyAPakPlatiNoveHeslo()
        {
            var n = web.Navstevnik();
            Prihlaseny(n, "uc_eva");
            Assert.Contains("Součastné heslo neodpovídá.", n.Post("/Ucet/ZmenitHeslo", "OldPassword", "x", "NewPassword", "nove7", "ConfirmPassword", "nove7"));
            Assert.Contains("Nově zadáná hesla si neodpovídají.", n.Post("/Ucet/ZmenitHeslo", "OldPassword", "tajne1", "NewPassword", "nove7", "ConfirmPassword", "nove8"));
            n.Post("/Ucet/ZmenitHeslo", "OldPassword", "tajne1", "NewPassword", "nove7", "ConfirmPassword", "nove7");
            n.Get("/Login/Odhlaseni");

            Assert.Contains("Chyba: Nick nebo heslo neexistuje!", n.Post("/Login/Prihlaseni", "UserName", "uc_eva", "Heslo", "tajne1"));
            Assert.Contains("Přihlášen: <strong>uc_eva</strong>", n.Post("/Login/Prihlaseni", "UserName", "uc_eva", "Heslo", "nove7"));
        }
    }
}
