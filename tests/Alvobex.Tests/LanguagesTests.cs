using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using Xunit;

namespace Alvobex.Tests
{
    /// <summary>Job 17: the language switch, and the lang.lng it leaves for Update.exe.</summary>
    public class LanguagesTests
    {
        [Fact]
        public void SwitchingToEnglishServesItsTextAndWritesLangLng()
        {
            try
            {
                Languages.LoadLanguage("english");

                Assert.Equal("en", Languages.CurrentLanguage.Abbreviation);
                Assert.Equal("Exit", Languages.GetTextByCode(26));
                using (FileStream reader = File.OpenRead(Path.Combine(Application.StartupPath, "lang.lng")))
                {
                    var table = (Dictionary<int, string>)new BinaryFormatter().Deserialize(reader);
                    Assert.Equal(Languages.laguageIndex, table);
                }
            }
            finally
            {
                Languages.LoadLanguage("farsi");
            }
        }

        [Fact]
        public void UnknownLanguageLoadsTheFirstAndMissingCodeDoesNotThrow()
        {
            Languages.LoadLanguage("klingon");

            Assert.Equal("farsi", Languages.CurrentLanguage.LanguageName);
            Assert.Equal("#99999", Languages.GetTextByCode(99999));
        }
    }
}
