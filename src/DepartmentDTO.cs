/*
 * Holds a department's id, audit dates and user names, name, description, optional supervisor, and
 * active and deleted flags.
 */
namespace PWA.Shared;

public class DepartmentDTO
{
    public int DepartmentId { get; set; }
    public DateTime DateCreated { get; set; }
    public DateTime DateUpdated { get; set; }
    public string Name { get; set; }
    public string Description { get; set; }
    public string? SupervisorUser { get; set; }
    public string CreatedByUser { get; set; }
    public string UpdatedByUser { get; set; }
    public bool IsActive { get; set; }
    public bool IsDeleted { get; set; } = false;
}
