/*
 * Looks up strings in the EmailTemplateSource resource set for the culture given at construction.
 * A missing key returns a "not found" message instead of null.
 */
using System.Globalization;
using System.Resources;

namespace PWA.Shared;

public class ResourceHelper
{
    private readonly CultureInfo _culture;

    public ResourceHelper(CultureInfo cultureInfo)
    {
        _culture = cultureInfo;
    }

    public string GetResourceString(string resourceName)
    {
        try
        {
            // A new ResourceManager is created on every call.
            var manager = new ResourceManager("PWA.Shared.ResourceFiles.EmailTemplateSource", typeof(ResourceFiles.EmailTemplateSource).Assembly);

            return manager.GetString(resourceName, _culture) 
                        ?? $"Resource '{resourceName}' not found.";
        }
        catch (Exception ex)
        {
            ex.Message.ToString();
            // The exception is rethrown with its original stack.
            throw;
        }
    }
}
