/*
 * Declares an empty class named Enums with no members.
 */
namespace PWA.Shared;

public class Enums
{
}
