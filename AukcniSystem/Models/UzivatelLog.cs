using System.Collections.Generic;
using System.Linq;
using System.Data.Linq;

namespace AukcniSystem.Models
{
    /// <summary>
    /// pro kontrolu logovacich udaju
    /// </summary>
    public class UzivatelLog
    {
        /// <summary>
        /// systemove jmeno - nick
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// heslo zadane uzivatelem
        /// </summary>
        public string Heslo { get; set; }


        /// <summary>
        /// jestli jsou dane validace splneny it's bool
        /// </summary>
        public bool IsValid
        {
            // Each call runs all the checks again; the object is valid only when no rule fails.
            get { return (GetRuleViolations().Count() == 0); }
        }

        /// <summary>
        /// pokud heslo neni zadano, vraci se false
        /// </summary>
        public bool JeZadanoHeslo(string pass)
        {
            // Only an empty string counts as no password; null and whitespace return true.
            if (pass == "")
                return false;
            else
                return true;
        }

        /// <summary>
        /// pokud nenajde chybu, vrati se prazdny vycet, pokud nalezne chybu, predava se string pro metodu ModelStateDictionary.AddModelError  - dvakrat string
        /// </summary>
        public IEnumerable<RuleViolation> GetRuleViolations()
        {
            //test kolonky jmeno nick
            if (string.IsNullOrEmpty(this.UserName))
                yield return new RuleViolation("Kolonka nick je povinná!", "UserName");
            //test kolonky heslo
            if (string.IsNullOrEmpty(this.Heslo))
                yield return new RuleViolation("Kolonka heslo je povinná!", "Heslo");

            // Both checks run independently, so empty nick and empty password each return their
            // own violation.
            yield break;
        }

        /// <summary>
        /// pri nedodrzeni pravidel vyhodi vyjimku
        /// </summary>
        public void OnValidate(ChangeAction action)
        {
            // Stops the save by throwing when any rule fails, for example when the nick is empty.
            if (!IsValid)
                throw new System.ApplicationException("Uložení se nepodařilo kvůli nedodržení business pravidel");
        }
    }
}
