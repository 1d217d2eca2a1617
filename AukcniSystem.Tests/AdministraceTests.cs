/*
 * Drives the administration pages of the running site as the admin visitor from WebFixture and
 * checks the returned HTML. Rows that no page creates are seeded or read with web.Sql. All classes
 * in the "Web" collection share one fixture and one database, so each test makes its own rows with
 * an "Adm" prefix to keep names from clashing. Several tests first check a refusal, then remove
 * the blocking row by SQL, then repeat the same request to see it succeed.
 */
using Xunit;

namespace AukcniSystem.Tests
{
    /// <summary>Správa kategorií, komentářů, rolí a uživatelů (přihlášený administrátor).</summary>
    [Collection("Web")]
    public class AdministraceTests
    {
        /// <summary>
        /// Shared by every class in the "Web" collection, so rows created here stay visible to the
        /// other test classes.
        /// </summary>
        readonly WebFixture web;
        public AdministraceTests(WebFixture web) { this.web = web; }

        [Fact]
        public void StromKategoriiVMenuPrejmenovaniAPresunPodkategorie()
        {
            var admin = web.Admin();
            // A single request creates both a main category and its first subcategory. The main
            // category's id is then looked up by name.
            admin.Post("/KategorieAdmin/Vytvor", "NazevHlKategorie", "AdmHudba", "NazevPodKategorie", "AdmKytary");
            string idHl = web.Sql("SELECT id_kategorie_aukce FROM kategorie_aukce WHERE nazev = 'AdmHudba';");
            // The response to adding a second subcategory also lists the sibling AdmKytary, so it
            // shows the whole branch.
            Assert.Contains("AdmKytary", admin.Post("/KategorieAdmin/VytvorPodKategorii", "nazev", "AdmBubny", "id_pod_kategorie", idHl));
            // The home page menu renders the category tree, so the new subcategory must appear
            // there.
            Assert.Contains("AdmBubny", admin.Get("/"));

            string idPod = web.Sql("SELECT id_kategorie_aukce FROM kategorie_aukce WHERE nazev = 'AdmBubny';");
            // An empty name must be rejected with the validation message before the valid edit is
            // sent.
            Assert.Contains("Kolonka název je povinná!", admin.Post("/KategorieAdmin/EditPodKategorii/" + idPod, "nazev", "", "id_pod_kategorie", "4"));
            // Renames the subcategory and moves it under parent 4 in one edit. The response then
            // lists it under the heading "Kategorie Sport".
            string sport = admin.Post("/KategorieAdmin/EditPodKategorii/" + idPod, "nazev", "AdmKoloběžky", "id_pod_kategorie", "4");
            Assert.Contains("Kategorie Sport", sport);
            Assert.Contains("AdmKoloběžky", sport);
        }

        [Fact]
        public void KategoriiSmazeJenBezPodkategoriiAAukci()
        {
            var admin = web.Admin();
            admin.Post("/KategorieAdmin/Vytvor", "NazevHlKategorie", "AdmZahrada", "NazevPodKategorie", "AdmSekacky");
            string idPod = web.Sql("SELECT id_kategorie_aukce FROM kategorie_aukce WHERE nazev = 'AdmSekacky';");
            // A subcategory's id_pod_kategorie holds its parent's id, so this yields the main
            // category created above.
            string idHl = web.Sql("SELECT id_pod_kategorie FROM kategorie_aukce WHERE nazev = 'AdmSekacky';");
            // The main category is refused while its one subcategory still exists.
            Assert.Contains("obsahuje 1 podkategorií a 0 aukcí", admin.Post("/KategorieAdmin/Delete/" + idHl));

            string prodejce = AukceData.Uzivatel(web, "admKatProdejce");
            // Puts the ended auction into the subcategory, with the seller also acting as the
            // bidder.
            AukceData.SkoncenaAukce(web, prodejce, prodejce, idPod);
            // The subcategory has no children but is refused because of its one auction.
            Assert.Contains("obsahuje 0 podkategorií a 1 aukcí", admin.Post("/KategorieAdmin/Delete/" + idPod));

            // The seller placed the only bid himself, so deleting by his id removes that bid and
            // then the auction. The bid goes first because it refers to the auction.
            web.Sql("DELETE FROM prihozy_aukce WHERE id_uzivatele = @p0; DELETE FROM aukce WHERE id_uzivatele = @p0;", prodejce);
            // The child must go before the parent. Otherwise the parent is refused again, as in
            // the first check.
            Assert.DoesNotContain("AdmSekacky", admin.Post("/KategorieAdmin/Delete/" + idPod));
            Assert.DoesNotContain("AdmZahrada", admin.Post("/KategorieAdmin/Delete/" + idHl));
        }

