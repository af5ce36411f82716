/*
 * Holds an employee's data for display and editing. Display attributes give the field labels, and
 * DataType hints mark the phone and time inputs. The type carries ids for the department, the
 * supervisor and the login user, along with their names as text and the related department and
 * user objects.
 */
using System.ComponentModel.DataAnnotations;

namespace PWA.Shared;
public class EmployeeDTO
{
    public int EmployeeId { get; set; }
    public DateTime DateCreated { get; set; }

    [Display(Name = "Id")]
    public string EmployeeNumber { get; set; }

    [Display(Name = "Navn")]
    public string Name { get; set; }

    [Display(Name = "Stilling")]
    public string Position { get; set; }

    [Display(Name = "Mobil")]
    [DataType(DataType.PhoneNumber)]
    public string Mobile { get; set; }

    [Display(Name = "Adresse")]
    public string? Address { get; set; }


    [Display(Name = "Postnr.")]
    public string? PostalCode { get; set; }

    [Display(Name = "Poststed")]
    public string? PostalCity { get; set; }


    /// <summary>
    /// The Time hint asks editors for a time input, but the full DateTime, date part included, is
    /// still stored.
    /// </summary>
    [DataType(DataType.Time)]
    [Display(Name = "Fra")]
    public DateTime WorkTimeFrom { get; set; }

    [DataType(DataType.Time)]
    [Display(Name = "Til")]
    public DateTime WorkTimeTo { get; set; }

    public bool IsMemberStandByTeam { get; set; } = false;

    [Display(Name = "Avdeling")]
    public int DepartmentId { get; set; }

    [Display(Name = "Leder")]
    public int SupervisorEmployeeId { get; set; }

    /// <summary>
    /// Nullable, so an employee can exist without a linked login user.
    /// </summary>
    public string? UserId { get; set; }

    public string DepartmentName { get; set; }
    public string SupervisorName { get; set; }
    public string Role { get; set; }

    public ApplicationUserDTO ApplicationUser { get; set; }
    public DepartmentDTO? Department { get; set; }
}
