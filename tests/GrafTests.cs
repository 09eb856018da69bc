/*
 * Tests of trend colours and the legend font size, driving Form1 and Form4 on the UI thread and
 * checking the trend_set and nastaveni rows against the ZedGraph curves and check boxes. Work
 * inside a dialog is queued through Pomoc.Obsluz before the handler that opens the dialog is
 * called.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZedGraph;

namespace SiemensDiag.Tests
{
    /// <summary>Nastavení > Správa barev trendů (Form4), the legend font size and the curves CreateGraph draws.</summary>
    public class GrafTests
    {
        [Fact]
        public void AColourSetInForm4ColoursItsOwnCurveAndCheckBox()
        {
            Pomoc.Ui(() =>
            {
                Form1 f = Pomoc.Importovano(
                    d => Pomoc.Trend(d, 11, "?C", "Smart.B2.PresentValue", Pomoc.Cas(5) + "60.5", Pomoc.Cas(4) + "61.5"),
                    d => Pomoc.Trend(d, 12, "h", "Smart.BoilerOpHours.ElapsedActiveHour", Pomoc.Cas(5) + "1233", Pomoc.Cas(4) + "1234"),
                    d => Pomoc.Trend(d, 13, "?C", "Smart.B8.PresentValue", Pomoc.Cas(5) + "120", Pomoc.Cas(4) + "130"));
                Color nova = Color.FromArgb(0x12, 0x34, 0x56);
                Pomoc.Obsluz<Form4>(d =>
                {
                    ListBox seznam = Pomoc.Pole<ListBox>(d, "listBox1");
                    // Form4 lists 64 trend slots, where index i is trend i + 1; only trends that
                    // exist carry a description, so index 12 is Trend13 with its text and index 13
                    // is just Trend14.
                    Assert.Equal(64, seznam.Items.Count);
                    Assert.Equal("Trend13 - B8 teplota spalin", seznam.Items[12]);
                    Assert.Equal("Trend14", seznam.Items[13]);
                    // The colour goes in by list index 12, lands on trend 13, and is stored as the
                    // HTML string #123456.
                    d.zmenBarvu(12, nova);
                    d.Close();
                });
                Pomoc.Volej(f, "správaBarevTrendůToolStripMenuItem_Click", null, null);

                Assert.Equal("#123456", Pomoc.Sql(f, "SELECT color FROM trend_set WHERE trend_number=13"));
                CurveList krivky = Pomoc.Krivky(f);
                // Only trends 11 and 13 get curves; operating-hours trend 12 has none, so trend 13
                // is curve 1.
                Assert.Equal(2, krivky.Count);
                Assert.Equal(nova.ToArgb(), krivky[1].Color.ToArgb());
                Color barva11 = ColorTranslator.FromHtml((string)Pomoc.Sql(f, "SELECT color FROM trend_set WHERE trend_number=11"));
                // Trend 11 was not touched and keeps the colour in its trend_set row, so only the
                // chosen trend changed.
                Assert.Equal(barva11.ToArgb(), krivky[0].Color.ToArgb());
                CheckBox box = Pomoc.Pole<TabPage>(f, "tabPage1").Controls.OfType<CheckBox>().Single(c => c.Name.StartsWith("Trend13"));
                Assert.Equal(nova.ToArgb(), box.ForeColor.ToArgb());
            });
        }

        [Fact]
        public void TheLegendFontSizeIsStoredAndReadBackAtTheNextRedraw()
        {
            Pomoc.Ui(() =>
            {
                Form1 f = Pomoc.Spust();
                FontSpec pismo = Pomoc.Pole<ZedGraphControl>(f, "zedGraphControl1").GraphPane.Legend.FontSpec;
                Assert.Equal(12, pismo.Size);
                // Starting from 12, +1, +1 and -1 leave 13, which is saved as text.
                Pomoc.Volej(f, "zvětšitPísmoToolStripMenuItem_Click", null, null);
                Pomoc.Volej(f, "zvětšitPísmoToolStripMenuItem_Click", null, null);
                Pomoc.Volej(f, "zmenšitPísmoToolStripMenuItem_Click", null, null);
                Assert.Equal("13", Pomoc.Sql(f, "SELECT hodnota FROM nastaveni WHERE parametr='legend_font_size'"));
                // Changing the same FontSpec object by hand shows that the redraw sets its size
                // from the stored value instead of keeping the one in memory.
                pismo.Size = 8;
                Pomoc.Volej(f, "zobrazeníGrafuToolStripMenuItem_Click", null, null);
                Assert.Equal(13, pismo.Size);
            });
        }
    }
}
