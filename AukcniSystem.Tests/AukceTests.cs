/*
 * Seeds users, auctions and bids straight into the site database through AukceData, then checks
 * bidding two ways. AukceTests goes through pages of the running site as anonymous or logged-in
 * visitors. AukcePravidlaTests calls AukceController directly on the same database with an
 * in-memory session. Auctions are found by title and users by nick, so each test uses its own
 * names in the database shared by the "Web" collection. Bidding is a two-step exchange: a maximum
 * posted to ZobrazAukci is followed by a confirming request.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using AukcniSystem.Controllers.Aukce;
using AukcniSystem.Models;
using Xunit;

namespace AukcniSystem.Tests
{
    /// <summary>Řádky do databáze (uživatelé, aukce, příhozy) přímo přes SQL, jak je zatím nezaloží žádná stránka těchto testů.</summary>
    static class AukceData
    {
        /// <summary>Uživatel (heslo admin123) s adresou v Brně; vrací jeho id.</summary>
        public static string Uzivatel(WebFixture web, string nick)
        {
            return web.Sql("INSERT INTO uzivatel (nick, jmeno, prijmeni, datum_narozeni, mail, datum_registrace, id_role, heslo) VALUES (@p0"
                + ", 'Jan', 'Novák', '1990-05-01 00:00:00', @p0 || '@example.cz', '2024-01-01 00:00:00', 5, 'WLOjFfgfdCrVUNNrkU0iYylVzag=');"
                + "INSERT INTO adresa (ulice, cislo_domu, mesto, psc) VALUES ('Hlavní', 1, 'Brno', 60200);"
                + "INSERT INTO uziv_adresa VALUES ((SELECT id_uzivatele FROM uzivatel WHERE nick = @p0), last_insert_rowid());"
                + "SELECT id_uzivatele FROM uzivatel WHERE nick = @p0;", nick);
        }

        /// <summary>Skončená aukce prodejce v kategorii s vítězným příhozem výherce; vrací id aukce a id příhozu.</summary>
        public static string[] SkoncenaAukce(WebFixture web, string idProdejce, string idVyherce, string idKategorie = "5")
        {
            // February 2024 dates make the auction already ended. In the bid insert,
            // last_insert_rowid() is the auction id. The final select gives "id_aukce|id_prihozu",
            // split into a two-element array.
            return web.Sql("INSERT INTO aukce (titulek_aukce, popis_aukce, pocatecni_cena, pocet_kusu, datum_zacatek, datum_konec, id_uzivatele, id_doba_dodani, id_kategorie_aukce)"
                + " VALUES ('Kolo', 'Horské kolo', 100, 1, '2024-02-01 10:00:00', '2024-02-08 10:00:00', @p0, 1, @p2);"
                + "INSERT INTO prihozy_aukce (id_aukce, id_uzivatele, datum_prihozu, cena_po_prihozu, aut_prihazovani)"
                + " VALUES (last_insert_rowid(), @p1, '2024-02-05 12:00:00', 150, 0);"
                + "SELECT id_aukce, id_prihozu FROM prihozy_aukce WHERE id_prihozu = last_insert_rowid();", idProdejce, idVyherce, idKategorie).Split('|');
        }

        /// <summary>Založí aukci (konec jako posun pro sqlite, např. '+5 days') s Českou poštou za 120 Kč a vrátí její id.</summary>
        public static long Aukce(WebFixture web, string titulek, long cena, string kupTed = null, string konec = "+5 days", long prodejce = 1, int kategorie = 9)
        {
            // The auction started ten days ago and ends at now plus konec, so "-1 days" gives an
            // ended auction. Delivery time 2 and shipping kind 2 at 120 are fixed. The shipping
            // row and the returned id are found by title, so titles must be unique.
            return long.Parse(web.Sql("INSERT INTO aukce (titulek_aukce,popis_aukce,pocatecni_cena,cena_kup_ted,pocet_kusu,datum_zacatek,datum_konec,id_uzivatele,id_doba_dodani,id_kategorie_aukce) " +
                "VALUES (@p0,'Popis ' || @p0,@p1,@p2,1,datetime('now','localtime','-10 days'),datetime('now','localtime',@p3),@p4,2,@p5);" +
                "INSERT INTO aukce_druh_doruceni SELECT id_aukce,2,120 FROM aukce WHERE titulek_aukce=@p0;" +
                "SELECT id_aukce FROM aukce WHERE titulek_aukce=@p0;", titulek, cena, kupTed, konec, prodejce, kategorie));
        }

        public static void Prihoz(WebFixture web, long aukce, long uzivatel, long cena, long max, string pred = "-1 hours")
        {
            // The maximum goes into aut_prihazovani and the bid time is now plus pred. Rows from
            // here are never marked as buy-now.
            web.Sql("INSERT INTO prihozy_aukce (id_aukce,id_uzivatele,datum_prihozu,cena_po_prihozu,je_cena_kup_ted,aut_prihazovani) " +
                "VALUES (@p0,@p1,datetime('now','localtime',@p2),@p3,'ne',@p4)", aukce, uzivatel, pred, cena, max);
        }
    }

    /// <summary>
    /// Aukce přes běžící web: procházení kategorií a seznamů, detail aukce, přihazování, kup teď, rušení příhozů, mé nákupy.
    /// </summary>
    [Collection("Web")]
    public class AukceTests
    {
        readonly WebFixture web;
        public AukceTests(WebFixture web) { this.web = web; }

        /// <summary>Zaregistruje a přihlásí uživatele; vrací návštěvníka a id uživatele.</summary>
        Navstevnik Uzivatel(string nick, out long id)
        {
            // Registers and logs in through the site's pages, then reads the new id back by nick.
            var n = web.Prihlaseny(nick, "Jan", "Kupec", "Olomouc");
            id = long.Parse(web.Sql("SELECT id_uzivatele FROM uzivatel WHERE nick=@p0", nick));
            return n;
        }

        static string Prihod(Navstevnik n, long aukce, string max)
        {
            // This first post only submits the maximum; PrihozAukce confirms it and returns the
            // auction page.
            n.Post("/Aukce/ZobrazAukci/" + aukce, "minPrihoz", max);
            return n.Post("/Aukce/PrihozAukce");
        }

        /// <summary>
        /// titulek is escaped but bunky is a raw pattern for the cells after the title link. For
        /// example "110 Kč&lt;/td&gt;\\s*&lt;td&gt;2&lt;/td&gt;" means price 110 followed by 2
        /// bids.
        /// </summary>
        static void Radek(string stranka, string titulek, string bunky) =>
            Assert.Matches(Regex.Escape(titulek) + "</a></td>\\s*<td>" + bunky, stranka);

        [Fact]
        public void KategorieVedeNaAukcePodkategorieSCenouAPoctemPrihozu()
        {
            long s = AukceData.Aukce(web, "Učebnice fyziky", 100);
            AukceData.Aukce(web, "Sbírka úloh", 50);
            // Two bids by user 1, so the list must show the later 110 Kč and a bid count of 2.
            AukceData.Prihoz(web, s, 1, 105, 105, "-2 hours");
            AukceData.Prihoz(web, s, 1, 110, 110);
            // A new subcategory under 9 with no auctions and no children, used for both
            // empty-state messages.
            string prazdna = web.Sql("INSERT INTO kategorie_aukce (nazev,id_pod_kategorie) VALUES ('Au skripta',9); SELECT last_insert_rowid();");
            var n = web.Navstevnik();

            string kategorie = n.Get("/Aukce/DejKategorie/9");
            Assert.Contains("<h2>Odborná literatura</h2>", kategorie);
            Assert.Contains("href=\"/Aukce/DejAukcePodkategorii/9\"", kategorie);
            Assert.Contains("href=\"/Aukce/DejAukcePodkategorii/" + prazdna + "\">Au skripta</a>", kategorie);
            string seznam = n.Get("/Aukce/DejAukcePodkategorii/9");
            Radek(seznam, "Učebnice fyziky", "110 Kč</td>\\s*<td>2</td>");
            Radek(seznam, "Sbírka úloh", "50 Kč</td>\\s*<td>0</td>");
            Assert.Contains("V kategorii nejsou žádné aukce.", n.Get("/Aukce/DejAukcePodkategorii/" + prazdna));
            Assert.Contains("V této kategorii nejsou žádná podkategorie!", n.Get("/Aukce/DejKategorie/" + prazdna));
        }

        [Fact]
        public void UkonceneKonciciAOdKorunyUkazujiJenSveAukce()
        {
            // One auction ended yesterday, one ends within the hour, one starts at 1 Kč. Each
            // listing must show only its own kind.
            long u = AukceData.Aukce(web, "Skončený atlas", 100, konec: "-1 days");
            AukceData.Prihoz(web, u, 1, 150, 150, "-2 days");
            AukceData.Aukce(web, "Končící slovník", 200, konec: "+1 hours");
            AukceData.Aukce(web, "Mapa od koruny", 1);
            var n = web.Navstevnik();

            string ukoncene = n.Get("/Aukce/UkonceneAukce"), koncici = n.Get("/Aukce/KonciciAukce"), odKoruny = n.Get("/Aukce/OdKorunyAukce");
            // The ended auction shows its final bid of 150, not its starting price of 100.
            Radek(ukoncene, "Skončený atlas", "150 Kč");
            Assert.DoesNotContain("Končící slovník", ukoncene);
            Radek(koncici, "Končící slovník", "200 Kč");
            Assert.DoesNotContain("Mapa od koruny", koncici);
            Radek(odKoruny, "Mapa od koruny", "1 Kč");
            Assert.DoesNotContain("Končící slovník", odKoruny);
        }

        [Fact]
        public void DetailAukceUkazePrihozyDoruceniProdejceAFormulare()
        {
            long id = AukceData.Aukce(web, "Encyklopedie", 300, "900");
            web.Sql("INSERT INTO fotky_aukce (cesta_miniatura,cesta_full,datum_uploadu,id_aukce,ikonka) VALUES ('~/Content/fotky/enc_m.jpg','~/Content/fotky/enc.jpg','2024-01-01 00:00:00',@p0,'A')", id);
            var n = web.Navstevnik();
            string stranka = n.Get("/Aukce/ZobrazAukci/" + id);
            Assert.Contains("<img src=\"/Content/fotky/enc_m.jpg\"", stranka);
            // With no bids, the suggested minimum is 305: starting price 300 plus a step of 5.
            Assert.Contains("name=\"minPrihoz\" value=\"305\"", stranka);
            // Buy-now at 900 is offered only while nobody has bid; after the bid below the field
            // is gone.
            Assert.Contains("name=\"CenaKupTed\" value=\"900\"", stranka);
            Assert.Contains("Česká pošta – 120 Kč", stranka);
            // Delivery time 2, seeded by AukceData.Aukce, is shown as "Do 3 dnů", and shipping
            // kind 2 as Česká pošta at 120 Kč.
            Assert.Contains("Doba dodání: Do 3 dnů", stranka);
            Assert.Contains("href=\"/Ucet/UzivatelskaKarta/1\">admin</a>", stranka);
            Assert.Contains("href=\"/AukceSledovani/UlozDoSledovanychAukci/" + id + "\">Sledovat aukci", stranka);

            AukceData.Prihoz(web, id, 1, 320, 320);
            stranka = n.Get("/Aukce/ZobrazAukci/" + id);
            Assert.Matches("admin</td>\\s*<td>320 Kč</td>", stranka);
            Assert.DoesNotContain("name=\"CenaKupTed\"", stranka);
        }

        [Fact]
        public void PrihozySMaximemAutomatickyOdpovidajiANizsiPrihozCenuNemeni()
        {
            long id = AukceData.Aukce(web, "Herbář", 100);
            var adam = Uzivatel("au_adam", out _);
            var bara = Uzivatel("au_bara", out _);

            // adam's maximum 200 opens at 100+5 = 105. bara's maximum 300 then leads at adam's
            // 200+5 = 205.
            Assert.Contains("Aktuální cena:</td><td><strong>105 Kč", Prihod(adam, id, "200"));
            Assert.Contains("Aktuální cena:</td><td><strong>205 Kč", Prihod(bara, id, "300"));
            // adam's maximum 250 is answered automatically for bara at 250+5 = 255, listed above
            // adam's 250.
            string stranka = Prihod(adam, id, "250");
            Assert.Contains("Aktuální cena:</td><td><strong>255 Kč", stranka);
            Assert.Matches("au_bara</td>\\s*<td>255 Kč</td>[\\s\\S]*au_adam</td>\\s*<td>250 Kč</td>", stranka);

            // 258 is below 255+5, so the page returns with the price unchanged and no confirmation
            // follows.
            stranka = adam.Post("/Aukce/ZobrazAukci/" + id, "minPrihoz", "258");
            Assert.Contains("Aktuální cena:</td><td><strong>255 Kč", stranka);
            Assert.Contains("Špatně zadaná hodnota!", adam.Post("/Aukce/ZobrazAukci/" + id, "minPrihoz", ""));
            // Three rows: adam 105, bara's row (now 255), adam 250. bara's automatic answer raised
            // her existing row instead of adding a new one.
            Assert.Equal("3", web.Sql("SELECT count(*) FROM prihozy_aukce WHERE id_aukce=@p0", id));
        }

        [Fact]
        public void KupTedUkonciAukci()
        {
            long id = AukceData.Aukce(web, "Globus", 500, "2000");
            var kupec = Uzivatel("au_kupec", out _);
            // Posting the buy-now price shows a confirmation page with that price; PrihozKupTedka
            // then confirms it.
            Assert.Contains("Cena: <strong>2000 Kč", kupec.Post("/Aukce/ZobrazAukci/" + id, "CenaKupTed", "2000"));
            string stranka = kupec.Post("/Aukce/PrihozKupTedka");
            Assert.Contains("Konec aukce:</td><td>Aukce Ukončena", stranka);
            // The bid is labelled "(kup teď)", the auction is marked ended and the bid form
            // disappears.
            Assert.Matches("au_kupec</td>\\s*<td>2000 Kč \\(kup teď\\)", stranka);
            Assert.DoesNotContain("name=\"minPrihoz\"", stranka);
        }

        [Fact]
        public void ProdejceZrusiPrihozSPozdejsimiAPakVsechny()
        {
            var prodejce = Uzivatel("au_prodejce", out long idProdejce);
            var cizi = Uzivatel("au_cizi", out long idCizi);
            long id = AukceData.Aukce(web, "Atlas hub", 100, prodejce: idProdejce);
            // Bids one hour apart fix their order in time, which decides which bids count as
            // later.
            AukceData.Prihoz(web, id, idCizi, 105, 105, "-3 hours");
            AukceData.Prihoz(web, id, idCizi, 110, 110, "-2 hours");
            AukceData.Prihoz(web, id, idCizi, 115, 115, "-1 hours");
            string idProstredniho = web.Sql("SELECT id_prihozu FROM prihozy_aukce WHERE id_aukce=@p0 AND cena_po_prihozu=110", id);

            Assert.DoesNotContain("Zrušit příhoz", cizi.Get("/Aukce/ZobrazAukci/" + id));
            // A user who is not the seller gets neither the cancel link nor the cancel form.
            Assert.DoesNotContain("Zrušení příhozu", cizi.Get("/Aukce/ZrusitPrihoz/" + idProstredniho));
            Assert.Contains("name=\"idPrihozuZrusit\" value=\"" + idProstredniho + "\"", prodejce.Get("/Aukce/ZrusitPrihoz/" + idProstredniho));
            // Cancelling the 110 bid also removes the later 115 bid, leaving 105 as the current
            // price.
            string stranka = prodejce.Post("/Aukce/ZrusitPrihoz/" + idProstredniho, "idPrihozuZrusit", idProstredniho);
            Assert.Contains("Aktuální cena:</td><td><strong>105 Kč", stranka);
            Assert.Contains("href=\"/Aukce/ZrusitVseckyPrihozy/" + id + "\"", stranka);

            Assert.Contains("Opravdu chcete zrušit všechny příhozy na aukci č. " + id, prodejce.Get("/Aukce/ZrusitVseckyPrihozy/" + id));
            // After all bids are cancelled, the auction reports that nobody has bid yet.
            Assert.Contains("Na aukci zatím nikdo nepřihodil.", prodejce.Post("/Aukce/ZrusitVseckyPrihozy/" + id));
        }

        [Fact]
        public void MeNakupyRozdeliAukcePodleStavu()
        {
            var vitez = Uzivatel("au_vitez", out long idVitez);
            var porazeny = Uzivatel("au_porazeny", out long idPorazeny);
            long bezi = AukceData.Aukce(web, "Kuchařka", 100);
            long skoncila = AukceData.Aukce(web, "Zpěvník", 100, konec: "-1 days");
            AukceData.Prihoz(web, bezi, idPorazeny, 105, 105);
            // porazeny bid on both auctions. On the ended one vitez outbid him at 110 with a
            // maximum of 130, so vitez won.
            AukceData.Prihoz(web, skoncila, idPorazeny, 105, 105, "-3 days");
            AukceData.Prihoz(web, skoncila, idVitez, 110, 130, "-2 days");

            // The default page offers the Nevyhrano choice among the radio options.
            Assert.Contains("name=\"MeNakupyRadio\" value=\"Nevyhrano\"", porazeny.Get("/Aukce/MeNakupy"));
            string prihazuji = porazeny.Post("/Aukce/MeNakupy", "MeNakupyRadio", "Prihazuji");
            Radek(prihazuji, "Kuchařka", "105 Kč");
            Assert.DoesNotContain("Zpěvník", prihazuji);
            // The lost auction is listed with its final price of 110.
            Radek(porazeny.Post("/Aukce/MeNakupy", "MeNakupyRadio", "Nevyhrano"), "Zpěvník", "110 Kč");
            Assert.Contains("Žádné aukce.", porazeny.Post("/Aukce/MeNakupy", "MeNakupyRadio", "Zakoupeno"));
            Radek(vitez.Post("/Aukce/MeNakupy", "MeNakupyRadio", "Zakoupeno"), "Zpěvník", "110 Kč");
        }
    }

    /// <summary>
    /// Pravidla přihazování v kódu AukceController (krok příhozu, automatická odpověď, kup teď)
    /// nad databází testovaného webu, se session v paměti.
    /// </summary>
    [Collection("Web")]
    public class AukcePravidlaTests
    {
        /// <summary>
        /// Dictionary-backed session. A missing key reads as null, and Contents returns the same
        /// object, so both access paths see one store.
        /// </summary>
        class Relace : HttpSessionStateBase
        {
            readonly Dictionary<string, object> hodnoty = new Dictionary<string, object>();
            public override object this[string name] { get => hodnoty.TryGetValue(name, out var h) ? h : null; set => hodnoty[name] = value; }
            public override void Remove(string name) => hodnoty.Remove(name);
            public override HttpSessionStateBase Contents => this;
        }

        class Kontext : HttpContextBase
        {
            readonly Relace relace;
            public Kontext(Relace relace) { this.relace = relace; }
            public override HttpSessionStateBase Session => relace;
        }

        readonly WebFixture web;
        /// <summary>
        /// Static, so the two users are created once for the whole run; xUnit builds a new instance
        /// for every test.
        /// </summary>
        static long adam, bara;

        public AukcePravidlaTests(WebFixture web)
        {
            this.web = web;
            // Kontroler volaný přímo pracuje nad databází testovaného webu.
            AppDomain.CurrentDomain.SetData("DataDirectory", web.Web + "/App_Data");
            // Skips creation after the first test. Inserting the same nicks again would make the
            // lookup by nick ambiguous.
            if (adam != 0) return;
            adam = long.Parse(AukceData.Uzivatel(web, "pr_adam"));
            bara = long.Parse(AukceData.Uzivatel(web, "pr_bara"));
        }

        static AukceController Kontroler(Relace relace, long uzivatel, int role = 5)
        {
            // Each call builds a fresh controller over the given session. It stores idUziv and
            // idRole there and uses an empty value provider, so only the explicit form argument
            // supplies input.
            var c = new AukceController();
            c.ControllerContext = new ControllerContext(new Kontext(relace), new RouteData(), c);
            c.ValueProvider = new FormCollection().ToValueProvider();
            relace["idUziv"] = uzivatel;
            relace["idRole"] = role;
            return c;
        }

        /// <summary>Odešle maximum příhozu a potvrdí ho; vrací, zda šel příhoz na potvrzení.</summary>
        static bool Prihod(long uzivatel, long aukce, long max)
        {
            var relace = new Relace();
            var vysledek = Kontroler(relace, uzivatel).ZobrazAukci((int)aukce, new FormCollection { { "minPrihoz", max.ToString() } });
            // An accepted maximum answers with a redirect; any other result means the bid was
            // refused.
            if (!(vysledek is RedirectToRouteResult)) return false;
            // A new controller with the same session confirms the maximum kept in relace between
            // the two calls.
            Kontroler(relace, uzivatel).PrihozAukce(new FormCollection());
            return true;
        }

        string Prihozy(long aukce) =>
            web.Sql("SELECT group_concat(id_uzivatele || ':' || cena_po_prihozu, ' ') FROM (SELECT * FROM prihozy_aukce WHERE id_aukce=@p0 ORDER BY id_prihozu)", aukce);

        [Fact]
        public void PrihozMusiPrekrocitCenuOKrokAMaximumNaOdpovi()
        {
            long id = AukceData.Aukce(web, "Pravidla krok", 100);
            // 104 is below 100+5 and is refused; 200 opens at 105.
            Assert.False(Prihod(adam, id, 104));
            Assert.True(Prihod(adam, id, 200));
            Assert.Equal(adam + ":105", Prihozy(id));

            // Nižší maximum přebije automatická odpověď o krok, těsně nižší maximum až do výše vedoucího maxima.
            Assert.True(Prihod(bara, id, 150));
            // bara's 150 is under adam's maximum 200, so adam's row rises to 150+5 = 155.
            Assert.Equal(adam + ":155 " + bara + ":150", Prihozy(id));
            Assert.True(Prihod(bara, id, 198));
            // bara's 198 would need 203, so adam's row is capped at his maximum of 200.
            Assert.Equal(adam + ":200 " + bara + ":150 " + bara + ":198", Prihozy(id));
            // 204 is below 200+5 and is refused.
            Assert.False(Prihod(bara, id, 204));

            // Vyšší maximum vede o krok nad předchozím maximem, i když stejné maximum má příhoz na jiné aukci.
            long jina = AukceData.Aukce(web, "Pravidla jina", 100);
            AukceData.Prihoz(web, jina, adam, 300, 300);
            // bara's 300 beats adam's 200 and leads at 205. adam's 260 is then answered at 265.
            // adam's 300 on the other auction does not count here.
            Assert.True(Prihod(bara, id, 300));
            Assert.True(Prihod(adam, id, 260));
            Assert.Equal(bara + ":265", web.Sql("SELECT id_uzivatele || ':' || max(cena_po_prihozu) FROM prihozy_aukce WHERE id_aukce=@p0", id));
        }

        [Fact]
        public void KupTedUkonciAukciJenKdyzMaCenuKupTed()
        {
            long bez = AukceData.Aukce(web, "Pravidla bez kup ted", 100);
            // Without a buy-now price the request stays on the page as a view instead of
            // redirecting.
            Assert.IsType<ViewResult>(Kontroler(new Relace(), adam).ZobrazAukci((int)bez, new FormCollection { { "CenaKupTed", "100" } }));

            long id = AukceData.Aukce(web, "Pravidla kup ted", 100, "700");
            var relace = new Relace();
            var presmerovani = (RedirectToRouteResult)Kontroler(relace, adam).ZobrazAukci((int)id, new FormCollection { { "CenaKupTed", "700" } });
            Assert.Equal("PrihozKupTedka", presmerovani.RouteValues["action"]);
            Kontroler(relace, adam).PrihozKupTedka(new FormCollection());
            Assert.Equal(adam + ":700", Prihozy(id));
            // "ano|1" means the bid is flagged as buy-now and the auction end was moved to now,
            // within one second.
            Assert.Equal("ano|1", web.Sql("SELECT je_cena_kup_ted, (SELECT datum_konec <= datetime('now','localtime','+1 seconds') FROM aukce WHERE id_aukce=@p0) FROM prihozy_aukce WHERE id_aukce=@p0", id));
        }
    }
}
