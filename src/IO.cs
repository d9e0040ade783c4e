/*
 * Keeps settings as text files named "<name>.ini" in a hidden "PC-Steuerung" folder under the
 * user's Personal folder. Its methods create that folder and write, read, rename and delete single
 * files there. Each path is built from the Personal path, "\\PC-Steuerung\\", the given name and
 * ".ini", so callers pass bare names.
 */
namespace SpielzeitManager_2
{
    using System;
    using System.IO;

    class IO
    {

        /// <summary>
        /// Personal folder path, read once per instance; every path in this class starts here.
        /// </summary>
        string pfadEigeneDateien = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

        public IO()
        {
        }

        public void OrderFuerSettingsErstellen()
        {                       
            // File.Exists is false for a directory, so this branch runs on each call.
            // CreateDirectory leaves an existing folder as it is, and the Hidden flag is set
            // again.
            if (!(File.Exists(pfadEigeneDateien + "\\" + "PC-Steuerung")))
            {
                System.IO.Directory.CreateDirectory(System.IO.Path.Combine(pfadEigeneDateien, "PC-Steuerung"));

                File.SetAttributes((pfadEigeneDateien + "\\" + "PC-Steuerung"), File.GetAttributes(pfadEigeneDateien + "\\" + "PC-Steuerung") | FileAttributes.Hidden); //Versteckt die SteuerungsDatei
            }            
        }

        public void INILoeschen(string datei)
        {
            if (File.Exists(pfadEigeneDateien + "\\PC-Steuerung\\" + datei + ".ini"))
            {
                File.Delete(pfadEigeneDateien + "\\PC-Steuerung\\" + datei + ".ini");
            }
        }

        public void INIUmbenennen(string datei, string neuerName)
        {
            if (File.Exists(pfadEigeneDateien + "\\PC-Steuerung\\" + datei + ".ini"))
            {                
                // File.Copy without overwrite throws if neuerName already exists; the delete below
                // is then skipped and the old file stays.
                File.Copy(pfadEigeneDateien + "\\PC-Steuerung\\" + datei + ".ini", pfadEigeneDateien + "\\PC-Steuerung\\" + neuerName + ".ini");
                File.Delete(pfadEigeneDateien + "\\PC-Steuerung\\" + datei + ".ini");               
            }
        }

        public void INIErstellen(string datei, string inhalt)
        {

            // Deleted first because these files are hidden, and opening an existing hidden file
            // for overwrite throws UnauthorizedAccessException.
            if (File.Exists(pfadEigeneDateien + "\\PC-Steuerung\\" + datei + ".ini"))
            {
                File.Delete(pfadEigeneDateien + "\\PC-Steuerung\\" + datei + ".ini");
            }

            StreamWriter writer = new StreamWriter(pfadEigeneDateien + "\\PC-Steuerung\\" + datei + ".ini");

            writer.Write(inhalt);

            writer.Close();

            File.SetAttributes((pfadEigeneDateien + "\\PC-Steuerung\\" + datei + ".ini"), File.GetAttributes(pfadEigeneDateien + "\\PC-Steuerung\\" + datei + ".ini") | FileAttributes.Hidden); //Versteckt die Datei                    
        }

        public string INIAuslesen(string datei)
        {
            // Throws FileNotFoundException if the file was never written.
            return File.ReadAllText(pfadEigeneDateien + "\\PC-Steuerung\\" + datei + ".ini");
        }

    }
}
