/*
 * Runs a Node FTP server as a child process over a temporary archive tree, then checks three
 * things about Form1's boiler update (novyFTPdownload): it copies the tree into the user's
 * application data for boiler 1, it keeps the file times, and it imports each record once. The
 * server lives for the whole test and is killed in the finally block if it is still running.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace SiemensDiag.Tests
{
    /// <summary>Kotel > Aktualizovat data against the boiler FTP stand-in (called behind the licence check).</summary>
    public class FtpTests
    {
        static Process SpustFtp(string koren, int port)
        {
            // The path climbs from the test build output back to the project's stubs/ftp-boiler
            // folder, so it depends on how deep that output sits.
            string server = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/ftp-boiler/server.js"));
            Process p = Process.Start(new ProcessStartInfo("node", "\"" + server + "\" \"" + koren + "\" " + port) { UseShellExecute = false, RedirectStandardOutput = true });
            // Blocks until the server prints ready, so the form never connects before the server
            // is listening.
            Assert.Equal("ready", p.StandardOutput.ReadLine());
            return p;
        }

        [Fact]
        public void UpdateMirrorsTheArchiveAndImportsEachRecordOnce()
        {
            Pomoc.Ui(() =>
            {
                string koren = Pomoc.Slozka();
                string obdobi = DateTime.Now.AddMonths(-1).ToString("MM-yyyy");
                // The time is a whole minute with no seconds, because the listing reports times
                // only to the minute (hh:mmtt in XDir).
                DateTime cas = DateTime.Today.AddDays(-1).AddHours(13).AddMinutes(7);
                Pomoc.Trend(Path.Combine(koren, "Archive", obdobi), 2, "?C", "Smart.B2.PresentValue", "2026-11-20 10:00:00,65.5", "2026-11-20 10:10:00,66.5");
                Pomoc.Trend(Path.Combine(koren, "Archive", DateTime.Now.ToString("MM-yyyy")), 3, "%", "Smart.Fans.PrimVent.PresentValue", "2026-11-20 10:00:00,40");
                Pomoc.Trend(Path.Combine(koren, "Archive", obdobi), 5, "s", "Smart.TimingActual.PresentValue", "2026-11-20 10:00:00,10");
                Pomoc.Trend(Path.Combine(koren, "Archive", obdobi, "21"), 4, "?C", "Smart.B4.PresentValue", "2026-11-20 10:00:00,55");
                // Trend 06 sits directly in Archive, outside any month folder; the count of five
                // below is trend 02's two records plus one each for 03, 04 and 05, so trend 06's
                // record is not imported.
                Pomoc.Trend(Path.Combine(koren, "Archive"), 6, "?C", "Smart.B6.PresentValue", "2026-11-20 10:00:00,45");
                File.SetLastWriteTime(Path.Combine(koren, "Archive", obdobi, "Trend02_01.csv"), cas);
                int port = Pomoc.VolnyPort();
                Process ftp = SpustFtp(koren, port);
                try
                {
                    Form1 f = Pomoc.Spust();
                    Pomoc.PridejKotel(f, 1, "Alfa", port);
                    Pomoc.Vyber(f, 1);
                    Pomoc.Volej(f, "novyFTPdownload");
                    // The mirror is kept per boiler: folder 1 is the boiler's id under LANREREN
                    // Historix.
                    string mistni = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LANREREN Historix", "1", "Archive", obdobi);
                    Assert.Equal(cas, File.GetLastWriteTime(Path.Combine(mistni, "Trend02_01.csv")));
                    Assert.Equal(cas, File.GetCreationTime(Path.Combine(mistni, "Trend02_01.csv")));
                    Assert.True(File.Exists(Path.Combine(mistni, "..", DateTime.Now.ToString("MM-yyyy"), "Trend03_01.csv")));
                    Assert.True(File.Exists(Path.Combine(mistni, "Trend05_01.csv")));
                    Assert.True(File.Exists(Path.Combine(mistni, "21", "Trend04_01.csv")));
                    Assert.Equal(5, Pomoc.Sql(f, "SELECT Count(*) FROM data WHERE id_kotle=1"));
                    Assert.Empty(Pomoc.Zpravy);

                    // A second update with nothing new still leaves five rows and shows no
                    // message.
                    Pomoc.Volej(f, "novyFTPdownload");
                    Assert.Equal(5, Pomoc.Sql(f, "SELECT Count(*) FROM data WHERE id_kotle=1"));
                    Assert.Empty(Pomoc.Zpravy);

                    ftp.Kill();
                    ftp.WaitForExit();
                    Pomoc.Volej(f, "novyFTPdownload");
                    // With the server gone, the update reports one message instead of throwing.
                    Assert.Equal(new[] { "|Připojení na FTP server kotle není k dispozici." }, Pomoc.Zpravy);
                }
                finally
                {
                    if (!ftp.HasExited) ftp.Kill();
                }
            });
        }
    }
}
