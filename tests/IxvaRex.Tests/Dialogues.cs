/*
 * Answers modal dialogs during a test. Repondre hooks Application.Idle, which keeps firing while a
 * modal loop waits, and hands each newly shown modal form to the next queued answer. Bouton clicks
 * a named button. Fichier and Dossier fill in the path of a common file or folder dialog and
 * confirm it, using private fields read through reflection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace IxvaRex.Tests
{
    // Répond, comme l'utilisateur, aux fenêtres modales dans l'ordre où elles s'ouvrent.
    internal static class Dialogues
    {
        internal static void Repondre(Action action, params Action<Form>[] reponses)
        {
            // Answers are used in order, one per modal form. vues stops a form that is still open
            // from being answered twice.
            Queue<Action<Form>> file = new Queue<Action<Form>>(reponses);
            HashSet<Form> vues = new HashSet<Form>();
            Exception erreur = null;
            EventHandler idle = (s, e) =>
            {
                // LastOrDefault picks the most recently opened visible modal form that has not
                // been answered yet.
                Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Visible && x.Modal && !vues.Contains(x));
                if (f == null || file.Count == 0) return;
                vues.Add(f);
                try
                {
                    file.Dequeue()(f);
                }
                catch (Exception ex)
                {
                    // An exception thrown by an answer is kept and its form is closed, so the
                    // modal loop ends and the failure is reported after the action returns.
                    erreur = ex;
                    f.Close();
                }
            };
            Application.Idle += idle;
            try
            {
                action();
            }
            finally
            {
                // The handler is removed in finally, so a failing action does not leave it hooked
                // for later tests.
                Application.Idle -= idle;
            }
            // The test fails if an answer threw, or if fewer dialogs opened than answers were
            // queued.
            Assert.Null(erreur);
            Assert.Empty(file);
        }

        internal static Action<Form> Bouton(string nom)
        {
            // Find searches child controls recursively, and the first match is clicked.
            return f => ((Button)f.Controls.Find(nom, true)[0]).PerformClick();
        }

        static object Proprietaire(Form f)
        {
            // The helper reads the dialog form's private owner field, which Fichier and Dossier
            // cast or search as the dialog object.
            return f.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);
        }

        static T Membre<T>(object o, string nom)
        {
            // It walks the WinForms assembly types that o is an instance of and reads the first
            // one that declares a private field with that name, so a field declared on a base
            // class is still found.
            return (T)typeof(FileDialog).Assembly.GetTypes().Where(t => t.IsInstanceOfType(o))
                .Select(t => t.GetField(nom, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                .First(fi => fi != null).GetValue(o);
        }

        // La boîte de fichiers (ouvrir / enregistrer) : le chemin tapé, puis son bouton.
        internal static Action<Form> Fichier(string chemin)
        {
            return f =>
            {
                object dlg = Proprietaire(f);
                Membre<ComboBox>(dlg, "fileNameComboBox").Text = chemin;
                Membre<Button>(dlg, "openSaveButton").PerformClick();
            };
        }

        // La boîte de dossiers : le dossier choisi, puis OK.
        internal static Action<Form> Dossier(string chemin)
        {
            return f =>
            {
                FolderBrowserDialog dlg = (FolderBrowserDialog)Proprietaire(f);
                dlg.SelectedPath = chemin;
                Membre<Button>(dlg, "okButton").PerformClick();
            };
        }
    }
}
