/*
 * xUnit tests that drive Form1's data menu, graph and trend panels on the UI thread, feeding trend
 * CSV files written through Pomoc and checking the SQL tables, the ZedGraph curves and the check
 * boxes on each tab. Each test gets a form through Pomoc (Spust, Archiv or Importovano), calls its
 * handlers by name with Pomoc.Volej, and reads results back through Pomoc.Sql, Pomoc.Krivky and
 * Pomoc.Zpravy. Pomoc.Cas(n) marks a record n hours back, as the period test shows when its window
 * from 40 to 20 hours back keeps only the record at Cas(30). Trend, boiler and view state live in
 * the form's database, so a restart on the same XDG_CONFIG_HOME reads them again.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using ZedGraph;

namespace SiemensDiag.Tests
{
    /// <summary>Data > Načtení dat z SD karty (called behind the licence check), graph, period, trends and view settings.</summary>
    public class DataTests
    {
        /// <summary>
        /// Returns the check boxes on the named tab page, one per trend drawn there; KotelTests
        /// also uses it to check that no boxes are left.
        /// </summary>
        internal static CheckBox[] Boxy(Form1 f, string tab)
        {
            return Pomoc.Pole<TabPage>(f, tab).Controls.OfType<CheckBox>().ToArray();
        }

        /// <summary>Writes into slozka one trend for each tab: °C, s, status and %, two values each.</summary>
        static void TrendNaKazdeZalozce(string slozka)
        {
            // Trends 2, 5, 7 and 9 go to tabs 1 to 4 in that order; each gets one record five
            // hours back and one four hours back.
            Pomoc.Trend(slozka, 2, "?C", "Smart.B2.PresentValue", Pomoc.Cas(5) + "60", Pomoc.Cas(4) + "61");
            Pomoc.Trend(slozka, 5, "s", "Smart.TimingActual.PresentValue", Pomoc.Cas(5) + "10", Pomoc.Cas(4) + "12");
            Pomoc.Trend(slozka, 7, "", "Smart.HavTerm.inAlarm", Pomoc.Cas(5) + "0", Pomoc.Cas(4) + "1");
            Pomoc.Trend(slozka, 9, "%", "Smart.Fans.PrimVent.PresentValue", Pomoc.Cas(5) + "30", Pomoc.Cas(4) + "100");
        }

        /// <summary>Data > Načtení dat z SD karty, choosing slozka in the folder dialog.</summary>
        static void NactiZKarty(Form1 f, string slozka)
        {
            // The stub dialog starts from SelectedPath and returns it on OK, so accepting gives
            // back this folder.
            Pomoc.Pole<Ookii.Dialogs.VistaFolderBrowserDialog>(f, "_sampleVistaFolderBrowserDialog").SelectedPath = slozka;
            // Set up before the handler runs, because the folder dialog is modal and opens inside
            // that call.
            Pomoc.ObsluzDialog(d => d.AcceptButton.PerformClick());
            Pomoc.Volej(f, "načteníDatToolStripMenuItem_Click", null, null);
        }

        [Fact]
        public void CardImportStoresTrendsAndRecordsInBatchesAndSkipsWhatIsAlreadyStored()
        {
            Pomoc.Ui(() =>
            {
                Form1 f;
                string archiv = Pomoc.Archiv(out f);
                // Records run oldest first, from 150 hours back to 1 hour back, with values
                // cycling from 20.5 to 26.5 by i % 7; so the maximum is 26.5, the minimum is 20.5
                // and the last record is the newest.
                string[] zaznamy = Enumerable.Range(0, 150).Select(i => Pomoc.Cas(150 - i) + (20 + i % 7) + ".5").ToArray();
                Pomoc.Trend(Path.Combine(archiv, "11-2026"), 2, "?C", "Smart.B2.PresentValue", zaznamy);
                // The month subfolder is refused in place of the archive folder, with one message
                // and no stored rows.
                NactiZKarty(f, Path.Combine(archiv, "11-2026"));
                Assert.Equal(new[] { "Nesprávná složka|Nevybrali jste složku 'Archive'" }, Pomoc.Zpravy);
                Assert.Equal(0, Pomoc.Sql(f, "SELECT Count(*) FROM data"));

                NactiZKarty(f, archiv);
                Assert.Equal(150, Pomoc.Sql(f, "SELECT Count(*) FROM data WHERE id_kotle=1 And trendNumber=2 And type=1"));
                Assert.Equal(26.5, Pomoc.Sql(f, "SELECT maxValue FROM trends WHERE trendName='Trend02'"));
                Assert.Equal(20.5, Pomoc.Sql(f, "SELECT minValue FROM trends WHERE trendName='Trend02'"));
                // nacteny holds the time of the newest record, which is the first comma-separated
                // field of the last string (i = 149, at Cas(1)).
                Assert.Equal(zaznamy.Last().TrimEnd(',').Split(',')[0], ((DateTime)Pomoc.Sql(f, "SELECT nacteny FROM trends")).ToString("yyyy-MM-dd HH:mm:ss"));
                Assert.Contains(" - čas nahrání dat: ", f.Text);
                Assert.Single(Pomoc.Krivky(f));

                // A second import of the same folder adds no data row, trend row or message, so
                // records that are already stored are skipped.
                NactiZKarty(f, archiv);
                Assert.Equal(150, Pomoc.Sql(f, "SELECT Count(*) FROM data"));
                Assert.Equal(1, Pomoc.Sql(f, "SELECT Count(*) FROM trends"));
                Assert.Single(Pomoc.Zpravy);
            });
        }

        [Fact]
        public void GraphPutsEachUnitOnItsTabAndOperatingHoursInTheTitle()
        {
            Pomoc.Ui(() =>
            {
                // Trend 12 holds operating hours: it gets no curve and no check box, and only its
                // newest value, 1234, reaches the window title.
                Form1 f = Pomoc.Importovano(TrendNaKazdeZalozce,
                    d => Pomoc.Trend(d, 12, "h", "Smart.BoilerOpHours.ElapsedActiveHour", Pomoc.Cas(5) + "1233", Pomoc.Cas(4) + "1234"));
                Pomoc.Volej(f, "zobrazeníGrafuToolStripMenuItem_Click", null, null);

                CurveList krivky = Pomoc.Krivky(f);
                Assert.Equal(new[] { "02 B2 teplota kotle (°C)", "05 Doba podání paliva (s)", "07 Havarijní termostat ()", "09 Výkon ventilátoru (%)" }, krivky.Select(k => k.Label.Text));
                // Each record is drawn as two points with the same value, so two records give four
                // points: 60, 60, 61, 61.
                Assert.Equal(new[] { 60.0, 60, 61, 61 }, Enumerable.Range(0, krivky[0].Points.Count).Select(i => krivky[0].Points[i].Y));
                // Status trend 07 stores 0 and 1, and its curve shows them as 105 and 110.
                Assert.Equal(new[] { 105.0, 105, 110, 110 }, Enumerable.Range(0, krivky[2].Points.Count).Select(i => krivky[2].Points[i].Y));
                // The unit written as ?C in the file appears as °C, and the status trend's box
                // leaves out the empty unit that its curve label shows as ().
                Assert.Equal("Trend02 - B2 teplota kotle (°C)", Boxy(f, "tabPage1").Single().Name);
                Assert.Equal("Trend05 - Doba podání paliva (s)", Boxy(f, "tabPage2").Single().Name);
                Assert.Equal("Trend07 - Havarijní termostat", Boxy(f, "tabPage3").Single().Name);
                Assert.Equal("Trend09 - Výkon ventilátoru (%)", Boxy(f, "tabPage4").Single().Name);
                Assert.EndsWith(" - provozní hodiny kotle: 1234 h", f.Text);
                Assert.Empty(Pomoc.Zpravy);
            });
        }

        [Fact]
        public void PeriodLimitsTheRecordsDrawn()
        {
            Pomoc.Ui(() =>
            {
                Form1 f = Pomoc.Importovano(d => Pomoc.Trend(d, 2, "?C", "Smart.B2.PresentValue", Pomoc.Cas(30) + "50", Pomoc.Cas(2) + "51"));
                // The record 30 hours back falls outside the last 24 hours, so one record remains
                // as two points; the last year keeps both records, which gives four points.
                Pomoc.Volej(f, "posledních24HodinToolStripMenuItem_Click", null, null);
                Assert.Equal(2, Pomoc.Krivky(f)[0].Points.Count);
                Pomoc.Volej(f, "poslednírokToolStripMenuItem_Click", null, null);
                Assert.Equal(4, Pomoc.Krivky(f)[0].Points.Count);

                ZedGraphControl graf = Pomoc.Pole<ZedGraphControl>(f, "zedGraphControl1");
                Rectangle puvodni = graf.Bounds;
                // Opening the custom period shows the date pickers and changes the graph's bounds;
                // button5 restores the bounds, hides the pickers and enables the menu item again.
                Pomoc.Volej(f, "upřesnitObdobíToolStripMenuItem_Click", null, null);
                Assert.True(Pomoc.Pole<DateTimePicker>(f, "dateTimePicker1").Visible);
                Assert.NotEqual(puvodni, graf.Bounds);
                Pomoc.Pole<Button>(f, "button5").PerformClick();
                Assert.Equal(puvodni, graf.Bounds);
                Assert.False(Pomoc.Pole<DateTimePicker>(f, "dateTimePicker1").Visible);
                Assert.True(Pomoc.Pole<ToolStripMenuItem>(f, "upřesnitObdobíToolStripMenuItem").Enabled);

                Pomoc.Volej(f, "upřesnitObdobíToolStripMenuItem_Click", null, null);
                // The window from 40 to 20 hours back holds only the record at Cas(30), with value
                // 50; applying it with button4 also restores the graph's bounds.
                Pomoc.Pole<DateTimePicker>(f, "dateTimePicker1").Value = DateTime.Now.AddHours(-40);
                Pomoc.Pole<DateTimePicker>(f, "dateTimePicker2").Value = DateTime.Now.AddHours(-20);
                Pomoc.Pole<Button>(f, "button4").PerformClick();
                Assert.Equal(2, Pomoc.Krivky(f)[0].Points.Count);
                Assert.Equal(50, Pomoc.Krivky(f)[0].Points[0].Y);
                Assert.Equal(puvodni, graf.Bounds);

                Pomoc.Volej(f, "upřesnitObdobíToolStripMenuItem_Click", null, null);
                // A window with no records leaves the curve without points and the tab without
                // check boxes.
                Pomoc.Pole<DateTimePicker>(f, "dateTimePicker1").Value = DateTime.Now.AddDays(-9);
                Pomoc.Pole<DateTimePicker>(f, "dateTimePicker2").Value = DateTime.Now.AddDays(-8);
                Pomoc.Pole<Button>(f, "button4").PerformClick();
                Assert.Equal(0, Pomoc.Krivky(f)[0].Points.Count);
                Assert.Empty(Boxy(f, "tabPage1"));
                Assert.Empty(Pomoc.Zpravy);
            });
        }

        /// <summary>A click on a trend's check box, as the user makes it: the box toggles and its Click runs.</summary>
        static void Klikni(CheckBox box)
        {
            // CheckBox has no public PerformClick, so its protected OnClick is called through
            // reflection.
            typeof(CheckBox).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { EventArgs.Empty });
        }

        [Fact]
        public void TrendsAreHiddenAndShownAndTheViewIsSavedAsDefault()
        {
            Pomoc.Ui(() =>
            {
                Form1 f = Pomoc.Importovano(TrendNaKazdeZalozce);
                Pomoc.Volej(f, "zobrazeníGrafuToolStripMenuItem_Click", null, null);
                Pomoc.Volej(f, "skrýtVšechnyTrendyToolStripMenuItem_Click", null, null);
                Assert.All(Pomoc.Krivky(f), k => Assert.False(k.IsVisible));
                Assert.All(new[] { "tabPage1", "tabPage2", "tabPage3", "tabPage4" }.SelectMany(t => Boxy(f, t)), b => Assert.False(b.Checked));
                Pomoc.Volej(f, "zobrazitVšechnyTrendyToolStripMenuItem_Click", null, null);
                Assert.All(Pomoc.Krivky(f), k => Assert.True(k.IsVisible));

                TabControl taby = Pomoc.Pole<TabControl>(f, "tabControl1");
                foreach (TabPage tab in taby.TabPages)
                {
                    taby.SelectedTab = tab;
                    // Each box's Tag is the index of its curve in the curve list, which lets the
                    // tab's own buttons be checked against that exact curve.
                    CurveItem krivka = Pomoc.Krivky(f)[Convert.ToInt32(Boxy(f, tab.Name).Single().Tag)];
                    tab.Controls.OfType<Button>().Single(b => b.Text == "Skrýt všechny").PerformClick();
                    Assert.Equal(new[] { krivka }, Pomoc.Krivky(f).Where(k => !k.IsVisible));
                    tab.Controls.OfType<Button>().Single(b => b.Text == "Zobrazit všechny").PerformClick();
                    Assert.All(Pomoc.Krivky(f), k => Assert.True(k.IsVisible));
                }

                // The box on tabPage4 is trend 9, which is curve 3; its hidden state is written to
                // akt_view at once and survives a redraw.
                Klikni(Boxy(f, "tabPage4").Single());
                Assert.False(Pomoc.Krivky(f)[3].IsVisible);
                Pomoc.Volej(f, "zobrazeníGrafuToolStripMenuItem_Click", null, null);
                Assert.False(Boxy(f, "tabPage4").Single().Checked);
                Assert.False(Pomoc.Krivky(f)[3].IsVisible);
                Assert.Equal("False", Pomoc.Sql(f, "SELECT akt_view FROM trend_set WHERE trend_number=9"));
                // Saving copies each trend's akt_view into def_view, so trend 9 stays False and
                // trend 2 stays True.
                Pomoc.Volej(f, "uložitSoučasnéZobrazeníGrafuJakoVýchozíToolStripMenuItem_Click", null, null);
                Assert.Equal("False", Pomoc.Sql(f, "SELECT def_view FROM trend_set WHERE trend_number=9"));
                Assert.Equal("True", Pomoc.Sql(f, "SELECT def_view FROM trend_set WHERE trend_number=2"));
                // Read before Close, so the restarted form opens the same configuration folder and
                // finds the saved default view.
                string appData = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
                f.Close();

                Form1 znovu = Pomoc.Spust(appData);
                Assert.False(Boxy(znovu, "tabPage4").Single().Checked);
                Assert.False(Pomoc.Krivky(znovu)[3].IsVisible);
                Assert.True(Pomoc.Krivky(znovu)[0].IsVisible);
            });
        }

        [Fact]
        public void DeletingTheBoilersDataEmptiesTheGraphAndKeepsOtherBoilers()
        {
            Pomoc.Ui(() =>
            {
                Form1 f = Pomoc.Importovano(d => Pomoc.Trend(d, 2, "?C", "Smart.B2.PresentValue", Pomoc.Cas(5) + "60", Pomoc.Cas(4) + "61"));
                // These copies give boiler 2 its own trend row and two data rows, so the test can
                // check that deletion touches boiler 1 only.
                Pomoc.Sql(f, "INSERT INTO trends (trendId,userId,trendName,unit,description,id_kotle) SELECT trendId,userId,trendName,unit,description,2 FROM trends");
                Pomoc.Sql(f, "INSERT INTO data (trendId,userId,trendNumber,type,value,time,id_kotle) SELECT trendId,userId,trendNumber,type,value,time,2 FROM data");
                Pomoc.Volej(f, "odstraněníVšechDatToolStripMenuItem_Click", null, null);
                Assert.Equal(0, Pomoc.Sql(f, "SELECT Count(*) FROM data WHERE id_kotle=1"));
                Assert.Equal(0, Pomoc.Sql(f, "SELECT Count(*) FROM trends WHERE id_kotle=1"));
                Assert.Equal(2, Pomoc.Sql(f, "SELECT Count(*) FROM data WHERE id_kotle=2"));
                Assert.Equal(1, Pomoc.Sql(f, "SELECT Count(*) FROM trends WHERE id_kotle=2"));
                Assert.Empty(Pomoc.Krivky(f));
            });
        }
    }
}
