/*
 * Requires a value on the absence form of the time-recording page, but only while the absence
 * detail id is zero. IsValid checks that CurrentPage is "RecordTime" and FormId is "AbsentForm",
 * then reads IsAbsence and AbsenceTimeRecordDetailId through reflection. It fails when IsAbsence
 * is true, the id is zero and an inner RequiredAttribute rejects the value.
 */
using System.ComponentModel.DataAnnotations;
using System.Reflection;

namespace PWA.Shared;

public class RequiredIfVisibleAttribute : ValidationAttribute
{
    /// <summary>
    /// One inner attribute is reused on every call. Its default rules reject null and empty or
    /// whitespace strings.
    /// </summary>
    private readonly RequiredAttribute _innerAttribute;

    public RequiredIfVisibleAttribute()
    {
        _innerAttribute = new RequiredAttribute();
    }

    protected override ValidationResult IsValid(object value, ValidationContext context)
    {
        if (isValidPageForValidation(context) && isValidFormForValidation(context))
        {
            PropertyInfo isAbsenceProperty = context.ObjectType.GetProperty("IsAbsence");
            PropertyInfo absenceTimeRecordDetailProperty = context.ObjectType.GetProperty("AbsenceTimeRecordDetailId");

            // If either property is missing from the object's type, the value is never required.
            if (isAbsenceProperty != null && absenceTimeRecordDetailProperty != null)
            {
                var absenceTimeRecordDetailValue = absenceTimeRecordDetailProperty.GetValue(context.ObjectInstance, null);
                var isAbsenceValue = isAbsenceProperty.GetValue(context.ObjectInstance, null);

                // Convert turns null into false and 0, so a null id counts as zero. Example:
                // IsAbsence true, id 0 and value "" fails, while id 7 passes.
                if (Convert.ToBoolean(isAbsenceValue) 
                        && Convert.ToInt32(absenceTimeRecordDetailValue) == 0 
                        && !_innerAttribute.IsValid(value))
                {
                    return new ValidationResult(
                        FormatErrorMessage(context.DisplayName),
                        new[] { context.MemberName }
                        );
                }
            }
        }

        return ValidationResult.Success;
    }



    /// <summary>
    /// Returns the property's value as text, or null when the property is missing or its value is
    /// null.
    /// </summary>
    private string getPropertyValue(string propertyName, ValidationContext context)
    {
        var propertyInfo = context.ObjectType.GetProperty(propertyName);
        if (propertyInfo != null)
        {
            var propertyValue = propertyInfo.GetValue(context.ObjectInstance);
            if (propertyValue != null)
            {
                return propertyValue.ToString();
            }
        }

        return null;
    }

    private bool isValidPageForValidation(ValidationContext context)
    {
        string currentPage = getPropertyValue("CurrentPage", context);

        // The comparison is case-sensitive, so "recordtime" does not match.
        if (!string.IsNullOrEmpty(currentPage) && currentPage.Equals("RecordTime")) 
        {
            return true;
        }

        return false;
    }

    private bool isValidFormForValidation(ValidationContext context)
    {
        string formId = getPropertyValue("FormId", context);

        if (!string.IsNullOrEmpty(formId) && formId == "AbsentForm")
        {
            return true;
        }

        return false;
    }
}
