using Xunit;

namespace Alvobex.Tests
{
    /// <summary>Job 17: the rules of the language tables (the switch itself is in StartTests).</summary>
    public class LanguagesTests
    {
        [Fact]
        public void UnknownLanguageLoadsTheFirstAndMissingCodeDoesNotThrow()
        {
            Languages.LoadLanguage("klingon");

            Assert.Equal("farsi", Languages.CurrentLanguage.LanguageName);
            Assert.Equal("#99999", Languages.GetTextByCode(99999));
        }
    }
}
