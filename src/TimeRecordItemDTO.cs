/*
 * Links one time record to an item with a numeric type and a date and time.
 */
namespace PWA.Shared;

public class TimeRecordItemDTO
{
    public int TimeRecordItemId { get; set; }
    public int TimeRecordId { get; set; }
    public int TimeRecordItemType { get; set; }
    public DateTime DateTimeRecord { get; set; }
}