        [Fact]
        public void TypKomentareVytvoritUpravitASmazatAzBezKomentaru()
        {
            var admin = web.Admin();
            admin.Post("/KomentareAdmin/VytvorTypKomentare", "nazev_typu_komentare", "AdmSkvělý", "popis_typu_komentare", "Nad očekávání");
            string idTypu = web.Sql("SELECT id_typ_komentare FROM typ_komentare WHERE nazev_typu_komentare = 'AdmSkvělý';");
            Assert.Contains("Kolonka název komentáře je povinný!", admin.Post("/KomentareAdmin/EditovatTypKomentare/" + idTypu, "nazev_typu_komentare", "", "popis_typu_komentare", "x"));
            Assert.Contains("AdmVýborný", admin.Post("/KomentareAdmin/EditovatTypKomentare/" + idTypu, "nazev_typu_komentare", "AdmVýborný", "popis_typu_komentare", "x"));

            // aukce[0] is the auction id and aukce[1] the winning bid id, as SkoncenaAukce returns
            // them.
            string[] aukce = AukceData.SkoncenaAukce(web, AukceData.Uzivatel(web, "admTypProdejce"), AukceData.Uzivatel(web, "admTypVyherce"));
            // Positional insert of auction id, comment type, text and date. It attaches one seller
            // comment of the new type, which blocks deleting the type.
            web.Sql("INSERT INTO vystavovatel_komentare VALUES (@p0, @p1, 'Díky', '2024-02-10 10:00:00');", aukce[0], idTypu);
            Assert.Contains("Typ nelze smazat neboť je přiřazen k 1 komentářům!", admin.Post("/KomentareAdmin/SmazatTypKomentare/" + idTypu));

            web.Sql("DELETE FROM vystavovatel_komentare WHERE id_aukce = @p0;", aukce[0]);
            // Once the comment is gone, the same delete succeeds and the type drops out of the
            // returned list.
            Assert.DoesNotContain("AdmVýborný", admin.Post("/KomentareAdmin/SmazatTypKomentare/" + idTypu));
        }

        [Fact]
        public void ModeratorUpraviASmazeKomentareUzivatele()
        {
            var admin = web.Admin();
            string vyherce = AukceData.Uzivatel(web, "admKomVyherce");
            string[] aukce = AukceData.SkoncenaAukce(web, AukceData.Uzivatel(web, "admKomProdejce"), vyherce);
            // The winner comment of type 3 is keyed by the bid id (@p1). The seller comment of
            // type 1 is keyed by the auction id (@p0).
            web.Sql("INSERT INTO vyherce_komentare VALUES (3, 'Nedorazilo', '2024-02-10 10:00:00', @p1);"
                + "INSERT INTO vystavovatel_komentare VALUES (@p0, 1, 'Rychlá platba', '2024-02-10 10:00:00');", aukce[0], aukce[1]);

            // Lists only the comments the user gave as a winner. The edit link it contains is
            // keyed by the bid id, not the auction id.
            string vypis = admin.Post("/KomentareAdmin/VypisKomentaru/" + vyherce, "KomentarVyber", "UdeleneJakoVyherce");
            Assert.Contains("Udělené komentáře: <strong>1</strong>", vypis);
            Assert.Contains("Nedorazilo", vypis);
            Assert.Contains("/KomentareAdmin/EditovatVyherKomenAdmin/" + aukce[1], vypis);

            // An empty text is refused and nothing is written, so the SQL check below sees only
            // the valid edit.
            Assert.Contains("Kolonka tělo komentáře je povinný!", admin.Post("/KomentareAdmin/EditovatVyherKomenAdmin/" + aukce[1], "id_typ_komentare", "2", "text_komentare", ""));
            admin.Post("/KomentareAdmin/EditovatVyherKomenAdmin/" + aukce[1], "id_typ_komentare", "2", "text_komentare", "Dorazilo pozdě");
            admin.Post("/KomentareAdmin/EditovatVystKomenAdmin/" + aukce[0], "id_typ_komentare", "2", "text_komentare", "Platba pozdě");
            // web.Sql joins the selected columns with "|", so "2|Dorazilo pozdě" means type 2 with
            // the new text.
            Assert.Equal("2|Dorazilo pozdě", web.Sql("SELECT id_typ_komentare, text_komentare FROM vyherce_komentare WHERE id_prihozu = @p0;", aukce[1]));
            Assert.Equal("2|Platba pozdě", web.Sql("SELECT id_typ_komentare, text_komentare FROM vystavovatel_komentare WHERE id_aukce = @p0;", aukce[0]));

            admin.Post("/KomentareAdmin/SmazatVyherKomenAdmin/" + aukce[1]);
            admin.Post("/KomentareAdmin/SmazatVystKomenAdmin/" + aukce[0]);
            // Deleting by the same ids used for editing brings the winner count back to 0.
            Assert.Contains("Udělené komentáře: <strong>0</strong>", admin.Get("/KomentareAdmin/VypisKomentaru/" + vyherce));
        }

