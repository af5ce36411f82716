/*
 * Requires certain order fields when the validated object is in popup state with a matching form.
 * IsValid reads CurrentPage and FormId from the object by reflection and looks FormId up in a
 * table that maps form names to the fields they require. It fails only when this property is
 * listed for that form and its value is null, empty or whitespace.
 */
using System.ComponentModel.DataAnnotations;
using System.Reflection;

namespace PWA.Shared;

public class DynamicValidationAttribute : ValidationAttribute
{
    /// <summary>
    /// These are the pages on which the check applies, matched exactly.
    /// </summary>
    private string[] _pageNamesToValidate = { "popup" };
    /// <summary>
    /// Each form name maps to the property names it makes required.
    /// </summary>
    private Dictionary<string, string[]> _formDictionaryToValidate = new Dictionary<string, string[]>
    {
        { "frmMontering", new[] { "MountingOrder" } },
        { "frmOvernatting", new[] { "OvernightOrder" } },
        { "frmDirtSurcharge", new[] { "DirtSurchargeOrder" } },
        { "frmNoCantina", new[] { "NoCantinaOrder" } }        
    };

    protected override ValidationResult IsValid(object value, ValidationContext context)
    {
        string currentPage = getPropertyValue("CurrentPage", context);
        string formName = getPropertyValue("FormId", context);

        // The check is skipped when either value is missing or empty.
        if (string.IsNullOrEmpty(currentPage) || string.IsNullOrEmpty(formName))
        {
            return ValidationResult.Success;
        }

        // An unknown form name passes.
        if (!_formDictionaryToValidate.TryGetValue(formName, out string[] columnNamesToValidate))
        {
            return ValidationResult.Success;
        }

        // Example: CurrentPage "popup" and FormId "frmMontering" make MountingOrder " " fail,
        // while an empty OvernightOrder still passes.
        if (_pageNamesToValidate.Contains(currentPage) && columnNamesToValidate.Contains(context.MemberName))
        {
            if (value == null || string.IsNullOrEmpty(value.ToString())
                    || (value.ToString().Trim().Length <= 0))
            {
                return new ValidationResult
                         (FormatErrorMessage(context.DisplayName), new[] { context.MemberName });
            }
        }

        return ValidationResult.Success;
    }

    private string getPropertyValue(string propertyName, ValidationContext context)
    {        
        PropertyInfo propertyInfo = context.ObjectType.GetProperty(propertyName);

        if (propertyInfo != null)
        {
            var propertyValue = propertyInfo.GetValue(context.ObjectInstance, null);
            if (propertyValue != null)
            {
                return propertyValue.ToString();
            }
        }

        return null;
    }
}
