/*
 * Returns an enum value's member name by calling Enum.GetName.
 */
namespace PWA.Shared;

public class EnumService
{
    public static string GetEnumName<T>(T enumValue) where T : struct, Enum
    {
        return Enum.GetName(typeof(T), enumValue)!;
    }
}
