/*
 * These tests check Form1's start-up on a fresh database: it shows the demo title, disables the
 * data menus, offers licence activation and raises no message box. They also check that the exit
 * item disposes the form, and that a failing SQL statement reports its error in a single message
 * box. After that error, the same connection still answers queries.
 */
using System.Windows.Forms;
using Xunit;

namespace SiemensDiag.Tests
{
    public class StartTests
    {
        [Fact]
        public void FreshDatabaseStartsInDemoMode()
        {
            Pomoc.Ui(() =>
            {
                Form1 f = Pomoc.Spust();
                Assert.Equal("DEMO verze - LANREREN Historix", f.Text);
                Assert.False(Pomoc.Pole<ToolStripMenuItem>(f, "načteníDatToolStripMenuItem").Enabled);
                Assert.False(Pomoc.Pole<ToolStripMenuItem>(f, "aktualizovatDataToolStripMenuItem").Enabled);
                Assert.True(Pomoc.Pole<ToolStripMenuItem>(f, "aktivovatLicenciToolStripMenuItem").Available);
                Assert.Empty(Pomoc.Zpravy);
            });
        }
    
        [Fact]
        public void ExitEndsTheProgram()
        {
            Pomoc.Ui(() =>
            {
                Form1 f = Pomoc.Spust();
                Pomoc.Volej(f, "ukončitprogramToolStripMenuItem1_Click", null, null);
                Assert.True(f.IsDisposed);
            });
        }
    
        [Fact]
        public void AFailingStatementShowsItsSqlErrorAndTheConnectionStaysUsable()
        {
            Pomoc.Ui(() =>
            {
                Form1 f = Pomoc.Spust();
                // Dropping trend_set makes the graph handler's query fail.
                Pomoc.Sql(f, "DROP TABLE trend_set");
                Pomoc.Volej(f, "zobrazeníGrafuToolStripMenuItem_Click", null, null);
                // The error box has an empty title, so the recorded text begins with "|".
                Assert.StartsWith("|Nastala chyba v SQL ", Assert.Single(Pomoc.Zpravy));
                Assert.Contains("trend_set", Pomoc.Zpravy[0]);
                // The count is 0 because a fresh database has no boilers, and a successful count
                // shows the connection survived the error.
                Assert.Equal(0, Pomoc.Sql(f, "SELECT Count(*) FROM kotle"));
            });
        }
    }
}
