using System.Windows.Forms;
using Xunit;

namespace SiemensDiag.Tests
{
    /// <summary>Nápověda > Aktivovat licenci (Form5).</summary>
    public class LicenceTests
    {
        static void Registruj(Form1 f, string jmeno)
        {
            Pomoc.Obsluz<Form5>(d =>
            {
                Pomoc.Pole<TextBox>(d, "txtUzivatel").Text = jmeno;
                Pomoc.Pole<Button>(d, "button1").PerformClick();
                if (d.Visible) d.Close();
            });
            Pomoc.Volej(f, "aktivovatLicenciToolStripMenuItem_Click", null, null);
        }

        [Fact]
        public void ANameEnteredIsStoredAndTheKeyItemShows()
        {
            Pomoc.Ui(() =>
            {
                Form1 f = Pomoc.Spust();
                Registruj(f, "Novák");
                Assert.Equal("Novák", Pomoc.Sql(f, "SELECT hodnota FROM nastaveni WHERE parametr='username'"));
                Assert.Equal("Novák", f.uz);
                Assert.True(f.vložitLicenčníKlíčToolStripMenuItem.Available);
                Assert.StartsWith("Aktivace licence|Licenční klíč pro uživatele 'Novák'", Assert.Single(Pomoc.Zpravy));
            });
        }

        [Fact]
        public void AnEmptyNameStoresNothing()
        {
            Pomoc.Ui(() =>
            {
                Form1 f = Pomoc.Spust();
                Registruj(f, " ");
                Assert.Equal("", Pomoc.Sql(f, "SELECT hodnota FROM nastaveni WHERE parametr='username'"));
                Assert.False(f.vložitLicenčníKlíčToolStripMenuItem.Available);
                Assert.Equal(new[] { "Chybné zadání|Zadejte jméno uživatele." }, Pomoc.Zpravy);
            });
        }
    }
}
