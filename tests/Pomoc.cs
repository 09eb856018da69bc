using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SiemensDiag;
using ZedGraph;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace SiemensDiag.Tests
{
    /// <summary>
    /// Test helpers: one UI thread for all tests, a watcher that answers modal forms (message boxes
    /// are recorded and closed), Form1 started on a fresh database, reflection and trend files.
    /// </summary>
    static class Pomoc
    {
        static readonly BlockingCollection<Action> fronta = new BlockingCollection<Action>();
        static readonly Dictionary<Type, Action<Form>> obsluhy = new Dictionary<Type, Action<Form>>();
        static readonly HashSet<Form> obslouzene = new HashSet<Form>();
        public static readonly List<string> Zpravy = new List<string>();

        static Pomoc()
        {
            Thread ui = new Thread(() =>
            {
                System.Windows.Forms.Timer hlidac = new System.Windows.Forms.Timer { Interval = 50 };
                hlidac.Tick += (s, e) => Hlidej();
                hlidac.Start();
                foreach (Action a in fronta.GetConsumingEnumerable()) a();
            });
            ui.IsBackground = true;
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
        }

        /// <summary>Runs a test body on the UI thread, with the messages of the last run cleared.</summary>
        public static void Ui(Action test)
        {
            Exception chyba = null;
            using (ManualResetEventSlim hotovo = new ManualResetEventSlim())
            {
                fronta.Add(() =>
                {
                    Zpravy.Clear();
                    obsluhy.Clear();
                    try { test(); } catch (Exception ex) { chyba = ex; }
                    // Dialogs are not disposed by Close; left to the finalizer they break the run's end.
                    foreach (Form f in Application.OpenForms.Cast<Form>().Concat(obslouzene).ToList()) f.Dispose();
                    obslouzene.Clear();
                    hotovo.Set();
                });
                hotovo.Wait();
            }
            if (chyba != null) throw new Exception(chyba.Message, chyba);
        }

        /// <summary>What to do with the next modal form of type T once it shows.</summary>
        public static void Obsluz<T>(Action<T> akce) where T : Form
        {
            obsluhy[typeof(T)] = f => akce((T)f);
        }

        /// <summary>What to do with the next common dialog (such as the folder choice) once it shows.</summary>
        public static void ObsluzDialog(Action<Form> akce)
        {
            obsluhy[typeof(CommonDialog).GetNestedType("DialogForm", BindingFlags.NonPublic)] = akce;
        }

        static void Hlidej()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!f.Visible || !f.Modal || obslouzene.Contains(f)) continue;
                Action<Form> akce;
                if (obsluhy.TryGetValue(f.GetType(), out akce))
                {
                    // Run outside the tick, so that the timer goes on ticking while the action
                    // opens further modal forms.
                    obsluhy.Remove(f.GetType());
                    obslouzene.Add(f);
                    f.BeginInvoke(akce, f);
                    continue;
                }
                FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                Zpravy.Add(f.Text + "|" + (text == null ? "" : text.GetValue(f)));
                obslouzene.Add(f);
                f.Close();
            }
        }

        /// <summary>Starts Form1 as Program does, on the database of folder appData (a new one when null).</summary>
        public static Form1 Spust(string appData = null)
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", appData ?? Slozka());
            Form1 f = new Form1();
            f.Show();
            Application.DoEvents();
            return f;
        }

        /// <summary>A new empty folder.</summary>
        public static string Slozka()
        {
            string slozka = Path.Combine(Path.GetTempPath(), "historix-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(slozka);
            return slozka;
        }

        public static T Pole<T>(object o, string jmeno)
        {
            return (T)o.GetType().GetField(jmeno, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);
        }

        public static object Volej(object o, string jmeno, params object[] argumenty)
        {
            return o.GetType().GetMethod(jmeno, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(o, argumenty);
        }

        /// <summary>Runs query on the program's connection, with @p0, @p1… bound to hodnoty.</summary>
        public static object Sql(Form1 f, string query, params object[] hodnoty)
        {
            SqlCommand cmd = new SqlCommand(query, f.pripojeni);
            for (int i = 0; i < hodnoty.Length; i++) cmd.Parameters.AddWithValue("@p" + i, hodnoty[i]);
            return cmd.ExecuteScalar();
        }

        public static void PridejKotel(Form1 f, int id, string jmeno, int ftpport = 21)
        {
            Sql(f, "INSERT INTO kotle (id_kotle,jmeno_kotle,ip,username,password,webport,ftpport,ftpusername,ftppassword) VALUES (@p0,@p1,'127.0.0.1','ADMIN','',80,@p2,'ADMIN','ADMIN')", id, jmeno, ftpport);
        }

        /// <summary>Makes boiler id the selected one, as the boiler forms do.</summary>
        public static void Vyber(Form1 f, int id)
        {
            f.vybranykotel = id;
            f.ulozVybrany();
            f.nactiKotel();
        }

        /// <summary>Writes slozka\TrendNN_01.csv: a header, then one value record per line of zaznamy ("time,value").</summary>
        public static void Trend(string slozka, int cislo, string jednotka, string popis, params string[] zaznamy)
        {
            Directory.CreateDirectory(slozka);
            string nn = cislo.ToString("00");
            string[] radky = new[] { "1,Trend" + nn + ",-," + jednotka + "," + popis }
                .Concat(zaznamy.Select(z => z.Split(',')[0] + ",0," + nn + ",1," + z.Split(',')[1])).ToArray();
            File.WriteAllLines(Path.Combine(slozka, "Trend" + nn + "_01.csv"), radky);
        }

        public static string Cas(double hodin)
        {
            return DateTime.Now.AddHours(-hodin).ToString("yyyy-MM-dd HH:mm:ss") + ",";
        }

        /// <summary>Boiler 1 selected; returns the Archive folder of a card copy (not yet imported).</summary>
        public static string Archiv(out Form1 f)
        {
            f = Spust();
            PridejKotel(f, 1, "Alfa");
            Vyber(f, 1);
            return Path.Combine(Slozka(), "Archive");
        }

        /// <summary>Boiler 1 selected, with the trends written by trendy imported from a card copy.</summary>
        public static Form1 Importovano(params Action<string>[] trendy)
        {
            Form1 f;
            string archiv = Archiv(out f);
            foreach (Action<string> t in trendy) t(Path.Combine(archiv, DateTime.Now.ToString("MM-yyyy")));
            Volej(f, "nacteniSouboru", archiv);
            return f;
        }

        public static CurveList Krivky(Form1 f)
        {
            return Pole<ZedGraphControl>(f, "zedGraphControl1").GraphPane.CurveList;
        }

        public static int VolnyPort()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }
    }
}
