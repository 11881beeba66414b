using System.IO;
using System.Xml.Serialization;
using Microsoft.Xna.Framework;
using Xunit;

namespace XNA_Engine_5_0_0.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void SettingsKeepTheirResolutionAsXnaFields()
        {
            var settings = new AppSettings { Language = "Dutch", TTS = true, Resolution = new Vector2(1024, 768) };
            var serializer = new XmlSerializer(typeof(AppSettings));
            var writer = new StringWriter();
            serializer.Serialize(writer, settings);

            Assert.Contains("<Resolution>", writer.ToString());
            Assert.Contains("<X>1024</X>", writer.ToString());
            var back = (AppSettings)serializer.Deserialize(new StringReader(writer.ToString()));
            Assert.Equal(new Vector2(1024, 768), back.Resolution);
            Assert.Equal("Dutch", back.Language);
            Assert.True(back.TTS);
        }
    }
}
