/*
 * Runs the main window of a boiler trend viewer. At startup it opens a local SQL Server Express
 * database and checks the stored licence key against the BIOS serial number. It imports trend CSV
 * files into the `trends` and `data` tables in batches of 100 rows; the files come from a chosen
 * Archive folder or from a local mirror of the boiler's FTP archive. It then plots the chosen
 * period with ZedGraph, with one coloured checkbox per curve on four tabs grouped by unit. Every
 * query uses the open `pripojeni` connection and the selected boiler id `vybranykotel`. `aktual`
 * carries per-trend "already loaded up to" times between `nacteniSouboru`, `nactiCSVzeSlozky` and
 * `importData`.
 */
using FTPClient;
using Ookii.Dialogs;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Management;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ZedGraph;

namespace SiemensDiag
{
    public partial class Form1 : Form
    {

        /// <summary>
        /// Attaches the .mdf file under the program's folder in the user's roaming AppData as a
        /// user instance. MultipleActiveResultSets is needed because CreateGraph opens a second
        /// reader for each trend while the reader over `trends` is still open on the same
        /// connection.
        /// </summary>
        private readonly string connectionString = "Data Source=.\\SQLEXPRESS;AttachDbFilename='" + Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\LANREREN Historix\\SiemensDiag.mdf';Integrated Security=True;MultipleActiveResultSets=True;User Instance=True";

        /// <summary>
        /// Builds and shows a modal one-line text prompt and returns OK or Cancel. The text box
        /// starts with the incoming `value`, and the typed text is copied back into it afterwards.
        /// </summary>
        public static DialogResult InputBox(string title, string promptText, ref string value)
        {
            Form form = new Form();
            System.Windows.Forms.Label label = new System.Windows.Forms.Label();
            TextBox textBox = new TextBox();
            Button buttonOk = new Button();
            Button buttonCancel = new Button();

            form.Text = title;
            label.Text = promptText;
            textBox.Text = value;
            buttonOk.Text = "OK";
            buttonCancel.Text = "Cancel";
            buttonOk.DialogResult = DialogResult.OK;
            buttonCancel.DialogResult = DialogResult.Cancel;

            label.SetBounds(9, 20, 372, 13);
            textBox.SetBounds(12, 36, 372, 20);
            buttonOk.SetBounds(228, 72, 75, 23);
            buttonCancel.SetBounds(309, 72, 75, 23);

            label.AutoSize = true;
            textBox.Anchor = textBox.Anchor | AnchorStyles.Right;
            buttonOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

            form.ClientSize = new Size(396, 107);
            form.Controls.AddRange(new Control[] { label, textBox, buttonOk, buttonCancel });
            // The dialog is at least 300 px wide and widens to the prompt label's right edge plus
            // 10 px. For example, a label ending at 250 gives 300, and one ending at 420 gives
            // 430.
            form.ClientSize = new Size(Math.Max(300, label.Right + 10), form.ClientSize.Height);
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.StartPosition = FormStartPosition.CenterScreen;
            form.MinimizeBox = false;
            form.MaximizeBox = false;
            form.AcceptButton = buttonOk;
            form.CancelButton = buttonCancel;
            DialogResult dialogResult = form.ShowDialog();
            // The text is written back whichever button closed the dialog, so callers must test
            // the returned DialogResult before using it.
            value = textBox.Text;
            return dialogResult;
        }

        /// <summary>
        /// Opened in the constructor and closed in Form1_FormClosed. Every query in the form runs
        /// on this single connection, and it is public.
        /// </summary>
        public SqlConnection pripojeni;
        /// <summary>
        /// Indexed by trend number 0–99. Column 0 holds the time already stored in
        /// `trends.nacteny`, and column 1 the newest record time met during the current import.
        /// nacteniSouboru writes a trend back only when column 1 has moved past column 0.
        /// </summary>
        public DateTime[,] aktual;
        /// <summary>
        /// Id of the current boiler. It is concatenated into almost every query, so it scopes all
        /// reads, imports and deletes.
        /// </summary>
        public int vybranykotel;
        public string jmeno_kotle, ip;
        public int ftpport, webport;
        public string username, password, ftpusername, ftppassword;
        public string nazevProgramu;
        /// <summary>
        /// True until the user clicks a curve checkbox. vytvorCheckBox then takes its initial
        /// states from the defaults (`vych`) instead of the current view (`akt_t`), and
        /// button2_Click saves the current view only once this is false.
        /// </summary>
        public bool prvniZobrazeni;
        /// <summary>
        /// Both arrays are indexed directly by trend number and are allocated with 65 slots in
        /// Form1_Load. CreateGraph fills them from `trend_set.def_view` and `trend_set.akt_view`.
        /// </summary>
        bool[] vych, akt_t;
        /// <summary>
        /// `sn` is the BIOS serial number, `ac` the code derived from user name and serial in
        /// vyhodnot, and `uz` the stored user name.
        /// </summary>
        public string sn, ac, uz;
        /// <summary>
        /// Number of boilers covered by the licence. It is 1 when no valid key matches and is shown
        /// in the About box.
        /// </summary>
        public Int16 lk;
        /// <summary>
        /// `poc_sql` counts rows buffered for the next multi-row INSERT. `max_sql` is the batch
        /// size at which importData flushes.
        /// </summary>
        int poc_sql, max_sql;
        DateTime[] pole_date;
        string[,] pole_hodnot;
        /// <summary>
        /// The VALUES part of the pending INSERT, one "(…)," group per buffered row.
        /// </summary>
        string pole_sql;
        /// <summary>
        /// `pd_x` is the percentage shown in the progress dialog and `pd_max` the number of CSV
        /// files in the folder being read.
        /// </summary>
        int pd_x, pd_max;
        string pd_text;
        string filepath;

        /// <summary>
        /// Opens the connection here, before Form1_Load runs, and sizes the insert buffers to
        /// `max_sql` rows. It then sets the window title according to the licence check.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
            pripojeni = new SqlConnection(connectionString);
            pripojeni.Open();
            
            poc_sql = 0;
            max_sql = 100;
            pole_date = new DateTime[max_sql];
            pole_hodnot = new string[max_sql, 3];
            aktual = new DateTime[100, 2];
            nazevProgramu = "LANREREN Historix";

            // Reads the serial number through WMI. If several BIOS instances are returned the last
            // one wins; if none is returned, `sn` stays null.
            ManagementClass managClass = new ManagementClass("Win32_BIOS");
            ManagementObjectCollection managCollection = managClass.GetInstances();
            foreach (ManagementObject managObj in managCollection)
            {
                sn = Convert.ToString(managObj["SerialNumber"]);
            }
            string query;
            SqlCommand cmd;
            SqlDataReader dr = null;
            string[] itext = new string[2];

