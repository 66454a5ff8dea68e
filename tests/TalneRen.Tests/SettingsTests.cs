using System.Configuration;
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

namespace TalneRen.Tests
{
    public class SettingsTests
    {
        // MainWindow.SaveSetting rewrites TalneRen.exe.config by replacing each setting as Visual Studio lays it out,
        // with the current value formatted as it formats it: each must stand in the built file once
        [Fact]
        public void SaveSettingFindsEachSettingOfTheBuiltConfig()
        {
            Properties.Settings settings = Properties.Settings.Default;
            settings.Reload();
            string config = File.ReadAllText("TalneRen.exe.config");

            foreach (SettingsProperty property in settings.Properties)
            {
                object value = settings[property.Name];
                // Doubles are formatted G15 and floats G3, as SaveSetting writes them; 100.0 gives
                // "100".
                string text = value is double ? ((double)value).ToString("G15") : value is float ? ((float)value).ToString("G3") : value.ToString();
                // The \r\n line breaks and the 16- and 12-space indents must match the file byte
                // for byte.
                string find = "<setting name=\"" + property.Name + "\" serializeAs=\"String\">\r\n                <value>" + text + "</value>\r\n            </setting>";
                // Zero matches means SaveSetting would not find the setting. Two would be
                // ambiguous.
                Assert.True(Regex.Matches(config, Regex.Escape(find)).Count == 1, find);
            }
        }
    }
}
