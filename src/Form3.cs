/*
 * Checks the boiler dialog's input and writes it to the kotle table through Form1's pripojeni, as
 * a new row or as an update of the row whose id is in txtIdKotle. After a successful write it
 * points Form1 at that boiler and calls back into Form1 before closing. A deletion closes the
 * dialog first and then calls back. An SQL error is shown in a message box and the dialog stays
 * open.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace SiemensDiag
{
    /// <summary>
    /// Kotel > Vložit nový kotel and Kotel > Nastavení: Form1 fills the text boxes. With txtIdKotle
    /// empty button1 inserts a new boiler, otherwise it updates the row; button2, shown by Form1
    /// when editing, deletes the boiler.
    /// </summary>
    public partial class Form3 : Form
    {
        /// <summary>
        /// Form1 supplies the connection and the callbacks; nothing here works without it.
        /// </summary>
        private readonly Form1 f;

        public Form3(Form1 f)
        {
            InitializeComponent();
            this.f = f;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            int port, ftpport;
            if (txtJmenoKotle.Text.Trim() == "")
            {
                MessageBox.Show("Zadejte název kotle.", "Chybné zadání", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // The only check is that both ports parse as int after Trim, so " 21 " passes while
            // "21a" or an empty box fails.
            if (!int.TryParse(txtPort.Text.Trim(), out port) || !int.TryParse(txtFTPPort.Text.Trim(), out ftpport))
            {
                MessageBox.Show("Port musí být číslo.", "Chybné zadání", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            string query;
            SqlCommand cmd;
            // This start value is kept only when the Max query fails on the insert path; the
            // update path overwrites it.
            int idKotle = 1;
            if (txtIdKotle.Text.Trim() == "")
            {
                // A new boiler gets Max(id_kotle) + 1. On an empty table the cast of NULL throws
                // and the id stays 1.
                cmd = new SqlCommand("SELECT Max(id_kotle) FROM kotle", f.pripojeni);
                try
                {
                    // Any failure here, not just NULL, is swallowed. With Max 7 the new id is 8.
                    idKotle = (int)cmd.ExecuteScalar() + 1;
                }
                catch { }
                query = "INSERT INTO kotle (id_kotle,jmeno_kotle,ip,username,password,webport,ftpport,ftpusername,ftppassword) VALUES (@id_kotle,@jmeno_kotle,@ip,@username,@password,@webport,@ftpport,@ftpusername,@ftppassword)";
            }
            else
            {
                // txtIdKotle is read-only, so this text is whatever Form1 put there, and
                // Convert.ToInt32 needs it to be an integer.
                idKotle = Convert.ToInt32(txtIdKotle.Text.Trim());
                query = "UPDATE kotle SET jmeno_kotle=@jmeno_kotle,ip=@ip,username=@username,password=@password,webport=@webport,ftpport=@ftpport,ftpusername=@ftpusername,ftppassword=@ftppassword WHERE id_kotle=@id_kotle";
            }
            // Both statements share these nine parameter names; UPDATE uses @id_kotle only in
            // WHERE, so a boiler's id never changes.
            cmd = new SqlCommand(query, f.pripojeni);
            cmd.Parameters.AddWithValue("@id_kotle", idKotle);
            cmd.Parameters.AddWithValue("@jmeno_kotle", txtJmenoKotle.Text.Trim());
            cmd.Parameters.AddWithValue("@ip", txtIp.Text.Trim());
            cmd.Parameters.AddWithValue("@username", txtUsername.Text.Trim());
            // Trimming here also removes leading and trailing spaces from passwords.
            cmd.Parameters.AddWithValue("@password", txtPassword.Text.Trim());
            cmd.Parameters.AddWithValue("@webport", port);
            cmd.Parameters.AddWithValue("@ftpport", ftpport);
            cmd.Parameters.AddWithValue("@ftpusername", txtFTPUsername.Text.Trim());
            cmd.Parameters.AddWithValue("@ftppassword", txtFTPPassword.Text.Trim());
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex1)
            {
                MessageBox.Show("Nastala chyba v SQL " + ex1.Message);
                return;
            }
            // This is set before the parameterless Form1 calls, which can see the new or edited
            // boiler only through this field.
            f.vybranykotel = idKotle;
            f.ulozVybrany();
            f.nactiKotel();
            f.button2_Click(null, null);
            Close();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            SqlCommand cmd = new SqlCommand("DELETE FROM kotle WHERE id_kotle=@id_kotle", f.pripojeni);
            cmd.Parameters.AddWithValue("@id_kotle", Convert.ToInt32(txtIdKotle.Text.Trim()));
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex1)
            {
                MessageBox.Show("Nastala chyba v SQL " + ex1.Message);
                return;
            }
            // Unlike the save path, the dialog closes before the Form1 handler runs.
            Close();
            f.vybratJinýKotelToolStripMenuItem_Click(null, null);
        }

        private void button3_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
