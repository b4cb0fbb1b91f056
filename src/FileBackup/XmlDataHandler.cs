using System.Xml.Serialization;

namespace FileBackup
{
    public class XmlDataHandler<T>
    {
        public List<T> ReadAll(string settingsPath)
        {
            var serializer = new XmlSerializer(typeof(List<T>));
            try
            {
                using (var reader = new FileStream(settingsPath, FileMode.Open, FileAccess.Read))
                {
                    return (List<T>)serializer.Deserialize(reader);
                }
            }
            catch when (!File.Exists(settingsPath))
            {
                // A missing file, as on a first run, gives an empty list. Any other failure, such
                // as malformed XML, reaches the caller.
                return new List<T>();
            }
        }


        public void WriteMultiple(string settingsPath, List<T> settingsList)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(List<T>));
            // FileMode.Create truncates any existing file, so the whole list is rewritten each
            // time rather than merged.
            using (FileStream writer = new FileStream(settingsPath, FileMode.Create))
            {
                serializer.Serialize(writer, settingsList);
            }
        }


        public XmlDataHandler() { }
    }
}
