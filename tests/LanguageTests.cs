/*
 * Checks that LoadLanguageFile reads the language from the per-user registry value and fills
 * LanguageArray with its strings.
 */
using HID;
using Microsoft.Win32;
using Xunit;

public class LanguageTests
{
    private const string SettingKey = "Software\\GALRAZO GLOBAL\\R.A.T. 2+";

    [Fact]
    public void TheStoredLanguageIsLoadedAndEnglishWhenNoneIs()
    {
        using (RegistryKey key = Registry.CurrentUser.CreateSubKey(SettingKey))
        {
            object stored = key.GetValue("Language");
            // The test writes the real settings key, so the finally block puts back any value
            // found before.
            try
            {
                key.SetValue("Language", "1031");
                // LoadLanguageFile returns the code it settled on, here the stored one.
                Assert.Equal(1031, Language.LoadLanguageFile());
                Assert.Equal("Die Einstellungen wurden übernommen.", Language.LanguageArray[0][129]);
                // Index 54 is the text NotifyIconObject puts on the tray menu's exit item.
                Assert.Equal("Beenden", Language.LanguageArray[0][54]);
                key.DeleteValue("Language");
                Assert.Equal(1033, Language.LoadLanguageFile());
                Assert.Equal("The settings have been applied.", Language.LanguageArray[0][129]);
                // A language with no table reads as English.
                key.SetValue("Language", "1041");
                Language.LoadLanguageFile();
                Assert.Equal("The settings have been applied.", Language.LanguageArray[0][129]);
            }
            finally
            {
                if (stored != null) key.SetValue("Language", stored);
            }
        }
    }
}
