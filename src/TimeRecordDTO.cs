/*
 * Combines a time record id with the fields of one detail row. These are the schedule, detail and
 * item-type ids, the customer number, the absence and detail types, the duration, start and end,
 * and a value and comment.
 */
namespace PWA.Shared;

public class TimeRecordDTO
{
    public int TimeRecordId { get; set; }
    public int WorkScheduleId { get; set; }
    public string CustomerNumber { get; set; }
    public int TimeRecordDetailId { get; set; }
    public int TimeRecordItemType { get; set; }
    public string AbsenseType { get; set; }
    public string TimeRecordDetailType { get; set; }
    public TimeSpan Time { get; set; }
    public DateTime DateStart { get; set; }
    public DateTime DateEnd { get; set; }
    public string Value { get; set; }
    public string Comment { get; set; }       
}
