/*
 * Checks that an edited language file changes a control's caption. After button1, lang.lng in the
 * test folder holds a Conversion line. The test saves a copy as englishv2.lng with that line's
 * text changed and clicks button2. Only the edited caption changes: btn_parametres keeps
 * Preferences.
 */
using System.IO;
using System.Linq;
using Xunit;

namespace IxvaRex.Tests
{
    public class LangueTests
    {
        [Fact]
        public void EditedLanguageFileChangesTheControlText()
        {
            string app = CodecTests.TempDir();
            Form_principale form = Fenetre.Ouvrir(app);
            try
            {
                form.button1.PerformClick();
                string[] lignes = File.ReadAllLines(Path.Combine(app, "lang.lng"));
                int i = System.Array.FindIndex(lignes, l => l.StartsWith("Conversion="));
                Assert.Contains(",Conversion,", lignes[i]);
                // The commas around the word keep the replacement to that one field of the line.
                lignes[i] = lignes[i].Replace(",Conversion,", ",Convertir,");
                File.WriteAllLines(Path.Combine(app, "englishv2.lng"), lignes);

                form.button2.PerformClick();
                Assert.Equal("Convertir", form.btn_Convert_auto.Text);
                Assert.Equal("Preferences", form.btn_parametres.Text);
            }
            finally
            {
                form.Close();
            }
        }
    }
}
