/*
 * Holds one absence entry: type name, duration, start and end dates, a value and a comment.
 */
namespace PWA.Shared;

public class AbsenceDTO
{
    public string AbsenceTypeName { get; set; }
    public TimeSpan Time { get; set; }
    public DateTime DateStart { get; set; }
    public DateTime DateEnd { get; set; }
    public string Value { get; set; }
    public string Comment { get; set; }
}
