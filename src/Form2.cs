/*
 * Fills listBox1 with the boilers' names from table kotle and keeps their ids in a parallel list.
 * The chosen boiler's id is then given to Form1, which saves and loads it before the form closes.
 * An SQL error shows a message box and leaves the list partly or wholly filled.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace SiemensDiag
{
    /// <summary>
    /// Kotel > Vybrat jiný kotel: lists the boilers of table kotle by name and makes the chosen one
    /// the selected boiler of Form1.
    /// </summary>
    public partial class Form2 : Form
    {
        private readonly Form1 f;
        /// <summary>id_kotle of each listBox1 item, in the same order.</summary>
        private readonly List<int> idKotlu = new List<int>();

        public Form2(Form1 f)
        {
            InitializeComponent();
            this.f = f;
        }

        private void Form2_Load(object sender, EventArgs e)
        {
            string query = "SELECT id_kotle,jmeno_kotle FROM kotle ORDER BY jmeno_kotle";
            SqlCommand cmd = new SqlCommand(query, f.pripojeni);
            SqlDataReader dr = null;
            try
            {
                dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    // Both lists grow in the same loop, so item i of listBox1 has id idKotlu[i].
                    idKotlu.Add((int)dr[0]);
                    listBox1.Items.Add(dr[1].ToString().Trim());
                }
            }
            catch (Exception ex1)
            {
                MessageBox.Show("Nastala chyba v SQL " + ex1.Message);
            }
            finally
            {
                if (dr != null) { dr.Close(); }
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is chosen; the button then does nothing.
            if (listBox1.SelectedIndex < 0) return;
            f.vybranykotel = idKotlu[listBox1.SelectedIndex];
            // The id must be set before saving and loading, since both use vybranykotel.
            f.ulozVybrany();
            f.nactiKotel();
            f.button2_Click(null, null);
            Close();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
