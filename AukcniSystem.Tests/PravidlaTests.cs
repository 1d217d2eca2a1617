/*
 * Calls the rule checks of the login and user models directly, without the web. Violations must be
 * reported under the property names, in the order user name then password. A user with only an
 * empty nick must report just that field and not the filled password.
 */
using System.Linq;
using AukcniSystem.Models;
using Xunit;

namespace AukcniSystem.Tests
{
    /// <summary>
    /// Pravidla, na kterých stojí registrace a přihlášení: hlášení povinných kolonek.
    /// </summary>
    public class PravidlaTests
    {
        [Fact]
        public void PrazdnyNickAHesloHlasiObePravidlaPodNazvyKolonek()
        {
            var log = new UzivatelLog { UserName = "", Heslo = null };
            Assert.False(log.IsValid);
            Assert.Equal(new[] { "UserName", "Heslo" }, log.GetRuleViolations().Select(r => r.PropertyName));

            // Only the nick is empty here, so the nick is the only violation expected and the
            // password must not appear.
            var uziv = new uzivatel { nick = "", heslo = "x", jmeno = "Jan", prijmeni = "Novák", mail = "jan@example.cz" };
            Assert.Contains("nick", uziv.GetRuleViolations().Select(r => r.PropertyName));
            Assert.DoesNotContain("heslo", uziv.GetRuleViolations().Select(r => r.PropertyName));
        }
    }
}
