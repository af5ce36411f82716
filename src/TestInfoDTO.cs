/*
 * Carries a single piece of text in InfoText.
 */
namespace PWA.Shared;

public class TestInfoDTO
{
    public string InfoText { get; set; }
}
