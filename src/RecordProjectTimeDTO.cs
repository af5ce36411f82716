/*
 * Holds the state of the project time-recording page: the employee, the day being recorded, the
 * task list, the current task time entry, optional order fields and the navigation dates.
 * DynamicValidationAttribute reads CurrentPage and FormId through reflection. As a result, the
 * four order fields marked with it are required only when CurrentPage is "popup" and FormId names
 * the matching form. Each extra time is kept twice, as a TimeSpan and as an "00:00" string, and
 * both start at zero. The Url properties build page links from the active, previous and next
 * dates.
 */
using System.ComponentModel.DataAnnotations;

namespace PWA.Shared;

public class RecordProjectTimeDTO
{
    /// <summary>
    /// Tasks offered for selection, each carrying its project and customer names. The list is not
    /// initialized, so it stays null until assigned.
    /// </summary>
    public List<ProjectList> ProjectList { get; set; }
    public ProjectTaskTimeDTO? ProjectTaskTimeDTO { get; set; }

    //  Variables
    public int CurrentTimeRecordItemType { get; set; }
    public bool DayCompleted { get; set; }
    public int WeekNumber { get; set; }
    public int DayNumber { get; set; }

    // Employee Variables
    public int EmployeeId { get; set; }
    public DateTimeOffset EmployeeDateCreated { get; set; }
    public string? EmployeeNumber { get; set; }
    public string? EmployeeName { get; set; }
    public DateTimeOffset WorkTimeFrom { get; set; }
    public DateTimeOffset WorkTimeTo { get; set; }
    public bool IsMemberStandByTeam { get; set; }
    public bool IsStandby { get; set; }
    public bool IsProject { get; set; }

    // TimeRecord Variables
    public int TimeRecordId { get; set; }
    public DateTimeOffset DateCreated { get; set; }
    public DateTimeOffset DateUpdated { get; set; }
    public DateTimeOffset DateStart { get; set; }
    public DateTimeOffset DateCompleted { get; set; }
    public bool IsApproved { get; set; }
    public bool IsUserTimeApproved { get; set; }

    // TimeRecordDetail Variables
    public string? TimeRecordDetailsComment { get; set; }
    /// <summary>
    /// Nothing here keeps a TimeSpan and its string form in step; they only share a zero starting
    /// value.
    /// </summary>
    public TimeSpan TimeRecordDetailsTime { get; set; } = new TimeSpan(0, 0, 0);
    public string TimeRecordDetailsTimeString { get; set; } = "00:00";
    public string? TimeRecordDetailsValue { get; set; }

    public string? DateStartString { get; set; }
    public string? DateStartFirstCustomerString { get; set; }
    public string? DateEndLastCustomerString { get; set; }
    public string? DateCompletedString { get; set; }

    // Optional
    [DynamicValidation(ErrorMessage = "Feltet er påkrevd")]
    public string? NoCantinaOrder { get; set; }
    /// <summary>
    /// Required only when CurrentPage is "popup" and FormId is "frmMontering". NoCantinaOrder above
    /// works the same way with "frmNoCantina".
    /// </summary>
    [DynamicValidation(ErrorMessage = "Feltet er påkrevd")]
    public string? MountingOrder { get; set; }
    public TimeSpan MountingTime { get; set; } = new TimeSpan(0, 0, 0);
    public string MountingTimeString { get; set; } = "00:00";

    /// <summary>
    /// Required only in popup state with FormId "frmDirtSurcharge".
    /// </summary>
    [DynamicValidation(ErrorMessage = "Feltet er påkrevd")]
    public string? DirtSurchargeOrder { get; set; }
    public TimeSpan DirtSurchargeTime { get; set; } = new TimeSpan(0, 0, 0);
    public string DirtSurchargeTimeString { get; set; } = "00:00";

    public bool DisplayAbsenceView { get; set; }

    /// <summary>
    /// Required only in popup state with FormId "frmOvernatting".
    /// </summary>
    [DynamicValidation(ErrorMessage = "Feltet er påkrevd")]
    public string? OvernightOrder { get; set; }
    public TimeSpan OvernightTime { get; set; } = new TimeSpan(0, 0, 0);
    public string OvernightTimeString { get; set; } = "00:00";

    // Optional - Approved/Locked stuff
    public DateTimeOffset DateTimeNow { get; set; }
    public DateTimeOffset DateActive { get; set; }
    public DateTimeOffset DatePrevious { get; set; }
    public DateTimeOffset DateNext { get; set; }
    /// <summary>
    /// The validation attributes look these two values up by these exact names, so renaming either
    /// one makes the lookups return null and the checks pass silently.
    /// </summary>
    public string? CurrentPage { get; set; }
    public string? FormId { get; set; }

    // Optional - Approved/Locked stuff
    public bool IsCommitted { get; set; }
    public bool IsStandbyWeekSet { get; set; }
    public bool IsDateError { get; set; }
    public int UnapprovedRecordCount { get; set; } 
    /// <summary>
    /// Starts as an empty string rather than null.
    /// </summary>
    public string ApprovedLocked { get; set; } = "";
    public string? HostName { get; set; }
    public int ProjectId { get; set; }
    public int ProjectTaskId { get; set; }

    // Client and Server, times, Time Zone
    public DateTimeOffset ServerUTC { get; set; }
    public DateTime ServerLocalTime { get; set; }
    public DateTimeOffset ClientUTC { get; set; }
    public DateTime ClientLocalTime { get; set; }
    public DateTimeOffset TimeActive { get; set; }
    public TimeSpan TimeZone { get; set; }

    public string? CustomerName { get; set; }

    // Page Navigation urls
    public string UrlActive
    {
        // The yyyy-MM-dd pattern takes the date in the value's own offset without converting to
        // UTC, so the link shows the day as the value was set.
        get { return "project/" + DateActive.ToString("yyyy-MM-dd"); }
    }

    public string UrlPrev
    {
       // Same route built from DatePrevious. The link is only meaningful once the caller sets that
       // date.
       get { return "project/" + DatePrevious.ToString("yyyy-MM-dd"); }
    }

    public string UrlNext
    {
        // Same route built from DateNext, which the caller must also set.
        get { return "project/" + DateNext.ToString("yyyy-MM-dd"); }
    }
}

/// <summary>
/// One selectable task row, used in the ProjectList of both page models.
/// </summary>
public class ProjectList
{
    public int ProjectTaskId { get; set; }
    public string? TaskTitle  { get; set; }
    public string? ProjectName { get; set; }
    public string? CustomerName { get; set; }
}
