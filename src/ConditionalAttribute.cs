/*
 * Validates a property only in certain page and form states, picking the rule by the name passed
 * to the constructor. IsValid reads the sibling CurrentPage and FormId values from the object
 * being validated through reflection. It then sends the value to the CustomerName or the
 * TimeRecordDetailsComment check, and any other name passes. Each check fails only when its
 * conditions hold and the value is null, empty or whitespace, and it ties the error to the
 * validated member.
 */
using System.ComponentModel.DataAnnotations;
using System.Reflection;

namespace PWA.Shared;

public class ConditionalAttribute : ValidationAttribute
{
    /// <summary>
    /// The rule selector. IsValid compares it by exact, case-sensitive string equality.
    /// </summary>
    private string _currentPropertyName { get; set; }

    public ConditionalAttribute(string currentPropertyName)
    {
        _currentPropertyName = currentPropertyName;
    }

    protected override ValidationResult IsValid(object value, ValidationContext context)
    {
        if (string.IsNullOrEmpty(_currentPropertyName))
        {
            return ValidationResult.Success; // If this is null then thre is nothing to validate in this model propoerty.
        }

        // Both values come from the object being validated, not from the attribute, so the same
        // property validates differently per screen state. A missing property or a null value
        // gives null here.
        string currentPage = getPropertyValue("CurrentPage", context);
        string formName = getPropertyValue("FormId", context);

        if (_currentPropertyName.Equals("CustomerName"))
        {
            return validateCustomerName(value, context, currentPage, formName);
        }
        else if (_currentPropertyName.Equals("TimeRecordDetailsComment"))
        {
            return validateTimeRecordDetailsComment(value, context, currentPage, formName);
        }

        // Any other selector passes without checks, including "customerName" in different casing.
        return ValidationResult.Success;
    }

    /// <summary>
    /// Returns the named public property's value as a string. It returns null when the object's
    /// type has no such property or the value is null.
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

    private ValidationResult validateCustomerName(object value, ValidationContext context, string currentPage, string formName)
    {
        // Only the standby and emergency pages can require a customer name, and the page
        // comparison is case-sensitive.
        if (!string.IsNullOrEmpty(currentPage))
        {
            if (currentPage.Equals("standby") || currentPage.Equals("emergency"))
            {
                // The condition reduces to FormId not equal to "standbyWeek", so a null FormId
                // also requires the value. Example: page "standby", FormId null and value "  "
                // fails.
                if (string.IsNullOrEmpty(formName) 
                        || (!string.IsNullOrEmpty(formName) && formName != "standbyWeek"))
                {
                    // Trimming the text form rejects null, empty and whitespace-only values alike.
                    if (value == null || string.IsNullOrEmpty(value.ToString())
                            || (value.ToString().Trim().Length <= 0))
                    {
                        // FormatErrorMessage fills the attribute's ErrorMessage with the display
                        // name. The member name attaches the error to this field.
                        return new ValidationResult
                                 (FormatErrorMessage(context.DisplayName), new[] { context.MemberName });
                    }
                }
            }
        }
        return ValidationResult.Success;
    }

    private ValidationResult validateTimeRecordDetailsComment(object value, ValidationContext context, string currentPage, string formName)
    {
        // AbsenceType is read before the page check, but it only matters when the page is
        // "RecordTime".
        string absenceType = getPropertyValue("AbsenceType", context);

        // Page "RecordTime" and form "AbsentForm" must match case-sensitively, while the absence
        // type must equal "other" ignoring case.
        if (!string.IsNullOrEmpty(currentPage) && currentPage.Equals("RecordTime")
                 && !string.IsNullOrEmpty(formName) && formName.Equals("AbsentForm")
                 && !string.IsNullOrEmpty(absenceType) && absenceType.ToLower().Equals("other"))
        {
            var isAbsencePropInfo = context.ObjectType.GetProperty("IsAbsence");
            var absenceTimeRecordDetailIdInfo = context.ObjectType.GetProperty("AbsenceTimeRecordDetailId");

            // If either property is missing from the object's type, the comment is not required.
            if (isAbsencePropInfo != null && absenceTimeRecordDetailIdInfo != null)
            {
                var isAbsencePropValue = isAbsencePropInfo.GetValue(context.ObjectInstance);
                var absenceTimeRecordDetailIdValue = absenceTimeRecordDetailIdInfo.GetValue(context.ObjectInstance);

                // Convert treats null as false and 0. The comment is required only with IsAbsence
                // true and a zero detail id. Example: IsAbsence true with id 5 passes even with an
                // empty comment.
                if (Convert.ToBoolean(isAbsencePropValue) && Convert.ToInt32(absenceTimeRecordDetailIdValue) == 0)
                {
                    if (value == null || string.IsNullOrEmpty(value.ToString())
                            || (value.ToString().Trim().Length <= 0))
                    {
                        return new ValidationResult
                                 (FormatErrorMessage(context.DisplayName), new[] { context.MemberName });
                    }
                }
            }
        }

        return ValidationResult.Success;
    }
}
