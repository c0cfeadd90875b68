using System.IO;
using System.Reflection;

namespace china_touch_type
{
    /// <summary>
    /// settings.cfg holds one "name=value" line for each field of Settings.
    /// </summary>
    public class SettingsWork
    {
        public Settings ReadSettings(string path)
        {
            Settings settings = new Settings();
            if (File.Exists(path))
            {
                foreach (string line in File.ReadAllLines(path))
                {
                    string[] pair = line.Split('=');
                    FieldInfo field = typeof(Settings).GetField(pair[0].Trim());
                    if (pair.Length == 2 && field != null)
                    {
                        field.SetValue(settings, bool.Parse(pair[1].Trim()));
                    }
                }
            }
            return settings;
        }

        public void WriteSettings(string path, Settings settings)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            using (StreamWriter writer = new StreamWriter(path))
            {
                foreach (FieldInfo field in typeof(Settings).GetFields())
                {
                    writer.WriteLine(field.Name + "=" + field.GetValue(settings));
                }
            }
        }
    }
}
