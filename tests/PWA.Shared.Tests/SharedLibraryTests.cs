/*
 * Each validation theory builds a DTO or the local model with chosen page, form and absence
 * values, runs it through validate, and compares the flattened error text with the expected
 * string. An empty expected string means the model passed. The remaining facts check exact strings
 * and do not validate: dated urls, a JSON round trip of a salary amount, an enum name, and
 * resource lookups.
 */
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Text.Json;
using Xunit;

namespace PWA.Shared.Tests;

/// <summary>
/// Tests of the validation attributes, navigation urls, salary amounts, EnumService and
/// ResourceHelper, with the branches each rule rests on; models are validated as the app's forms do.
/// </summary>
public class SharedLibraryTests
{
    /// <summary>
    /// A caller's own model for RequiredIf and RequiredIfVisible, which no DTO carries.
    /// </summary>
    private class CallerModel
    {
        /// <summary>
        /// These four properties carry no attributes of their own. The theories set them to control
        /// whether the attributes on Name and Comment report an error.
        /// </summary>
        public string? CurrentPage { get; set; }
        public string? FormId { get; set; }
        public bool IsAbsence { get; set; }
        public int AbsenceTimeRecordDetailId { get; set; }

        /// <summary>
        /// The condition properties are passed by name as strings, so renaming CurrentPage or
        /// FormId without updating these literals changes which cases fail.
        /// </summary>
        [RequiredIf("CurrentPage", "FormId", ErrorMessage = "Navn er påkrevd")]
        public string? Name { get; set; }

        [RequiredIfVisible(ErrorMessage = "Kommentar er påkrevd")]
        public string? Comment { get; set; }
    }

    /// <summary>
    /// Validates all properties and gives each error as "Member: message", joined by "; ".
    /// </summary>
    private static string validate(object model)
    {
        // validateAllProperties must be true or the Validator checks only [Required] members and
        // skips the conditional attributes. The bool result is ignored because an empty list
        // already joins to "". Two errors come out as "A: x; B: y".
        var results = new List<ValidationResult>();
        Validator.TryValidateObject(model, new ValidationContext(model), results, validateAllProperties: true);
        return string.Join("; ", results.Select(result => string.Join(",", result.MemberNames) + ": " + result.ErrorMessage));
    }

    /// <summary>
    /// The first case shows that whitespace counts as a missing name, like null. A standby page
    /// with form "standbyWeek" and the RecordTime page pass even without a name.
    /// </summary>
    [Theory]
    [InlineData("standby", null, " ", "CustomerName: Kunde navn er påkrevd")]
    [InlineData("emergency", "frmMontering", null, "CustomerName: Kunde navn er påkrevd")]
    [InlineData("standby", "standbyWeek", null, "")]
    [InlineData("RecordTime", null, null, "")]
    [InlineData("standby", null, "Kunde AS", "")]
    public void CustomerNameIsRequiredOnStandbyAndEmergencyPages(string page, string? form, string? customerName, string expected)
    {
        var model = new RecordTimeDTO { CurrentPage = page, FormId = form, CustomerName = customerName };

        Assert.Equal(expected, validate(model));
    }

    /// <summary>
    /// "OTHER" fails while "Other" with an id does not, so the type match ignores case. A nonzero
    /// detail id (12) marks an existing absence and lifts the rule, and "Sick" never needs a
    /// comment.
    /// </summary>
    [Theory]
    [InlineData("OTHER", 0, "TimeRecordDetailsComment: Vennligst besriv årsak")]
    [InlineData("Other", 12, "")]
    [InlineData("Sick", 0, "")]
    public void CommentIsRequiredForANewOtherAbsence(string absenceType, int detailId, string expected)
    {
        var model = new RecordTimeDTO
        {
            CurrentPage = "RecordTime", FormId = "AbsentForm", AbsenceType = absenceType,
            IsAbsence = true, AbsenceTimeRecordDetailId = detailId, TimeRecordDetailsComment = ""
        };

        Assert.Equal(expected, validate(model));
    }

