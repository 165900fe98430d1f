/*
 * Checks that the resources carry both Chinese and English texts, and that text pairs the main
 * window compares at run time stay consistent in each culture. Strings reads the program's
 * Properties.Resources. MainForm reads QUADANORMain's form resources, which are keyed by control
 * name and property.
 */
using System.ComponentModel;
using System.Globalization;
using System.Resources;
using WelsaRia;
using Xunit;

namespace WelsaRia.Tests
{
    public class LanguageTests
    {
        static readonly CultureInfo Zh = new CultureInfo("zh-CN");
        static readonly CultureInfo En = new CultureInfo("en");
        static readonly ResourceManager Strings = new ResourceManager("WelsaRia.Properties.Resources", typeof(QUADANORMain).Assembly);
        static readonly ComponentResourceManager MainForm = new ComponentResourceManager(typeof(QUADANORMain));

        [Fact]
        public void EnglishCultureLoadsEnglishTexts()
        {
            Assert.Equal("提示", Strings.GetString("String10", Zh));
            // The pattern matches only printable ASCII from space to tilde, so an English text
            // that still contains any Chinese character fails.
            Assert.Matches("^[ -~]+$", Strings.GetString("String10", En));
            Assert.Matches("^[ -~]+$", MainForm.GetString("tsmiOpen.Text", En));
            // Equal texts would mean the English resource falls back to Chinese.
            Assert.NotEqual(MainForm.GetString("tsmiOpen.Text", Zh), MainForm.GetString("tsmiOpen.Text", En));
        }

        [Theory]
        [InlineData("zh-CN")]
        [InlineData("en")]
        public void TextsTheCodeComparesStayEqual(string culture)
        {
            CultureInfo c = new CultureInfo(culture);
            // tsmiShowDataTable_Click compares the menu text with String184
            Assert.Equal(Strings.GetString("String184", c), MainForm.GetString("tsmiShowDataTable.Text", c).Trim());
            // statusBarInfo_Click takes the path after the full-width colon of String172
            Assert.EndsWith("：", Strings.GetString("String172", c));
        }
    }
}
