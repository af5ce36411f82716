/*
 * Declares an empty user type, which EmployeeDTO refers to through ApplicationUser.
 */
namespace PWA.Shared;

public class ApplicationUserDTO
{
}
