/*
 * Holds one backup job's settings and loads or saves the whole list of them as XML. Reading and
 * writing go through one shared XmlDataHandler and a file path fixed when the type is first used,
 * so callers edit an in-memory list and write it back in full.
 */
using System.IO.Compression;

namespace FileBackup

{
    public class UserSettings
    {
        public int ID { get; set; } = 0;

        public int TimeValue { get; set; } = 0;

        public string TimeMode { get; set; } = "";

        public string SourcePath { get; set; } = "";

        public string DestinationPath { get; set; } = "";

        public string Name { get; set; } = "";

        public List<string> ExcludedExtensions { get; set; } = new();

        public CompressionLevel CompressionLevel { get; set; } = CompressionLevel.Optimal;



        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to deserialize, then fills the
        /// public properties.
        /// </summary>
        public UserSettings() { }
        public UserSettings(CompressionLevel level, string timeMode, string destinationPath, string sourcePath, int timeValue, int id, string name, List<string> excludedExtensions)
        {
            this.CompressionLevel = level;
            this.TimeMode = timeMode;
            this.DestinationPath = destinationPath;
            this.SourcePath = sourcePath;
            this.TimeValue = timeValue;
            this.ID = id;
            this.Name = name;
            this.ExcludedExtensions = excludedExtensions;
        }

        /// <summary>
        /// In DEV_MODE the file is three folders above the working directory; otherwise it is in
        /// the application's base directory.
        /// </summary>
        private static string SettingsPath { get; set; } = MainForm.DEV_MODE ? Path.GetFullPath(Path.Combine(Environment.CurrentDirectory, @"..\..\..\", "userSettings.xml")) : AppDomain.CurrentDomain.BaseDirectory + "userSetings.xml";
        private static XmlDataHandler<UserSettings> DataHandler { get; set; } = new XmlDataHandler<UserSettings>();


        public static void DeleteSetting(List<UserSettings> allSettings, int settingId, bool writeNewSettings, bool showError = true)
        {
            // Only the first setting with a matching ID is removed, so any duplicates stay.
            int settingIndex = allSettings.FindIndex(el => el.ID == settingId);
            if (settingIndex > -1)
            {
                allSettings.RemoveAt(settingIndex);

                // When false, the removal stays in memory until a later WriteSettings call.
                if (writeNewSettings) WriteSettings(allSettings);
            }
            else
            {
                if (showError) MessageBox.Show("The setting could not be found!");
            }
        }


        public static void WriteSettings(List<UserSettings> settingsList)
        {
            // FileMode.Create replaces the file, so the list must hold every setting, not just
            // changed ones.
            DataHandler.WriteMultiple(SettingsPath, settingsList);
        }
        public static List<UserSettings> ReadSettings()
        {
            // A missing file gives an empty list, while malformed XML throws to the caller.
            return DataHandler.ReadAll(SettingsPath);
        }
    }
}
