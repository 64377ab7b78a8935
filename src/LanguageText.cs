/*
 * Looks up localized text by XPath in one shared XmlDocument and substitutes a fallback when a
 * lookup misses or fails. SelectText(filePath) must run first; until then Document is null and
 * every lookup falls back. A miss falls back either to a default, prefixed with "_" in debug mode,
 * or to "_" plus the second-to-last segment of the XPath.
 */
using System;
using System.Xml;

internal partial class LanguageText
{
    public static XmlDocument Document;

    private static void LoadInternalLanguage(string filePath)
    {
        try
        {
            Document.Load(filePath);
        }
        catch (Exception ex)
        {
            // Load errors are logged and swallowed, leaving the fresh document empty.
            FrameworkLog.GeneralLogger.Error(ex, "Error loading language filepath " + filePath);
        }
    }

    /// <summary>
    /// Replaces the loaded language with the file at filePath; a file that fails to load leaves no
    /// text, so every lookup falls back.
    /// </summary>
    public static void SelectText(string filePath)
    {
        Document = new XmlDocument();
        LoadInternalLanguage(filePath);
    }

    public static string GetTextOrFallback(string xpath, string defaultValue)
    {
        string language = string.Empty;

        try
        {
            string result = SelectText(xpath, true);
            // A bare "_" also counts as missing, because SelectText(xpath, true) returns "_" on a
            // miss in debug mode and "" otherwise.
            if (!string.IsNullOrEmpty(result) && result != "_")
            {
                language = result;
            }
            else
            {
                language = GetDefaultString(defaultValue);
            }
        }
        catch (Exception)
        {
            // If there is an error return the default language

            language = GetDefaultString(defaultValue);

        }

        return language;
    }

    public static string GetText(string xpath)
    {
       return SelectText(xpath, false);
    }

    public static string SelectText(string xpath, bool useDefaultIfNotFound)
    {
        try
        {
            if (Document != null && !string.IsNullOrWhiteSpace(xpath))
            {
                XmlNode element =
                    Document.SelectSingleNode(xpath);

                if (element != null)
                {
                    return element.InnerText;
                }
                // With the flag set, a miss yields "" (or "_" in debug mode); without it, the
                // fallback is built from the XPath.
                return useDefaultIfNotFound ? GetDefaultString(string.Empty) : GetDefaultStringFromPath(xpath);
            }
            return useDefaultIfNotFound ? GetDefaultString(string.Empty) : GetDefaultStringFromPath(xpath);

        }
        catch (Exception)
        {
            return useDefaultIfNotFound ? GetDefaultString(string.Empty) : GetDefaultStringFromPath(xpath);
        }
    }

    public static string GetNameOrDefault(string type, string defaultValue)
    {
        // For type "Player" the query is "//Player/@Name", the Name attribute of the first Player
        // element anywhere in the document.
        string language = SelectText("//" + type + "/@Name", true);

        return !string.IsNullOrWhiteSpace(language) ? language : defaultValue;
    }

    public static string GetName(string type)
    {
        return SelectText("//" + type + "/@Name", true);
    }

    private static string GetDefaultString(string defaultValue)
    {
        if (AppPaths.Current.DebugMode)
        {
            return $"_{defaultValue}";
        }
        else
        {
            return defaultValue;
        }
    }

    private static string GetDefaultStringFromPath(string xpath)
    { 
        try
        {
            string[] paths = xpath.Split('/');
            // "//Menu/Title" splits into "", "", "Menu", "Title" and gives "_Menu"; a path with no
            // slash indexes -1 and lands in the catch.
            return $"_{paths[paths.Length - 2]}";
        }
        catch
        {
            return "BAD LANG FILE";
        }
    }
}
