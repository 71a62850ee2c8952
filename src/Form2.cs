/*
 * Downloads an archive into a temp folder, unpacks it into a folder under Program Files, and
 * creates Start menu and desktop shortcuts to the unpacked programs, all behind a small progress
 * window. The constructor starts the download at once, and the WebClient events drive the rest:
 * progress updates fill the bar and label, and completion runs the extraction and shortcut
 * creation, then closes the form. The clientstarted flag is shared by the completion,
 * cancel-button and window-closed handlers, so that only a running download is cancelled and
 * disposed. UI changes go through Invoke to run on the form's thread.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Windows.Forms;
using Ionic.Zip;
using IWshRuntimeLibrary;

namespace WindowsFormsApplication1
{
    public partial class Form2 : Form
    {
        /// <summary>
        /// Set in the constructor before the download starts, and read again by the completion
        /// handler to open the same archive.
        /// </summary>
        private String localFILE = "";

        WebClient client = new WebClient();
        /// <summary>
        /// True only from the start of the download until completion, failure or cancellation, so
        /// the close paths skip CancelAsync/Dispose once the work has finished.
        /// </summary>
        bool clientstarted = false;

        public Form2()
        {
            // Must run before the handlers are attached, because they write to progressBar1 and
            // label2.
            InitializeComponent();

            // Ereignishandler mit Klasse/Ereignisse verknüpfen
            client.DownloadProgressChanged += new DownloadProgressChangedEventHandler(DownloadProgress_Changed);
            // Both handlers are attached before DownloadFileAsync, so no progress or completion
            // event is missed.
            client.DownloadFileCompleted += new AsyncCompletedEventHandler(DownloadProgress_Completed);

            // UserAgent an den Webserver senden
            client.Headers.Add("user-agent", "RENTEBEX Einrichtungssoftware Version 1.2");

            // Speicherpfad und Dateiname festlegen
            Uri srcFILE = new Uri("http://einrichtung.example/downloads/konfiguration/medien_client.zip");
            // The target folder has to exist before the download can write the file; creating a
            // folder that already exists does nothing.
            Directory.CreateDirectory(Environment.GetEnvironmentVariable("TEMP") + @"\RENTEBEX\Konfigurationssoftware\");
            localFILE = Environment.GetEnvironmentVariable("TEMP") + @"\RENTEBEX\Konfigurationssoftware\medien_client.zip";

            // Datei herunterladen
            client.DownloadFileAsync(srcFILE, localFILE);
            clientstarted = true;
        }

        private void DownloadProgress_Changed(object sender, DownloadProgressChangedEventArgs e)
        {
            // ProgressPercentage runs 0–100, which matches the ProgressBar's default Minimum and
            // Maximum.
            Invoke(new System.Action(() => progressBar1.Value = e.ProgressPercentage));
            // Integer division truncates to whole megabytes, e.g. 5,767,168 bytes gives 5632 then
            // 5. If the server sends no length, TotalBytesToReceive is -1, and the total shows as
            // 0MB.
            Invoke(new System.Action(() => label2.Text = (e.BytesReceived / 1024 / 1024) + "MB von " + (e.TotalBytesToReceive / 1024 / 1024) + "MB heruntergeladen (" + e.ProgressPercentage + "%)"));
        }

        private void DownloadProgress_Completed(object sender, AsyncCompletedEventArgs e)
        {
            // On cancel or error nothing is unpacked. Only an error updates the label, because a
            // cancel comes from the button or window close, and the form is already going away.
            if (e.Cancelled || e.Error != null)
            {
                clientstarted = false;
                if (!e.Cancelled)
                {
                    Invoke(new System.Action(() => label2.Text = "Download fehlgeschlagen"));
                }
                return;
            }

            Invoke(new System.Action(() => label2.Text = "Installiere..."));

            // Zielordner festlegen
            string outputDIR = Environment.GetEnvironmentVariable("PROGRAMFILES") + @"\RENTEBEX\Medien";

            // ZIP-Datei entpacken
            string outputROOT = Path.GetFullPath(outputDIR).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            using (ZipFile zip = ZipFile.Read(localFILE))
            {
                foreach (ZipEntry e2 in zip)
                {
                    // Resolves each entry against the target, so an entry like "..\x.exe" becomes
                    // a path above it and fails the check below.
                    string entryPATH = Path.GetFullPath(Path.Combine(outputDIR, e2.FileName));
                    if (!entryPATH.StartsWith(outputROOT, StringComparison.OrdinalIgnoreCase))
                    {
                        continue;
                    }
                    // Files left from an earlier install are replaced without asking.
                    e2.Extract(outputDIR, ExtractExistingFileAction.OverwriteSilently);
                }
            }

            // Speicherort der Verknüpfungen festlegen/anlegen
            String USERROOT_PATH = Environment.GetEnvironmentVariable("USERPROFILE");
            // On version 5 and below, the desktop shortcuts also go under this all-users profile,
            // not the user's own.
            String GLOBALROOT_PATH = Environment.GetEnvironmentVariable("ALLUSERSPROFILE");
            String SHORTCUT1_NAME_1 = "";
            String SHORTCUT1_NAME_2 = "";
            String SHORTCUT2_NAME = "";
            String SHORTCUT3_NAME = "";
            String SHORTCUT4_NAME = "";

            // Shortcut creation uses the Windows Script Host COM object.
            WshShell shell = new WshShellClass();

            OperatingSystem os = Environment.OSVersion;
            // Major version 6 or higher takes the per-user desktop and the English Start menu
            // path. Lower versions take the all-users desktop and the German folder names, so
            // every version sets all five paths.
            if (os.Version.Major >= 6) // >= Vista
            {
                SHORTCUT1_NAME_1 = USERROOT_PATH + @"\Desktop\RENTEBEX MedienViewer.lnk";
                SHORTCUT1_NAME_2 = USERROOT_PATH + @"\Desktop\RENTEBEX Dateinamenskonverter Medien-Edition.lnk";

                Directory.CreateDirectory(GLOBALROOT_PATH + @"\Microsoft\Windows\Start Menu\Programs\RENTEBEX\Medien");
                SHORTCUT2_NAME = GLOBALROOT_PATH + @"\Microsoft\Windows\Start Menu\Programs\RENTEBEX\Medien\RENTEBEX MedienViewer.lnk";
                SHORTCUT3_NAME = GLOBALROOT_PATH + @"\Microsoft\Windows\Start Menu\Programs\RENTEBEX\Medien\RENTEBEX Dateinamenskonverter Medien-Edition.lnk";
                SHORTCUT4_NAME = GLOBALROOT_PATH + @"\Microsoft\Windows\Start Menu\Programs\RENTEBEX\Medien\RENTEBEX Medien-Listenansicht.lnk";
            }
            else if (os.Version.Major <= 5) // <= XP
            {
                SHORTCUT1_NAME_1 = GLOBALROOT_PATH + @"\Desktop\RENTEBEX MedienViewer.lnk";
                SHORTCUT1_NAME_2 = GLOBALROOT_PATH + @"\Desktop\RENTEBEX Dateinamenskonverter Medien-Edition.lnk";

                Directory.CreateDirectory(GLOBALROOT_PATH + @"\Startmenü\Programme\RENTEBEX\Medien");
                SHORTCUT2_NAME = GLOBALROOT_PATH + @"\Startmenü\Programme\RENTEBEX\Medien\RENTEBEX MedienViewer.lnk";
                SHORTCUT3_NAME = GLOBALROOT_PATH + @"\Startmenü\Programme\RENTEBEX\Medien\RENTEBEX Dateinamenskonverter Medien-Edition.lnk";
                SHORTCUT4_NAME = GLOBALROOT_PATH + @"\Startmenü\Programme\RENTEBEX\Medien\RENTEBEX Medien-Listenanzeige.lnk";
            }

            // Startmenü-Verknüpfungen
            IWshShortcut shortcut = (IWshShortcut)shell.CreateShortcut(SHORTCUT2_NAME);
            shortcut.TargetPath = (Environment.GetEnvironmentVariable("PROGRAMFILES") + @"\RENTEBEX\Medien\RENTEBEX MedienViewer.exe");
            shortcut.Description = "RENTEBEX MedienViewer starten";
            shortcut.IconLocation = (Environment.GetEnvironmentVariable("PROGRAMFILES") + @"\RENTEBEX\Medien\RENTEBEX MedienViewer.exe");
            shortcut.WorkingDirectory = (Environment.GetEnvironmentVariable("PROGRAMFILES") + @"\RENTEBEX\Medien");
            shortcut.Save();

            shortcut = (IWshShortcut)shell.CreateShortcut(SHORTCUT3_NAME);
            shortcut.TargetPath = (Environment.GetEnvironmentVariable("PROGRAMFILES") + @"\RENTEBEX\Medien\dateinamenskonverter.exe");
            shortcut.Description = "RENTEBEX Dateinamenskonverter Medien-Edition starten";
            shortcut.IconLocation = (Environment.GetEnvironmentVariable("PROGRAMFILES") + @"\RENTEBEX\Medien\dateinamenskonverter.exe");
            shortcut.WorkingDirectory = (Environment.GetEnvironmentVariable("PROGRAMFILES") + @"\RENTEBEX\Medien");
            shortcut.Save();

            shortcut = (IWshShortcut)shell.CreateShortcut(SHORTCUT4_NAME);
            shortcut.TargetPath = (Environment.GetEnvironmentVariable("PROGRAMFILES") + @"\RENTEBEX\Medien\RENTEBEX Medien-Listenanzeige.exe");
            shortcut.Description = "RENTEBEX Medien-Listenansicht starten";
            shortcut.IconLocation = (Environment.GetEnvironmentVariable("PROGRAMFILES") + @"\RENTEBEX\Medien\RENTEBEX Medien-Listenanzeige.exe");
            shortcut.WorkingDirectory = (Environment.GetEnvironmentVariable("PROGRAMFILES") + @"\RENTEBEX\Medien");
            shortcut.Save();

            // Desktopverknüpfungen
            IWshShortcut shortcut2 = (IWshShortcut)shell.CreateShortcut(SHORTCUT1_NAME_1);
            shortcut2.TargetPath = (Environment.GetEnvironmentVariable("PROGRAMFILES") + @"\RENTEBEX\Medien\RENTEBEX MedienViewer.exe");
            shortcut2.Description = "RENTEBEX MedienViewer starten";
            shortcut2.IconLocation = (Environment.GetEnvironmentVariable("PROGRAMFILES") + @"\RENTEBEX\Medien\RENTEBEX MedienViewer.exe");
            shortcut2.WorkingDirectory = (Environment.GetEnvironmentVariable("PROGRAMFILES") + @"\RENTEBEX\Medien");
            shortcut2.Save();

            shortcut2 = (IWshShortcut)shell.CreateShortcut(SHORTCUT1_NAME_2);
            shortcut2.TargetPath = (Environment.GetEnvironmentVariable("PROGRAMFILES") + @"\RENTEBEX\Medien\dateinamenskonverter.exe");
            shortcut2.Description = "RENTEBEX Dateinamenskonverter Medien-Edition starten";
            shortcut2.IconLocation = (Environment.GetEnvironmentVariable("PROGRAMFILES") + @"\RENTEBEX\Medien\dateinamenskonverter.exe");
            shortcut2.WorkingDirectory = (Environment.GetEnvironmentVariable("PROGRAMFILES") + @"\RENTEBEX\Medien");
            shortcut2.Save();


            // Cleared before Close, because Close raises Window_Closed, which would otherwise
            // cancel and dispose a client that has already finished.
            clientstarted = false;
            Invoke(new System.Action(() => label2.Text = "Installation erfolgreich"));
            Invoke(new System.Action(() => Close()));
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // CancelAsync makes the completion handler run with Cancelled set, so it returns
            // before unpacking anything.
            if (clientstarted)
            {
                client.CancelAsync();
                client.Dispose();
            }
            this.Close();
        }

        /// <summary>
        /// Covers closing through the title bar, which skips the button handler.
        /// </summary>
        private void Window_Closed(object sender, EventArgs e)
        {
            if (clientstarted)
            {
                client.CancelAsync();
                client.Dispose();
            }
        }
    }
}
