/*
 * Tests of boiler management in Form1 through Form2 (choose a boiler), Form3 (insert, edit,
 * delete) and the web management item. They run on the UI thread, with dialog actions queued by
 * Pomoc.Obsluz ahead of the handler that opens the dialog. Results are read from Form1's
 * vybranykotel and ftpport fields, the Kotel menu caption, and the kotle and nastaveni tables. The
 * chosen boiler is kept as last_kotel, so a form restarted on the same XDG_CONFIG_HOME comes back
 * with it.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SiemensDiag.Tests
{
    /// <summary>Kotel > Vybrat jiný kotel (Form2), Vložit nový kotel and Nastavení (Form3).</summary>
    public class KotelTests
    {
        static string KotelMenu(Form1 f)
        {
            // The Kotel menu caption shows the selected boiler's name after "Kotel: ".
            return Pomoc.Pole<ToolStripMenuItem>(f, "kotelToolStripMenuItem").Text;
        }

        [Fact]
        public void ChoosingAnotherBoilerSelectsItAndTheNextStartLoadsIt()
        {
            Pomoc.Ui(() =>
            {
                Form1 f = Pomoc.Spust();
                Pomoc.PridejKotel(f, 1, "Alfa");
                Pomoc.PridejKotel(f, 2, "Beta");
                Pomoc.Obsluz<Form2>(d =>
                {
                    ListBox seznam = Pomoc.Pole<ListBox>(d, "listBox1");
                    Assert.Equal(new[] { "Alfa", "Beta" }, seznam.Items.Cast<string>());
                    // The list follows the order in which boilers were added, so index 1 is Beta,
                    // with id 2.
                    seznam.SelectedIndex = 1;
                    Pomoc.Pole<Button>(d, "button1").PerformClick();
                });
                f.vybratJinýKotelToolStripMenuItem_Click(null, null);
                Assert.Equal(2, f.vybranykotel);
                Assert.Equal("Kotel: Beta", KotelMenu(f));
                Assert.Equal("2", Pomoc.Sql(f, "SELECT hodnota FROM nastaveni WHERE parametr='last_kotel'"));
                // Read before Close, so the second form starts on the same configuration folder
                // and its stored last_kotel.
                string appData = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
                f.Close();

                Form1 znovu = Pomoc.Spust(appData);
                Assert.Equal(2, znovu.vybranykotel);
                Assert.Equal("Kotel: Beta", KotelMenu(znovu));
            });
        }

        [Fact]
        public void ConfirmingWithNothingChosenOrCancellingChangesNothing()
        {
            Pomoc.Ui(() =>
            {
                Form1 f = Pomoc.Spust();
                Pomoc.PridejKotel(f, 1, "Alfa");
                Pomoc.Obsluz<Form2>(d =>
                {
                    // Confirming with no row chosen leaves the dialog open; only button2 closes
                    // it.
                    Pomoc.Pole<Button>(d, "button1").PerformClick();
                    Assert.True(d.Visible);
                    Pomoc.Pole<Button>(d, "button2").PerformClick();
                });
                f.vybratJinýKotelToolStripMenuItem_Click(null, null);
                // Boilers added through Pomoc.PridejKotel are not selected, so the id stays 0 and
                // last_kotel stays "0".
                Assert.Equal(0, f.vybranykotel);
                Assert.Equal("0", Pomoc.Sql(f, "SELECT hodnota FROM nastaveni WHERE parametr='last_kotel'"));
            });
        }

        static void VlozKotel(Form1 f, string jmeno, string port)
        {
            Pomoc.Obsluz<Form3>(d =>
            {
                d.txtJmenoKotle.Text = jmeno;
                d.txtIp.Text = "127.0.0.1";
                d.txtPort.Text = port;
                d.button1.PerformClick();
                // A rejected entry leaves Form3 open; closing it lets the modal call return so the
                // test can go on.
                if (d.Visible) d.Close();
            });
            Pomoc.Volej(f, "vložitNovýKotelToolStripMenuItem_Click", null, null);
        }

        [Fact]
        public void BoilersAreAddedEditedAndDeleted()
        {
            Pomoc.Ui(() =>
            {
                Form1 f = Pomoc.Spust();
                VlozKotel(f, "Alfa", "80");
                VlozKotel(f, "Beta", "8080");
                // Each inserted boiler becomes the selected one: after Alfa (id 1) and Beta (id
                // 2), the selection is 2.
                Assert.Equal(2, f.vybranykotel);
                Assert.Equal("Kotel: Beta", KotelMenu(f));
                Assert.Equal(1, Pomoc.Sql(f, "SELECT id_kotle FROM kotle WHERE jmeno_kotle='Alfa'"));
                // txtPort fills webport, and ftpusername gets ADMIN although the test never sets
                // it.
                Assert.Equal(8080, Pomoc.Sql(f, "SELECT webport FROM kotle WHERE id_kotle=2"));
                Assert.Equal("ADMIN", Pomoc.Sql(f, "SELECT ftpusername FROM kotle WHERE id_kotle=2"));

                Pomoc.Obsluz<Form3>(d =>
                {
                    Assert.Equal("2", d.txtIdKotle.Text);
                    // With boiler 2 selected, Nastavení opens Form3 on that boiler in update mode,
                    // so saving rewrites row 2 and the count stays at 2.
                    Assert.Equal("&Aktualizovat", d.button1.Text);
                    d.txtJmenoKotle.Text = "Gama";
                    d.txtFTPPort.Text = "2121";
                    d.button1.PerformClick();
                });
                Pomoc.Volej(f, "nastaveníToolStripMenuItem_Click", null, null);
                Assert.Equal("Kotel: Gama", KotelMenu(f));
                // The FTP port typed into txtFTPPort reaches Form1's ftpport at once.
                Assert.Equal(2121, f.ftpport);
                Assert.Equal(2, Pomoc.Sql(f, "SELECT Count(*) FROM kotle"));

                bool vyber = false;
                // button2 in Form3 deletes the selected boiler, after which Form2 opens to pick
                // another; both dialogs are queued before the handler runs.
                Pomoc.Obsluz<Form3>(d => d.button2.PerformClick());
                Pomoc.Obsluz<Form2>(d => { vyber = true; d.Close(); });
                Pomoc.Volej(f, "nastaveníToolStripMenuItem_Click", null, null);
                Assert.True(vyber);
                // The deleted row is gone, so the scalar query gives null.
                Assert.Null(Pomoc.Sql(f, "SELECT jmeno_kotle FROM kotle WHERE id_kotle=2"));
                Assert.Empty(Pomoc.Zpravy);
            });
        }

        [Fact]
        public void ANewBoilerIsDrawnAtOnce()
        {
            Pomoc.Ui(() =>
            {
                Form1 f = Pomoc.Importovano(d => Pomoc.Trend(d, 2, "?C", "Smart.B2.PresentValue", Pomoc.Cas(5) + "60", Pomoc.Cas(4) + "61"));
                // Draws boiler 1's imported trend first, so there are points to lose.
                f.button2_Click(null, null);
                Assert.NotEqual(0, Pomoc.Krivky(f)[0].Points.Count);
                VlozKotel(f, "Beta", "80");
                Assert.Equal(2, f.vybranykotel);
                // Inserting Beta switches to boiler 2, which has no data, and redraws at once:
                // every curve is empty and no tab has a check box.
                Assert.All(Pomoc.Krivky(f), k => Assert.Equal(0, k.Points.Count));
                Assert.Empty(new[] { "tabPage1", "tabPage2", "tabPage3", "tabPage4" }.SelectMany(t => DataTests.Boxy(f, t)));
                Assert.Empty(Pomoc.Zpravy);
            });
        }

        [Fact]
        public void APortThatIsNotANumberStoresNothing()
        {
            Pomoc.Ui(() =>
            {
                Form1 f = Pomoc.Spust();
                VlozKotel(f, "Alfa", "osmdesát");
                // The non-numeric port is refused before anything is written, with a single
                // message.
                Assert.Equal(0, Pomoc.Sql(f, "SELECT Count(*) FROM kotle"));
                Assert.Equal(new[] { "Chybné zadání|Port musí být číslo." }, Pomoc.Zpravy);
            });
        }
    
        [Fact]
        public void WebManagementNeedsTheBoilersIp()
        {
            Pomoc.Ui(() =>
            {
                Form1 f = Pomoc.Spust();
                // A fresh form has no boiler and so no IP, and the item only reports that the IP
                // is missing.
                Pomoc.Volej(f, "webováSprávaKotleToolStripMenuItem_Click", null, null);
                Assert.Equal(new[] { "|IP adresa není definována" }, Pomoc.Zpravy);
            });
        }
    }
}
