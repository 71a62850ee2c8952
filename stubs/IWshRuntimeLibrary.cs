// Stand-in für die Windows Script Host-Objektbibliothek (COM-Komponente IWshRuntimeLibrary), die es unter Mono nicht gibt.
// Er enthält nur, was Form2 aufruft. Save() schreibt die Verknüpfung an den Pfad aus CreateShortcut, als kleine Textdatei
// mit ihren vier Werten statt als binäre .lnk-Datei, und legt wie das Original keine Ordner an.
using System.IO;

namespace IWshRuntimeLibrary
{
    public interface WshShell
    {
        object CreateShortcut(string PathLink);
    }

    public class WshShellClass : WshShell
    {
        public object CreateShortcut(string PathLink)
        {
            return new WshShortcut(PathLink);
        }
    }

    public interface IWshShortcut
    {
        string TargetPath { get; set; }
        string Description { get; set; }
        string IconLocation { get; set; }
        string WorkingDirectory { get; set; }
        void Save();
    }

    class WshShortcut : IWshShortcut
    {
        private string FullName;

        public WshShortcut(string PathLink)
        {
            FullName = PathLink;
        }

        public string TargetPath { get; set; }
        public string Description { get; set; }
        public string IconLocation { get; set; }
        public string WorkingDirectory { get; set; }

        public void Save()
        {
            File.WriteAllLines(FullName, new string[] { "TargetPath=" + TargetPath, "Description=" + Description, "IconLocation=" + IconLocation, "WorkingDirectory=" + WorkingDirectory });
        }
    }
}