        [Fact]
        public void RoleVytvoritPrejmenovatSmazatAleNeDrzenou()
        {
            var admin = web.Admin();
            Assert.Contains("Nezadal jste název role!", admin.Post("/RoleAdmin/VytvoritRoli", "nazev_role", ""));
            Assert.Contains("AdmTester", admin.Post("/RoleAdmin/VytvoritRoli", "nazev_role", "AdmTester"));
            string idRole = web.Sql("SELECT id_role FROM role WHERE nazev_role = 'AdmTester';");
            Assert.Contains("AdmKontrolor", admin.Post("/RoleAdmin/EditaceRole/" + idRole, "nazev_role", "AdmKontrolor"));

            // Role 1 is refused because users hold it. The new role is held by nobody, so it can
            // be deleted.
            Assert.Contains("Nelze smazat, neboť role je nastavena", admin.Post("/RoleAdmin/SmazatRoli/1"));
            string seznam = admin.Post("/RoleAdmin/SmazatRoli/" + idRole);
            Assert.Contains("Role byla smazána!", seznam);
            Assert.DoesNotContain("AdmKontrolor", seznam);
        }

        [Fact]
        public void UzivatelePodleRoleDetailUpravaRoleAHeslo()
        {
            var admin = web.Admin();
            string id = AukceData.Uzivatel(web, "admUpravovany");
            // Without volbaZobrazeni the listing asks for a role instead of showing users.
            Assert.Contains("Nevybral sis roli", admin.Post("/UzivateleAdmin/Index"));
            // Seeded users get role 5, so the role-5 listing links to this user's detail page.
            Assert.Contains("/UzivateleAdmin/DetailUzivatele/" + id, admin.Post("/UzivateleAdmin/Index", "volbaZobrazeni", "5"));
            Assert.Contains("admUpravovany@example.cz", admin.Get("/UzivateleAdmin/DetailUzivatele/" + id));

            // Field names and values alternate, as Post expects. jmeno's value at index 5 is
            // empty, so the first edit fails on it.
            string[] pole = { "nick", "admUpravovany", "titul", "", "jmeno", "", "prijmeni", "Novák", "datum_narozeni", "01.05.1990", "mail", "a@example.cz",
                "mobil", "", "icq", "", "jabber", "", "skype", "", "msn", "", "id_role", "5", "ulice", "Nová", "cislo_domu", "7", "mesto", "Praha", "psc", "11000" };
            Assert.Contains("Kolonka jméno je povinná!", admin.Post("/UzivateleAdmin/EditaceUzivatele/" + id, pole));
            // Index 5 is the value after "jmeno"; filling it makes the same form valid.
            pole[5] = "Josef";
            // The saved address is shown as street and number, then postcode and town.
            Assert.Contains("Nová 7, 11000 Praha", admin.Post("/UzivateleAdmin/EditaceUzivatele/" + id, pole));

            // After assignment, role 2 is shown as Moderátor.
            Assert.Contains("Moderátor", admin.Post("/UzivateleAdmin/PrirazeniRole/" + id, "id_role", "2"));
            // The value generated for "admin123" must equal the heslo string that
            // AukceData.Uzivatel stores for seeded users.
            Assert.Contains("WLOjFfgfdCrVUNNrkU0iYylVzag=", admin.Post("/UzivateleAdmin/GenerovaniNovehoHesla", "noveHeslo", "admin123"));
        }

        [Fact]
        public void UzivateleSmazeJenBezZavislosti()
        {
            var admin = web.Admin();
            string prodejce = AukceData.Uzivatel(web, "admMazProdejce");
            // The same user is seller and bidder, so he owns one auction and one bid: the two
            // records counted in the refusal.
            AukceData.SkoncenaAukce(web, prodejce, prodejce);
            Assert.Contains("Uživatele nelze smazat, neboť na něm závisí 2 záznamů", admin.Post("/UzivateleAdmin/Delete/" + prodejce));

            string id = AukceData.Uzivatel(web, "admMazany");
            admin.Post("/UzivateleAdmin/Delete/" + id);
            // A user with no auction or bid is deleted together with his uziv_adresa link, so both
            // counts must be 0.
            Assert.Equal("0|0", web.Sql("SELECT (SELECT COUNT(*) FROM uzivatel WHERE nick = 'admMazany'), (SELECT COUNT(*) FROM uziv_adresa WHERE id_uzivatele = @p0);", id));
        }
    }
}
