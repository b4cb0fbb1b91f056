namespace FileBackup;

/// <summary>
/// net48 has no string.Split(string); this overload splits on the whole separator.
/// </summary>
internal static class StringExtensions
{
    public static string[] Split(this string text, string separator) => text.Split(new[] { separator }, StringSplitOptions.None);
}
