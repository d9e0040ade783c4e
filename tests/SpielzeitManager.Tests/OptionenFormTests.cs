/*
 * Drives the options window end to end against real folders under the personal folder. Each test
 * deletes PC-Steuerung and Backup, recreates the settings folder as Program does, and shows a
 * fresh OptionenForm. Helpers find controls by name, seed a player list with per-player files, and
 * list file names in ordinal order for comparison. Klicken runs an action while a timer answers
 * every dialog it opens and records the dialog titles, so modal message boxes don't block the
 * test. Parallelization is off because all tests share the same folders and the application's
 * open-form list.
 */
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace SpielzeitManager_2.Tests
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using Xunit;

    //Läuft mit MONO_IOMAP=all, unter xvfb-run und mit HOME in einem frischen Ordner (siehe README)
    public class OptionenFormTests : IDisposable
    {
        static readonly string steuerung = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "PC-Steuerung");
        static readonly string backup = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Backup");
        /// <summary>
        /// The player list that Schreiben fills with comma-separated names.
        /// </summary>
        static readonly string liste = Path.Combine(steuerung, "spielzeitmanagerListBoxAufstellung.ini");

        OptionenForm form;

        public OptionenFormTests() //Wie Program: Einstellungsordner anlegen, dann das Fenster öffnen
        {
            // Removing both folders recursively gives every test an empty start; files left by an
            // earlier test would otherwise change what Sichern or Wiederherstellen finds.
            foreach (string ordner in new[] { steuerung, backup })
            {
                if (Directory.Exists(ordner))
                {
                    Directory.Delete(ordner, true);
                }
            }
            new IO().OrderFuerSettingsErstellen();
            form = Oeffnen();
        }

        public void Dispose()
        {
            // Only this test's window is disposed here; windows from Oeffnen inside EintragPruefen
            // are disposed by their own using block.
            form.Dispose();
        }

        static OptionenForm Oeffnen()
        {
            OptionenForm neu = new OptionenForm();
            // Show returns at once, unlike ShowDialog, so the test thread keeps driving the form.
            neu.Show();
            return neu;
        }

        static T Feld<T>(Form fenster, string name) where T : Control
        {
            // Searches child controls recursively; indexing [0] throws when no control has that
            // name, which fails the test.
            return (T)fenster.Controls.Find(name, true)[0];
        }

        T Feld<T>(string name) where T : Control
        {
            return Feld<T>(form, name);
        }

        //Führt die Aktion aus, beantwortet jede Meldung mit der Antwort und liefert deren Titel
        static List<string> Klicken(Action aktion, DialogResult antwort = DialogResult.OK)
        {
            List<string> titel = new List<string>();
            // This is the Windows Forms timer, so Tick runs on this thread inside the message loop
            // of any modal dialog that aktion opens; every 50 ms it looks for dialogs to answer.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                // The open forms are copied first because answering a dialog closes it and changes
                // the collection.
                foreach (Form offen in Application.OpenForms.Cast<Form>().ToList())
                {
                    // Skips option windows, hidden forms and dialogs already answered, so each
                    // dialog's title is recorded once even if it is still open on the next tick.
                    if (!(offen is OptionenForm) && offen.Visible && offen.DialogResult == DialogResult.None)
                    {
                        titel.Add(offen.Text);
                        // Setting DialogResult on a modal form closes it and hands antwort back to
                        // the code that showed it.
                        offen.DialogResult = antwort;
                    }
                }
            };
            timer.Start();
            try
            {
                aktion();
            }
            finally
            {
                // Disposing stops the timer so it can't answer dialogs from a later call.
                timer.Dispose();
            }
            // Titles come in the order the dialogs appeared, e.g. { "Fehler!", "Erfolg!" } for a
            // question followed by a report.
            return titel;
        }

        List<string> SpeicherortTippenUndKlicken(string speicherort, DialogResult antwort = DialogResult.OK)
        {
            // Typing a path enables sichernButton; the click then runs backup or restore depending
            // on which check box is ticked.
            Feld<TextBox>("textBox1").Text = speicherort;
            return Klicken(Feld<Button>("sichernButton").PerformClick, antwort);
        }

        static void Schreiben(string ordner, string inhalt, params string[] spieler)
        {
            Directory.CreateDirectory(ordner);
            // Anna and Ben give "Anna,Ben"; each player gets a statistics file and a Datum file
            // with the same content.
            File.WriteAllText(Path.Combine(ordner, "spielzeitmanagerListBoxAufstellung.ini"), string.Join(",", spieler));
            foreach (string name in spieler)
            {
                File.WriteAllText(Path.Combine(ordner, name + ".ini"), inhalt);
                File.WriteAllText(Path.Combine(ordner, name + "Datum.ini"), inhalt);
            }
        }

        static string[] Dateien(string ordner)
        {
            // Ordinal order puts uppercase before lowercase, e.g. "spielZeitManagerGUI2.ini"
            // precedes "spielzeitmanagerListBoxAufstellung.ini" because 'Z' sorts before 'z'; the
            // expected arrays rely on this.
            return Directory.GetFiles(ordner).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal).ToArray();
        }

        void EintragPruefen(string checkBox, Environment.SpecialFolder ordner)
        {
            // Where ticking the box is expected to put a copy of the running executable.
            string eintrag = Environment.GetFolderPath(ordner) + "\\SpielzeitManager v.2.exe";
            CheckBox box = Feld<CheckBox>(checkBox);
            Assert.False(box.Checked);

            Klicken(() => box.Checked = true);
            Assert.Equal(File.ReadAllBytes(Application.ExecutablePath), File.ReadAllBytes(eintrag));
            // A newly opened window must show the box ticked, so the state survives reopening.
            using (OptionenForm neu = Oeffnen())
            {
                Assert.True(Feld<CheckBox>(neu, checkBox).Checked);
            }

            Klicken(() => box.Checked = false);
            // Unticking is expected to delete the copy again.
            Assert.False(File.Exists(eintrag));
        }

        [Fact]
        public void Autostart_AnkreuzenKopiertDasProgrammAbwaehlenEntferntEs()
        {
            EintragPruefen("checkBox1", Environment.SpecialFolder.Startup);
        }

        [Fact]
        public void Startmenue_AnkreuzenKopiertDasProgrammAbwaehlenEntferntEs()
        {
            EintragPruefen("checkBox2", Environment.SpecialFolder.StartMenu);
        }

        [Fact]
        public void Sichern_KopiertSpielerListeUndGUI2InDenGetipptenOrdner()
        {
            Schreiben(steuerung, "Statistik", "Anna", "Ben");
            File.WriteAllText(Path.Combine(steuerung, "spielZeitManagerGUI2.ini"), "GUI2");

            // Exactly one dialog is expected, and the backup holds both players' files, the GUI2
            // file and the list.
            Assert.Equal(new[] { "Backup erfolgreich!" }, SpeicherortTippenUndKlicken(backup));
            Assert.Equal(new[] { "Anna.ini", "AnnaDatum.ini", "Ben.ini", "BenDatum.ini", "spielZeitManagerGUI2.ini", "spielzeitmanagerListBoxAufstellung.ini" }, Dateien(backup));
            ProgressBar balken = Feld<ProgressBar>("progressBar1");
            // A completed backup leaves the progress bar full.
            Assert.Equal(balken.Maximum, balken.Value);

            //Ein zweites Backup in denselben Ordner ersetzt das alte
            File.WriteAllText(Path.Combine(steuerung, "Anna.ini"), "neu");
            File.WriteAllText(Path.Combine(steuerung, "spielZeitManagerGUI2.ini"), "GUI2 neu");
            // The text box still holds the path, so the button can be clicked directly.
            Assert.Equal(new[] { "Backup erfolgreich!" }, Klicken(Feld<Button>("sichernButton").PerformClick));
            Assert.Equal("neu", File.ReadAllText(Path.Combine(backup, "Anna.ini")));
            Assert.Equal("GUI2 neu", File.ReadAllText(Path.Combine(backup, "spielZeitManagerGUI2.ini")));
        }

        [Fact]
        public void Wiederherstellen_KopiertDasBackupZurueck()
        {
            Schreiben(backup, "Statistik", "Anna", "Ben");
            File.WriteAllText(Path.Combine(backup, "spielZeitManagerGUI2.ini"), "GUI2");
            Feld<CheckBox>("checkBox4").Checked = true;

            // A plain restore is expected to show a single dialog with an empty title.
            Assert.Equal(new[] { "" }, SpeicherortTippenUndKlicken(backup));
            Assert.Equal(Dateien(backup), Dateien(steuerung));
        }

        [Fact]
        public void Zusammenfuegen_KopiertFehlendeSpielerUndHaengtSieAnDieListe()
        {
            Schreiben(steuerung, "alt", "Anna", "Ben");
            Schreiben(backup, "neu", "Anna", "Carl");
            Feld<CheckBox>("checkBox4").Checked = true;

            // Answering the Fehler! dialog with Yes merges: Carl exists only in the backup and is
            // appended, Anna keeps her old files (alt), and Carl's files come from the backup
            // (neu).
            Assert.Equal(new[] { "Fehler!", "Erfolg!" }, SpeicherortTippenUndKlicken(backup, DialogResult.Yes));
            Assert.Equal("Anna,Ben,Carl", File.ReadAllText(liste));
            Assert.Equal("alt", File.ReadAllText(Path.Combine(steuerung, "AnnaDatum.ini")));
            Assert.Equal("neu", File.ReadAllText(Path.Combine(steuerung, "Carl.ini")));
            Assert.Equal("neu", File.ReadAllText(Path.Combine(steuerung, "CarlDatum.ini")));
        }

        [Fact]
        public void Hilfe_ZeigtEineMeldung()
        {
            // Only the count of dialogs is checked, not the title.
            Assert.Single(Klicken(Feld<Button>("hilfeButton").PerformClick));
        }

        [Fact]
        public void IO_LegtDenOrdnerAnSchreibtLiestBenenntUmUndLoescht()
        {
            IO io = new IO();
            Assert.True(Directory.Exists(steuerung));

            io.INIErstellen("test", "erst");
            // A second write to the same name replaces the content.
            io.INIErstellen("test", "Inhalt");
            Assert.Equal("Inhalt", io.INIAuslesen("test"));

            // Renaming moves test.ini to neu.ini with its content intact.
            io.INIUmbenennen("test", "neu");
            Assert.False(File.Exists(Path.Combine(steuerung, "test.ini")));
            Assert.Equal("Inhalt", io.INIAuslesen("neu"));

            io.INILoeschen("neu");
            Assert.False(File.Exists(Path.Combine(steuerung, "neu.ini")));
        }

        [Fact]
        public void SichernUndWiederherstellen_SchliessenSichAusUndSteuernDieKnoepfe()
        {
            CheckBox sichern = Feld<CheckBox>("checkBox3");
            CheckBox wiederherstellen = Feld<CheckBox>("checkBox4");
            Button knopf = Feld<Button>("sichernButton");
            Button durchsuchen = Feld<Button>("browseButton");

            // The button stays disabled while the path box is empty.
            Assert.False(knopf.Enabled);
            Feld<TextBox>("textBox1").Text = backup;
            Assert.True(knopf.Enabled);
            Feld<TextBox>("textBox1").Text = "";
            Assert.False(knopf.Enabled);

            // The two boxes exclude each other and set the button caption.
            wiederherstellen.Checked = true;
            Assert.False(sichern.Checked);
            Assert.Equal("Wiederherstellen", knopf.Text);
            Assert.True(durchsuchen.Enabled);

            sichern.Checked = true;
            Assert.False(wiederherstellen.Checked);
            Assert.Equal("Sichern", knopf.Text);
            Assert.True(durchsuchen.Enabled);

            // With neither box ticked, browsing is disabled.
            sichern.Checked = false;
            Assert.False(durchsuchen.Enabled);
        }

        [Fact]
        public void Sichern_OhneStatistikenMeldetFehlerUndKopiertNichts()
        {
            // Without player files the backup fails with one dialog and copies nothing.
            Assert.Equal(new[] { "Backup gescheitert!" }, SpeicherortTippenUndKlicken(backup));
            Assert.Empty(Directory.GetFiles(backup));
        }

        [Fact]
        public void Wiederherstellen_AusKeinemBackup_NeinLaesstAllesYesMeldetFehler()
        {
            Schreiben(steuerung, "alt", "Anna");
            Directory.CreateDirectory(backup);
            Feld<CheckBox>("checkBox4").Checked = true;
            string[] vorher = Dateien(steuerung);

            // The backup folder is empty; answering No leaves the settings folder unchanged.
            Assert.Equal(new[] { "Fehler!" }, SpeicherortTippenUndKlicken(backup, DialogResult.No));
            Assert.Equal(vorher, Dateien(steuerung));

            // Answering Yes leads to a second, untitled dialog and still changes nothing.
            Assert.Equal(new[] { "Fehler!", "" }, Klicken(Feld<Button>("sichernButton").PerformClick, DialogResult.Yes));
            Assert.Equal(vorher, Dateien(steuerung));
        }

        [Fact]
        public void Zusammenfuegen_OhneNeueSpielerHaengtNichtsAnUndMeldetFehler()
        {
            Schreiben(steuerung, "alt", "Anna", "Ben");
            Schreiben(backup, "neu", "Ben");
            Feld<CheckBox>("checkBox4").Checked = true;

            // Ben already exists, so nothing is appended even after Yes; the list stays
            // "Anna,Ben".
            Assert.Equal(new[] { "Fehler!", "" }, SpeicherortTippenUndKlicken(backup, DialogResult.Yes));
            Assert.Equal("Anna,Ben", File.ReadAllText(liste));
        }
    }
}
