using System.ComponentModel.DataAnnotations;
using System.Text.Json;
using PWA.Shared;

// Reads one RecordTimeDTO as JSON from standard input, validates it as the app's forms do and
// prints its errors and navigation urls.
var record = JsonSerializer.Deserialize<RecordTimeDTO>(Console.In.ReadToEnd())!;
var results = new List<ValidationResult>();
Validator.TryValidateObject(record, new ValidationContext(record), results, validateAllProperties: true);

foreach (var result in results)
{
    Console.WriteLine($"{string.Join(",", result.MemberNames)}: {result.ErrorMessage}");
}
if (results.Count == 0)
{
    Console.WriteLine("valid");
}
Console.WriteLine(record.UrlActive);
Console.WriteLine(record.UrlPrev);
Console.WriteLine(record.UrlNext);
