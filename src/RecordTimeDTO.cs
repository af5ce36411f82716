/*
 * Holds the state of the daily time-recording pages, including links for the record, standby and
 * emergency views. It carries the employee, the day, flags for extras such as overnight, mounting
 * and absence, detail and absence fields, order fields and navigation dates. ConditionalAttribute
 * and DynamicValidationAttribute read CurrentPage, FormId, AbsenceType, IsAbsence and
 * AbsenceTimeRecordDetailId by name through reflection. As a result, CustomerName is required on
 * the standby and emergency pages outside the standbyWeek form, the comment for new "other"
 * absences, and order fields only in popup forms.
 */
using System.ComponentModel.DataAnnotations;


namespace PWA.Shared;

public class RecordTimeDTO
{
    /// <summary>
    /// Not initialized, so it stays null until the caller assigns a list.
    /// </summary>
    public List<ProjectList> ProjectList { get; set; }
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
    public DateTimeOffset DateStartFirstCustomer { get; set; }
    public DateTimeOffset DateEndLastCustomer { get; set; }
    public DateTimeOffset DateCompleted { get; set; }
    public bool IsStandbyWeek { get; set; }
    public bool IsNotCantina { get; set; }
    public bool IsNoLunch { get; set; }
    public bool IsOvernight { get; set; }
    public bool IsMounting { get; set; }
    public bool IsDirtSurcharge { get; set; }
    /// <summary>
    /// ConditionalAttribute reads IsAbsence; together with a zero AbsenceTimeRecordDetailId it can
    /// make the absence comment required.
    /// </summary>
    public bool IsAbsence { get; set; }
    public bool IsApproved { get; set; }
    public bool IsUserTimeApproved { get; set; }

    // TimeRecordDetail Variables
    [Conditional("CustomerName", ErrorMessage = "Kunde navn er påkrevd")]
    public string? CustomerName { get; set; }

    /// <summary>
    /// Required only when CurrentPage is "RecordTime", FormId is "AbsentForm", AbsenceType is
    /// "other" in any case, IsAbsence is true and AbsenceTimeRecordDetailId is 0. In that state a
    /// null, empty or whitespace comment fails.
    /// </summary>
    [Conditional("TimeRecordDetailsComment", ErrorMessage = "Vennligst besriv årsak")]
    public string? TimeRecordDetailsComment { get; set; }
    public TimeSpan TimeRecordDetailsTime { get; set; } = new TimeSpan(0, 0, 0);
    public string TimeRecordDetailsTimeString { get; set; } = "00:00";

    /// <summary>
    /// Compared with "other", ignoring case, to decide whether the absence comment is required.
    /// </summary>
    public string? AbsenceType { get; set; }
    public string? AbsenceTypeName { get; set; }
    public string? AbsenceValue { get; set; }
    public string? AbsenceComment { get; set; }
    /// <summary>
    /// Zero makes ConditionalAttribute enforce the comment; any other id lets an empty comment
    /// pass.
    /// </summary>
    public int AbsenceTimeRecordDetailId { get; set; }
    public string? TimeRecordDetailsValue { get; set; }

    public string? DateStartString { get; set; }
    public string? DateStartFirstCustomerString { get; set; }
    public string? DateEndLastCustomerString { get; set; }
    public string? DateCompletedString { get; set; }

    // Optional
    [DynamicValidation(ErrorMessage = "Feltet er påkrevd")]
    public string? NoCantinaOrder { get; set; }
    /// <summary>
    /// Order fields are required only with CurrentPage "popup" and the FormId mapped to them in
    /// DynamicValidationAttribute's table, for example "frmMontering" for MountingOrder.
    /// </summary>
    [DynamicValidation(ErrorMessage = "Feltet er påkrevd")]
    public string? MountingOrder { get; set; }
    public TimeSpan MountingTime { get; set; } = new TimeSpan(0, 0, 0);
    public string MountingTimeString { get; set; } = "00:00";

    [DynamicValidation(ErrorMessage = "Feltet er påkrevd")]
    public string? DirtSurchargeOrder { get; set; }
    public TimeSpan DirtSurchargeTime { get; set; } = new TimeSpan(0, 0, 0);
    public string DirtSurchargeTimeString { get; set; } = "00:00";

    public bool DisplayAbsenceView { get; set; }
    [DynamicValidation(ErrorMessage = "Feltet er påkrevd")]
    public string? OvernightOrder { get; set; }
    public TimeSpan OvernightTime { get; set; } = new TimeSpan(0, 0, 0);
    public string OvernightTimeString { get; set; } = "00:00";

    // Optional - Approved/Locked stuff
    public DateTimeOffset DateTimeNow { get; set; }
    /// <summary>
    /// The minimum value equals the type's default, so an unset DateActive matches unset
    /// DatePrevious and DateNext.
    /// </summary>
    public DateTimeOffset DateActive { get; set; } = DateTimeOffset.MinValue;
    public DateTimeOffset DatePrevious { get; set; }
    public DateTimeOffset DateNext { get; set; }
    /// <summary>
    /// The attributes compare page values case-sensitively: "standby", "emergency" and
    /// "RecordTime", plus "popup" for the order fields. FormId selects the form within the page.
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

    // Optional - Validation stuff
    public bool IsNotTaskTimeCompleted { get; set; }

    // Client and Server, times, Time Zone
    public DateTimeOffset ServerUTC { get; set; }
    public DateTime ServerLocalTime { get; set; }
    public DateTimeOffset ClientUTC { get; set; }
    public DateTime ClientLocalTime { get; set; }
    public DateTimeOffset TimeActive { get; set; }
    public TimeSpan TimeZone { get; set; }

    // Page Navigation urls    
    public string UrlActive
    {
        // The date is formatted as yyyy-MM-dd in the value's own offset, without converting to
        // UTC.
        get { return "recordtime/" + DateActive.ToString("yyyy-MM-dd"); }
    }

    public string UrlPrev
    {
        get { return "recordtime/" + DatePrevious.ToString("yyyy-MM-dd"); }
    }

    public string UrlNext
    {
        get { return "recordtime/" + DateNext.ToString("yyyy-MM-dd"); }
    }

    /// <summary>
    /// The standby and emergency links reuse DatePrevious and DateNext, so one pair of navigation
    /// dates serves all three views.
    /// </summary>
    public string UrlPrevStandby
    {
        get { return "standby/" + DatePrevious.ToString("yyyy-MM-dd"); }
    }

    public string UrlNextStandby
    {
        get { return "standby/" + DateNext.ToString("yyyy-MM-dd"); }
    }

    public string UrlPrevEmergency
    {
        get { return "emergency/" + DatePrevious.ToString("yyyy-MM-dd"); }
    }

    public string UrlNextEmergency
    {
        get { return "emergency/" + DateNext.ToString("yyyy-MM-dd"); }
    }
}
