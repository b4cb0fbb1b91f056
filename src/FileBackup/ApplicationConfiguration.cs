namespace FileBackup;

/// <summary>
/// Stands in for the class that .NET's Windows Forms templates generate, which net48 lacks.
/// </summary>
internal static class ApplicationConfiguration
{
    public static void Initialize()
    {
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
    }
}
