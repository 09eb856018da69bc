/*
 * Loads trend names for the selected boiler and every trend_set row, and keeps them in lists
 * indexed like listBox1's items. listBox1 is owner-drawn, so each item is painted in its stored
 * colour. Picking a colour writes it back as an HTML colour string and repaints the list.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace SiemensDiag
{
    /// <summary>
    /// Nastavení > Správa barev trendů: lists trends 1–64 of trend_set in their colours and stores
    /// a newly chosen colour in trend_set.color. The graph is redrawn when the form closes.
    /// </summary>
    public partial class Form4 : Form
    {
        /// <summary>
        /// Supplies pripojeni, vybranykotel and preklad, and receives the closing callback.
        /// </summary>
        private readonly Form1 f;
        /// <summary>trend_number and colour of each listBox1 item, in the same order.</summary>
        private readonly List<int> cisla = new List<int>();
        private readonly List<Color> barvy = new List<Color>();

        public Form4(Form1 f)
        {
            InitializeComponent();
            this.f = f;
        }

        private void Form4_Load(object sender, EventArgs e)
        {
            // Names as the graph shows them, for the trends the selected boiler has.
            Dictionary<string, string> nazvy = new Dictionary<string, string>();
            SqlCommand cmd = new SqlCommand("SELECT trendName,description FROM trends WHERE id_kotle=@id_kotle", f.pripojeni);
            cmd.Parameters.AddWithValue("@id_kotle", f.vybranykotel);
            SqlDataReader dr = null;
            try
            {
                dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    string tNr = dr[0].ToString().Trim();
                    // The key is the trimmed trendName, for example "Trend05", and preklad gets
                    // the description and "05". A repeated trendName overwrites the earlier entry.
                    nazvy[tNr] = tNr + " - " + f.preklad(dr[1].ToString(), tNr.Replace("Trend", ""));
                }
                dr.Close();
                cmd = new SqlCommand("SELECT trend_number,color FROM trend_set ORDER BY trend_number", f.pripojeni);
                dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    // 5 formats as "Trend05" and 64 as "Trend64", matching the keys built above.
                    int cislo = Convert.ToInt32(dr[0].ToString());
                    string tNr = "Trend" + cislo.ToString("00");
                    cisla.Add(cislo);
                    // The colour is added before the item, so DrawItem never meets an item without
                    // an entry in barvy.
                    barvy.Add(ColorTranslator.FromHtml(dr[1].ToString()));
                    listBox1.Items.Add(nazvy.ContainsKey(tNr) ? nazvy[tNr] : tNr);
                }
            }
            catch (Exception ex1)
            {
                MessageBox.Show("Nastala chyba v SQL " + ex1.Message);
            }
            finally
            {
                // Runs on success and on error. The first reader was already closed, and dr now
                // holds the second one.
                if (dr != null) { dr.Close(); }
            }
        }

        private void listBox1_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Index is -1 when the list is empty but still being painted.
            if (e.Index < 0) return;
            e.DrawBackground();
            TextRenderer.DrawText(e.Graphics, listBox1.Items[e.Index].ToString(), e.Font, e.Bounds, barvy[e.Index], TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
            e.DrawFocusRectangle();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // With nothing selected, including a double-click on empty space, this does nothing.
            if (listBox1.SelectedIndex < 0) return;
            colorDialog1.Color = barvy[listBox1.SelectedIndex];
            if (colorDialog1.ShowDialog(this) == DialogResult.OK)
                zmenBarvu(listBox1.SelectedIndex, colorDialog1.Color);
        }

        /// <summary>Stores colour barva for the trend of list item index and shows it.</summary>
        public void zmenBarvu(int index, Color barva)
        {
            SqlCommand cmd = new SqlCommand("UPDATE trend_set SET color=@color WHERE trend_number=@trend_number", f.pripojeni);
            // A picked RGB (255,128,0) is stored as "#FF8000", which FromHtml reads back on the
            // next load.
            cmd.Parameters.AddWithValue("@color", ColorTranslator.ToHtml(barva));
            // The WHERE clause has no id_kotle, so every trend_set row with this trend_number
            // changes.
            cmd.Parameters.AddWithValue("@trend_number", cisla[index]);
            try
            {
                cmd.ExecuteNonQuery();
                // barvy changes only after the write succeeds, so the list shows what is stored.
                barvy[index] = barva;
                listBox1.Invalidate();
            }
            catch (Exception ex1)
            {
                MessageBox.Show("Nastala chyba v SQL " + ex1.Message);
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void Form4_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs on every way of closing, including Escape through CancelButton.
            f.button2_Click(null, null);
        }
    }
}
