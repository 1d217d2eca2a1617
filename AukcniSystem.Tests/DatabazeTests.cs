using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using AukcniSystem.Controllers;
using AukcniSystem.Models;
using AukcniSystem.Models.Login;
using AukcniSystem.Models.Registrace;
using Xunit;

namespace AukcniSystem.Tests
{
    /// <summary>
    /// Čerstvá databáze ze schema.sql (přes náhradu SQL Server Compact) a dotazy tak, jak je volá program.
    /// </summary>
    public class DatabazeTests
    {
        static DatabazeTests()
        {
            string slozka = Path.Combine(Path.GetTempPath(), "aukce-db-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(slozka);
            var info = new ProcessStartInfo("bash", "-c \"sqlite3 " + slozka + "/AukcniSystem.sdf < " + WebFixture.Koren + "/002_AukcniSystem/src/App_Data/schema.sql\"") { UseShellExecute = false };
            Process.Start(info).WaitForExit();
            AppDomain.CurrentDomain.SetData("DataDirectory", slozka);
        }

        [Fact]
        public void RegistrovanyUzivatelSeNajdePodleNickuAHesla()
        {
            var sifra = new SifrovaniHesla();
            var registrace = new RegistraceDotazy();
            var uziv = new uzivatel { nick = "novak", jmeno = "Jan", prijmeni = "Novák", mail = "jan@example.cz", heslo = sifra.SifrujHeslo("tajne1"), datum_narozeni = new DateTime(1990, 5, 1), datum_registrace = DateTime.Now, id_role = 5 };
            var adr = new adresa { ulice = "Dlouhá", cislo_domu = 5, mesto = "Brno", psc = 60200 };
            registrace.RegistrujUzivatele(uziv, adr);
            registrace.Save();
            registrace.AdresaUzivatel(adr.id_adresa, uziv.id_uzivatele);
            registrace.Save();

            var nalezeny = new LoginDotazy().DejPrihlasenehoUzivatele("novak", sifra.SifrujHeslo("tajne1")).ToList();
            Assert.Single(nalezeny);
            Assert.Equal("Brno", nalezeny[0].uziv_adresas.Single().adresa.mesto);
            Assert.Empty(new LoginDotazy().DejPrihlasenehoUzivatele("novak", sifra.SifrujHeslo("jine")).ToList());
        }
    }
}
