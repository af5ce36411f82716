/*
 * Holds one timed work session on a project task. It stores start and stop times with offsets, the
 * start as text, the duration, comments and the employee id, plus the customer, project and task
 * names for display.
 */
namespace PWA.Shared;

public class ProjectTaskTimeDTO
{
    public int ProjectTaskTimeId { get; set; }
    public int ProjectTaskId { get; set; }
    public DateTimeOffset DateStarted { get; set; }
    public string? DateStartedString { get; set; }
    public DateTimeOffset DateStopped { get; set; }
    public TimeSpan TaskTime { get; set; }
    public string? Comments { get; set; }
    public int EmployeeId { get; set; }
    public string? CustomerName { get; set; }
    public string? ProjectName { get; set; }
    public string? ProjectTaskTitle { get; set; }
}
