/*
 * Pairs a validation error message with the name of the property it concerns. Both values are set
 * only in the constructor.
 */
using System.Web;

namespace AukcniSystem.Models
{
    public class RuleViolation
    {
        public string ErrorMessage { get; private set; }
        public string PropertyName { get; private set; }

        public RuleViolation(string errorMessage, string propertyName)
        {
            ErrorMessage = errorMessage;
            PropertyName = propertyName;
        }
    }
}
