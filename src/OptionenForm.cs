/*
 * Options window with three jobs: it keeps or removes copies of the running executable in the
 * Startup and Start Menu folders, and it backs up or restores the player statistics files in the
 * PC-Steuerung folder under Personal. On construction, the two copy checkboxes are ticked when a
 * copy already exists. checkBox3 and checkBox4 choose backup or restore mode, browseButton or
 * textBox1 set filenameSicherung, and sichernButton runs the chosen mode. Both modes read the
 * comma-separated player list file and copy each player's .ini and Datum.ini file. A failed
 * restore can fall back to merging the backup into the existing data.
 */
namespace SpielzeitManager_2
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.IO;

    public class OptionenForm : Form
    {
        IO io;
        /// <summary>
        /// Backup or restore location, set by the browse dialogs and by every edit of textBox1 and
        /// read only by sichernButton_Click; in backup mode it names a folder to create, in restore
        /// mode an existing backup folder.
        /// </summary>
        string filenameSicherung;

        private GroupBox groupBox2;
        private CheckBox checkBox2;
        private GroupBox groupBox1;
        private CheckBox checkBox1;
        private GroupBox groupBox3;
        private Button sichernButton;
        private Button browseButton;
        private TextBox textBox1;
        private Label label1;
        private SaveFileDialog saveFileDialog1;
        private FolderBrowserDialog folderBrowserDialog1;
        private CheckBox checkBox4;
        private CheckBox checkBox3;
        private Button hilfeButton;
        private ProgressBar progressBar1;

        /// <summary>
        /// Full path of the running executable; this file itself, not a shortcut, is what gets
        /// copied into the Startup and Start Menu folders.
        /// </summary>
        string anwendungsPfad = Application.ExecutablePath;
        string startup = Environment.GetFolderPath(Environment.SpecialFolder.Startup); //Ermittelt den "Startup"-Ordner
        string startmenuePfad = Environment.GetFolderPath(Environment.SpecialFolder.StartMenu); //Ermittelt den "Startmenüeinträge"-Ordner
        /// <summary>
        /// Root for the settings; "\\PC-Steuerung\\" is appended to reach the same folder IO uses.
        /// </summary>
        string pfadZumSpeichernDerEinstellungen = Environment.GetFolderPath(Environment.SpecialFolder.Personal); //Ermittelt das Heimatverzeichnis

        private IContainer components = null;

        public OptionenForm()
        {
            InitializeComponent();

            io = new IO();

            // Setting Checked in these methods raises the CheckedChanged handlers, which find the
            // copy present and copy nothing.
            GUIAktualisieren();
            GUIAktualisieren2();
        }

        private void GUIAktualisieren() //Methode zum aktualisieren der Checkbox nach Programmstart
        {
            try
            {
                // Only a file named exactly "SpielzeitManager v.2.exe" counts; a copy under
                // another name leaves the box unticked.
                if (File.Exists(startup + "\\SpielzeitManager v.2.exe"))
                {
                    this.checkBox1.Checked = true;
                }
            }
            catch
            {
                ;
            }
        }

        private void GUIAktualisieren2() //Methode zum aktualisieren der Checkbox nach Programmstart
        {
            try
            {
                if (File.Exists(startmenuePfad + "\\SpielzeitManager v.2.exe"))
                {
                    this.checkBox2.Checked = true;
                }
            }
            catch
            {
                ;
            }
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e) //Erstellen bzw. Löschen der SpielzeitManager Programmkopie im "Startup"-Ordner
        {
            // Ticking copies the executable into Startup unless a file of that name is there;
            // unticking deletes it.
            if (checkBox1.Checked)
            {
                try
                {
                    if (!(File.Exists(startup + "\\SpielzeitManager v.2.exe")))
                    {
                        File.Copy(anwendungsPfad, startup + "\\SpielzeitManager v.2.exe");
                    }
                }
                catch
                {
                    MessageBox.Show("Sie verfügen möglicherweise nicht über die benötigten Rechte. \nBitte wenden Sie sich an den Systemadministrator!");
                    // Unticking here raises this handler again, which deletes the copy if one
                    // exists.
                    checkBox1.Checked = false;
                }
            }
            else
            {
                try
                {
                    if (File.Exists(startup + "\\SpielzeitManager v.2.exe"))
                    {
                        File.Delete(startup + "\\SpielzeitManager v.2.exe");
                    }
                }
                catch
                {
                    MessageBox.Show("Es ist ein Fehler aufgetreten. Bitte starten Sie SpielzeitManager neu. \nWiederholen Sie den Vorgang anschließend erneut!");
                    // The box is already unticked in this branch, so this assignment raises no
                    // further event.
                    checkBox1.Checked = false;
                }
            }
        }

        private void checkBox2_CheckedChanged(object sender, EventArgs e) //Erstellen bzw. Löschen der SpielzeitManager Programmkopie im Startmenü
        {
            if (checkBox2.Checked)
            {
                try
                {
                    if (!(File.Exists(startmenuePfad + "\\SpielzeitManager v.2.exe")))
                    {
                        File.Copy(anwendungsPfad, startmenuePfad + "\\SpielzeitManager v.2.exe");
                    }
                }
                catch
                {
                    MessageBox.Show("Fehler beim Erstellen des Startmenüeintages aufgetreten!");
                    // As in checkBox1, unticking re-enters this handler and removes any Start Menu
                    // copy.
                    checkBox2.Checked = false;
                }
            }
            else
            {
                try
                {
                    if (File.Exists(startmenuePfad + "\\SpielzeitManager v.2.exe"))
                    {
                        File.Delete(startmenuePfad + "\\SpielzeitManager v.2.exe");
                    }
                }
                catch
                {
                    MessageBox.Show("Es ist ein Fehler aufgetreten. Bitte starten Sie SpielzeitManager neu. \nWiederholen Sie den Vorgang anschließend erneut!");
                    checkBox2.Checked = false;
                }
            }
        }

        private void browseButton_Click(object sender, EventArgs e) //Browse Button zum auswählen des Speicherortes
        {
            // In backup mode the file name chosen in the save dialog becomes the name of a new
            // folder; otherwise a folder holding an earlier backup is picked.
            if (checkBox3.Checked)
            {
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    filenameSicherung = saveFileDialog1.FileName;
                    textBox1.Text = filenameSicherung;
                }
            }
            else
            {
                if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                {
                    filenameSicherung = folderBrowserDialog1.SelectedPath;
                    textBox1.Text = filenameSicherung;
                }
            }
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            filenameSicherung = this.textBox1.Text;
            // Any non-empty text enables the button; the path itself is only used when the button
            // is pressed.
            if (this.textBox1.Text != "")
            {
                sichernButton.Enabled = true;
            }
            else
            {
                sichernButton.Enabled = false;
            }
        }

        private void sichernButton_Click(object sender, EventArgs e)
        {
            string objekt;
            string[] datei;
            int anzahlDateien;

            // Backup runs when checkBox3 is ticked; anything else, including both mode boxes
            // unticked, runs restore.
            if (checkBox3.Checked)
            {
                try
                {
                    //Verzeichnisse anlegen
                    Directory.CreateDirectory(filenameSicherung);


                    progressBar1.Value = 1;

                    //Sichern der Spielerdateien
                    objekt = File.ReadAllText(pfadZumSpeichernDerEinstellungen + "\\PC-Steuerung\\" + "spielzeitmanagerListBoxAufstellung.ini"); //Einlesen der Spielzeitmanager ListBox-Datei
                    // The list file holds player names separated by commas; each name is the base
                    // name of that player's two files.
                    datei = objekt.Split(new Char[] { ',' }); //Aufteilen in einzelne Strings

                    anzahlDateien = datei.Length;
                    // Two steps per player plus 7, matching the start value 1 and three jumps of
                    // 2. Example: 3 players give a maximum of 13, reached as 1 + 6 + 2 + 2 + 2.
                    anzahlDateien = (anzahlDateien * 2) + 7;
                    progressBar1.Maximum = anzahlDateien;

                    for (int i = 0; i < datei.Length; i++)
                    {
                        // File.Delete does nothing for a missing file, so a first backup passes
                        // here; a missing source file makes File.Copy throw and ends the backup in
                        // the catch below.
                        File.Delete(this.filenameSicherung + "\\" + datei[i] + ".ini"); //Vorhandenes Backup ersetzen
                        File.Copy(pfadZumSpeichernDerEinstellungen + "\\PC-Steuerung\\" + datei[i] + ".ini", this.filenameSicherung + "\\" + datei[i] + ".ini");
                        progressBar1.Value++;
                        File.Delete(this.filenameSicherung + "\\" + datei[i] + "Datum.ini");
                        File.Copy(pfadZumSpeichernDerEinstellungen + "\\PC-Steuerung\\" + datei[i] + "Datum.ini", this.filenameSicherung + "\\" + datei[i] + "Datum.ini");
                        progressBar1.Value++;
                    }

                    progressBar1.Value = progressBar1.Value + 2; //Überspringen

                    //Sichern der ListBox Datei
                    File.Delete(this.filenameSicherung + "\\spielzeitmanagerListBoxAufstellung.ini");
                    File.Copy(pfadZumSpeichernDerEinstellungen + "\\PC-Steuerung\\" + "spielzeitmanagerListBoxAufstellung.ini", this.filenameSicherung + "\\spielzeitmanagerListBoxAufstellung.ini");
                    progressBar1.Value = progressBar1.Value + 2; //Überspringen

                    //Sichern der GUI2 Einstellungsdateien (wenn vorhanden)
                    try
                    {
                        // The GUI2 file is optional; its own empty catch lets the backup report
                        // success without it.
                        File.Delete(this.filenameSicherung + "\\spielZeitManagerGUI2.ini");
                        File.Copy(pfadZumSpeichernDerEinstellungen + "\\PC-Steuerung\\" + "spielZeitManagerGUI2.ini", this.filenameSicherung + "\\spielZeitManagerGUI2.ini");
                    }
                    catch
                    {
                        ;
                    }

                    progressBar1.Value = progressBar1.Value + 2; //Überspringen

                    MessageBox.Show("Statistiken wurden erfolgreich gesichert! \nWundern Sie sich nicht, wenn der 'Backupordner' leer erscheint!", "Backup erfolgreich!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch
                {
                    MessageBox.Show("Statistiken konnten nicht gesichert werden!", "Backup gescheitert!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                try
                {
                   //Werte einlesen, damit fest steht wieviele Dateien getrennt werden müssten.
                   objekt = File.ReadAllText(filenameSicherung + "\\" + "spielzeitmanagerListBoxAufstellung.ini"); //Einlesen der Spielzeitmanager ListBox-Datei
                   datei = objekt.Split(new Char[] { ',' }); //Aufteilen in einzelne Strings
                
                    progressBar1.Value = 1;

                    anzahlDateien = datei.Length;
                    anzahlDateien = (anzahlDateien * 2) + 7;
                    progressBar1.Maximum = anzahlDateien;

                    //Trennen der Spieler Dateien                   
                    for (int i = 0; i < datei.Length; i++)
                    {                        
                        // File.Copy does not overwrite, so restoring onto existing statistics
                        // throws at the first file already present and leads to the merge offer
                        // below; files copied before that stay in place.
                        File.Copy(filenameSicherung + "\\" + datei[i] + ".ini", this.pfadZumSpeichernDerEinstellungen + "\\PC-Steuerung\\" + datei[i] + ".ini");
                        progressBar1.Value++;
                        File.Copy(filenameSicherung + "\\" + datei[i] + "Datum.ini", this.pfadZumSpeichernDerEinstellungen + "\\PC-Steuerung\\" + datei[i] + "Datum.ini");
                        progressBar1.Value++;
                    }

                    progressBar1.Value = progressBar1.Value + 2; //Überspringen

                    //Trennen der ListBox Datei
                    File.Copy(filenameSicherung + "\\spielzeitmanagerListBoxAufstellung.ini", this.pfadZumSpeichernDerEinstellungen + "\\PC-Steuerung\\" + "spielzeitmanagerListBoxAufstellung.ini");
                    progressBar1.Value = progressBar1.Value + 2; //Überspringen 

                    //Trennen der GUI2 Einstellungsdatei
                    try
                    {
                        File.Copy(filenameSicherung + "\\spielZeitManagerGUI2.ini", this.pfadZumSpeichernDerEinstellungen + "\\PC-Steuerung\\" + "spielZeitManagerGUI2.ini");
                    }
                    catch
                    {
                        ;
                    }

                    progressBar1.Value = progressBar1.Value + 2; //Überspringen

                    MessageBox.Show("Statistiken wurden erfolgreich wiederhergestellt! \nUm die wiederhergestellten Statistiken verwenden zu können, sollten Sie SpielzeitManager neu starten!");          
                }
                catch
                {
                    // Any failure during the merge shows the plain failure message; answering No
                    // ends without a message.
                    try
                    {
                        DialogResult mergeNachfrage;
                        mergeNachfrage = MessageBox.Show("Statistiken konnten nicht wiederhergestellt werden! Möglicherweise sind schon Daten vorhanden! Soll versucht werden die vorhandenen Daten mit denen des Backups zusammenzufügen?", "Fehler!", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                        
                        if (mergeNachfrage == DialogResult.Yes)
                        {
                        
                        //Alle Spieler einlesen
                        //Einlesen von ini Datei
                        objekt = File.ReadAllText(filenameSicherung + "\\" + "spielzeitmanagerListBoxAufstellung.ini"); //Einlesen der Spielzeitmanager ListBox-Datei                    
                        string objekt2;
                        objekt2 = File.ReadAllText(pfadZumSpeichernDerEinstellungen + "\\PC-Steuerung\\" + "spielzeitmanagerListBoxAufstellung.ini");
                        string abzug = "";    

                        //Aufteilen in einzelne Strings
                        string[] spieler;
                        // Names from the backup list; spielerVorhanden holds those from the
                        // current list.
                        spieler = objekt.Split(new Char[] { ',' });

                        //Vorhandene Spieler raussortieren:
                        string[] spielerVorhanden;
                        spielerVorhanden = objekt2.Split(new Char[] { ',' }); //Aufteilen in einzelne Strings

                        for (int i = 0; i < spieler.Length; i++)
                        {
                            int j = 0;
                            try
                            {

                            // The comparison runs before the bounds test. A name found in the
                            // current list ends the loop with nothing added. For a missing name, j
                            // reaches the length, the name is appended to abzug, and the next
                            // comparison reads past the end. The empty catch swallows that
                            // exception and moves on. Example: backup "A,B" and current "A" add
                            // "B,".
                            while (spieler[i] != spielerVorhanden[j] && j < spielerVorhanden.Length)
                            {                          

                            j++; //Suche nach einem gleichen String
                                if (j == spielerVorhanden.Length) {  //Wenn das Ende des Array erreicht wurde, ist das Objekt nicht vorhanden uns soll eingelesen werden.
                                    abzug = abzug + spieler[i] + ",";                            
                                }

                            } //Wenn der String gefunden wurde, wird die While Schleife verlassen!!

                            }
                            catch
                            {
                                ;
                            }
                        }

                        // Drops the trailing comma. If every backup name already exists, abzug is
                        // empty and Substring gets -1 and throws, so the outer catch reports that
                        // restoring failed.
                        int trimmen = abzug.Length;
                        trimmen --;
                        abzug = abzug.Substring(0, trimmen);

                        string[] zusammenfuegen;             
                        //Alle Spielerdateien einlesen, welche in der abzug (abzug) Datei stehn:
                        zusammenfuegen = abzug.Split(new Char[] { ',' }); //Aufteilen in einzelne Strings
                        
                            for (int j = 0; j < zusammenfuegen.Length; j++)
                            {
                                
                                // Existing files are never replaced; a player's Datum.ini is
                                // copied only when its main .ini was missing as well.
                                if (!(File.Exists(pfadZumSpeichernDerEinstellungen + "\\PC-Steuerung\\" + zusammenfuegen[j] + ".ini"))) //Überprüfen ob die Datei im ZIEL-Ordner vorhanden ist!
                                {
                                    File.Copy(filenameSicherung + "\\" + zusammenfuegen[j] + ".ini", this.pfadZumSpeichernDerEinstellungen + "\\PC-Steuerung\\" + zusammenfuegen[j] + ".ini");

                                    if (!(File.Exists(pfadZumSpeichernDerEinstellungen + "\\PC-Steuerung\\" + zusammenfuegen[j] + "Datum.ini")))
                                    {
                                        File.Copy(filenameSicherung + "\\" + zusammenfuegen[j] + "Datum.ini", this.pfadZumSpeichernDerEinstellungen + "\\PC-Steuerung\\" + zusammenfuegen[j] + "Datum.ini");
                                    }
                                }
                            }                        
                        for (int j = 0; j < zusammenfuegen.Length; j++)
                            {
                                // Each new name gets a leading comma, so current "A" plus new "B"
                                // gives "A,B".
                                objekt2 = objekt2 + "," + zusammenfuegen[j]; //Datei erstellen mit den neuen Werten und der alten ListBoxAufstellungsdatei
                            }

                        // INIErstellen deletes and rewrites the hidden list file, replacing the
                        // current list with the merged one.
                        io.INIErstellen("spielzeitmanagerListBoxAufstellung", objekt2);

                        // The merge does not count steps, so the bar is simply shown full.
                        progressBar1.Maximum = 100;
                        progressBar1.Value = 100;

                        MessageBox.Show("Daten wurden erfolgreich zusammengeführt! \nSie sollten SpielzeitManager nun neu starten!", "Erfolg!", MessageBoxButtons.OK, MessageBoxIcon.Information);

                        }                        
                    }
                    catch
                    {
                        MessageBox.Show("Statistiken konnten nicht wiederhergestellt werden!");
                    }
                }


            }
        }

        private void checkBox3_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox3.Checked == true)
            {
                // Unticking checkBox4 raises its handler, which disables browseButton; the
                // assignments after it then set the text and enable browseButton again, so this
                // order matters.
                checkBox4.Checked = false;
                this.sichernButton.Text = "Sichern";
                browseButton.Enabled = true;
            }
            else
            {
                // With neither mode ticked, a path already in textBox1 still keeps sichernButton
                // enabled, and pressing it runs restore.
                browseButton.Enabled = false;
            }
        }

        private void checkBox4_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox4.Checked == true)
            {
                checkBox3.Checked = false;
                this.sichernButton.Text = "Wiederherstellen";
                browseButton.Enabled = true;
            }
            else
            {
                browseButton.Enabled = false;
            }
        }

        private void hilfeButton_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Sichern: Sie können Ihre Statistiken, die Sie im SpielzeitManager verwenden sichern! \nWiederherstellen: Wenn Sie eine Sicherung angelegt haben, können Sie diese zu einem späteren Zeitpunkt wiederherstellen! \n\nDies ist sinnvoll, wenn Sie z.B. Windows neu aufsetzen möchten!");
        }

        /// <summary>
        /// components holds designer-created components and is disposed only when disposing is
        /// true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Handlers are attached after the initial values, so checkBox3 starting
        /// ticked raises no event. sichernButton starts disabled until textBox1 has text, and the
        /// save dialog proposes a default backup name.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.hilfeButton = new System.Windows.Forms.Button();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.sichernButton = new System.Windows.Forms.Button();
            this.browseButton = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.checkBox2);
            this.groupBox2.Location = new System.Drawing.Point(12, 64);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(273, 46);
            this.groupBox2.TabIndex = 7;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Startmenüeintrag erstellen?";
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new System.Drawing.Point(6, 19);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(177, 17);
            this.checkBox2.TabIndex = 0;
            this.checkBox2.Text = "Eintrag im Startmenü vorhanden";
            this.checkBox2.UseVisualStyleBackColor = true;
            this.checkBox2.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.checkBox1);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(273, 46);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "SpielzeitManager mit Windows starten?";
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(6, 19);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(265, 17);
            this.checkBox1.TabIndex = 0;
            this.checkBox1.Text = "SpielzeitManager automatisch mit Windows starten";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.progressBar1);
            this.groupBox3.Controls.Add(this.hilfeButton);
            this.groupBox3.Controls.Add(this.checkBox4);
            this.groupBox3.Controls.Add(this.checkBox3);
            this.groupBox3.Controls.Add(this.sichernButton);
            this.groupBox3.Controls.Add(this.browseButton);
            this.groupBox3.Controls.Add(this.textBox1);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Location = new System.Drawing.Point(12, 116);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(273, 120);
            this.groupBox3.TabIndex = 8;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Statistiken sichern/wiederherstellen";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(6, 101);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(261, 13);
            this.progressBar1.TabIndex = 7;
            // 
            // hilfeButton
            // 
            this.hilfeButton.Location = new System.Drawing.Point(237, 16);
            this.hilfeButton.Name = "hilfeButton";
            this.hilfeButton.Size = new System.Drawing.Size(30, 23);
            this.hilfeButton.TabIndex = 6;
            this.hilfeButton.Text = "?";
            this.hilfeButton.UseVisualStyleBackColor = true;
            this.hilfeButton.Click += new System.EventHandler(this.hilfeButton_Click);
            // 
            // checkBox4
            // 
            this.checkBox4.AutoSize = true;
            this.checkBox4.Location = new System.Drawing.Point(76, 20);
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.Size = new System.Drawing.Size(105, 17);
            this.checkBox4.TabIndex = 5;
            this.checkBox4.Text = "Wiederherstellen";
            this.checkBox4.UseVisualStyleBackColor = true;
            this.checkBox4.CheckedChanged += new System.EventHandler(this.checkBox4_CheckedChanged);
            // 
            // checkBox3
            // 
            this.checkBox3.AutoSize = true;
            this.checkBox3.Checked = true;
            this.checkBox3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox3.Location = new System.Drawing.Point(7, 20);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new System.Drawing.Size(62, 17);
            this.checkBox3.TabIndex = 4;
            this.checkBox3.Text = "Sichern";
            this.checkBox3.UseVisualStyleBackColor = true;
            this.checkBox3.CheckedChanged += new System.EventHandler(this.checkBox3_CheckedChanged);
            // 
            // sichernButton
            // 
            this.sichernButton.Enabled = false;
            this.sichernButton.Location = new System.Drawing.Point(76, 72);
            this.sichernButton.Name = "sichernButton";
            this.sichernButton.Size = new System.Drawing.Size(154, 23);
            this.sichernButton.TabIndex = 3;
            this.sichernButton.Text = "Sichern";
            this.sichernButton.UseVisualStyleBackColor = true;
            this.sichernButton.Click += new System.EventHandler(this.sichernButton_Click);
            // 
            // browseButton
            // 
            this.browseButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.browseButton.Location = new System.Drawing.Point(237, 44);
            this.browseButton.Name = "browseButton";
            this.browseButton.Size = new System.Drawing.Size(30, 23);
            this.browseButton.TabIndex = 2;
            this.browseButton.Text = "...";
            this.browseButton.UseVisualStyleBackColor = true;
            this.browseButton.Click += new System.EventHandler(this.browseButton_Click);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(76, 46);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(154, 20);
            this.textBox1.TabIndex = 1;
            this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 49);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(64, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Speicherort:";
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.FileName = "SpielzeitManager v.2 - Backup_Statistiken";
            // 
            // OptionenForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(297, 248);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "OptionenForm";
            this.Text = "SpielzeitManager - Optionen";
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
