/*
 * A record holding a project's id, name and customer name as public fields.
 */
namespace PWA.Shared;

public record ProjectListDTO
{
    public int ProjectId;
    public string? ProjectName;
    public string? CustomerName;
}
