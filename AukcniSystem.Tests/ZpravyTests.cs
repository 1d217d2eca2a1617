/*
 * Tests internal messages between users registered for each test on the shared running web. Posli
 * picks the recipient's option id from the new-message form before posting. IdZpravy reads a
 * message id from a list page by its exact subject. Tests cover sending, read flags per recipient,
 * replies, deletion for each side, and refusal of access by outsiders.
 */
using System.Text.RegularExpressions;
using Xunit;

namespace AukcniSystem.Tests
{
    [Collection("Web")]
    public class ZpravyTests
    {
        readonly WebFixture web;
        public ZpravyTests(WebFixture web) { this.web = web; }

        /// <summary>Odešle zprávu příjemci vybranému podle nicku ze seznamu příjemců; vrací stránku po odeslání.</summary>
        static string Posli(Navstevnik od, string komu, string predmet, string telo = "Text zprávy")
        {
            // The nick goes into the pattern unescaped, and an empty id is posted when no option
            // matches.
            string idKomu = Regex.Match(od.Get("/InterniZpravy/VytvorZpravu"), "<option value=\"(\\d+)\">" + komu + "</option>").Groups[1].Value;
            return od.Post("/InterniZpravy/VytvorZpravu", "combobox", idKomu, "predmet", predmet, "telo_interky", telo);
        }

        /// <summary>Id zprávy podle odkazu na její detail v seznamu zpráv.</summary>
        static string IdZpravy(string seznam, string predmet)
        {
            // The subject must match the link text exactly, up to the closing tag.
            return Regex.Match(seznam, "/InterniZpravy/DetailZpravy/(\\d+)\">" + predmet + "<").Groups[1].Value;
        }

        [Fact]
        public void OdeslaniZpravyAPrazdnyPredmetOdmitnut()
        {
            var a = web.Prihlaseny("izOdesilatel1");
            // This user is registered only so it appears in the recipient list.
            web.Prihlaseny("izPrijemce1");
            Assert.Contains("Zpráva byla uspěšně odeslaná!", Posli(a, "izPrijemce1", "Dotaz"));
            // An empty subject is refused and the field's message is shown.
            string chyba = Posli(a, "izPrijemce1", "");
            Assert.Contains("Zpráva nebyla odeslána!", chyba);
            Assert.Contains("Kolonka předmět je povinná!", chyba);
        }

        [Fact]
        public void PrecteniZpravyJiOznaciAPriznakNovychZpravZmizi()
        {
            var a = web.Prihlaseny("izOdesilatel2");
            var b = web.Prihlaseny("izPrijemce2");
            Posli(a, "izPrijemce2", "První");
            Posli(a, "izPrijemce2", "Druhá");
            Assert.Contains("Máte nové zprávy!", b.Get("/"));
            string dorucene = b.Get("/InterniZpravy/DoruceneZpravy");
            Assert.Contains("První", dorucene);

            // zpráva s dalším příjemcem (správce): přečtení označí jen řádek čtenáře
            web.Sql("INSERT INTO prijemce_interni_zpravy VALUES (@p0, 1, 'NE')", IdZpravy(dorucene, "První"));
            // After reading the first message the header flag must remain, because the second
            // message is still unread.
            Assert.Contains("Máte nové zprávy!", b.Get("/InterniZpravy/DetailZpravy/" + IdZpravy(dorucene, "První")));
            // Reading by the first recipient must leave user 1's row at NE.
            Assert.Equal("NE", web.Sql("SELECT precteno FROM prijemce_interni_zpravy WHERE id_interni_zpravy=@p0 AND id_prijemnce_uzivatel=1", IdZpravy(dorucene, "První")));
            string odeslane = a.Get("/InterniZpravy/OdeslaneZpravy");
            // The sender's list shows, per message, whether it was read.
            Assert.Matches("První</a></td>\\s*<td>přečteno", odeslane);
            Assert.Matches("Druhá</a></td>\\s*<td>nepřečteno", odeslane);
            // po přečtení poslední nové zprávy příznak v hlavičce hned zmizí
            Assert.DoesNotContain("Máte nové zprávy!", b.Get("/InterniZpravy/DetailZpravy/" + IdZpravy(dorucene, "Druhá")));
        }

        [Fact]
        public void OdpovedDorazIOdesilateli()
        {
            var a = web.Prihlaseny("izOdesilatel3");
            var b = web.Prihlaseny("izPrijemce3");
            Posli(a, "izPrijemce3", "Otázka");
            string id = IdZpravy(b.Get("/InterniZpravy/DoruceneZpravy"), "Otázka");

            // An empty reply body is refused with the field's message.
            Assert.Contains("Kolonka tělo zprávy je povinná!", b.Post("/InterniZpravy/OdpovedetNaZpravu/" + id, "telo_interky", ""));
            Assert.Contains("Zpráva byla uspěšně odeslaná!", b.Post("/InterniZpravy/OdpovedetNaZpravu/" + id, "telo_interky", "Odpověď B"));
            // The reply is looked up in the original sender's inbox under the original subject.
            string odpoved = a.Get("/InterniZpravy/DetailZpravy/" + IdZpravy(a.Get("/InterniZpravy/DoruceneZpravy"), "Otázka"));
            Assert.Contains("Od: <strong>izPrijemce3</strong>", odpoved);
            Assert.Contains("Odpověď B", odpoved);
        }

        [Fact]
        public void ZpravaSmazanaObemaZmizi()
        {
            var a = web.Prihlaseny("izOdesilatel4");
            var b = web.Prihlaseny("izPrijemce4");
            Posli(a, "izPrijemce4", "Ke smazání");
            string id = IdZpravy(b.Get("/InterniZpravy/DoruceneZpravy"), "Ke smazání");

            // Deleting by the sender hides the message only from the sender; the recipient keeps
            // it until deleting it too.
            a.Post("/InterniZpravy/SmazatZpravu/" + id);
            Assert.DoesNotContain("Ke smazání", a.Get("/InterniZpravy/OdeslaneZpravy"));
            Assert.Contains("Ke smazání", b.Get("/InterniZpravy/DoruceneZpravy"));
            b.Post("/InterniZpravy/SmazatZpravu/" + id);
            Assert.DoesNotContain("Ke smazání", b.Get("/InterniZpravy/DoruceneZpravy"));
        }

        [Fact]
        public void CiziZpravuNelzeCistOdpovedetAniSmazat()
        {
            var a = web.Prihlaseny("izOdesilatel5");
            var b = web.Prihlaseny("izPrijemce5");
            var c = web.Prihlaseny("izCizi5");
            Posli(a, "izPrijemce5", "Soukromé");
            string id = IdZpravy(b.Get("/InterniZpravy/DoruceneZpravy"), "Soukromé");

            // An outsider gets the no-access message and never the body.
            string detail = c.Get("/InterniZpravy/DetailZpravy/" + id);
            Assert.Contains("Zpráva neexistuje nebo k ní nemáte přístup.", detail);
            Assert.DoesNotContain("Text zprávy", detail);
            Assert.Contains("Nelze odpovědět na zprávu!", c.Post("/InterniZpravy/OdpovedetNaZpravu/" + id, "telo_interky", "Cizí"));
            // The outsider's delete must leave the message in the recipient's inbox.
            c.Post("/InterniZpravy/SmazatZpravu/" + id);
            Assert.Contains("Soukromé", b.Get("/InterniZpravy/DoruceneZpravy"));
            // cizí čtení zprávu neoznačí jako přečtenou
            Assert.Matches("Soukromé</a></td>\\s*<td>nepřečteno", a.Get("/InterniZpravy/OdeslaneZpravy"));
        }
    }
}