    [Theory]
    [InlineData("popup", "frmMontering", "MountingOrder: Feltet er påkrevd")]
    [InlineData("popup", "frmOvernatting", "OvernightOrder: Feltet er påkrevd")]
    [InlineData("popup", "frmDirtSurcharge", "DirtSurchargeOrder: Feltet er påkrevd")]
    [InlineData("popup", "frmNoCantina", "NoCantinaOrder: Feltet er påkrevd")]
    [InlineData("popup", "frmUnknown", "")]
    [InlineData("project", "frmMontering", "")]
    public void PopupFormMakesItsOwnOrderRequired(string page, string form, string expected)
    {
        // Both DTOs must give identical results: each popup form id makes only its own order field
        // required. An unknown form id, or the same form on the project page, yields no error.
        Assert.Equal(expected, validate(new RecordTimeDTO { CurrentPage = page, FormId = form }));
        Assert.Equal(expected, validate(new RecordProjectTimeDTO { CurrentPage = page, FormId = form }));
    }

    [Theory]
    [InlineData("project", "frmProject", "Name: Navn er påkrevd")]
    [InlineData("standby", "standbyWeek", "")]
    [InlineData("emergency", "", "")]
    [InlineData("popup", "frmProject", "")]
    public void RequiredIfAppliesOnStandbyEmergencyAndProjectForms(string page, string form, string expected)
    {
        // Among these cases only project with frmProject reports the missing name. The standby,
        // emergency and popup cases pass with Name null.
        Assert.Equal(expected, validate(new CallerModel { CurrentPage = page, FormId = form }));
    }

    [Theory]
    [InlineData("AbsentForm", 0, "Comment: Kommentar er påkrevd")]
    [InlineData("AbsentForm", 7, "")]
    [InlineData("frmMontering", 0, "")]
    public void RequiredIfVisibleAppliesToANewAbsence(string form, int detailId, string expected)
    {
        // Only AbsentForm with detail id 0 fails. Id 7 or another form passes.
        var model = new CallerModel
        {
            CurrentPage = "RecordTime", FormId = form, IsAbsence = true, AbsenceTimeRecordDetailId = detailId
        };

        Assert.Equal(expected, validate(model));
    }

    [Fact]
    public void NavigationUrlsCarryRouteAndDate()
    {
        // The dates are UTC midnight, so each url ends in the plain yyyy-MM-dd of its date after a
        // lowercase route. Standby and emergency urls are checked only for the previous and next
        // days.
        var record = new RecordTimeDTO
        {
            DateActive = new DateTimeOffset(2026, 3, 5, 0, 0, 0, TimeSpan.Zero),
            DatePrevious = new DateTimeOffset(2026, 3, 4, 0, 0, 0, TimeSpan.Zero),
            DateNext = new DateTimeOffset(2026, 3, 6, 0, 0, 0, TimeSpan.Zero)
        };
        var project = new RecordProjectTimeDTO
        {
            DateActive = record.DateActive, DatePrevious = record.DatePrevious, DateNext = record.DateNext
        };

        Assert.Equal(
            new[] { "recordtime/2026-03-05", "recordtime/2026-03-04", "recordtime/2026-03-06",
                    "standby/2026-03-04", "standby/2026-03-06", "emergency/2026-03-04", "emergency/2026-03-06",
                    "project/2026-03-05", "project/2026-03-04", "project/2026-03-06" },
            new[] { record.UrlActive, record.UrlPrev, record.UrlNext,
                    record.UrlPrevStandby, record.UrlNextStandby, record.UrlPrevEmergency, record.UrlNextEmergency,
                    project.UrlActive, project.UrlPrev, project.UrlNext });
    }

    [Fact]
    public void SalaryAmountKeepsItsCentsThroughJson()
    {
        // The value has nine significant digits, and the test expects it back with its cents
        // intact. The trailing comma in the expected text means Amount is not the last property
        // serialized.
        var summary = JsonSerializer.Deserialize<SalarySummaryDTO.SalarySummaryListDTO>("{\"Amount\":1234567.89}")!;

        Assert.Contains("\"Amount\":1234567.89,", JsonSerializer.Serialize(summary));
    }

    [Fact]
    public void EnumNameIsTheDeclaredName()
    {
        Assert.Equal("Friday", EnumService.GetEnumName(DayOfWeek.Friday));
    }

    [Fact]
    public void EmailTemplateComesFromTheResourceOrSaysNotFound()
    {
        // A found key returns the raw template with {0} still unformatted. A missing key returns a
        // message naming the key rather than null.
        var helper = new ResourceHelper(new CultureInfo("nb-NO"));

        Assert.Equal("Du har {0} timeregistreringer som ikke er godkjent", helper.GetResourceString("UnapprovedRecordsSubject"));
        Assert.Equal("Resource 'NoSuchTemplate' not found.", helper.GetResourceString("NoSuchTemplate"));
    }
}
