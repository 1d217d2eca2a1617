/*
 * Extension method that copies each rule violation into MVC model state, keyed by property name,
 * so forms can show the errors.
 */
using System.Web.Mvc;
using System.Collections.Generic;
using AukcniSystem.Models;

namespace AukcniSystem.Helper
{
    public static class ControllerHelpers
    {
        public static void AddRuleViolations(this ModelStateDictionary modelState, IEnumerable<RuleViolation> errors)
        {
            foreach (RuleViolation issue in errors)
            {
                modelState.AddModelError(issue.PropertyName, issue.ErrorMessage);
            }
        }
    }
}