            // Reads the user name and the licence key from the key/value `nastaveni` table; rows
            // are matched by the trimmed parameter name.
            query = "SELECT parametr,hodnota FROM nastaveni WHERE parametr='username' OR parametr='lic_number'";
            cmd = new SqlCommand(query, pripojeni);
            dr = null;
            try
            {
                dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    if (dr[0].ToString().Trim() == "username")
                    {
                        itext[0] = dr[1].ToString().Trim();
                        uz = itext[0];
                    }

                    else if (dr[0].ToString().Trim() == "lic_number")
                        itext[1] = dr[1].ToString().Trim();
                }
                // A stored but empty user name or key gives the DEMO title with a plain hyphen and
                // skips the key check.
                if (itext[0] == "" || itext[1] == "")
                {
                    nazevProgramu = "DEMO verze - " + nazevProgramu;
                }
                else
                {
                    bool res = false;
                    // Tries licence sizes 1, 10, 50 and 16000 in that order. vyhodnot returns true
                    // on mismatch, so the first size whose key matches is stored in `lk`, and
                    // setting `i` to the length ends the loop. If no size matches, `res` stays
                    // true.
                    Int16[] kotlu = { 1, 10, 50, 16000 };
                    for (int i = 0; i < kotlu.Length; i++)
                    {
                        res = vyhodnot(kotlu[i], itext[0], itext[1]);
                        if (!res) { lk = kotlu[i]; i = kotlu.Length; }
                    }
                    if (!res)
                    {
                        // A valid key enables SD-card import and FTP refresh, which are disabled
                        // in the designer, and hides the activation item.
                        načteníDatToolStripMenuItem.Enabled = true;
                        aktualizovatDataToolStripMenuItem.Enabled = true;
                        aktivovatLicenciToolStripMenuItem.Visible = false;
                    }
                    else
                    {
                        // For a key that matches no size, the title uses an en dash instead of a
                        // hyphen. Form1_Load detects it at index 11 ("DEMO verze – " has the dash
                        // at position 11) and shows the invalid-key warning.
                        lk = 1;
                        vložitLicenčníKlíčToolStripMenuItem.Visible = true;
                        nazevProgramu = "DEMO verze – " + nazevProgramu;
                    }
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
        /// <summary>
        /// Returns true when the key does NOT match. It first builds `ac` from an MD5 of user name
        /// plus serial number, keeping six selected hash bytes as 12 hex digits. A second MD5 over
        /// user name, `ac` and the boiler count is then compared with the key read as six hex byte
        /// pairs, each pair checked against a hash byte chosen through `pocet`.
        /// </summary>
        private bool vyhodnot(int kotlu, string us0, string li1)
        {
            bool error = false;
            byte[] pocet = { 2, 4, 4, 7, 8, 12 };
            // A serial number longer than two characters gets "0" appended and a shorter one gets
            // "7"; a null `sn` throws here.
            byte[] us = Encoding.UTF8.GetBytes(us0 + (sn.Length > 2 ? sn + "0" : sn + "7"));
            var md5 = new MD5CryptoServiceProvider();
            var md5data = md5.ComputeHash(us);
            ac = "";
            for (int i = 0; i < 6; i++)
            {
                // `pocet` selects which of the 16 MD5 bytes form `ac`; each selected byte becomes
                // two upper-case hex digits.
                ac += md5data[(pocet[i])].ToString("X2");
            }
            byte[] li2 = Encoding.UTF8.GetBytes(us0 + ac + kotlu);
            byte[] li = new MD5CryptoServiceProvider().ComputeHash(li2);
            byte[] ff = Encoding.UTF8.GetBytes(li1);
            // A key shorter than 12 characters, or with non-hex characters, throws in Substring or
            // Convert. The catch turns that into a mismatch.
            try
            {
                for (int i = 0; i < 6; i++)
                {
                    // The fourth pair of the key (characters 6–7) is never compared.
                    if (i == 3) { }
                    else
                    {
                        if (li[pocet[5 - i] + 2] != Convert.ToInt16(li1.Substring(i * 2, 2), 16))
                            error = true;
                    }
                }
            }
            catch (Exception) { error = true; }
            return error;
        }
       
        /// <summary>
        /// The tooltip shows the checkbox Name, which holds the full trend label including the
        /// "Trend" prefix. One ToolTip serves every hover.
        /// </summary>
        private ToolTip ToolTip1 = new ToolTip();
        /// <summary>
        /// Sets the hover tooltip to the checkbox Name, the full label with the "Trend" prefix. The
        /// same shared ToolTip is reconfigured on each hover.
        /// </summary>
        public void vytvorCheckBox2Hover(object sender, EventArgs e)
        {
            ToolTip1.AutoPopDelay = 4000;
            ToolTip1.InitialDelay = 250;
            ToolTip1.ReshowDelay = 125;
            ToolTip1.ShowAlways = true;
            ToolTip1.SetToolTip((CheckBox)sender, ((CheckBox)sender).Name);
        }
        /// <summary>
        /// Tag holds the curve's index in CurveList, which CreateGraph assigns in the same order it
        /// adds curves. WinForms flips Checked on the click itself, and this flips the curve's
        /// visibility to match. zobrazitTrendy calls it directly after setting Checked by code.
        /// </summary>
        public void vytvorCheckBox2Click(object sender, EventArgs e)
        {
            int krivka = Convert.ToInt32(((CheckBox)sender).Tag);
            // Marks the view as changed by the user, so the next rebuild first saves the boxes to
            // `akt_view` and then restores them from `akt_t`.
            prvniZobrazeni = false;
            CurveItem targetCurve = zedGraphControl1.GraphPane.CurveList[krivka];
            if (targetCurve.IsVisible)
            {
                targetCurve.IsVisible = false;
            }
            else
            {
                targetCurve.IsVisible = true;
            }
            zedGraphControl1.Refresh();
        }
        /// <summary>
        /// Removes the generated curve checkboxes and any label whose name starts with "lbl" from
        /// all four tabs. The Show all / Hide all buttons stay, because they are Buttons. Controls
        /// are collected first, so no tab page's collection changes while it is being enumerated.
        /// </summary>
        public void zrusCheckBoxy()
        {
            List<Control> list = new List<Control>();
            for (int y = 0; y < 4; y++)
            {
                foreach (Control c in tabControl1.TabPages[y].Controls)
                {
                    if (c is CheckBox && c.Name != "checkBox1") list.Add(c);
                    // The length test guards Substring(0, 3) against names shorter than three
                    // characters.
                    if (c is System.Windows.Forms.Label && c.Name.Length > 2 && c.Name.Substring(0, 3) == "lbl") list.Add(c);
                }                
            }            
            foreach (Control c in list)
            {
                Controls.Remove(c);
                // Disposing each control also takes it off its tab page and frees its window
                // handle before CreateGraph adds new boxes.
                c.Dispose();
            }
        }
        /// <summary>
        /// Adds one checkbox for curve index `krivka` at row `pozice` of its tab. Rows are 20 px
        /// apart starting at y = 45: row 0 is at 45 and row 3 at 105, below the two buttons at the
        /// top of the tab.
        /// </summary>
        public void vytvorCheckBox(int pozice, Color barva, string tooltip, TabPage tab, int krivka)
        {
            int odsazeni = 20;
            CheckBox myCheckBox = new CheckBox();
            myCheckBox.Tag = krivka.ToString();
            myCheckBox.Name = tooltip;
            // This local ToolTip shadows the shared field, so each box starts with its own tooltip
            // until the hover handler overwrites it.
            ToolTip ToolTip1 = new ToolTip();
            ToolTip1.AutoPopDelay = 4000;
            ToolTip1.InitialDelay = 250;
            ToolTip1.ReshowDelay = 125;
            ToolTip1.ShowAlways = true;
            ToolTip1.Active = true;
            ToolTip1.SetToolTip(myCheckBox, tooltip);
            Point kde = new Point(5, 25);
            myCheckBox.Location = new Point(kde.X , kde.Y + odsazeni * (pozice+1));
            myCheckBox.Width = tab.Width;
            // Removing "Trend" leaves text such as "07 - …". Its first two characters are parsed
            // as the trend number that indexes `vych` and `akt_t`, so trend names must carry two
            // digits.
            myCheckBox.Text = tooltip.Replace("Trend", "");
            myCheckBox.ForeColor = barva;
            // On the first display the box takes its default state, afterwards the state from the
            // current view. An unchecked box also hides its curve, because CreateGraph adds every
            // curve visible.
            if (prvniZobrazeni) {                
                myCheckBox.Checked = vych[Convert.ToInt16(myCheckBox.Text.Substring(0, 2))];
                if (!myCheckBox.Checked)zedGraphControl1.GraphPane.CurveList[krivka].IsVisible = false;
            }
            else
            {
                myCheckBox.Checked = akt_t[Convert.ToInt16(myCheckBox.Text.Substring(0, 2))];
                if (!myCheckBox.Checked) zedGraphControl1.GraphPane.CurveList[krivka].IsVisible = false;
            }
            myCheckBox.Click += new System.EventHandler(vytvorCheckBox2Click);
            myCheckBox.MouseHover += new System.EventHandler(vytvorCheckBox2Hover);
            tab.Controls.Add(myCheckBox);
        }

        /// <summary>
        /// Loads the connection details of `vybranykotel` into the public fields that Form3 and the
        /// FTP code read. It first resets `aktual`, so loaded-up-to times from the previous boiler
        /// cannot leak into the next import. If no row matches, the fields keep their previous
        /// values, but the menu caption is still rewritten.
        /// </summary>
        public void nactiKotel()
        {
            aktual = new DateTime[100, 2];
            string query = "SELECT jmeno_kotle,ip,username,password,webport,ftpport,ftpusername,ftppassword FROM kotle WHERE id_kotle=" + vybranykotel;
            SqlCommand cmd = new SqlCommand(query, pripojeni);
            SqlDataReader dr = null;
            try
            {
                dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    jmeno_kotle = dr[0].ToString().Trim();
                    ip = dr[1].ToString().Trim();
                    username = dr[2].ToString().Trim();
                    password = dr[3].ToString().Trim();
                    // An empty or non-numeric port throws here. The message is shown and the later
                    // columns stay unread.
                    webport = Convert.ToInt32(dr[4].ToString().Trim());
                    ftpport = Convert.ToInt32(dr[5].ToString().Trim());
                    ftpusername = dr[6].ToString().Trim();
                    ftppassword = dr[7].ToString().Trim();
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
            kotelToolStripMenuItem.Text = "Kotel: " + jmeno_kotle;
        }

        /// <summary>
        /// Also called again after every import, so it refreshes the update check, the selected
        /// boiler, the picker range and the graph. Allocating `vych` and `akt_t` and setting
        /// `prvniZobrazeni` back to true make the next graph start from the saved default view.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Maximized;
            this.Text = nazevProgramu;
            prvniZobrazeni = true;
            vych = new bool[65];
            akt_t = new bool[65];

            // The current time in the query string makes every request URL different.
            string address = "https://sw.lanreren.example/index.php?time=" + DateTime.Now.ToString();
            string content = web(address);
            // The response is expected to carry the current file name after a '~'. When web()
            // fails it returns "_E_…" with no '~', `arr` has a single element, and no update
            // prompt appears.
            string[] arr = content.Split('~');
            if (arr.Length > 1 && arr[1].Replace(".exe", "") != Application.ProductVersion)
            {
                System.Windows.Forms.DialogResult result1 = MessageBox.Show("Na internetu je ke stažení nová verze programu. Chete ukončit aplikaci a stáhnout update?",
                     "Nová verze ke stažení", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
                if (result1 == DialogResult.Yes)
                {
                    // Starting a URL as the process file name opens it with the shell's default
                    // handler. Failures are only written to the console, and the application exits
                    // either way.
                    Process process = new Process();
                    try
                    {
                        process.StartInfo.FileName = "http://sw.lanreren.example";
                        process.StartInfo.CreateNoWindow = true;
                        process.Start();
                        
                    }
                    catch (Win32Exception e1)
                    {
                        if (e1.NativeErrorCode == 2)
                        {
                            Console.WriteLine(e1.Message + ". Check the path.");
                        }
                        else if (e1.NativeErrorCode == 5)
                        {
                            Console.WriteLine(e1.Message + ". You do not have permission to print this file.");
                        }
                    }
                    // After the user accepts the update the form is disposed and the application
                    // exits. The return stops the rest of the load from running on a disposed
                    // form.
                    Dispose();
                    Application.Exit();
                    return;
                }
            }

            string query;
            query = "SELECT hodnota FROM nastaveni WHERE parametr='last_kotel'";
            SqlCommand cmd = new SqlCommand(query, pripojeni);
            try
            {
                // A missing `last_kotel` row yields null, which Convert.ToInt32 turns into boiler
                // 0.
                vybranykotel = Convert.ToInt32(cmd.ExecuteScalar());
            }
            catch (Exception e1)
            {
                MessageBox.Show("Nastala chyba v SQL " + e1.Message);
            }
            nactiKotel();
            
            // Presets the pickers to the full stored range of this boiler. With no data, Min
            // returns NULL, which becomes "", and the pickers are left unchanged.
            query = "SELECT Min(time),Max(time) FROM data WHERE id_kotle=" + vybranykotel;
            cmd = new SqlCommand(query, pripojeni);
            SqlDataReader dr = null;
            try
            {
                dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    if (dr[0].ToString().Trim() == "")
                    {
                    }
                    else
                    {
                        dateTimePicker1.Value = Convert.ToDateTime(dr[0].ToString());
                        dateTimePicker2.Value = Convert.ToDateTime(dr[1].ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                // Date conversion errors are ignored by matching the exact English exception
                // message; every other error is reported.
                if (ex.Message != "String was not recognized as a valid DateTime.")
                    MessageBox.Show("Nastala chyba v SQL " + ex.Message);
            }
            finally
            {
                if (dr != null) { dr.Close(); }
            }

            // Always finishes by showing the last year, which rebuilds the graph and its
            // checkboxes.
            poslednírokToolStripMenuItem_Click(null, null);
            // The base title is longer than 11 characters, so the Substring cannot throw. Index 11
            // is an en dash only when the constructor found a stored key that matched no licence
            // size.
            if (nazevProgramu.Substring(11, 1) == "–")
            {
                MessageBox.Show("Zadaný licenční klíč není určen pro tuto instanci. Obraťte se na podporu LANRERENu", "Licenční klíč neplatný", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        /// <summary>
        /// Performs a GET and returns the response body as text. Any exception while getting the
        /// response is turned into "_E_" plus its message instead of being thrown, so callers must
        /// test for that prefix or for the expected format.
        /// </summary>
        public string web(string url)
        {
            string result = "";
            WebRequest request = WebRequest.Create(url);
            // Forces TLS 1.2 for the whole process before the response is requested.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            WebResponse response;
            try
            { response = request.GetResponse(); }
            catch (Exception e) { result = e.Message; return "_E_" + result; }
            Stream dataStream = response.GetResponseStream();
            StreamReader reader = new StreamReader(dataStream);
            result = reader.ReadToEnd();
            dataStream.Flush();
            dataStream.Close();

            response.Close();
            request.Abort();
            return result;
        }
        /// <summary>
        /// Stores `vybranykotel` as `last_kotel` so that Form1_Load reopens the same boiler next
        /// time. ExecuteScalar on an UPDATE returns nothing and its result is ignored.
        /// </summary>
        public void ulozVybrany()
        {
            string query = "UPDATE nastaveni SET hodnota='" + vybranykotel.ToString() + "' WHERE parametr='last_kotel'";
            SqlCommand cmd = new SqlCommand(query, pripojeni);
            try
            {
               cmd.ExecuteScalar();
            }
            catch (Exception e1)
            {
                MessageBox.Show("Nastala chyba v SQL " + e1.Message);
            }
        }
        /// <summary>
        /// Imports every Trend*.csv below `directory` for the current boiler. First `aktual` is
        /// seeded from `trends.nacteny`, then the subfolders, or the folder itself, are read.
        /// Finally each trend whose import reached newer records is written back to `nacteny`.
        /// </summary>
        private void nacteniSouboru(string directory)
        {
            string query = "SELECT trendName, nacteny FROM trends WHERE id_kotle=" + vybranykotel;
            SqlCommand cmd = new SqlCommand(query, pripojeni);
            SqlDataReader dr = null;
            try
            {
                dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    try
                    {
                        // "Trend12" gives 12 from Substring(5). A row whose name or `nacteny`
                        // cannot be parsed is skipped, and its slot stays at DateTime.MinValue, so
                        // all of that trend's files count as new.
                        int i = Convert.ToInt32(dr[0].ToString().Substring(5));
                        DateTime dt = Convert.ToDateTime(dr[1].ToString());
                        aktual[i, 0] = dt;
                        // Both columns start equal, so a slot counts as advanced only if
                        // importData raises column 1.
                        aktual[i, 1] = dt;
                    }
                    catch (Exception) { }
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
            try
            {
                DirectoryInfo parentDir = new DirectoryInfo(directory);
                DirectoryInfo[] subDir = parentDir.GetDirectories();
                bool bezPodslozek = true;
                // Each subfolder (normally one per archive period) is read by nactiCSVzeSlozky,
                // which also descends into its own subfolders.
                foreach (DirectoryInfo dir in subDir)
                {
                    bezPodslozek = false;
                    nactiCSVzeSlozky(dir);
                    label1.Hide();
                    progressBar1.Hide();
                }
                // An archive without subfolders is read directly.
                if (bezPodslozek)
                {
                    nactiCSVzeSlozky(parentDir);
                    label1.Hide();
                    progressBar1.Hide();
                }
                for (int i = 1; i < 100; i++)
                {
                    if (aktual[i, 1] > aktual[i, 0])
                    {
                        // The trend name is rebuilt with two digits (7 becomes 'Trend07') to match
                        // the stored names. Slot 0 is never written back because the loop starts
                        // at 1.
                        query = "UPDATE trends SET nacteny='" + aktual[i, 1].ToString("yyyy-MM-dd HH:mm:ss") + "' WHERE trendName='Trend" + (i < 10 ? "0" + i.ToString() : i.ToString()) + "' And id_kotle=" + vybranykotel;
                        cmd = new SqlCommand(query, pripojeni);
                        try
                        {
                            cmd.ExecuteNonQuery();
                        }
                        catch (Exception ex1)
                        {
                            MessageBox.Show("Nastala chyba v SQL " + ex1.Message);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors from listing the directories are only written to the console, so a
                // missing folder produces no message.
                Console.WriteLine(ex.Message);
            }
        }
        /// <summary>
        /// Reads the files of one folder in name order, then recurses into its subfolders. A file
        /// is imported only when both its creation time and its first record are later than the
        /// trend's loaded-up-to time.
        /// </summary>
        private void nactiCSVzeSlozky(DirectoryInfo di)
        {
            try
            {
                FileInfo[] files1 = di.GetFiles("Trend*.csv").OrderBy(p => p.Name).ToArray();
                pd_max = files1.Length;
                int i = 1;
                foreach (var fi in files1)
                {
                    // Progress in percent: the 3rd of 12 files gives 25. An empty folder never
                    // enters the loop, so `pd_max` = 0 is never divided by.
                    pd_x = i * 100 / pd_max;
                    Thread.Sleep(5);
                    // A file with a malformed name or first record is reported and skipped, and
                    // the rest of the folder is still read.
                    try
                    {
                        DateTime tm = vratDatumPrvnihoZaznamu(di.FullName + "\\" + fi.Name);
                        // In "Trend07_12.csv" (14 characters) the two characters starting 9 from
                        // the end are "07", which selects `aktual[7, 0]`. A number above 99 throws
                        // and the file is reported.
                        DateTime dt = aktual[Convert.ToInt32(fi.Name.Substring(fi.Name.Length - 9, 2)), 0];
                        // The creation time is the listing time set by the FTP mirror, or the copy
                        // time for files chosen by hand.
                        if (fi.CreationTime > dt)
                        {
                            if (tm > dt)
                            {
                                try
                                {
                                    importData(di.FullName + "\\" + fi.Name, fi.CreationTime);
                                }
                                catch (Exception e1) { MessageBox.Show(e1.Message); }
                            }
                        }
                    }
                    catch (Exception e2) { MessageBox.Show(fi.Name + ": " + e2.Message); }
                    i++;
                }
            }
            catch (Exception) { }
            DirectoryInfo[] subDir = di.GetDirectories().ToArray();
            foreach (DirectoryInfo dir in subDir)
            {
                nactiCSVzeSlozky(dir);
            }
        }
        /// <summary>
        /// Shows the folder picker and returns the chosen path, or "" when the user cancels.
        /// </summary>
        private string ShowVistaFolderBrowserDialog()
        {
            if (!VistaFolderBrowserDialog.IsVistaFolderDialogSupported)
            {
                // VistaFolderBrowserDialog is not supported on this operating system (anything before Vista)
            }

            if (_sampleVistaFolderBrowserDialog.ShowDialog(this) == DialogResult.OK)
            {
                return _sampleVistaFolderBrowserDialog.SelectedPath;
            }
            else return "";
        }
        /// <summary>
        /// Imports a folder picked by hand. Only a path ending in "Archive" is accepted; the check
        /// compares its last 7 characters. Form1_Load runs afterwards in every case, so the range,
        /// boiler and graph are reloaded even after a cancel.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            zedGraphControl1.Hide();
            filepath = ShowVistaFolderBrowserDialog();
            if (filepath == "") { }
            else
            {
                if (filepath.Substring(filepath.Length - 7) == "Archive") {
                    // The marquee style shows activity only; importData still writes per-file text
                    // and percentages into the dialog.
                    progressDialog1.ProgressBarStyle = Ookii.Dialogs.ProgressBarStyle.MarqueeProgressBar;
                    progressDialog1.Show(this);
                    nacteniSouboru(filepath);
                }
                else
                    MessageBox.Show("Nevybrali jste složku 'Archive'", "Nesprávná složka", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }            
            Cursor.Current = Cursors.Default;
            Form1_Load(null, null);
        }

        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closes the shared connection when the window closes.
            pripojeni.Close();
        }
        /// <summary>
        /// Rebuilds the whole graph for the current boiler and picker range. Each row of `trends`
        /// becomes one curve whose points are the type "1" records in range, drawn as steps. The
        /// unit picks the checkbox tab and the Y axis. Curves are added in the same order that `lc`
        /// counts, so a checkbox Tag of `lc` always names its own curve in CurveList.
        /// </summary>
        private void CreateGraph(ZedGraphControl zgc)
        {
            GraphPane myPane = zgc.GraphPane;
            // Only curves and graphic objects are cleared. Axes added to the pane stay between
            // calls, which is why the extra Y2 axis below is added only once.
            zgc.GraphPane.CurveList.Clear();
            myPane.GraphObjList.Clear();
            zgc.Invalidate();
            // Colours are stored by trend_number − 1, and each curve takes the colour of its own
            // trend number.
            Color[] barvy = new Color[65];
            string query;
            query = "SELECT trend_number,color,def_view,akt_view FROM trend_set";
            SqlCommand cmd = new SqlCommand(query, pripojeni);
            SqlDataReader dr = null;
            try
            {
                dr = cmd.ExecuteReader();                
                while (dr.Read())
                {
                    // Colours are indexed by number − 1 while the visibility arrays use the number
                    // itself, so every trend_number must lie in 1–64. A value outside that range
                    // throws and stops reading the remaining rows.
                    barvy[Convert.ToInt16(dr[0].ToString()) - 1] = ColorTranslator.FromHtml(dr[1].ToString());
                    // Convert.ToBoolean accepts the "True"/"False" strings that ulozCheckBoxy
                    // writes.
                    vych[Convert.ToInt16(dr[0].ToString())] = Convert.ToBoolean(dr[2].ToString());
                    akt_t[Convert.ToInt16(dr[0].ToString())] = Convert.ToBoolean(dr[3].ToString());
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

            myPane.Title.Text = "Graf trendů (" + dateTimePicker1.Value + " - " + dateTimePicker2.Value + ")";
            myPane.XAxis.Title.Text = "Čas";
            myPane.XAxis.Type = AxisType.Date;
            myPane.YAxis.Title.Text = "°C";
            myPane.Y2Axis.Title.Text = "s";

            string jednotka = "";
            query = "SELECT Count(trendId) FROM trends WHERE id_kotle=" + vybranykotel;
            cmd = new SqlCommand(query, pripojeni);
            int pocet_trendu = 0;
            try
            {
                pocet_trendu = (int)cmd.ExecuteScalar();
            }
            catch { }
            // The newest record time in the range of this boiler. Each curve is extended to it, so
            // all step lines end at the same instant; with no records it stays at DateTime(0).
            query = "SELECT Max(time) FROM data WHERE time>=@date And time<=@date2 And id_kotle=" + vybranykotel;
            cmd = new SqlCommand(query, pripojeni);
            cmd.Parameters.Add(new SqlParameter("@date", dateTimePicker1.Value));
            cmd.Parameters.Add(new SqlParameter("@date2", dateTimePicker2.Value));
            DateTime dtmax = new DateTime(0);
            try
            {
                dtmax = Convert.ToDateTime(cmd.ExecuteScalar());
            }
            catch { }
            query = "SELECT hodnota FROM nastaveni WHERE parametr='legend_font_size'";
            cmd = new SqlCommand(query, pripojeni);
            try
            {
                // The legend font size saved by ulozNastaveni. A missing or unparsable value
                // leaves the current size.
                float legend = float.Parse(cmd.ExecuteScalar().ToString());
                zedGraphControl1.GraphPane.Legend.FontSpec.Size = legend;
            }
            catch (Exception)
            {

            }
            // Sorting by name orders the trends by number only because the numbers are
            // zero-padded, for example Trend02 before Trend10.
            query = "SELECT trendId, userId, trendName, minValue, maxValue, unit, description FROM trends WHERE id_kotle=" + vybranykotel + " ORDER BY trendName";
            cmd = new SqlCommand(query, pripojeni);
            dr = null;
            try
            {
                dr = cmd.ExecuteReader();                
                List<LineItem> list = new List<LineItem>();
                int lc = 0;
                int vychc = 0;
                int caschc = 0;
                int statc = 0;
                int procc = 0;
                while (dr.Read())
                {
                    string tNr = dr[2].ToString().Trim();
                    string tNr2 = tNr.Replace("Trend", "").Trim();
                    // The colour comes from the number after "Trend"; a name without a number
                    // throws and ends the loop through the outer catch.
                    Color barva = barvy[Convert.ToInt16(tNr2) - 1];
                    jednotka = dr[5].ToString().Trim();
                    PointPairList list1 = new PointPairList();
                    list1.Clear();

                    // A second reader opened while `dr` is still reading; this relies on
                    // MultipleActiveResultSets.
                    query = "SELECT type,value,time FROM data WHERE trendId=" + dr[0] + " And userId=@userId And time>=@date And time<=@date2 And id_kotle=" + vybranykotel + " ORDER BY time";
                    cmd = new SqlCommand(query, pripojeni);
                    cmd.Parameters.AddWithValue("@userId", dr[1].ToString().Trim());
                    cmd.Parameters.Add(new SqlParameter("@date", dateTimePicker1.Value));
                    cmd.Parameters.Add(new SqlParameter("@date2", dateTimePicker2.Value));
                    SqlDataReader dr1 = null;
                    // -9999 marks "no point yet". When the value changes, the old value is first
                    // repeated at the new time and then the new value is added, which draws a
                    // vertical step. Values 50 at 10:00, 50 at 10:05 and 60 at 10:10 give (10:00,
                    // 50), (10:10, 50), (10:10, 60).
                    double oldValue = -9999;
                    double x = 0;
                    try
                    {
                        dr1 = cmd.ExecuteReader();
                        while (dr1.Read())
                        {
                            // The temperature unit is compared as the literal "?C" stored in the
                            // table, not as "°C".
                            if (jednotka == "?C")
                            {
                                double t = new XDate(Convert.ToDateTime(dr1[2].ToString()));
                                double v = Convert.ToDouble(dr1[1].ToString());
                                // Only records of type "1" become points; rows of other types in
                                // the same range are read and skipped.
                                if (dr1[0].ToString() == "1" && oldValue != v && oldValue != -9999) 
                                {
                                    list1.Add(t, oldValue); // přidání bodu předtím
                                }
                                if (dr1[0].ToString() == "1" && oldValue != v)
                                {
                                    list1.Add(t, v); //přidání bodu
                                    oldValue = v;
                                }
                            }
                            else if (jednotka == "%")
                            {
                                double t = new XDate(Convert.ToDateTime(dr1[2].ToString()));
                                double v = Convert.ToDouble(dr1[1].ToString());
                                if (dr1[0].ToString() == "1" && oldValue != v && oldValue != -9999) 
                                {
                                    list1.Add(t, oldValue); // přidání bodu předtím
                                }
                                if (dr1[0].ToString() == "1" && oldValue != v)
                                {
                                    list1.Add(t, v); //přidání bodu
                                    oldValue = v;
                                }
                            }
                            else if (jednotka == "s" || jednotka == "min")
                            {
                                // For seconds/minutes and state trends an unparsable row is
                                // skipped. In the "?C" and "%" branches the same error reaches the
                                // catch below and ends reading that trend.
                                try
                                {
                                    double t = new XDate(Convert.ToDateTime(dr1[2].ToString()));
                                    double v = Convert.ToDouble(dr1[1].ToString());
                                    if (dr1[0].ToString() == "1" && oldValue != v && oldValue != -9999) 
                                    {
                                        list1.Add(t, oldValue); // přidání bodu předtím
                                    }
                                    if (dr1[0].ToString() == "1" && oldValue != v)
                                    {
                                        list1.Add(t, v); //přidání bodu
                                        oldValue = v;
                                    }
                                }
                                catch { }
                            }
                            else if (jednotka == "")
                            {
                                try
                                {
                                    double t = new XDate(Convert.ToDateTime(dr1[2].ToString()));
                                    double v = Convert.ToDouble(dr1[1].ToString());
                                    // State values are lifted onto the percentage axis: 0 becomes
                                    // 105 and 1 becomes 110, so on/off traces lie near the top of
                                    // its 0–113 scale, above the percentage curves.
                                    v = (v * 5) + 105;
                                    if (dr1[0].ToString() == "1" && oldValue != v && oldValue != -9999)
                                    {
                                        list1.Add(t, oldValue); // přidání bodu předtím
                                    }
                                    if (dr1[0].ToString() == "1" && oldValue != v)
                                    {
                                        list1.Add(t, v); //přidání bodu
                                        oldValue = v;
                                    }
                                }
                                catch { }
                            }
                            else if (jednotka == "h")
                            {
                                // Hour counters add no points; only the last type "1" value in
                                // range is kept, for the window title.
                                if (dr1[0].ToString() == "1")
                                    x = Convert.ToDouble(dr1[1].ToString());
                            }
                        }
                    }
                    catch (Exception ex1)
                    {
                        MessageBox.Show("Nastala chyba v SQL " + ex1.Message);
                    }
                    finally
                    {
                        if (dr1 != null) { dr1.Close(); }
                        // After the reader closes, the last value is repeated at `dtmax`, so a
                        // flat stretch reaches the end of the data. Curves without points stay
                        // empty.
                        double t = new XDate(dtmax);
                        if (list1.Count > 0)
                            list1.Add(t, oldValue);
                    }
                    if (jednotka == "?C")
                    {
                        list.Add(myPane.AddCurve(tNr2 + " " + preklad(dr[6].ToString(), tNr2) + " (°C)", list1, barva, SymbolType.None));
                        // A checkbox is created only for a curve with points, but the curve is
                        // always added and `lc` always advances. This keeps the Tags of later
                        // boxes equal to their CurveList positions.
                        if (list1.Count > 0)
                        {
                            vytvorCheckBox(vychc, barva, tNr + " - " + preklad(dr[6].ToString(), tNr2) + " (°C)", tabPage1, lc);                            
                        }
                        lc++; vychc++; 
                    }
                    else if (jednotka == "%")
                    {
                        list.Add(myPane.AddCurve(tNr2 + " " + preklad(dr[6].ToString(), tNr2) + $" ({jednotka})", list1, barva, SymbolType.None));
                        if (list1.Count > 0)
                        {
                            vytvorCheckBox(procc, barva, tNr + " - " + preklad(dr[6].ToString(), tNr2) + $" ({jednotka})", tabPage4, lc);
                            // Percentage curves go to the second Y2 axis (index 1), the "%" axis
                            // added below.
                            list[lc].IsY2Axis = true;
                            list[lc].YAxisIndex = 1;
                        }
                        lc++; procc++;
                    }
                    else if (jednotka == "s" || jednotka == "min")
                    {
                        
                        list.Add(myPane.AddCurve(tNr2 + " " + preklad(dr[6].ToString(), tNr2) + $" ({jednotka})", list1, barva, SymbolType.None));
                        if (list1.Count > 0)
                        {
                            // Seconds and minutes use the first Y2 axis, scaled 0–150.
                            list[lc].IsY2Axis = true;
                            vytvorCheckBox(caschc, barva, tNr + " - " + preklad(dr[6].ToString(), tNr2) + $" ({jednotka})", tabPage2, lc);
                        }
                        lc++; caschc++;                       
                    }
                    else if (jednotka == "")
                    {
                        list.Add(myPane.AddCurve(tNr2 + " " + preklad(dr[6].ToString(), tNr2) + $" ({jednotka})", list1, barva, SymbolType.None));
                        if (list1.Count > 0)
                        {
                            vytvorCheckBox(statc, barva, tNr + " - " + preklad(dr[6].ToString(), tNr2), tabPage3, lc);
                            list[lc].IsY2Axis = true;
                            list[lc].YAxisIndex = 1;
                        }
                        lc++; statc++;
                    }
                    else if (jednotka == "h" && tNr2=="12")
                    {
                        Text = nazevProgramu + " - provozní hodiny kotle: " + x.ToString() + " h";                        
                    }
                    else
                    {
                        // Any other unit only produces this message; no curve is added and `lc`
                        // does not advance.
                        MessageBox.Show("Jednotka: __" + jednotka + "__ trendu: __" + tNr2 +" "+ preklad(dr[6].ToString(), tNr2) + "__ není definována");
                    }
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
            // The left axis starts at 0. The first Y2 axis (seconds) is fixed at 0–150 with blue
            // labels.
            myPane.XAxis.MajorGrid.IsVisible = true;
            myPane.YAxis.MajorTic.IsOpposite = false;
            myPane.YAxis.MinorTic.IsOpposite = false;
            myPane.YAxis.MajorGrid.IsZeroLine = false;
            myPane.YAxis.Scale.Min = 0;
            myPane.Y2Axis.IsVisible = true;
            myPane.Y2Axis.Scale.FontSpec.FontColor = Color.Blue;
            myPane.Y2Axis.Title.FontSpec.FontColor = Color.Blue;
            myPane.Y2Axis.MajorTic.IsOpposite = false;
            myPane.Y2Axis.MinorTic.IsOpposite = false;
            myPane.Y2Axis.MajorGrid.IsVisible = true;
            myPane.Y2Axis.Scale.Align = AlignP.Inside;
            myPane.Y2Axis.Scale.Min = 0;
            myPane.Y2Axis.Scale.Max = 150;
            // The "%" axis is added only when the pane has fewer than two Y2 axes. Because axes
            // survive CurveList.Clear, this prevents a new axis on every redraw. Its 0–113 range
            // leaves room for the state traces at 105 and 110.
            if (myPane.Y2AxisList.Count < 2)
            {
                Y2Axis myAxis = new Y2Axis("%");
                myAxis.IsVisible = true;
                myPane.Y2AxisList.Add(myAxis);
                myAxis.MajorTic.IsInside = false;
                myAxis.MinorTic.IsInside = false;
                myAxis.MajorTic.IsOpposite = false;
                myAxis.MinorTic.IsOpposite = false;
                myAxis.Scale.Align = AlignP.Inside;
                myAxis.Scale.Min = 0;
                myAxis.Scale.Max = 113;
            }
            zgc.GraphPane.Chart.Fill = new Fill(Color.White, Color.LightGoldenrodYellow, 45F);
            // The legend stays hidden; the coloured checkbox texts name the curves instead.
            myPane.Legend.IsVisible = false;
            myPane.BaseDimension = 12;
            // AxisChange recomputes the automatic scale ranges from the new curves, and Invalidate
            // then repaints the control.
            myPane.AxisChange();
            zgc.Invalidate();
        }
        /// <summary>
        /// Replaces two-digit month numbers with Czech genitive month names. Each pair is replaced
        /// wherever it occurs in the text, in the order 01 to 12, and the result is trimmed.
        /// </summary>
        public string prevod(string puvtext)
        {
            puvtext = puvtext.Replace("01", "ledna");
            puvtext = puvtext.Replace("02", "února");
            puvtext = puvtext.Replace("03", "března");
            puvtext = puvtext.Replace("04", "dubna");
            puvtext = puvtext.Replace("05", "května");
            puvtext = puvtext.Replace("06", "června");
            puvtext = puvtext.Replace("07", "července");
            puvtext = puvtext.Replace("08", "srpna");
            puvtext = puvtext.Replace("09", "září");
            puvtext = puvtext.Replace("10", "října");
            puvtext = puvtext.Replace("11", "listopadu");
            puvtext = puvtext.Replace("12", "prosince");
            return puvtext.Trim();
        }
        /// <summary>
        /// Returns the timestamp of the first data line (the line after the header). If that line
        /// starts with "x", or the file has no data line, the result is DateTime.Now, which
        /// nactiCSVzeSlozky treats as newer than any loaded time.
        /// </summary>
        private DateTime vratDatumPrvnihoZaznamu(string Filename)
        {
            int radek = 0;
            string line;
            StreamReader objfile = new StreamReader(Filename);
            DateTime datum = DateTime.Now;
            try
            {
                // Reading stops after two lines, so the rest of the file is not touched.
                while ((line = objfile.ReadLine()) != null && radek < 2)
                {
                    if (radek == 0) { }
                    else
                    {
                        string[] list = line.Split(',');
                        if (list[0].Substring(0, 1) == "x") list[3] = "2";
                        else datum = DateTime.Parse(list[0]);
                        if (list[3] == "1")
                        {
                            // The dot is swapped for a comma for a decimal-comma culture. A
                            // malformed fifth field or a short line throws here, and the caller
                            // reports and skips the file.
                            decimal hodnota = Convert.ToDecimal(list[4].Replace('.', ','));
                        }
                    }
                    radek++;
                }
            }
            finally { objfile.Close(); }
            return datum;
        }
        /// <summary>
        /// Turns a controller point name from the CSV description into a Czech label by substring
        /// replacement in a fixed order. Some trend numbers are then forced to fixed labels: 15, 29
        /// and 30 always, and 24–27 only when nothing was left.
        /// </summary>
        public string preklad(string puvtext, string tNr)
        {
            // teplotní
            puvtext = puvtext.Replace("Smart.B8.PresentValue", "B8 teplota spalin");
            puvtext = puvtext.Replace("Smart.B2.PresentValue", "B2 teplota kotle");
            puvtext = puvtext.Replace("Smart.B7.PresentValue", "B7 teplota zpátečky");
            puvtext = puvtext.Replace("Smart.B9.PresentValue", "B9 venkovní teplota");
            puvtext = puvtext.Replace("Smart.B1.PresentValue", "B1 náběh teploty TO1");
            puvtext = puvtext.Replace("Smart.B12.PresentValue", "B12 náběh teploty TO2");
            puvtext = puvtext.Replace("Smart.Kyslik.PresentValue", "Koncentrace kyslíku ve spalinách");
            puvtext = puvtext.Replace("Smart.B3.PresentValue", "B3 teplota TUV");
            // časové
            puvtext = puvtext.Replace("Smart.TimingActual.PresentValue", "Doba podání paliva");
            puvtext = puvtext.Replace("Smart.PausaActual.PresentValue", "Doba prodlevy");
            puvtext = puvtext.Replace("Smart.BoilerOpHours.ElapsedActiveHour", "Provozní hodiny kotel");
            // procentuální
            puvtext = puvtext.Replace("Smart.Fans.PrimVent.PresentValue", "Výkon ventilátoru");
            puvtext = puvtext.Replace("Heating1.HtgCurve1.P1_OutTemp.PresentValue", "TO1 B9 venk.tepl.bod1");
            puvtext = puvtext.Replace("Heating1.HtgCurve1.P1_FlowTemp.PresentValue", "TO1 B1 náběh bod 1");
            puvtext = puvtext.Replace("Heating1.HtgCurve1.P2_OutTemp.PresentValue", "TO1 B9 venk.tepl.bod2");
            puvtext = puvtext.Replace("Heating1.HtgCurve1.P2_FlowTemp.PresentValue", "TO1 B1 náběh bod 2");
            // Statické
            puvtext = puvtext.Replace("Smart.Podavac.Povel.PresentValue", "Podavač 1 On/off");
            puvtext = puvtext.Replace("aoFeeder2.Povel.PresentValue", "Podavač 2 On/off");
            puvtext = puvtext.Replace("Smart.HavTerm.inAlarm", "Havarijní termostat");
            puvtext = puvtext.Replace("Smart.LidSwitch.inAlarm", "Víko násypky/termokontakt");
            puvtext = puvtext.Replace("Smart.LowBoilerT.inAlarm", "Nízká teplota kotle");
            puvtext = puvtext.Replace("Smart.LostFlameReduce.inAlarm", "Ztráta plamene útlum");
            puvtext = puvtext.Replace("Smart.LostFlameOperation.inAlarm", "Ztráta plamene provoz");
            puvtext = puvtext.Replace("Smart.UnitMode.PresentValue", "Režim kotle");
            puvtext = puvtext.Replace("Target.ResetCounter", "Počet restartů");
            puvtext = puvtext.Replace("Smart.FuelSelect.PresentValue", "Volba paliva");
            // případy
            puvtext = puvtext.Replace(".B6.PresentValue", "A6 Prostor TO1");
            // Trend 15 gets its label whatever the description was, including any result of the
            // .B6 replacement just above.
            if (tNr == "15") puvtext = "A7 Prostor TO2";
            // Trends 25–27 get fixed labels only when their description is empty.
            if (tNr == "25" && puvtext.Trim() == "") puvtext = "B10 teplota kaskády";
            if (tNr == "26" && puvtext.Trim() == "") puvtext = "B4 aku horní teplota";
            if (tNr == "27" && puvtext.Trim() == "") puvtext = "B41 aku dolní teplot";
            puvtext = puvtext.Replace("Smart.Mix.ShuntPump1.Povel.PresentValue", "Stav čerpadla kotle");

            puvtext = puvtext.Replace("DHW.Nab_Cerp_TUV.Command.PresentValue", "Stav čerpadla TUV");
            puvtext = puvtext.Replace("Heating1.Pump1.Command.PresentValue", "Stav čerpadla TO1");
            puvtext = puvtext.Replace("Heating2.Pump1.Command.PresentValue", "Stav čerpadla TO2");
            puvtext = puvtext.Replace("Smart.Mix.ReturnValve.PresentValue", "Ventil zpátečky");
            puvtext = puvtext.Replace("Heating1.Valve.Command.PresentValue", "Ventil TO1");
            puvtext = puvtext.Replace("Heating2.Valve.Command.PresentValue", "Ventil TO2");
            puvtext = puvtext.Replace("Smart.Horak.actualPower.PresentValue", "Aktuální výkon kotle");
            puvtext = puvtext.Replace("Smart.Fans.PrimVen1.Y1", "Ventilátor 30%");
            puvtext = puvtext.Replace("Smart.Fans.PrimVen1.Y2", "Ventilátor 100%");
            puvtext = puvtext.Replace("Smart.MaxPause2.PresentValue", "Prodleva 30%");
            puvtext = puvtext.Replace("Smart.MinPause1.PresentValue", "Prodleva 100%");
            if (tNr == "24" && puvtext.Trim() == "") puvtext = "Poměr podavačů";
            puvtext = puvtext.Replace("Smart.Mix.Rtn_temp.PresentValue", "Žádaná teplota zpátečky");
            puvtext = puvtext.Replace("Smart.ZadanaO2.Y1", "O2 minimální výkon");
            puvtext = puvtext.Replace("Smart.ZadanaO2.Y2", "O2 maximální výkon");
            puvtext = puvtext.Replace("aoOpModes.DhwMode.DhwSetpCmf.PresentValue", "Komfort TUV");
            puvtext = puvtext.Replace("aoOpModes.DhwMode.DhwSetpEco.PresentValue", "Útlum TUV");
            puvtext = puvtext.Replace("DHW.Prehrati_On.PresentValue", "Přehřátí TUV");
            puvtext = puvtext.Replace("Smart.Reduce_On.PresentValue", "Útlum čas podávání");
            puvtext = puvtext.Replace("Smart.ReducePause.PresentValue", "Útlum čas prodlevy");
            puvtext = puvtext.Replace("aoOpModes.HtgMode.RmSetpCmf.PresentValue", "TO1 komfort");
            puvtext = puvtext.Replace("aoOpModes.HtgMode.RmSetpEco.PresentValue", "TO1 útlum");
            puvtext = puvtext.Replace("aoOpModes.HtgMode2.RmSetpCmf.PresentValue", "TO2 komfort");
            puvtext = puvtext.Replace("aoOpModes.HtgMode2.RmSetpEco.PresentValue", "TO2 útlum");
            puvtext = puvtext.Replace("Heating2.HtgCurve1.P1_OutTemp.PresentValue", "TO2 B9 venk.tepl.bod1");
            puvtext = puvtext.Replace("Heating2.HtgCurve1.P1_FlowTemp.PresentValue", "TO2 B1 náběh bod 1");
            puvtext = puvtext.Replace("Heating2.HtgCurve1.P2_OutTemp.PresentValue", "TO2 B9 venk.tepl.bod2");
            puvtext = puvtext.Replace("Heating2.HtgCurve1.P2_FlowTemp.PresentValue", "TO2 B1 náběh bod 2");
            puvtext = puvtext.Replace("Heating1.RoomHeating1.RmTempFactor.PresentValue", "Vlivnost TO1");
            puvtext = puvtext.Replace("Heating2.RoomHeating1.RmTempFactor.PresentValue", "Vlivnost TO2");
            // These two assignments come last, so they override every earlier replacement for
            // trends 29 and 30.
            if (tNr == "29") puvtext = "B1 Náběh TO1 - žádaná";
            if (tNr == "30") puvtext = "B12 Náběh TO2 - žádaná";

            return puvtext.Trim();
        }
        /// <summary>
        /// Rebuilds the graph from the picker values. The current checkbox states are saved to
        /// `akt_view` before the boxes are removed, because CreateGraph reloads `akt_t` from that
        /// column. The label is painted first, because CreateGraph blocks the UI thread.
        /// </summary>
        public void button2_Click(object sender, EventArgs e)
        {
            label1.Text = "Nahrávám data a připravuji k zobrazení";            
            label1.Show();
            Refresh();
            if (!prvniZobrazeni) ulozCheckBoxy("akt_view");
            zrusCheckBoxy();            
            zedGraphControl1.Show();
           
            CreateGraph(zedGraphControl1);
            label1.Hide();
        }

        /// <summary>
        /// Imports one CSV file named like "…\Trend07_12.csv" into `data` for the current boiler.
        /// It reuses the trend's row or creates one from the header line. Data lines are buffered
        /// into multi-row INSERTs, the trend's newest time is tracked in `aktual`, and its min/max
        /// are updated. `vznik` is the file's creation time.
        /// </summary>
        private void importData(string Filename, DateTime vznik)
        {
            StreamReader objfile = null;
            try
            {
                int trendId = 1;
                // The 7 characters starting 14 from the end are "Trend07", which gives trend
                // number 7.
                int trNumber = Convert.ToInt32(Filename.Substring(Filename.Length - 14, 7).Replace("Trend", ""));
                string userId = "";
                decimal minvalue = new decimal(999999); decimal maxvalue = new decimal(-999999);
                DateTime posledni_cas = vznik;
                string[] list1 = Filename.Split('\\');
                int obdobi = 0;
                // Walks the path from the end to the first 7-character segment. "Archive" gives 0
                // (current period), and a segment MM-YYYY gives the integer YYYYMM, used only in
                // the progress text.
                for (int i = list1.Length - 1; i > 0; i--)
                {
                    if (list1[i].Length == 7) { if (list1[i] == "Archive") obdobi = 0; else obdobi = Convert.ToInt32(list1[i].Substring(3) + list1[i].Substring(0, 2)); i = 0; }
                }
                // Becomes true when the trend already has a row for this boiler; its id, user id
                // and min/max are then reused and the header line adds nothing.
                bool trebaAdd = false;
                string query = "SELECT nacteny, trendId, userId, minValue, maxValue FROM trends WHERE trendName=@trendName And id_kotle=" + vybranykotel;
                SqlCommand cmd = new SqlCommand(query, pripojeni);
                cmd.Parameters.AddWithValue("@trendName", Filename.Substring(Filename.Length - 14, 7));
                SqlDataReader dr = null;
                try
                {
                    dr = cmd.ExecuteReader();
                    if (dr.Read())
                    {
                        trendId = (int)dr[1];
                        userId = dr[2].ToString();
                        minvalue = Convert.ToDecimal(dr[3].ToString());
                        maxvalue = Convert.ToDecimal(dr[4].ToString());
                        trebaAdd = true;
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
                int radek = 0;
                // An obdobi of YYYYMM is shown as "MM. YYYY". The two characters at Length − 17 are
                // the last two characters of the parent folder name.
                pd_text =  "Probíhá načtení: " + Filename.Substring(Filename.Length - 14, 7) + " z " + Filename.Substring(Filename.Length - 17, 2) + ". " + (obdobi == 0 ? "aktuálního období" : obdobi.ToString().Substring(4) + ". " + obdobi.ToString().Substring(0, 4)) + "...";
                if (Filename== "C:\\Users\\exampleuser\\Documents\\trendy\\Archive\\11-2021\\21\\Trend29_54.csv")
                {
                    Console.WriteLine(Filename);
                }
                
                // The progress dialog shows which trend and period is loading and the file
                // percentage computed by nactiCSVzeSlozky.
                progressDialog1.Text = pd_text;
                progressDialog1.Description = "Průběh: " + pd_x + "%";
                // The batch buffers are shared fields, so they are reset for each file.
                pole_sql = "";
                poc_sql = 0;
                objfile = new StreamReader(Filename);
                while ((query = objfile.ReadLine()) != null)
                {
                    if (radek == 0)
                    {
                        // Header fields: 0 user id, 1 trend name, 3 unit, 4 description. A new
                        // trend starts with the min 999999 and max -999999 sentinels.
                        string[] list =  query.Split(',');
                        if (!trebaAdd)
                        {
                            query = "SELECT Max(trendId) FROM trends";
                            cmd = new SqlCommand(query, pripojeni);
                            try
                            {
                                // With an empty `trends` table Max returns NULL, the cast throws,
                                // and `trendId` stays 1. The id is unique across all boilers, not
                                // per boiler.
                                trendId = (int)cmd.ExecuteScalar() + 1;
                            }
                            catch { }
                            userId = list[0];
                            query = "INSERT INTO trends (trendId,userId,trendName,unit,description,minvalue,maxvalue,id_kotle) VALUES (" + trendId + ",@userId,@trendName,@unit,@description,999999,-999999," + vybranykotel + ")";
                            cmd = new SqlCommand(query, pripojeni);
                            cmd.Parameters.AddWithValue("@userId", userId);
                            cmd.Parameters.AddWithValue("@trendName", list[1]);
                            cmd.Parameters.AddWithValue("@unit", list[3]);
                            cmd.Parameters.AddWithValue("@description", list[4]);
                            try
                            {
                                cmd.ExecuteNonQuery();
                            }
                            catch (Exception ex1)
                            {
                                MessageBox.Show("Nastala chyba v SQL " + ex1.Message);
                            }
                        }
                    }
                    else
                    {
                        try
                        {
                            DateTime zapis = DateTime.Now;
                            string[] list = query.Split(',');
                            // A line starting with "x" is stored with type "2" and the current
                            // time. It therefore never becomes a point (CreateGraph plots type "1"
                            // only) and does not move the loaded-up-to time.
                            if (list[0].Substring(0, 1) == "x") list[3] = "2";
                            else
                            {
                                zapis = DateTime.Parse(list[0]);
                                // Tracks the newest record time for this trend; nacteniSouboru
                                // writes it back to `trends.nacteny`.
                                if (zapis > aktual[trNumber, 1]) aktual[trNumber, 1] = zapis;
                            }
                            if (list[3] == "1")
                            {
                                // Only type "1" values widen the trend's min/max.
                                decimal hodnota = Convert.ToDecimal(list[4].Replace('.', ','));
                                if (hodnota > maxvalue) { maxvalue = hodnota; }
                                if (hodnota < minvalue) { minvalue = hodnota; }
                            }
                            pole_hodnot[poc_sql, 0] = list[2];
                            pole_hodnot[poc_sql, 1] = list[3];
                            pole_hodnot[poc_sql, 2] = list[4];
                            // Every buffered row gets its own numbered parameters (@cisloN, @typN,
                            // @hodnotaN, @datumN) and shares @userId. Trend id and boiler id are
                            // written as literals.
                            pole_sql += "(" + trendId + ",@userId,@cislo" + poc_sql + ",@typ" + poc_sql + ",@hodnota" + poc_sql + ",@datum" + poc_sql + "," + vybranykotel + "),";
                            pole_date[poc_sql] = zapis;
                            poc_sql++;

                            // A full buffer of 100 rows is sent as one INSERT with 401 parameters
                            // (4 per row plus @userId). If the insert fails, the message is shown
                            // and those rows are dropped, because the buffer is reset anyway.
                            if (poc_sql > max_sql - 1)
                            {
                                query = "INSERT INTO data (trendId,userId,trendNumber,type,value,time,id_kotle) VALUES " + pole_sql.TrimEnd(',');
                                cmd = new SqlCommand(query, pripojeni);
                                cmd.Parameters.AddWithValue("@userId", userId.Trim());
                                for (int i = 0; i < poc_sql; i++)
                                {
                                    cmd.Parameters.AddWithValue("@datum" + i, pole_date[i]);
                                    cmd.Parameters.AddWithValue("@cislo" + i, pole_hodnot[i, 0]);
                                    cmd.Parameters.AddWithValue("@typ" + i, pole_hodnot[i, 1]);
                                    cmd.Parameters.AddWithValue("@hodnota" + i, pole_hodnot[i, 2]);
                                }

                                try
                                {
                                    cmd.ExecuteNonQuery();
                                }
                                catch (Exception ex1)
                                {
                                    MessageBox.Show("Nastala chyba v SQL " + ex1.Message);
                                }
                                poc_sql = 0;
                                pole_sql = "";
                            }
                        }
                        catch (Exception e)

                        {
                            // A malformed line is reported and skipped; rows already buffered stay
                            // and are still inserted.
                            MessageBox.Show(e.Message);
                        }
                    }
                    radek++;
                }
                // Sends the last partial batch, for example 37 rows after 237 data lines.
                if (poc_sql > 0)
                {
                    query = "INSERT INTO data (trendId,userId,trendNumber,type,value,time,id_kotle) VALUES " + pole_sql.TrimEnd(',');
                    cmd = new SqlCommand(query, pripojeni);
                    cmd.Parameters.AddWithValue("@userId", userId.Trim());
                    for (int i = 0; i < poc_sql; i++)
                    {
                        cmd.Parameters.AddWithValue("@datum" + i, pole_date[i]);
                        cmd.Parameters.AddWithValue("@cislo" + i, pole_hodnot[i, 0]);
                        cmd.Parameters.AddWithValue("@typ" + i, pole_hodnot[i, 1]);
                        cmd.Parameters.AddWithValue("@hodnota" + i, pole_hodnot[i, 2]);
                    }
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch (Exception ex1)
                    {
                        MessageBox.Show("Nastala chyba v SQL " + ex1.Message);
                    }
                    poc_sql = 0;
                }
                // Runs only if at least one value moved away from its sentinel. The decimals are
                // written as SQL literals, with any comma turned into a dot (12,5 becomes 12.5).
                if (minvalue < 999999 || maxvalue > -999999)
                {
                    query = "UPDATE trends SET minvalue=" + minvalue.ToString().Replace(',', '.') + ", maxvalue=" + maxvalue.ToString().Replace(',', '.') + " " +
                    "WHERE trendId=" + trendId + " And id_kotle=" + vybranykotel;
                    cmd = new SqlCommand(query, pripojeni);
                    cmd.ExecuteNonQuery();
                }
            }
            catch (IOException) { }
            finally { if (objfile != null) objfile.Close(); }
        }

        /// <summary>
        /// Deletes this boiler's trend definitions and all its records; errors are ignored.
        /// `trend_set` colours and views are global and stay.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            string query;
            query = "DELETE FROM trends WHERE id_kotle=" + vybranykotel;
            SqlCommand cmd = new SqlCommand(query, pripojeni);
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch { }
            query = "DELETE FROM data WHERE id_kotle=" + vybranykotel;
            cmd = new SqlCommand(query, pripojeni);
            try { cmd.ExecuteNonQuery(); }
            catch { }
            Cursor.Current = Cursors.Default;
        }

        private void zobrazeníGrafuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            button2_Click(null, null);
        }

        /// <summary>
        /// After the delete, the last-year view redraws an empty graph.
        /// </summary>
        private void odstraněníVšechDatToolStripMenuItem_Click(object sender, EventArgs e)
        {
            button3_Click(null, null);
            poslednírokToolStripMenuItem_Click(null, null);
        }

        /// <summary>
        /// Imports a hand-picked folder, shows the last year and appends the elapsed time to the
        /// title. timer1 (5 s) then restores the plain title.
        /// </summary>
        private void načteníDatToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DateTime zacatek = DateTime.Now;
            Cursor.Current = Cursors.WaitCursor;
            button1_Click(null, null);
            poslednírokToolStripMenuItem_Click(null, null);
            Cursor.Current = Cursors.Default;
            this.Text = this.Text + " - čas nahrání dat: "+DateTime.Now.Subtract(zacatek).ToString();
            timer1.Enabled = true;
        }

        /// <summary>
        /// Shows the period panel. The graph moves down and shrinks by the same 47 px, so its
        /// bottom edge stays put. The menu item stays disabled until button5_Click undoes the
        /// shift, so the offset cannot be applied twice.
        /// </summary>
        private void upřesnitObdobíToolStripMenuItem_Click(object sender, EventArgs e)
        {            
            upřesnitObdobíToolStripMenuItem.Enabled = false;
            zedGraphControl1.Height -= 47;
            zedGraphControl1.Top += 47;
            label2.Show();
            label3.Show();
            dateTimePicker1.Show();
            dateTimePicker2.Show();
            button4.Show();
            button5.Show();
        }

        private void button5_Click(object sender, EventArgs e)
        {
            upřesnitObdobíToolStripMenuItem.Enabled = true;
            zedGraphControl1.Top -= 47;
            zedGraphControl1.Height += 47;
            label2.Hide();
            label3.Hide();
            dateTimePicker1.Hide();
            dateTimePicker2.Hide();
            button4.Hide();
            button5.Hide();
        }

        /// <summary>
        /// Hides the panel first, restoring the graph's size, then redraws with the chosen range.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            button5_Click(null, null);
            button2_Click(null, null);
        }

        /// <summary>
        /// The preset periods all end at now and differ only in their start; each one redraws
        /// immediately.
        /// </summary>
        private void posledních24HodinToolStripMenuItem_Click(object sender, EventArgs e)
        {
            dateTimePicker1.Value = DateTime.Now.AddHours(-24);
            dateTimePicker2.Value = DateTime.Now;
            button2_Click(null, null);
        }
        private void posledních48HodinToolStripMenuItem_Click(object sender, EventArgs e)
        {
            dateTimePicker1.Value = DateTime.Now.AddHours(-48);
            dateTimePicker2.Value = DateTime.Now;
            button2_Click(null, null);
        }
        private void poslednítýdenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            dateTimePicker1.Value = DateTime.Now.AddDays(-7);
            dateTimePicker2.Value = DateTime.Now;
            button2_Click(null, null);
        }

        private void posledních14dníToolStripMenuItem_Click(object sender, EventArgs e)
        {
            dateTimePicker1.Value = DateTime.Now.AddDays(-14);
            dateTimePicker2.Value = DateTime.Now;
            button2_Click(null, null);
        }

        private void posledníměsícToolStripMenuItem_Click(object sender, EventArgs e)
        {
            dateTimePicker1.Value = DateTime.Now.AddMonths(-1);
            dateTimePicker2.Value = DateTime.Now;
            button2_Click(null, null);
        }

        /// <summary>
        /// The last-year view is the one shown after every load, import and delete.
        /// </summary>
        private void poslednírokToolStripMenuItem_Click(object sender, EventArgs e)
        {
            dateTimePicker1.Value = DateTime.Now.AddYears(-1);
            dateTimePicker2.Value = DateTime.Now;
            button2_Click(null, null);
        }
        /// <summary>
        /// The caption holds the state. When it reads "Skrýt &amp;legendu" the legend is hidden and
        /// the caption changes; any other caption shows the legend.
        /// </summary>
        private void skrýtlegenduToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (skrýtlegenduToolStripMenuItem1.Text == "Skrýt &legendu")
            {
                zedGraphControl1.GraphPane.Legend.IsVisible = false;
                skrýtlegenduToolStripMenuItem1.Text = "Zobrazit &legendu";
            }
            else
            {
                zedGraphControl1.GraphPane.Legend.IsVisible = true;
                skrýtlegenduToolStripMenuItem1.Text = "Skrýt &legendu";
            }
            zedGraphControl1.Refresh();
        }

        /// <summary>
        /// Only `typ` 0 does anything: it stores the legend font size. The value is written with
        /// the current culture's number format, the same one float.Parse uses in CreateGraph.
        /// </summary>
        public void ulozNastaveni(int typ)
        {
            if (typ == 0)
            {
                string query = "UPDATE nastaveni SET hodnota='" + zedGraphControl1.GraphPane.Legend.FontSpec.Size + "' WHERE parametr='legend_font_size'";
                SqlCommand cmd = new SqlCommand(query, pripojeni);
                try
                {
                    cmd.ExecuteScalar();
                }
                catch { }
            }
        }
        private void zmenšitPísmoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Changes the size by one point and saves it at once. There is no lower limit here.
            zedGraphControl1.GraphPane.Legend.FontSpec.Size--;
            zedGraphControl1.Refresh();
            ulozNastaveni(0);
        }

        private void zvětšitPísmoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            zedGraphControl1.GraphPane.Legend.FontSpec.Size++;
            zedGraphControl1.Refresh();
            ulozNastaveni(0);
        }
        /// <summary>
        /// Brings every checkbox on a tab to `zobrazit`, then toggles the curve only for boxes that
        /// changed. vytvorCheckBox2Click flips visibility rather than setting it, so calling it for
        /// an unchanged box would put box and curve out of step.
        /// </summary>
        public void zobrazitTrendy(TabPage tab, bool zobrazit)
        {
            foreach (Control ctr in tab.Controls)
            {
                if (ctr is CheckBox)
                {
                    if (((CheckBox)ctr).Checked != zobrazit) 
                    {
                        ((CheckBox)ctr).Checked = zobrazit;
                        vytvorCheckBox2Click(ctr, null);
                    }
                }
            }
        }
        /// <summary>
        /// Button pairs per tab: 6/7 states, 9/8 percentages, 13/12 temperatures, 11/10 times
        /// (show/hide).
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            zobrazitTrendy(tabPage3, true);
        }

        private void button7_Click(object sender, EventArgs e)
        {
            zobrazitTrendy(tabPage3, false);
        }

        private void button9_Click(object sender, EventArgs e)
        {
            zobrazitTrendy(tabPage4, true);
        }

        private void button8_Click(object sender, EventArgs e)
        {
            zobrazitTrendy(tabPage4, false);
        }

        private void button13_Click(object sender, EventArgs e)
        {
            zobrazitTrendy(tabPage1, true);
        }

        private void button12_Click(object sender, EventArgs e)
        {
            zobrazitTrendy(tabPage1, false);
        }

        private void button11_Click(object sender, EventArgs e)
        {
            zobrazitTrendy(tabPage2, true);
        }

        private void button10_Click(object sender, EventArgs e)
        {
            zobrazitTrendy(tabPage2, false);
        }
        /// <summary>
        /// Opens the boiler list modally with this form, so it can reach the public fields.
        /// </summary>
        public void vybratJinýKotelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form2 f = new Form2(this);
            f.ShowDialog();

        }

        /// <summary>
        /// A new boiler starts with web port 80, FTP port 21 and ADMIN as both user names.
        /// </summary>
        private void vložitNovýKotelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form3 f = new Form3(this);
            f.txtPort.Text = "80";
            f.txtUsername.Text = "ADMIN";
            f.txtFTPPort.Text = "21";
            f.txtFTPUsername.Text = "ADMIN";
            f.ShowDialog();
        }

        /// <summary>
        /// Without a loaded boiler name it opens the boiler list instead. Otherwise Form3 is filled
        /// for editing. A null string field throws inside the try, and the fields after it stay
        /// empty.
        /// </summary>
        private void nastaveníToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (jmeno_kotle == null)
            {
                vybratJinýKotelToolStripMenuItem_Click(null, null);
            }
            else
            {
                Form3 f = new Form3(this);
                f.txtIdKotle.Text = vybranykotel.ToString().Trim();
                f.txtPort.Text = webport.ToString().Trim();
                f.txtJmenoKotle.Text = jmeno_kotle.Trim();
                try
                {
                    f.txtIp.Text = ip.Trim();
                    f.txtPassword.Text = password.Trim();
                    f.txtUsername.Text = username.Trim();
                    f.txtFTPPort.Text = ftpport.ToString().Trim();
                    f.txtFTPPassword.Text = ftppassword.Trim();
                    f.txtFTPUsername.Text = ftpusername.Trim();
                }
                catch { }
                f.button1.Text = "&Aktualizovat";
                f.button2.Show();
                f.ShowDialog();
            }
        }

        /// <summary>
        /// An ip of six characters or fewer counts as undefined; a null ip throws and shows the
        /// same message. Web port 0 falls back to 80, and starting the URL opens it with the
        /// shell's default handler.
        /// </summary>
        private void webováSprávaKotleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (ip.Length > 6)
                {
                    if (webport == 0) webport = 80;
                    string targetURL = "http://" + ip.Trim() + ":" + webport.ToString();
                    Process.Start(targetURL);
                }
                else
                {
                    MessageBox.Show("IP adresa není definována");
                }
            }
            catch
            {
                MessageBox.Show("IP adresa není definována");
            }
        }

        private void aktualizovatDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            novyFTPdownload();
        }

        /// <summary>
        /// Mirrors one level of period folders under the remote Archive into the boiler's local
        /// Archive folder, then imports and reloads like novyFTPdownload. Unlike that method, it
        /// does not descend further.
        /// </summary>
        private void staryFTPdownload()
        {
            Cursor.Current = Cursors.WaitCursor;
            zedGraphControl1.Hide();
            label1.Text = "Připojuji k FTP serveru...";
            label1.Show();
            Refresh();
            FTPConnection ftpConn = new FTPConnection();
            try
            {
                ftpConn.Open(ip.Trim(), ftpport, ftpusername, ftppassword, FTPMode.Passive);
                ftpConn.SetCurrentDirectory("Archive");
                ArrayList ftpdir = ftpConn.Dir();

                Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\LANREREN Historix\\" + vybranykotel.ToString() + "\\");
                Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\LANREREN Historix\\" + vybranykotel.ToString() + "\\Archive\\");

                string perioda;
                string archivStary = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\LANREREN Historix\\" + vybranykotel.ToString() + "\\Archive";
                for (int soucet = 0; soucet < ftpdir.Count; soucet++)
                {
                    int i = 1;
                    perioda = ftpdir[soucet].ToString();
                    // An entry whose local path would leave the local Archive folder, such as ".."
                    // or a rooted name, is skipped.
                    if (!JeVeSlozce(archivStary, archivStary + "\\" + perioda)) continue;
                    Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\LANREREN Historix\\" + vybranykotel.ToString() + "\\Archive\\" + perioda);
                    ftpConn.SetCurrentDirectory(perioda);
                    ftpConn.SetKonst(1000);
                    ArrayList ftpdir2 = ftpConn.XDir();
                    ftpConn.SetKonst(125);
                    progressBar1.Maximum = ftpdir2.Count;
                    label1.Show();
                    Application.EnableVisualStyles();
                    progressBar1.Show();
                    Application.DoEvents();
                    for (int soucetA = ftpdir2.Count, y = 0; y < soucetA; y++)
                    {
                        ArrayList sArray = (ArrayList)ftpdir2[y];
                        label1.Text = "Uploaduji " + i.ToString() + ". soubor z " + soucetA + " v období: " + perioda;
                        progressBar1.Value = i;
                        Application.DoEvents();
                        string[] dt = sArray[0].ToString().Split('-');
                        // The listing time has the form hh:mmAM/PM and is turned into a 24-hour
                        // time in the same way as in novyFTPdownload2.
                        string[] hm = sArray[1].ToString().Split(':');//(01:13 PM)
                        int phm = 0;
                        if (hm[1].IndexOf("PM") > 0 && hm[0] != "12")
                            phm = 12;
                        if (hm[1].IndexOf("AM") > 0 && hm[0] == "12")
                            phm = -12;
                        var datetime = new DateTime(Convert.ToInt32(dt[2]) + 2000, Convert.ToInt32(dt[0]), Convert.ToInt32(dt[1]), Convert.ToInt32(hm[0]) + phm, Convert.ToInt32(hm[1].Replace("AM", "").Replace("PM", "")), 0);
                        string destFilePath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\LANREREN Historix\\" + vybranykotel.ToString() + "\\Archive\\" + ftpdir[soucet] + "\\" + sArray[3].ToString();
                        if (!JeVeSlozce(archivStary + "\\" + perioda, destFilePath)) { i++; continue; }
                        // A file is fetched when it is missing, or when the listing time is newer
                        // than the local creation time. Both file times are then set to the
                        // listing time, so the next run can compare again, and nactiCSVzeSlozky
                        // sees the new time.
                        if (!File.Exists(destFilePath))
                        {
                            Console.WriteLine("FTPUpload: " + destFilePath);
                            ftpConn.GetFile(sArray[3].ToString(), destFilePath, FTPFileTransferType.ASCII);
                            File.SetCreationTime(destFilePath, datetime);
                            File.SetLastWriteTime(destFilePath, datetime);
                        }
                        else
                        {
                            if (File.GetCreationTime(destFilePath) < datetime)
                            {
                                Console.WriteLine("FTPUpload: " + destFilePath);
                                ftpConn.GetFile(sArray[3].ToString(), destFilePath, FTPFileTransferType.ASCII);
                                File.SetCreationTime(destFilePath, datetime);
                                File.SetLastWriteTime(destFilePath, datetime);
                            }
                            Console.WriteLine("Soubor " + ftpdir[soucet] + "\\" + sArray[3].ToString() + " již existuje. Čas vytvoření: " + File.GetCreationTime(destFilePath));
                        }
                        i++;
                    }
                    ftpConn.SetCurrentDirectory("..");
                    label1.Text = "Zpracovávám data...";
                    progressBar1.Hide();
                    Application.DoEvents();
                }
                label1.Hide();
                            
                // Imports the whole local mirror; files already loaded are skipped through the
                // times in `aktual`.
                nacteniSouboru(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\LANREREN Historix\\" + vybranykotel.ToString() + "\\Archive");
                Form1_Load(null, null);
                poslednírokToolStripMenuItem_Click(null, null);                
            }
            catch (Exception Ex)
            {
                // A failed connection is recognised by its exact message text; any other error
                // shows its message.
                if (Ex.Message == "Couldn't connect to remote server")
                    MessageBox.Show("Připojení na FTP server kotle není k dispozici.");
                else
                    MessageBox.Show("Jiná chyba při přístupu na FTP server: " + Ex.Message);
            }
            finally { ftpConn.Close(); }
            label1.Hide();
            Cursor.Current = Cursors.Default;
        }
        /// <summary>
        /// Mirrors the boiler's remote Archive folder to AppData\LANREREN Historix\&lt;boiler
        /// id&gt;\Archive, then imports the mirror and reloads the form.
        /// </summary>
        private void novyFTPdownload()
        {
            Cursor.Current = Cursors.WaitCursor;
            zedGraphControl1.Hide();
            label1.Text = "Připojuji k FTP serveru...";
            label1.Show();
            Refresh();
            FTPConnection ftpConn = new FTPConnection();
            try
            {
                ftpConn.Open(ip.Trim(), ftpport, ftpusername, ftppassword, FTPMode.Passive);
                ftpConn.SetCurrentDirectory("Archive");
                string archivSlozka = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\LANREREN Historix\\" + vybranykotel.ToString() + "\\Archive\\";
                // The marker file "31.txt" flags a mirror built by this method. A local Archive
                // without it is deleted completely and downloaded again; the marker is created
                // right after, so later runs keep the mirror.
                if (Directory.Exists(archivSlozka))
                {
                    if (!File.Exists(archivSlozka + "\\31.txt"))
                    {
                        DeleteDirectory(archivSlozka);
                    }
                }
                Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\LANREREN Historix\\" + vybranykotel.ToString() + "\\");
                Directory.CreateDirectory(archivSlozka);
                File.Create(archivSlozka +"\\31.txt").Close();
                // Each top-level entry of the remote Archive is mirrored with parent "\\"; files
                // directly in Archive also go through novyFTPdownload2.
                ArrayList ftpdir = ftpConn.Dir();
                for (int poradi=0;poradi<ftpdir.Count; poradi++)
                {
                    novyFTPdownload2(ftpConn, ftpdir[poradi].ToString(), "\\");
                }
                label1.Hide();
                // The progress dialog is shown before the import, because importData writes its
                // text and percentage.
                progressDialog1.ProgressBarStyle = Ookii.Dialogs.ProgressBarStyle.MarqueeProgressBar;
                progressDialog1.Show(this);
                nacteniSouboru(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\LANREREN Historix\\" + vybranykotel.ToString() + "\\Archive");
                Form1_Load(null, null);
                poslednírokToolStripMenuItem_Click(null, null);
            }
            catch (Exception Ex)
            {
                if (Ex.Message == "Couldn't connect to remote server")
                    MessageBox.Show("Připojení na FTP server kotle není k dispozici.");
                else
                    MessageBox.Show("Jiná chyba při přístupu na FTP server: " + Ex.Message);
            }
            finally { ftpConn.Close(); }
            label1.Hide();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Mirrors remote folder `aktdir` (under local `parent`) and everything below it. With
        /// parent "\\" and aktdir "A", files land in …\Archive\A, and a subfolder "B" is visited
        /// with parent "\\A\\". The method enters the remote folder, downloads new or newer files,
        /// and goes back up with "..", so the caller's remote directory is unchanged.
        /// </summary>
        private void novyFTPdownload2(FTPConnection ftpConn, string aktdir, string parent)
        {
            string archiv = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\LANREREN Historix\\" + vybranykotel.ToString() + "\\Archive";
            // The check runs before SetCurrentDirectory, so a rejected folder returns without
            // entering it and no ".." is needed.
            if (!JeVeSlozce(archiv, archiv + parent + aktdir)) return;
            try
            {
                Console.WriteLine("kotel: "+vybranykotel+"Archive "+parent+" "+ aktdir);
                Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\LANREREN Historix\\" + vybranykotel.ToString() + "\\Archive" + parent+aktdir);
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            ftpConn.SetCurrentDirectory(aktdir);
            ftpConn.SetKonst(1000);
            ArrayList ftpdir2 = ftpConn.XDir();
            ftpConn.SetKonst(125);
            progressBar1.Maximum = ftpdir2.Count;
            label1.Show();
            Application.EnableVisualStyles();
            progressBar1.Show();
            Application.DoEvents();
            int i = 1;
            int soucetA = ftpdir2.Count;
            for (int y = 0; y < soucetA; y++)
            {
                ArrayList sArray = (ArrayList)ftpdir2[y];
                // The listing marks subfolders with "<DIR>" in field 2; field 3 is the name.
                if (sArray[2].ToString() == "<DIR>")
                {
                    novyFTPdownload2(ftpConn, sArray[3].ToString(), parent + aktdir + "\\");
                    // The recursive call set the bar for its own folder, so the maximum is put
                    // back to this folder's count.
                    progressBar1.Maximum = soucetA;
                }
                else
                {
                    label1.Text = "Uploaduji " + i.ToString() + ". soubor z " + soucetA + " ze složky: " + aktdir;
                    progressBar1.Value = i;
                    Application.DoEvents();
                    // The date is MM-dd-yy and the year becomes 2000 + yy. The time is hh:mm
                    // followed by AM or PM: "01:13PM" → 13:13, "12:30PM" keeps hour 12 and
                    // "12:30AM" → 0:30.
                    string[] dt = sArray[0].ToString().Split('-');
                    string[] hm = sArray[1].ToString().Split(':');//(01:13 PM)
                    int phm = 0;
                    if (hm[1].IndexOf("PM") > 0 && hm[0] != "12") phm = 12;
                    if (hm[1].IndexOf("AM") > 0 && hm[0] == "12") phm = -12;
                    var datetime = new DateTime(Convert.ToInt32(dt[2]) + 2000, Convert.ToInt32(dt[0]), Convert.ToInt32(dt[1]), Convert.ToInt32(hm[0]) + phm, Convert.ToInt32(hm[1].Replace("AM", "").Replace("PM", "")), 0);
                    string destFilePath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\LANREREN Historix\\" + vybranykotel.ToString() + "\\Archive\\" + parent + aktdir + "\\" + sArray[3].ToString();
                    // Files whose local path would leave this folder are counted and skipped.
                    if (!JeVeSlozce(archiv + parent + aktdir, destFilePath)) { i++; continue; }
                    if (!File.Exists(destFilePath))
                    {
                        Console.WriteLine("FTPUpload: " + destFilePath);
                        ftpConn.GetFile(sArray[3].ToString(), destFilePath, FTPFileTransferType.ASCII);
                        File.SetCreationTime(destFilePath, datetime);
                        File.SetLastWriteTime(destFilePath, datetime);
                    }
                    else
                    {
                        if (File.GetCreationTime(destFilePath) < datetime)
                        {
                            Console.WriteLine("FTPUpload: " + destFilePath);
                            ftpConn.GetFile(sArray[3].ToString(), destFilePath, FTPFileTransferType.ASCII);
                            File.SetCreationTime(destFilePath, datetime);
                            File.SetLastWriteTime(destFilePath, datetime);
                        }
                        Console.WriteLine("Soubor " + aktdir + "\\" + sArray[3].ToString() + " již existuje. Čas vytvoření: " + File.GetCreationTime(destFilePath));
                    }
                }
                // The counter also advances for subfolders, so "i of n" counts all entries of the
                // listing.
                i++;
            }
            ftpConn.SetCurrentDirectory("..");
        }

        /// <summary>
        /// Applies Show all to the four tabs in order: temperatures, times, percentages, states.
        /// </summary>
        private void zobrazitVšechnyTrendyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            button13_Click(null, null);
            button11_Click(null, null);
            button9_Click(null, null);
            button6_Click(null, null);
        }

        private void skrýtVšechnyTrendyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            button12_Click(null, null);
            button10_Click(null, null);
            button8_Click(null, null);
            button7_Click(null, null);
        }

        /// <summary>
        /// Shows the title, including any DEMO prefix, the version and the licensed boiler count
        /// `lk`.
        /// </summary>
        private void oAplikaciToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show(nazevProgramu + " verze: " + Application.ProductVersion + ". Počet kotlů v licenci: " + lk, "O aplikaci");
        }

        private void správaBarevTrendůToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form4 f = new Form4(this);
            f.ShowDialog();
        }

        /// <summary>
        /// Stores each checkbox state into column `kam` of `trend_set`. The trend number comes from
        /// characters 5–6 of the Name ("Trend07 - …" gives 7). The column name is concatenated into
        /// the SQL, so callers pass only "akt_view" or "def_view". A box whose name does not parse
        /// is skipped.
        /// </summary>
        private void ulozCheckBoxy(string kam)
        {
            for (int y = 0; y < 4; y++)
            {
                foreach (Control c in tabControl1.TabPages[y].Controls)
                {
                    if (c is CheckBox)
                    {
                        try
                        {
                            bool kontr = ((CheckBox)c).Checked;
                            Int16 trendnr = Convert.ToInt16(((CheckBox)c).Name.Substring(5, 2));
                            string query = "UPDATE trend_set SET " + kam + "='" + (kontr ? "True" : "False") + "' WHERE trend_number=" + trendnr;
                            SqlCommand cmd = new SqlCommand(query, pripojeni);
                            cmd.ExecuteNonQuery();                            
                        }
                        catch {  }                        
                    }
                }
            }
        }

        /// <summary>
        /// The current checkbox states become the default view that the first display after each
        /// load uses.
        /// </summary>
        private void uložitSoučasnéZobrazeníGrafuJakoVýchozíToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ulozCheckBoxy("def_view");
        }

