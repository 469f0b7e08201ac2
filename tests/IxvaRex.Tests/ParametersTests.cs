/*
 * Checks that saved preferences and FS9 settings come back when a second window opens on the same
 * folder, and that FS9 settings reach a converted tile. Fenetre.Ouvrir points both parameter files
 * at config.ini in the test folder. The save buttons write there, and the second window reads what
 * the first one saved.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace IxvaRex.Tests
{
    public class ParametersTests
    {
        [Fact]
        public void SavedPreferencesComeBackAtTheNextStart()
        {
            string app = CodecTests.TempDir();
            Form_principale form = Fenetre.Ouvrir(app);
            Form_preferences pref = Fenetre.Champ<Form_preferences>(form, "frm_pref");
            pref.chkB_optimise_doublons.Checked = true;
            pref.rdB_out_FS9.Checked = true;
            Fenetre.Champ<Form_Groupe_Pref>(form, "frm_Groupe02").chkB_inclure_RowHouse.Checked = false;
            pref.btn_save_param.PerformClick();
            // Closing the first window before opening the second keeps them from sharing state
            // other than config.ini.
            form.Close();

            form = Fenetre.Ouvrir(app);
            pref = Fenetre.Champ<Form_preferences>(form, "frm_pref");
            Assert.True(pref.chkB_optimise_doublons.Checked);
            Assert.True(pref.rdB_out_FS9.Checked);
            Assert.False(Fenetre.Champ<Form_Groupe_Pref>(form, "frm_Groupe02").chkB_inclure_RowHouse.Checked);
            Assert.True(Fenetre.Champ<Form_Groupe_Pref>(form, "frm_Groupe02").chkB_inclure_GenBuilding.Checked);
            form.Close();
        }

        [Fact]
        public void SavedFs9SetupComesBackAtTheNextStart()
        {
            string app = CodecTests.TempDir();
            Form_principale form = Fenetre.Ouvrir(app);
            form.btn_parametres_FS9.PerformClick();
            Form_FS9 fs9 = Fenetre.Champ<Form_FS9>(form, "frm_fs9");
            fs9.cmB_vegclass1.SelectedIndex = 3;
            fs9.trkB_class01_max.Value = 2500;
            // Setting Value in code raises no mouse event, so the trackbar's MouseUp handler is
            // invoked by reflection to take in the new value before saving.
            Fenetre.Appel(form, "trkB_MouseUp", fs9.trkB_class01_max, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            fs9.btn_save_fs9.PerformClick();
            form.Close();

            form = Fenetre.Ouvrir(app);
            fs9 = Fenetre.Champ<Form_FS9>(form, "frm_fs9");
            Assert.Equal(3, fs9.cmB_vegclass1.SelectedIndex);
            Assert.Equal(2500, fs9.trkB_class01_max.Value);
            form.Close();
        }
    
        [Fact]
        public void Fs9SetupIsWrittenIntoTheConvertedFs9Tile()
        {
            // The callback sets the FS9 options on the window before the conversion runs.
            EvviRex.Autogen.AGNTile back = ConvertTests.Convertir(CodecTests.FullTile("012301230123012"), form =>
            {
                form.btn_parametres_FS9.PerformClick();
                Form_FS9 fs9 = Fenetre.Champ<Form_FS9>(form, "frm_fs9");
                fs9.cmB_vegclass1.SelectedIndex = 3;
                fs9.trkB_class01_max.Value = 2500;
                fs9.trkB_relative.Value = 60;
                Fenetre.Appel(form, "trkB_MouseUp", fs9.trkB_class01_max, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                fs9.chkB_active_fs9.Checked = true;
                Fenetre.Champ<Form_preferences>(form, "frm_pref").rdB_out_FS9.Checked = true;
            });
            Assert.Equal(3, back.VegetationClass1);
            Assert.Equal(25.0, back.VegetationClass1MaxHeight, 3);
            Assert.Equal(3.77, back.VegetationClass2MinHeight, 3);
            Assert.Equal(0.6, back.PercentageVegetationClass1, 3);
            Assert.Equal(0.92, back.MaximumVegetationDensity, 3);
        }
    }
}
