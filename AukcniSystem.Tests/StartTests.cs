/*
 * Checks, as an anonymous visitor, that the home page shows the site title and category links with
 * their names and that the contact page mentions the administrator.
 */
using Xunit;

namespace AukcniSystem.Tests
{
    [Collection("Web")]
    public class StartTests
    {
        readonly WebFixture web;
        public StartTests(WebFixture web) { this.web = web; }

        [Fact]
        public void UvodniStrankaUkazeKategorieAKontaktVedeni()
        {
            var navstevnik = web.Navstevnik();
            string uvod = navstevnik.Get("/");
            Assert.Contains("Online aukce - Aukcička", uvod);
            Assert.Contains("/Aukce/DejKategorie/2", uvod);
            Assert.Contains("Elektronika", uvod);

            string kontakt = navstevnik.Get("/Home/Kontakt");
            Assert.Contains("admin", kontakt);
        }
    }
}
