/*
 * Tests accounts on the shared running web through registration, login, logout, profile view and
 * edit, and password change. Every test registers its own nick through WebFixture.Prihlaseny.
 * Invalid forms are built by changing single values in the array from WebFixture.Registrace. The
 * profile must show stored data in display form and never the stored password hash.
 */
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

        [Fact]
        public void RegistraceAPrihlaseniUkazeMujProfilSAdresouBezHesla()
        {
            // The profile must show the full name with title, the birth date padded to dd.MM.yyyy
            // and the address joined into one line.
            string profil = web.Prihlaseny("uc_pavel", "Pavel").Get("/Ucet");
            Assert.Contains("Přihlášen: <strong>uc_pavel</strong> (Uživatel)", profil);
            Assert.Contains("Ing. Pavel Novák", profil);
            Assert.Contains("01.05.1990", profil);
            Assert.Contains("Dlouhá 12, 60200 Brno", profil);
            // The hash that the app's own SifrovaniHesla makes from the registration password must
            // never appear in the profile.
            Assert.DoesNotContain(new SifrovaniHesla().SifrujHeslo("tajne1"), profil);
        }

        [Fact]
        public void RegistracePrazdnyNickUkazeFormularSHlasenimi()
        {
            // The array alternates names and values, so its last element is the postal code value,
            // swapped here for text that is not a number.
            var form = WebFixture.Registrace("", "Pavel");
            form[form.Length - 1] = "6o2";
            string stranka = web.Navstevnik().Post("/Registrace/RegistraceUzivatele", form);
            Assert.Contains("Kolonka nick je povinná!", stranka);
            Assert.Contains("Špatný formát čísla!", stranka);
            // Values already filled in survive the failed submit.
            Assert.Contains("value=\"Dlouhá\"", stranka);

            form = WebFixture.Registrace("uc_spatnymail", "Pavel");
            // The indexes follow the order in Registrace: 21 is the mail value and 19 is the birth
            // date value.
            form[21] = "bez-zavinace";
            Assert.Contains("E-mail je ve špatném formátu nebo nebyl zadán", web.Navstevnik().Post("/Registrace/RegistraceUzivatele", form));

            form = WebFixture.Registrace("uc_spatnedatum", "Pavel");
            form[19] = "neni-datum";
            Assert.Contains("Datum je špatně zadané nebo chybí!", web.Navstevnik().Post("/Registrace/RegistraceUzivatele", form));
            // Zero rows proves that an invalid date keeps the user from being saved.
            Assert.Equal("0", web.Sql("SELECT count(*) FROM uzivatel WHERE nick = 'uc_spatnedatum'"));
        }

        [Fact]
        public void SpatneHesloHlasiChybuAOdhlaseniUkonciPrihlaseni()
        {
            var n = web.Prihlaseny("uc_jana", "Pavel");
            // The same visitor logs out and then retries with a wrong password, so the failed
            // login starts from a signed-out session.
            string odhlaseni = n.Get("/Login/Odhlaseni");
            Assert.Contains("Byl jste úspěšně odhlášen.", odhlaseni);
            Assert.DoesNotContain("Přihlášen:", odhlaseni);
            Assert.Contains("Chyba: Nick nebo heslo neexistuje!", n.Post("/Login/Prihlaseni", "UserName", "uc_jana", "Heslo", "tajne2"));
        }

        [Fact]
        public void UpravaProfiluUlozZmenyAPrazdneJmenoUkazeHlaseni()
        {
            var n = web.Prihlaseny("uc_karel", "Pavel");
            n.Get("/Ucet/Edit");
            string[] form = { "nick", "uc_karel", "titul", "", "jmeno", "", "prijmeni", "Dvořák", "datum_narozeni", "2.6.1991",
                "mail", "karel@example.cz", "mobil", "", "icq", "", "jabber", "", "skype", "", "msn", "",
                "ulice", "Nová", "cislo_domu", "7", "mesto", "Olomouc", "psc", "77900" };
            // An empty first name is refused with the field's message.
            Assert.Contains("Kolonka jméno je povinná!", n.Post("/Ucet/Edit", form));

            // Index 5 is the jmeno value, filled now so the edit passes.
            form[5] = "Karel";
            string profil = n.Post("/Ucet/Edit", form);
            Assert.Contains("Karel Dvořák", profil);
            Assert.Contains("02.06.1991", profil);
            Assert.Contains("Nová 7, 77900 Olomouc", profil);
        }

        [Fact]
        public void ZmenaHeslaHlasiChybyAPakPlatiNoveHeslo()
        {
            var n = web.Prihlaseny("uc_eva", "Pavel");
            // A wrong current password and a mismatched confirmation are each refused before the
            // valid change.
            Assert.Contains("Součastné heslo neodpovídá.", n.Post("/Ucet/ZmenitHeslo", "OldPassword", "x", "NewPassword", "nove7", "ConfirmPassword", "nove7"));
            Assert.Contains("Nově zadáná hesla si neodpovídají.", n.Post("/Ucet/ZmenitHeslo", "OldPassword", "tajne1", "NewPassword", "nove7", "ConfirmPassword", "nove8"));
            n.Post("/Ucet/ZmenitHeslo", "OldPassword", "tajne1", "NewPassword", "nove7", "ConfirmPassword", "nove7");
            n.Get("/Login/Odhlaseni");

            // After the change, the old password must fail and the new one must sign the user in.
            Assert.Contains("Chyba: Nick nebo heslo neexistuje!", n.Post("/Login/Prihlaseni", "UserName", "uc_eva", "Heslo", "tajne1"));
            Assert.Contains("Přihlášen: <strong>uc_eva</strong>", n.Post("/Login/Prihlaseni", "UserName", "uc_eva", "Heslo", "nove7"));
        }
    }
}
