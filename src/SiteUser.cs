/*
 * A site user type whose only member is a user name.
 */
namespace PWA.Shared;

public class SiteUser
{
    public string UserName { get; set; }
}
