using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace IxvaRex.Tests
{
    // La fenêtre principale comme Program.Main la crée, dans un dossier de travail à elle.
    internal static class Fenetre
    {
        // Le programme de l'essai est à côté de la copie d'IxvaRex.exe que le test a dans son dossier.
        internal static string Programme = Path.GetDirectoryName(typeof(Form_principale).Assembly.Location);

        internal static Form_principale Ouvrir(string appPath = null)
        {
            Form_principale form = new Form_principale();
            // With no path, the form works in the folder of the executable, where the Load test
            // looks for its folders.
            form.appPath = appPath ?? Programme;
            form.AutogenFolderPath = form.appPath + "\\Autogenxml";
            // config.ini du dossier de l'essai, et non de celui de l'hôte de test
            Champ<Zenreza.File.InitFile>(form, "DefaultParametres").Path = form.appPath + "\\config.ini";
            // Both fields point at the same file, so saved parameters are read back as defaults at
            // the next start.
            Champ<Zenreza.File.InitFile>(form, "SaveParametres").Path = form.appPath + "\\config.ini";
            form.Show();
            // Lets Load and the messages that showing the form queued run before the test acts on
            // the form.
            Application.DoEvents();
            return form;
        }

        internal static T Champ<T>(object obj, string name)
        {
            // Searches both public and non-public instance fields. An unknown name gives a
            // NullReferenceException, and a wrong T gives an InvalidCastException.
            return (T)obj.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(obj);
        }

        internal static object Appel(object obj, string name, params object[] args)
        {
            // An unknown name gives a NullReferenceException. An exception thrown by the method
            // comes back wrapped in a TargetInvocationException.
            return obj.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(obj, args);
        }
    }

    public class MainWindowTests
    {
        [Fact]
        public void LoadMakesTheFoldersAndShowsItsWindows()
        {
            Form_principale form = Fenetre.Ouvrir();
            try
            {
                Assert.Equal("AGN Merge Tool v2.30", form.Text);
                foreach (string dir in new[] { "Groupes_Dalles", "Convert", "Merge", "Masque", "tga", "Autogenxml", "work" })
                {
                    Assert.True(Directory.Exists(Path.Combine(Fenetre.Programme, dir)), dir);
                }
                Assert.True(Fenetre.Champ<Form_preferences>(form, "frm_pref").Visible);
                Assert.True(Fenetre.Champ<Form_Groupe_Pref>(form, "frm_Groupe01").Visible);
            }
            finally
            {
                form.Close();
            }
        }
    }
}
