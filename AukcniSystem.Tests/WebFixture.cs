/*
 * Starts the web with the start script in a fresh temporary copy of the project and shuts it down
 * at the end. The xUnit collection "Web" shares one instance among the test classes, so they talk
 * to a single server and database. Navstevnik wraps an HttpClient with its own cookies, so each
 * visitor keeps a separate session. Sql reads and writes the site's SQLite file directly, letting
 * tests prepare data or check results without the pages.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using Mono.Data.Sqlite;
using Xunit;

namespace AukcniSystem.Tests
{
    /// <summary>
    /// Spustí web tak, jako README (start.sh), nad kopií webového kořene s čerstvou databází ze schématu.
    /// </summary>
    public class WebFixture : IDisposable
    {
        /// <summary>
        /// Goes four levels up from the test output folder to the folder that holds the project and
        /// the start script.
        /// </summary>
        public static readonly string Koren = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../.."));
        /// <summary>
        /// A new GUID per fixture keeps parallel or leftover runs from sharing a folder.
        /// </summary>
        public readonly string Web = Path.Combine(Path.GetTempPath(), "aukce-test-" + Guid.NewGuid().ToString("N"));
        public readonly string Adresa;
        readonly string run;

        public WebFixture()
        {
            // Picks an even port from 18000 to 19998; for example, Next returning 7 gives 18014.
            int port = 18000 + new Random().Next(1000) * 2;
            Adresa = "http://127.0.0.1:" + port;
            run = Web + "-run";
            // The copy is made while the run folder does not exist yet. Removing obj, the database
            // file and the photo folder makes the site start without old data.
            Spust("cp", "-r " + Path.Combine(Koren, "AukcniSystem") + " " + Web);
            Spust("rm", "-rf " + Web + "/obj " + Web + "/App_Data/AukcniSystem.sdf " + Web + "/Content/fotky");
            // Spust waits for the script to exit, so the tests assume the site answers once it has
            // finished.
            Spust("bash", Path.Combine(Koren, "start.sh"), new Dictionary<string, string> { { "AUKCE_PORT", port.ToString() }, { "AUKCE_WEB", Web }, { "AUKCE_RUN", run } });
        }

        /// <summary>
        /// UseShellExecute must be false for EnvironmentVariables to apply. The exit code is
        /// ignored, so a failing command goes unnoticed here.
        /// </summary>
        static void Spust(string program, string argumenty, Dictionary<string, string> prostredi = null)
        {
            var info = new ProcessStartInfo(program, argumenty) { UseShellExecute = false };
            if (prostredi != null)
                foreach (var p in prostredi) info.EnvironmentVariables[p.Key] = p.Value;
            using (var proces = Process.Start(info))
                proces.WaitForExit();
        }

        /// <summary>SQL nad databází testovaného webu, hodnoty jako parametry @p0, @p1, ...; vrací řádky jako sqlite3 (sloupce oddělené |).</summary>
        public string Sql(string prikazy, params object[] hodnoty)
        {
            // Each call opens its own connection to the database file of the copied site.
            using (var spojeni = new SqliteConnection("Data Source=" + Web + "/App_Data/AukcniSystem.sdf"))
            using (var prikaz = new SqliteCommand(prikazy, spojeni))
            {
                for (int i = 0; i < hodnoty.Length; i++)
                    prikaz.Parameters.AddWithValue("@p" + i, hodnoty[i] ?? DBNull.Value);
                spojeni.Open();
                var radky = new List<string>();
                // The do/while walks every result set, so a batch such as an insert followed by a
                // select still returns the select's rows. Values are formatted with the invariant
                // culture.
                using (var ctenar = prikaz.ExecuteReader())
                    do
                        while (ctenar.Read())
                            radky.Add(string.Join("|", Enumerable.Range(0, ctenar.FieldCount).Select(i => Convert.ToString(ctenar.GetValue(i), CultureInfo.InvariantCulture))));
                    while (ctenar.NextResult());
                // Rows are joined with newlines, so two rows A and N give "A\nN", and no rows give
                // an empty string.
                return string.Join("\n", radky);
            }
        }

        /// <summary>Nový návštěvník: vlastní cookies (session), přesměrování se sledují.</summary>
        public Navstevnik Navstevnik() => new Navstevnik(Adresa);

        /// <summary>Pole a hodnoty registračního formuláře (heslo tajne1).</summary>
        public static string[] Registrace(string nick, string jmeno = "Jan", string prijmeni = "Novák", string mesto = "Brno") => new[] {
            "nick", nick, "jmeno", jmeno, "prijmeni", prijmeni, "titul", "Ing.", "mobil", "777123456", "icq", "", "jabber", "",
            "skype", "", "msn", "", "datum_narozeni", "1.5.1990", "mail", nick + "@example.cz", "heslo", "tajne1",
            "ulice", "Dlouhá", "cislo_domu", "12", "mesto", mesto, "psc", "60200" };

        /// <summary>Nový návštěvník zaregistrovaný přes web (heslo tajne1) a přihlášený.</summary>
        public Navstevnik Prihlaseny(string nick, string jmeno = "Jan", string prijmeni = "Novák", string mesto = "Brno")
        {
            // Neither registration nor login is checked here, so a duplicate nick fails only in
            // the test's later assertions.
            var n = Navstevnik();
            n.Post("/Registrace/RegistraceUzivatele", Registrace(nick, jmeno, prijmeni, mesto));
            n.Post("/Login/Prihlaseni", "UserName", nick, "Heslo", "tajne1");
            return n;
        }

        /// <summary>Návštěvník přihlášený jako správce z výchozích dat.</summary>
        public Navstevnik Admin()
        {
            var n = Navstevnik();
            n.Post("/Login/Prihlaseni", "UserName", "admin", "Heslo", "admin123");
            return n;
        }

        public void Dispose()
        {
            // Stops the server first and then deletes the copy and the run folder.
            Spust("bash", Path.Combine(Koren, "start.sh") + " stop", new Dictionary<string, string> { { "AUKCE_WEB", Web }, { "AUKCE_RUN", run } });
            Spust("rm", "-rf " + Web + " " + run);
        }
    }

    /// <summary>
    /// One visitor with its own HttpClient and cookie container, so its session never mixes with
    /// other visitors'.
    /// </summary>
    public class Navstevnik
    {
        readonly HttpClient klient;

        public Navstevnik(string adresa)
        {
            // The long timeout leaves room for a slow first request to the server.
            klient = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() }) { BaseAddress = new Uri(adresa), Timeout = TimeSpan.FromMinutes(2) };
        }

        public string Get(string url) => Precti(klient.GetAsync(url).Result);

        public string Post(string url, params string[] poleAHodnoty)
        {
            var pole = new List<KeyValuePair<string, string>>();
            // Arguments alternate name and value; an odd count throws when the last value is read.
            for (int i = 0; i < poleAHodnoty.Length; i += 2)
                pole.Add(new KeyValuePair<string, string>(poleAHodnoty[i], poleAHodnoty[i + 1]));
            return Precti(klient.PostAsync(url, new FormUrlEncodedContent(pole)).Result);
        }

        public HttpResponseMessage Odeslat(HttpRequestMessage pozadavek) => klient.SendAsync(pozadavek).Result;

        static string Precti(HttpResponseMessage odpoved)
        {
            // The body is HTML-decoded before anything else, so assertions can use plain
            // diacritics and dashes. A non-success status throws with the code, the request URI
            // and the body.
            string telo = WebUtility.HtmlDecode(odpoved.Content.ReadAsStringAsync().Result);
            if (!odpoved.IsSuccessStatusCode)
                throw new Exception((int)odpoved.StatusCode + " " + odpoved.RequestMessage.RequestUri + "\n" + telo);
            return telo;
        }
    }

    /// <summary>
    /// Binds the "Web" collection to one shared WebFixture, and xUnit runs the tests of one
    /// collection one after another.
    /// </summary>
    [CollectionDefinition("Web")]
    public class WebKolekce : ICollectionFixture<WebFixture> { }
}
