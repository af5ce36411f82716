/*
 * Applies the standard required check only in some screen states. IsValid uses the property names
 * given to the constructor to read the page and form values from the validated object. When the
 * page is "standby", "emergency" or "project" and the form is set and not "standbyWeek", it defers
 * to RequiredAttribute. Otherwise the value passes.
 */
using System.ComponentModel.DataAnnotations;
using System.Reflection;

namespace PWA.Shared;

public class RequiredIfAttribute : RequiredAttribute
{
    private string _currentPage { get; set; }
    private string _formId { get; set; }

    public RequiredIfAttribute(string currentPage, string formId)
    {
        _currentPage = currentPage;
        _formId = formId;
    }

    protected override ValidationResult IsValid(object value, ValidationContext context)
    {
        PropertyInfo pageProperty = context.ObjectType.GetProperty(_currentPage);
        PropertyInfo formProperty = context.ObjectType.GetProperty(_formId);
        // A missing property or a null page value skips the required check.
        if (pageProperty != null && formProperty != null)
        {
            var pagePropVal = pageProperty.GetValue(context.ObjectInstance, null);
            var formPropVal = formProperty.GetValue(context.ObjectInstance, null);

            if (pagePropVal != null)
            {
                string currentPage = pagePropVal.ToString();
                // A null form value stays null, which isValidFormForValidation rejects.
                string formName = (formPropVal == null) ? null : formPropVal.ToString();

                if (isValidPageForValidation(currentPage) && isValidFormForValidation(formName))
                {
                    // RequiredAttribute treats null, and by default empty or whitespace strings,
                    // as missing.
                    return base.IsValid(value, context);
                }
            }
        }

        return ValidationResult.Success;
    }

    private bool isValidPageForValidation(string currnetPage)
    {
        if (!string.IsNullOrEmpty(currnetPage))
        {
            if (currnetPage.Equals("standby") || currnetPage.Equals("emergency") 
                    || currnetPage.Equals("project"))
            {
                return true;
            }
        }

        return false;
    }

    private bool isValidFormForValidation(string formName)
    {
        if (string.IsNullOrEmpty(formName))
        {
            return false;
        }
        // Only a non-empty name reaches this point, so every form except "standbyWeek" enables
        // validation. The comparison is case-sensitive.
        if (!string.IsNullOrEmpty(formName) && formName != "standbyWeek")
        {
            return true;
        }

        return false;
    }
}
