/*
 * Holds the names for a new main category and its subcategory, plus a subcategory id. It checks
 * that both names are filled in before the data is stored.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data.Linq;

namespace AukcniSystem.Models.KategorieAdmin
{
    public class VytvorHlPodKategorieModel
    {
        public string NazevHlKategorie { get; set; }
        public string NazevPodKategorie { get; set; }
        public long IdPodKategorie { get; set; }

        /// <summary>
        /// GetRuleViolations is run again on every read. The result is true only when neither name
        /// is null or empty.
        /// </summary>
        public bool IsValid
        {
            get { return (GetRuleViolations().Count() == 0); }
        }


        /// <summary>
        /// Yields one violation for each missing name, tagged with that property's name, so a call
        /// gives zero, one or two. IdPodKategorie is not checked.
        /// </summary>
        public IEnumerable<RuleViolation> GetRuleViolations()
        {
            if (String.IsNullOrEmpty(NazevHlKategorie))
                yield return new RuleViolation("Kolonka hlavní kategorie je povinná!", "NazevHlKategorie");

            if (String.IsNullOrEmpty(NazevPodKategorie))
                yield return new RuleViolation("Kolonka podkategorie je povinná!", "NazevPodKategorie");
        }

        /// <summary>
        /// Throws as soon as any rule fails, for example when NazevPodKategorie is empty.
        /// </summary>
        public void OnValidate(ChangeAction action)
        {
            if (!IsValid)
                throw new ApplicationException("Uložení se nepodařilo kvůli nedodržení business pravidel");
        }
    }
}
