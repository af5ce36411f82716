/*
 * Pairs an employee id with a requested date for salary data.
 */
namespace PWA.Shared;

public class SalaryDTO
{
    public int EmployeeId { get; set; }
    public DateTime DateRequest { get; set; }
}
