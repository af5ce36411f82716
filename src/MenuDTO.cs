/*
 * Describes one menu entry with its page, label, icon and standby-team flag.
 */
namespace PWA.Shared;

public class MenuDTO
{
    public string PageName { get; set; }
    public string MenuName { get; set; }
    public string IconName { get; set; }
    public bool IsMemberStandByTeam { get; set; } = false;
}
