/*
 * These tests drive Form1's licence menu handlers through reflection, inside Pomoc.Ui on the
 * shared UI thread. Each helper first queues an answer for the modal dialog and then invokes the
 * click handler, because the handler does not return until the watcher has filled in and closed
 * that dialog. The user name ends up in the nastaveni row 'username' and the accepted key in
 * 'lic_number'. A restart on the same folder checks the stored key again. Message boxes are read
 * back from Pomoc.Zpravy as "title|text".
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SiemensDiag.Tests
{
    /// <summary>Nápověda > Aktivovat licenci (Form5), Vložit licenční klíč and O aplikaci.</summary>
    public class LicenceTests
    {
        /// <summary>
        /// The answer is registered before the click because the click opens Form5 modally and
        /// blocks until the queued action has typed the name, pressed button1 and closed the
        /// dialog.
        /// </summary>
        static void Registruj(Form1 f, string jmeno)
        {
            Pomoc.Obsluz<Form5>(d =>
            {
                Pomoc.Pole<TextBox>(d, "txtUzivatel").Text = jmeno;
                Pomoc.Pole<Button>(d, "button1").PerformClick();
                // If button1 leaves Form5 open, the modal call never returns, so the dialog is
                // closed here to keep the test from hanging.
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
                // Exactly one message box appears, and its title is "Aktivace licence".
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
                // A name of only whitespace stores nothing, so the username row keeps an empty
                // value and the key item stays hidden.
                Assert.Equal("", Pomoc.Sql(f, "SELECT hodnota FROM nastaveni WHERE parametr='username'"));
                Assert.False(f.vložitLicenčníKlíčToolStripMenuItem.Available);
                Assert.Equal(new[] { "Chybné zadání|Zadejte jméno uživatele." }, Pomoc.Zpravy);
            });
        }
    
        static void VlozKlic(Form1 f, string klic)
        {
            // The watcher matches on the exact type, so this handles a plain Form with a single
            // TextBox and an AcceptButton, not a derived dialog.
            Pomoc.Obsluz<Form>(d =>
            {
                d.Controls.OfType<TextBox>().Single().Text = klic;
                d.AcceptButton.PerformClick();
            });
            Pomoc.Volej(f, "vložitLicenčníKlíčToolStripMenuItem_Click", null, null);
        }

        [Fact]
        public void AKeyIsFormatCheckedStoredAndStillCheckedAtTheNextStart()
        {
            Pomoc.Ui(() =>
            {
                Form1 f = Pomoc.Spust();
                Registruj(f, "Novák");
                // Each rejected key differs from the accepted one in one way: the last pair is 01,
                // there is one group fewer, or a G stands in place of a digit.
                foreach (string chybny in new[] { "49-00-00-00-00-01", "49-00-00-00-00", "49-00-00-00-00-0G" })
                {
                    // Cleared on each pass so that Single sees only the message for this key.
                    Pomoc.Zpravy.Clear();
                    VlozKlic(f, chybny);
                    Assert.Equal("", Pomoc.Sql(f, "SELECT hodnota FROM nastaveni WHERE parametr='lic_number'"));
                    Assert.EndsWith("Licenční číslo nesprávné|Licenční číslo není správné, opakujte znovu.", Pomoc.Zpravy.Single());
                }

                VlozKlic(f, "49-00-00-00-00-00");
                // The key is stored without its dashes: "49-00-00-00-00-00" becomes
                // "490000000000".
                Assert.Equal("490000000000", Pomoc.Sql(f, "SELECT hodnota FROM nastaveni WHERE parametr='lic_number'"));
                Assert.StartsWith("Licenční číslo je zadáno správně|", Pomoc.Zpravy.Last());
                // Spust set this variable to the first run's folder, so reading it here lets the
                // restart open the same database.
                string appData = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
                f.Close();

                Pomoc.Zpravy.Clear();
                Form1 znovu = Pomoc.Spust(appData);
                // At start the stored key is checked again, and because it is rejected for this
                // instance the form falls back to demo mode with its data menus disabled.
                Assert.Equal("Licenční klíč neplatný|Zadaný licenční klíč není určen pro tuto instanci. Obraťte se na podporu LANRERENu", Pomoc.Zpravy.Single());
                Assert.Equal("DEMO verze – LANREREN Historix", znovu.Text);
                Assert.False(Pomoc.Pole<ToolStripMenuItem>(znovu, "načteníDatToolStripMenuItem").Enabled);
                Assert.False(Pomoc.Pole<ToolStripMenuItem>(znovu, "aktualizovatDataToolStripMenuItem").Enabled);

                Pomoc.Zpravy.Clear();
                Pomoc.Volej(znovu, "oAplikaciToolStripMenuItem_Click", null, null);
                Assert.Equal("O aplikaci|" + znovu.nazevProgramu + " verze: 1.0.0.0. Počet kotlů v licenci: " + znovu.lk, Pomoc.Zpravy.Single());
                // After a right-button MouseDown on the About item, lic_number reads empty.
                Pomoc.Volej(znovu, "oAplikaciToolStripMenuItem_MouseDown", null, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0));
                Assert.Equal("", Pomoc.Sql(znovu, "SELECT hodnota FROM nastaveni WHERE parametr='lic_number'"));
            });
        }
    }
}
