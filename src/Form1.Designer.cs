namespace SiemensDiag
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.label1 = new System.Windows.Forms.Label();
            this.zedGraphControl1 = new ZedGraph.ZedGraphControl();
            this.button3 = new System.Windows.Forms.Button();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.ukončitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ukončitprogramToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.dataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zobrazeníGrafuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.načteníDatToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.odstraněníVšechDatToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zobrazitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.posledních24HodinToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.posledních48HodinToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.poslednítýdenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.posledních14dníToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.posledníměsícToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.poslednírokToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.upřesnitObdobíToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.legendaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.skrýtlegenduToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.zmenšitPísmoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zvětšitPísmoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.trendyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zobrazitVšechnyTrendyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.skrýtVšechnyTrendyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nastaveníToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.správaBarevTrendůToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uložitSoučasnéZobrazeníGrafuJakoVýchozíToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ukončitProgramToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.oAplikaciToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aktivovatLicenciToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.vložitLicenčníKlíčToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.kotelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nastaveníToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.vybratJinýKotelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.vložitNovýKotelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.webováSprávaKotleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aktualizovatDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.button4 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.button12 = new System.Windows.Forms.Button();
            this.button13 = new System.Windows.Forms.Button();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.button10 = new System.Windows.Forms.Button();
            this.button11 = new System.Windows.Forms.Button();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.button7 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.button8 = new System.Windows.Forms.Button();
            this.button9 = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this._sampleVistaFolderBrowserDialog = new Ookii.Dialogs.VistaFolderBrowserDialog();
            this.progressDialog1 = new Ookii.Dialogs.ProgressDialog(this.components);
            this.menuStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(794, -1);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(67, 35);
            this.button1.TabIndex = 0;
            this.button1.Text = "Data read";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(647, -1);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(91, 35);
            this.button2.TabIndex = 1;
            this.button2.Text = "Database read";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Visible = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(12, 126);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(535, 40);
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBar1.TabIndex = 2;
            this.progressBar1.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 110);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(103, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Probíhá import dat...";
            this.label1.Visible = false;
            // 
            // zedGraphControl1
            // 
            this.zedGraphControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.zedGraphControl1.AutoScroll = true;
            this.zedGraphControl1.Location = new System.Drawing.Point(12, 37);
            this.zedGraphControl1.Name = "zedGraphControl1";
            this.zedGraphControl1.ScrollGrace = 0D;
            this.zedGraphControl1.ScrollMaxX = 0D;
            this.zedGraphControl1.ScrollMaxY = 0D;
            this.zedGraphControl1.ScrollMaxY2 = 0D;
            this.zedGraphControl1.ScrollMinX = 0D;
            this.zedGraphControl1.ScrollMinY = 0D;
            this.zedGraphControl1.ScrollMinY2 = 0D;
            this.zedGraphControl1.Size = new System.Drawing.Size(657, 482);
            this.zedGraphControl1.TabIndex = 4;
            this.zedGraphControl1.Visible = false;
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(733, -1);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(67, 35);
            this.button3.TabIndex = 5;
            this.button3.Text = "Clear data";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Visible = false;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.CustomFormat = "HH:mm:ss  dd.MM.yyyy";
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker1.Location = new System.Drawing.Point(105, 33);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(133, 20);
            this.dateTimePicker1.TabIndex = 6;
            this.dateTimePicker1.Visible = false;
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.CustomFormat = "HH:mm:ss  dd.MM.yyyy";
            this.dateTimePicker2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker2.Location = new System.Drawing.Point(359, 33);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Size = new System.Drawing.Size(133, 20);
            this.dateTimePicker2.TabIndex = 7;
            this.dateTimePicker2.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 37);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(87, 13);
            this.label2.TabIndex = 8;
            this.label2.Text = "Začátek období:";
            this.label2.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(275, 37);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(78, 13);
            this.label3.TabIndex = 9;
            this.label3.Text = "Konec období:";
            this.label3.Visible = false;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ukončitToolStripMenuItem,
            this.dataToolStripMenuItem,
            this.zobrazitToolStripMenuItem,
            this.legendaToolStripMenuItem,
            this.trendyToolStripMenuItem,
            this.nastaveníToolStripMenuItem1,
            this.ukončitProgramToolStripMenuItem,
            this.kotelToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(925, 24);
            this.menuStrip1.TabIndex = 12;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // ukončitToolStripMenuItem
            // 
            this.ukončitToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ukončitprogramToolStripMenuItem1});
            this.ukončitToolStripMenuItem.Name = "ukončitToolStripMenuItem";
            this.ukončitToolStripMenuItem.Size = new System.Drawing.Size(60, 20);
            this.ukončitToolStripMenuItem.Text = "&Ukončit";
            // 
            // ukončitprogramToolStripMenuItem1
            // 
            this.ukončitprogramToolStripMenuItem1.Name = "ukončitprogramToolStripMenuItem1";
            this.ukončitprogramToolStripMenuItem1.Size = new System.Drawing.Size(164, 22);
            this.ukončitprogramToolStripMenuItem1.Text = "Ukončit &program";
            this.ukončitprogramToolStripMenuItem1.Click += new System.EventHandler(this.ukončitprogramToolStripMenuItem1_Click);
            // 
            // dataToolStripMenuItem
            // 
            this.dataToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.zobrazeníGrafuToolStripMenuItem,
            this.toolStripSeparator1,
            this.načteníDatToolStripMenuItem,
            this.odstraněníVšechDatToolStripMenuItem});
            this.dataToolStripMenuItem.Name = "dataToolStripMenuItem";
            this.dataToolStripMenuItem.Size = new System.Drawing.Size(43, 20);
            this.dataToolStripMenuItem.Text = "&Data";
            // 
            // zobrazeníGrafuToolStripMenuItem
            // 
            this.zobrazeníGrafuToolStripMenuItem.Name = "zobrazeníGrafuToolStripMenuItem";
            this.zobrazeníGrafuToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.zobrazeníGrafuToolStripMenuItem.Text = "&Zobrazení grafu";
            this.zobrazeníGrafuToolStripMenuItem.Click += new System.EventHandler(this.zobrazeníGrafuToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(217, 6);
            // 
            // načteníDatToolStripMenuItem
            // 
            this.načteníDatToolStripMenuItem.Enabled = false;
            this.načteníDatToolStripMenuItem.Name = "načteníDatToolStripMenuItem";
            this.načteníDatToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.načteníDatToolStripMenuItem.Text = "&Načtení dat z SD karty";
            this.načteníDatToolStripMenuItem.Click += new System.EventHandler(this.načteníDatToolStripMenuItem_Click);
            // 
            // odstraněníVšechDatToolStripMenuItem
            // 
            this.odstraněníVšechDatToolStripMenuItem.Name = "odstraněníVšechDatToolStripMenuItem";
            this.odstraněníVšechDatToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.odstraněníVšechDatToolStripMenuItem.Text = "Odstranění dat tohoto kotle";
            this.odstraněníVšechDatToolStripMenuItem.Click += new System.EventHandler(this.odstraněníVšechDatToolStripMenuItem_Click);
            // 
            // zobrazitToolStripMenuItem
            // 
            this.zobrazitToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.posledních24HodinToolStripMenuItem,
            this.posledních48HodinToolStripMenuItem,
            this.poslednítýdenToolStripMenuItem,
            this.posledních14dníToolStripMenuItem,
            this.posledníměsícToolStripMenuItem,
            this.poslednírokToolStripMenuItem,
            this.upřesnitObdobíToolStripMenuItem});
            this.zobrazitToolStripMenuItem.Name = "zobrazitToolStripMenuItem";
            this.zobrazitToolStripMenuItem.Size = new System.Drawing.Size(62, 20);
            this.zobrazitToolStripMenuItem.Text = "Z&obrazit";
            // 
            // posledních24HodinToolStripMenuItem
            // 
            this.posledních24HodinToolStripMenuItem.Name = "posledních24HodinToolStripMenuItem";
            this.posledních24HodinToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.posledních24HodinToolStripMenuItem.Text = "&Posledních 24 hodin";
            this.posledních24HodinToolStripMenuItem.Click += new System.EventHandler(this.posledních24HodinToolStripMenuItem_Click);
            // 
            // posledních48HodinToolStripMenuItem
            // 
            this.posledních48HodinToolStripMenuItem.Name = "posledních48HodinToolStripMenuItem";
            this.posledních48HodinToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.posledních48HodinToolStripMenuItem.Text = "Posledních 48 hodin";
            this.posledních48HodinToolStripMenuItem.Click += new System.EventHandler(this.posledních48HodinToolStripMenuItem_Click);
            // 
            // poslednítýdenToolStripMenuItem
            // 
            this.poslednítýdenToolStripMenuItem.Name = "poslednítýdenToolStripMenuItem";
            this.poslednítýdenToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.poslednítýdenToolStripMenuItem.Text = "Poslední &týden";
            this.poslednítýdenToolStripMenuItem.Click += new System.EventHandler(this.poslednítýdenToolStripMenuItem_Click);
            // 
            // posledních14dníToolStripMenuItem
            // 
            this.posledních14dníToolStripMenuItem.Name = "posledních14dníToolStripMenuItem";
            this.posledních14dníToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.posledních14dníToolStripMenuItem.Text = "Posledních 14 &dní";
            this.posledních14dníToolStripMenuItem.Click += new System.EventHandler(this.posledních14dníToolStripMenuItem_Click);
            // 
            // posledníměsícToolStripMenuItem
            // 
            this.posledníměsícToolStripMenuItem.Name = "posledníměsícToolStripMenuItem";
            this.posledníměsícToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.posledníměsícToolStripMenuItem.Text = "Poslední &měsíc";
            this.posledníměsícToolStripMenuItem.Click += new System.EventHandler(this.posledníměsícToolStripMenuItem_Click);
            // 
            // poslednírokToolStripMenuItem
            // 
            this.poslednírokToolStripMenuItem.Name = "poslednírokToolStripMenuItem";
            this.poslednírokToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.poslednírokToolStripMenuItem.Text = "Poslední &rok";
            this.poslednírokToolStripMenuItem.Click += new System.EventHandler(this.poslednírokToolStripMenuItem_Click);
            // 
            // upřesnitObdobíToolStripMenuItem
            // 
            this.upřesnitObdobíToolStripMenuItem.Name = "upřesnitObdobíToolStripMenuItem";
            this.upřesnitObdobíToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.upřesnitObdobíToolStripMenuItem.Text = "&Upřesnit období";
            this.upřesnitObdobíToolStripMenuItem.Click += new System.EventHandler(this.upřesnitObdobíToolStripMenuItem_Click);
            // 
            // legendaToolStripMenuItem
            // 
            this.legendaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.skrýtlegenduToolStripMenuItem1,
            this.zmenšitPísmoToolStripMenuItem,
            this.zvětšitPísmoToolStripMenuItem});
            this.legendaToolStripMenuItem.Name = "legendaToolStripMenuItem";
            this.legendaToolStripMenuItem.Size = new System.Drawing.Size(64, 20);
            this.legendaToolStripMenuItem.Text = "&Legenda";
            this.legendaToolStripMenuItem.Visible = false;
            // 
            // skrýtlegenduToolStripMenuItem1
            // 
            this.skrýtlegenduToolStripMenuItem1.Name = "skrýtlegenduToolStripMenuItem1";
            this.skrýtlegenduToolStripMenuItem1.Size = new System.Drawing.Size(153, 22);
            this.skrýtlegenduToolStripMenuItem1.Text = "&Skrýt legendu";
            this.skrýtlegenduToolStripMenuItem1.Visible = false;
            this.skrýtlegenduToolStripMenuItem1.Click += new System.EventHandler(this.skrýtlegenduToolStripMenuItem1_Click);
            // 
            // zmenšitPísmoToolStripMenuItem
            // 
            this.zmenšitPísmoToolStripMenuItem.Name = "zmenšitPísmoToolStripMenuItem";
            this.zmenšitPísmoToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.zmenšitPísmoToolStripMenuItem.Text = "Z&menšit písmo";
            this.zmenšitPísmoToolStripMenuItem.Click += new System.EventHandler(this.zmenšitPísmoToolStripMenuItem_Click);
            // 
            // zvětšitPísmoToolStripMenuItem
            // 
            this.zvětšitPísmoToolStripMenuItem.Name = "zvětšitPísmoToolStripMenuItem";
            this.zvětšitPísmoToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.zvětšitPísmoToolStripMenuItem.Text = "Z&většit písmo";
            this.zvětšitPísmoToolStripMenuItem.Click += new System.EventHandler(this.zvětšitPísmoToolStripMenuItem_Click);
            // 
            // trendyToolStripMenuItem
            // 
            this.trendyToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.zobrazitVšechnyTrendyToolStripMenuItem,
            this.skrýtVšechnyTrendyToolStripMenuItem});
            this.trendyToolStripMenuItem.Name = "trendyToolStripMenuItem";
            this.trendyToolStripMenuItem.Size = new System.Drawing.Size(55, 20);
            this.trendyToolStripMenuItem.Text = "&Trendy";
            // 
            // zobrazitVšechnyTrendyToolStripMenuItem
            // 
            this.zobrazitVšechnyTrendyToolStripMenuItem.Name = "zobrazitVšechnyTrendyToolStripMenuItem";
            this.zobrazitVšechnyTrendyToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.zobrazitVšechnyTrendyToolStripMenuItem.Text = "&Zobrazit všechny trendy";
            this.zobrazitVšechnyTrendyToolStripMenuItem.Click += new System.EventHandler(this.zobrazitVšechnyTrendyToolStripMenuItem_Click);
            // 
            // skrýtVšechnyTrendyToolStripMenuItem
            // 
            this.skrýtVšechnyTrendyToolStripMenuItem.Name = "skrýtVšechnyTrendyToolStripMenuItem";
            this.skrýtVšechnyTrendyToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.skrýtVšechnyTrendyToolStripMenuItem.Text = "&Skrýt všechny trendy";
            this.skrýtVšechnyTrendyToolStripMenuItem.Click += new System.EventHandler(this.skrýtVšechnyTrendyToolStripMenuItem_Click);
            // 
            // nastaveníToolStripMenuItem1
            // 
            this.nastaveníToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.správaBarevTrendůToolStripMenuItem,
            this.uložitSoučasnéZobrazeníGrafuJakoVýchozíToolStripMenuItem});
            this.nastaveníToolStripMenuItem1.Name = "nastaveníToolStripMenuItem1";
            this.nastaveníToolStripMenuItem1.Size = new System.Drawing.Size(71, 20);
            this.nastaveníToolStripMenuItem1.Text = "N&astavení";
            // 
            // správaBarevTrendůToolStripMenuItem
            // 
            this.správaBarevTrendůToolStripMenuItem.Name = "správaBarevTrendůToolStripMenuItem";
            this.správaBarevTrendůToolStripMenuItem.Size = new System.Drawing.Size(308, 22);
            this.správaBarevTrendůToolStripMenuItem.Text = "&Správa barev trendů";
            this.správaBarevTrendůToolStripMenuItem.Click += new System.EventHandler(this.správaBarevTrendůToolStripMenuItem_Click);
            // 
            // uložitSoučasnéZobrazeníGrafuJakoVýchozíToolStripMenuItem
            // 
            this.uložitSoučasnéZobrazeníGrafuJakoVýchozíToolStripMenuItem.Name = "uložitSoučasnéZobrazeníGrafuJakoVýchozíToolStripMenuItem";
            this.uložitSoučasnéZobrazeníGrafuJakoVýchozíToolStripMenuItem.Size = new System.Drawing.Size(308, 22);
            this.uložitSoučasnéZobrazeníGrafuJakoVýchozíToolStripMenuItem.Text = "&Uložit současné zobrazení grafu jako výchozí";
            this.uložitSoučasnéZobrazeníGrafuJakoVýchozíToolStripMenuItem.Click += new System.EventHandler(this.uložitSoučasnéZobrazeníGrafuJakoVýchozíToolStripMenuItem_Click);
            // 
            // ukončitProgramToolStripMenuItem
            // 
            this.ukončitProgramToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.oAplikaciToolStripMenuItem,
            this.aktivovatLicenciToolStripMenuItem,
            this.vložitLicenčníKlíčToolStripMenuItem});
            this.ukončitProgramToolStripMenuItem.Name = "ukončitProgramToolStripMenuItem";
            this.ukončitProgramToolStripMenuItem.Size = new System.Drawing.Size(73, 20);
            this.ukončitProgramToolStripMenuItem.Text = "&Nápověda";
            // 
            // oAplikaciToolStripMenuItem
            // 
            this.oAplikaciToolStripMenuItem.Name = "oAplikaciToolStripMenuItem";
            this.oAplikaciToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.oAplikaciToolStripMenuItem.Text = "&O aplikaci";
            this.oAplikaciToolStripMenuItem.Click += new System.EventHandler(this.oAplikaciToolStripMenuItem_Click);
            this.oAplikaciToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.oAplikaciToolStripMenuItem_MouseDown);
            // 
            // aktivovatLicenciToolStripMenuItem
            // 
            this.aktivovatLicenciToolStripMenuItem.Name = "aktivovatLicenciToolStripMenuItem";
            this.aktivovatLicenciToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.aktivovatLicenciToolStripMenuItem.Text = "&Aktivovat licenci";
            this.aktivovatLicenciToolStripMenuItem.Click += new System.EventHandler(this.aktivovatLicenciToolStripMenuItem_Click);
            // 
            // vložitLicenčníKlíčToolStripMenuItem
            // 
            this.vložitLicenčníKlíčToolStripMenuItem.Name = "vložitLicenčníKlíčToolStripMenuItem";
            this.vložitLicenčníKlíčToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.vložitLicenčníKlíčToolStripMenuItem.Text = "&Vložit licenční klíč";
            this.vložitLicenčníKlíčToolStripMenuItem.Visible = false;
            this.vložitLicenčníKlíčToolStripMenuItem.Click += new System.EventHandler(this.vložitLicenčníKlíčToolStripMenuItem_Click);
            // 
            // kotelToolStripMenuItem
            // 
            this.kotelToolStripMenuItem.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.kotelToolStripMenuItem.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.kotelToolStripMenuItem.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.kotelToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.nastaveníToolStripMenuItem,
            this.vybratJinýKotelToolStripMenuItem,
            this.vložitNovýKotelToolStripMenuItem,
            this.webováSprávaKotleToolStripMenuItem,
            this.aktualizovatDataToolStripMenuItem});
            this.kotelToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.kotelToolStripMenuItem.ForeColor = System.Drawing.Color.Red;
            this.kotelToolStripMenuItem.Name = "kotelToolStripMenuItem";
            this.kotelToolStripMenuItem.Size = new System.Drawing.Size(48, 20);
            this.kotelToolStripMenuItem.Text = "kotel";
            // 
            // nastaveníToolStripMenuItem
            // 
            this.nastaveníToolStripMenuItem.Name = "nastaveníToolStripMenuItem";
            this.nastaveníToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
            this.nastaveníToolStripMenuItem.Text = "&Nastavení";
            this.nastaveníToolStripMenuItem.Click += new System.EventHandler(this.nastaveníToolStripMenuItem_Click);
            // 
            // vybratJinýKotelToolStripMenuItem
            // 
            this.vybratJinýKotelToolStripMenuItem.Name = "vybratJinýKotelToolStripMenuItem";
            this.vybratJinýKotelToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
            this.vybratJinýKotelToolStripMenuItem.Text = "&Vybrat jiný kotel";
            this.vybratJinýKotelToolStripMenuItem.Click += new System.EventHandler(this.vybratJinýKotelToolStripMenuItem_Click);
            // 
            // vložitNovýKotelToolStripMenuItem
            // 
            this.vložitNovýKotelToolStripMenuItem.Name = "vložitNovýKotelToolStripMenuItem";
            this.vložitNovýKotelToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
            this.vložitNovýKotelToolStripMenuItem.Text = "V&ložit nový kotel";
            this.vložitNovýKotelToolStripMenuItem.Click += new System.EventHandler(this.vložitNovýKotelToolStripMenuItem_Click);
            // 
            // webováSprávaKotleToolStripMenuItem
            // 
            this.webováSprávaKotleToolStripMenuItem.Name = "webováSprávaKotleToolStripMenuItem";
            this.webováSprávaKotleToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
            this.webováSprávaKotleToolStripMenuItem.Text = "&Webová správa kotle";
            this.webováSprávaKotleToolStripMenuItem.Click += new System.EventHandler(this.webováSprávaKotleToolStripMenuItem_Click);
            // 
            // aktualizovatDataToolStripMenuItem
            // 
            this.aktualizovatDataToolStripMenuItem.Enabled = false;
            this.aktualizovatDataToolStripMenuItem.Name = "aktualizovatDataToolStripMenuItem";
            this.aktualizovatDataToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
            this.aktualizovatDataToolStripMenuItem.Text = "&Aktualizovat data";
            this.aktualizovatDataToolStripMenuItem.Click += new System.EventHandler(this.aktualizovatDataToolStripMenuItem_Click);
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(524, 33);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(88, 22);
            this.button4.TabIndex = 13;
            this.button4.Text = "Použít";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Visible = false;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(618, 32);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(88, 22);
            this.button5.TabIndex = 14;
            this.button5.Text = "Zrušit";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Visible = false;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Location = new System.Drawing.Point(675, 37);
            this.tabControl1.Multiline = true;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(250, 482);
            this.tabControl1.TabIndex = 16;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.button12);
            this.tabPage1.Controls.Add(this.button13);
            this.tabPage1.Location = new System.Drawing.Point(4, 40);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(242, 438);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Teplotní trendy (°C)";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // button12
            // 
            this.button12.Location = new System.Drawing.Point(112, 3);
            this.button12.Name = "button12";
            this.button12.Size = new System.Drawing.Size(100, 24);
            this.button12.TabIndex = 3;
            this.button12.Text = "Skrýt všechny";
            this.button12.UseVisualStyleBackColor = true;
            this.button12.Click += new System.EventHandler(this.button12_Click);
            // 
            // button13
            // 
            this.button13.Location = new System.Drawing.Point(6, 3);
            this.button13.Name = "button13";
            this.button13.Size = new System.Drawing.Size(100, 24);
            this.button13.TabIndex = 2;
            this.button13.Text = "Zobrazit všechny";
            this.button13.UseVisualStyleBackColor = true;
            this.button13.Click += new System.EventHandler(this.button13_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.button10);
            this.tabPage2.Controls.Add(this.button11);
            this.tabPage2.Location = new System.Drawing.Point(4, 40);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(242, 438);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Časové trendy (s)";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // button10
            // 
            this.button10.Location = new System.Drawing.Point(112, 3);
            this.button10.Name = "button10";
            this.button10.Size = new System.Drawing.Size(100, 24);
            this.button10.TabIndex = 3;
            this.button10.Text = "Skrýt všechny";
            this.button10.UseVisualStyleBackColor = true;
            this.button10.Click += new System.EventHandler(this.button10_Click);
            // 
            // button11
            // 
            this.button11.Location = new System.Drawing.Point(6, 3);
            this.button11.Name = "button11";
            this.button11.Size = new System.Drawing.Size(100, 24);
            this.button11.TabIndex = 2;
            this.button11.Text = "Zobrazit všechny";
            this.button11.UseVisualStyleBackColor = true;
            this.button11.Click += new System.EventHandler(this.button11_Click);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.button7);
            this.tabPage3.Controls.Add(this.button6);
            this.tabPage3.Location = new System.Drawing.Point(4, 40);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(242, 438);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Stavové trendy";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // button7
            // 
            this.button7.Location = new System.Drawing.Point(112, 3);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(100, 24);
            this.button7.TabIndex = 1;
            this.button7.Text = "Skrýt všechny";
            this.button7.UseVisualStyleBackColor = true;
            this.button7.Click += new System.EventHandler(this.button7_Click);
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(6, 3);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(100, 24);
            this.button6.TabIndex = 0;
            this.button6.Text = "Zobrazit všechny";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.button8);
            this.tabPage4.Controls.Add(this.button9);
            this.tabPage4.Location = new System.Drawing.Point(4, 40);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(242, 438);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "Procentuální trendy (%)";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // button8
            // 
            this.button8.Location = new System.Drawing.Point(112, 3);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(100, 24);
            this.button8.TabIndex = 3;
            this.button8.Text = "Skrýt všechny";
            this.button8.UseVisualStyleBackColor = true;
            this.button8.Click += new System.EventHandler(this.button8_Click);
            // 
            // button9
            // 
            this.button9.Location = new System.Drawing.Point(6, 3);
            this.button9.Name = "button9";
            this.button9.Size = new System.Drawing.Size(100, 24);
            this.button9.TabIndex = 2;
            this.button9.Text = "Zobrazit všechny";
            this.button9.UseVisualStyleBackColor = true;
            this.button9.Click += new System.EventHandler(this.button9_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 5000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // _sampleVistaFolderBrowserDialog
            // 
            this._sampleVistaFolderBrowserDialog.Description = "Prosím vyberte složku 'Archive'";
            this._sampleVistaFolderBrowserDialog.UseDescriptionForTitle = true;
            // 
            // progressDialog1
            // 
            this.progressDialog1.Description = "Průběh...";
            this.progressDialog1.ShowTimeRemaining = true;
            this.progressDialog1.Text = "Nahrávání dat do databáze";
            this.progressDialog1.WindowTitle = "Nahrávání dat do databáze";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(925, 531);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.button5);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dateTimePicker2);
            this.Controls.Add(this.dateTimePicker1);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.zedGraphControl1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.Text = "LANREREN Historix";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label label1;
        private ZedGraph.ZedGraphControl zedGraphControl1;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.DateTimePicker dateTimePicker2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem dataToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zobrazeníGrafuToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem načteníDatToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem odstraněníVšechDatToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zobrazitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem posledních24HodinToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem poslednítýdenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem posledních14dníToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem posledníměsícToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem poslednírokToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem upřesnitObdobíToolStripMenuItem;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.ToolStripMenuItem legendaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ukončitProgramToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem skrýtlegenduToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem zmenšitPísmoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zvětšitPísmoToolStripMenuItem;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Button button12;
        private System.Windows.Forms.Button button13;
        private System.Windows.Forms.Button button10;
        private System.Windows.Forms.Button button11;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.Button button9;
        private System.Windows.Forms.ToolStripMenuItem posledních48HodinToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem kotelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem nastaveníToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem vybratJinýKotelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aktualizovatDataToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem vložitNovýKotelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem webováSprávaKotleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem trendyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zobrazitVšechnyTrendyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem skrýtVšechnyTrendyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem oAplikaciToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem nastaveníToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem správaBarevTrendůToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem uložitSoučasnéZobrazeníGrafuJakoVýchozíToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aktivovatLicenciToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem vložitLicenčníKlíčToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ukončitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ukončitprogramToolStripMenuItem1;
        private System.Windows.Forms.Timer timer1;
        private Ookii.Dialogs.VistaFolderBrowserDialog _sampleVistaFolderBrowserDialog;
        private Ookii.Dialogs.ProgressDialog progressDialog1;
    }
}
