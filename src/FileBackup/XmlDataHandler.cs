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
            catch
            {
                // Any failure, such as a missing file or malformed XML, gives an empty list. A
                // first run and a broken file therefore look the same to callers.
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
