/*
 * Activates a licence by registering the user: the dialog shows the serial number and user name
 * held by the owning Form1, and on confirm stores the trimmed name through Form1's open SQL
 * connection, updates Form1's user name and shows its key-entry menu item.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace SiemensDiag
{
    /// <summary>
    /// Nápověda > Aktivovat licenci: registers the user name so that LANREREN's support can issue a
    /// key for this name and serial number. No key is made or checked here.
    /// </summary>
    public partial class Form5 : Form
    {
        /// <summary>
        /// Owning main form; its connection, serial number, user name and menu item are read and
        /// changed here.
        /// </summary>
        private readonly Form1 f;

        public Form5(Form1 f)
        {
            InitializeComponent();
            this.f = f;
            txtSn.Text = f.sn;
            txtUzivatel.Text = f.uz;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            string uzivatel = txtUzivatel.Text.Trim();
            if (uzivatel == "")
            {
                MessageBox.Show("Zadejte jméno uživatele.", "Chybné zadání", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // Parameterised, so the name goes in as data; only an existing 'username' row is
            // updated, and if there is none, nothing is stored and no error is raised.
            SqlCommand cmd = new SqlCommand("UPDATE nastaveni SET hodnota=@hodnota WHERE parametr='username'", f.pripojeni);
            cmd.Parameters.AddWithValue("@hodnota", uzivatel);
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex1)
            {
                MessageBox.Show("Nastala chyba v SQL " + ex1.Message);
                return;
            }
            // Reached only after the update succeeds, so Form1 and the database stay in step.
            f.uz = uzivatel;
            f.vložitLicenčníKlíčToolStripMenuItem.Visible = true;
            MessageBox.Show("Licenční klíč pro uživatele '" + uzivatel + "' a sériové číslo '" + f.sn + "' vám zašle podpora LANRERENu.\nVložte ho v menu Nápověda > Vložit licenční klíč.", "Aktivace licence", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            Close();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