        private void aktivovatLicenciToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form5 f = new Form5(this);
            f.ShowDialog();
        }

        /// <summary>
        /// Checks only the key's form before storing it. After removing dashes it must have 12 hex
        /// digits, and the sum of its six byte pairs must be divisible by 73: pairs summing to 146
        /// pass, 147 fails. The full check against user name and serial number runs in the
        /// constructor after a restart.
        /// </summary>
        private void vložitLicenčníKlíčToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string value = "";
            if (InputBox("Licenční klíč", "Vložte licenční klíč", ref value) == DialogResult.OK)
            {
                try
                {
                    int sum = 0;
                    string lic_nr = value.Trim().Replace("-","");
                    // The thrown exception only jumps to the shared "wrong key" message.
                    if (lic_nr.Length != 12) { throw new DivideByZeroException(); }
                    string query = "UPDATE nastaveni SET hodnota='" + lic_nr + "' WHERE parametr='lic_number'";                    
                    for (int i = 0; i < 6; i++)
                    {
                        sum += Convert.ToInt16(lic_nr.Substring(i * 2, 2), 16);
                    }
                    int ff = sum / 73;
                    if (ff * 73 == sum)
                    {
                        MessageBox.Show("Formální správnost licenčního čísla je správná.\nRestartujte program pro aktivaci placených funkcí.", "Licenční číslo je zadáno správně", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        SqlCommand cmd = new SqlCommand(query, pripojeni);
                        cmd.ExecuteNonQuery();
                    }
                    else
                    {
                        throw new DivideByZeroException();
                    }
                }
                catch
                {
                    MessageBox.Show("Licenční číslo není správné, opakujte znovu.", "Licenční číslo nesprávné", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void ukončitprogramToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Dispose();
        }

        /// <summary>
        /// A right click on About clears the stored key, so the next start runs as DEMO without the
        /// invalid-key warning.
        /// </summary>
        private void oAplikaciToolStripMenuItem_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                string query = "UPDATE nastaveni SET hodnota='' WHERE parametr='lic_number'";
                SqlCommand cmd = new SqlCommand(query, pripojeni);
                cmd.ExecuteNonQuery();
                MessageBox.Show("Informace o licenci byla odstraněna. Restartujte program pro novou aktivaci.", "Licenční klíč odstraněn", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// One-shot: restores the plain title after the 5 s interval and stops itself.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            this.Text = "LANREREN Historix";
            timer1.Enabled = false;
        }
        /// <summary>
        /// True when `cesta` resolves inside `zaklad`. A trailing separator is added to the base,
        /// so a base ending in "…\Archive" does not match "…\Archive2". Comparison ignores case,
        /// and any path error returns false.
        /// </summary>
        private static bool JeVeSlozce(string zaklad, string cesta)
        {
            try
            {
                string koren = Path.GetFullPath(zaklad).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
                return Path.GetFullPath(cesta).StartsWith(koren, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Deletes a folder tree bottom-up. Attributes are reset first so read-only files can be
        /// deleted. The final non-recursive Delete succeeds because files and subfolders are
        /// already gone.
        /// </summary>
        public static void DeleteDirectory(string target_dir)
        {
            string[] files = Directory.GetFiles(target_dir);
            string[] dirs = Directory.GetDirectories(target_dir);

            foreach (string file in files)
            {
                File.SetAttributes(file, FileAttributes.Normal);
                File.Delete(file);
            }

            foreach (string dir in dirs)
            {
                DeleteDirectory(dir);
            }

            Directory.Delete(target_dir, false);
        }
    }
}
