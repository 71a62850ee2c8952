/*
 * These UI tests run the installer's windows on an STA thread through Lauf. Each test builds a
 * Lauf from an HTTP status line, a response body and a flag, then drives Form1 and its Form2
 * dialog through Einrichten. Afterwards it checks the request Lauf recorded and the files found
 * under lauf.Wurzel and the folders lauf.Ordner returns. A step passed to Lauf.Solange returns
 * false to be called again and true once it is done, as the polling steps below rely on.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Ionic.Zip;
using Xunit;

namespace WindowsFormsApplication1.Tests
{
    public class EinrichtungTests
    {
        /// <summary>
        /// The request line recorded by Lauf must contain exactly this absolute address.
        /// </summary>
        private const string Adresse = "http://einrichtung.example/downloads/konfiguration/medien_client.zip";

        /// <summary>
        /// Single throws unless the form has exactly one Button among its direct controls, so
        /// adding a second button breaks every test that uses this.
        /// </summary>
        private static Button Knopf(Form form)
        {
            return form.Controls.OfType<Button>().Single();
        }

        // Öffnet Form1 und klickt seinen Knopf; Form2 läuft als Dialog, bis es geschlossen wird, mit schritt wie bei Lauf.Solange.
        private static void Einrichten(Func<Form2, bool> schritt)
        {
            // The step is registered before the click because PerformClick does not return until
            // Form2's modal loop ends.
            Lauf.Sta(() =>
            {
                if (schritt != null)
                {
                    Lauf.Solange(schritt);
                }
                using (Form1 form1 = new Form1())
                {
                    form1.Show();
                    Knopf(form1).PerformClick();
                    // Das Ende eines abgebrochenen Downloads läuft noch durch den Nachrichtenfluss
                    for (int i = 0; i < 20; i++)
                    {
                        // Twenty rounds of 50 ms give about one second of message pumping before
                        // form1 is disposed.
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(50);
                    }
                }
            });
        }

        private static void NichtsInstalliert(Lauf lauf)
        {
            // Nothing installed means no RENTEBEX folder under the program files folder and no
            // .lnk file anywhere below the root.
            Assert.False(Directory.Exists(Path.Combine(lauf.Ordner("PROGRAMFILES"), "RENTEBEX")));
            Assert.Empty(Directory.GetFiles(lauf.Wurzel, "*.lnk", SearchOption.AllDirectories));
        }

        [Fact]
        public void Start_zeigt_das_Hauptfenster_mit_seinen_Ressourcen()
        {
            Lauf.Sta(() =>
            {
                // Closing Form1 inside the step ends the message loop that the entry point starts,
                // so the Invoke below returns.
                Lauf.Solange<Form1>(form1 =>
                {
                    Assert.Equal("RENTEBEX Einrichtungssoftware", form1.Text);
                    Assert.Equal(new System.Drawing.Size(400, 300), form1.BackgroundImage.Size);
                    Assert.Equal("Clientunterstützung installieren", Knopf(form1).Text);
                    form1.Close();
                    return true;
                });
                // Passing null as the arguments only works while Main takes no parameters.
                typeof(Form1).Assembly.EntryPoint.Invoke(null, null);
            });
        }

        [Fact]
        public void Installiert_den_Client_und_die_Verknuepfungen()
        {
            string[] programme = { "RENTEBEX MedienViewer.exe", "dateinamenskonverter.exe", "RENTEBEX Medien-Listenanzeige.exe" };
            using (ZipFile zip = new ZipFile())
            using (MemoryStream inhalt = new MemoryStream())
            {
                // Each entry's content is its own name, so reading a file back shows which entry
                // landed there. The extra entry names a path above the target folder, and no file
                // starting with Ausbruch may appear anywhere under the root.
                foreach (string name in programme.Concat(new string[] { "../Ausbruch.exe" }))
                {
                    zip.AddEntry(name, name);
                }
                zip.Save(inhalt);
                using (Lauf lauf = new Lauf("200 OK", inhalt.ToArray(), false))
                {
                    Einrichten(null);

                    Assert.Equal("GET " + Adresse + " HTTP/1.1", lauf.Anfrage);
                    string medien = Path.Combine(lauf.Ordner("PROGRAMFILES"), "RENTEBEX", "Medien");
                    foreach (string name in programme)
                    {
                        Assert.Equal(name, File.ReadAllText(Path.Combine(medien, name)));
                    }
                    Assert.Empty(Directory.GetFiles(lauf.Wurzel, "Ausbruch*", SearchOption.AllDirectories));

                    // Unter Mono entscheidet die Kernelversion, welcher Zweig des Codes läuft
                    bool vista = Environment.OSVersion.Version.Major >= 6;
                    // With Major 6 or higher the desktop links go to the user's profile and the
                    // menu path is Microsoft/Windows/Start Menu/Programs. Below 6 both use
                    // ALLUSERSPROFILE and Startmenü/Programme.
                    string desktop = Path.Combine(lauf.Ordner(vista ? "USERPROFILE" : "ALLUSERSPROFILE"), "Desktop");
                    string menue = Path.Combine(lauf.Ordner("ALLUSERSPROFILE"), vista ? "Microsoft/Windows/Start Menu/Programs" : "Startmenü/Programme", "RENTEBEX", "Medien");
                    // Backslashes and a trailing separator make the expected target, for example,
                    // the program files folder followed by
                    // \RENTEBEX\Medien\dateinamenskonverter.exe.
                    string ziel = lauf.Ordner("PROGRAMFILES") + @"\RENTEBEX\Medien\";
                    // Each row holds a folder, a link name and a target exe. The third menu link's
                    // name depends on the branch, and the desktop gets only two links.
                    string[,] verknuepfungen =
                    {
                        { menue, "RENTEBEX MedienViewer.lnk", "RENTEBEX MedienViewer.exe" },
                        { menue, "RENTEBEX Dateinamenskonverter Medien-Edition.lnk", "dateinamenskonverter.exe" },
                        { menue, vista ? "RENTEBEX Medien-Listenansicht.lnk" : "RENTEBEX Medien-Listenanzeige.lnk", "RENTEBEX Medien-Listenanzeige.exe" },
                        { desktop, "RENTEBEX MedienViewer.lnk", "RENTEBEX MedienViewer.exe" },
                        { desktop, "RENTEBEX Dateinamenskonverter Medien-Edition.lnk", "dateinamenskonverter.exe" },
                    };
                    for (int i = 0; i < 5; i++)
                    {
                        // Only the first line of each .lnk is compared, and the loop bound of 5
                        // must match the number of rows.
                        Assert.Equal("TargetPath=" + ziel + verknuepfungen[i, 2], File.ReadLines(Path.Combine(verknuepfungen[i, 0], verknuepfungen[i, 1])).First());
                    }
                }
            }
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void Abbrechen_oder_Schliessen_beendet_den_Download(bool abbrechen)
        {
            using (Lauf lauf = new Lauf("200 OK", new byte[1000], true))
            {
                Einrichten(form2 =>
                {
                    // WaitOne(0) polls without blocking, so the step keeps being retried until
                    // Gesendet is set.
                    if (!lauf.Gesendet.WaitOne(0))
                    {
                        return false;
                    }
                    if (abbrechen)
                    {
                        Knopf(form2).PerformClick();
                    }
                    else
                    {
                        form2.Close();
                    }
                    return true;
                });
                // After a cancel or a close, Beendet must be signalled within ten seconds, and no
                // files may remain.
                Assert.True(lauf.Beendet.WaitOne(TimeSpan.FromSeconds(10)), "Der Download läuft weiter");
                NichtsInstalliert(lauf);
            }
        }

        [Fact]
        public void Fehlgeschlagener_Download_installiert_nichts_und_der_Dialog_bleibt_offen()
        {
            using (Lauf lauf = new Lauf("404 Not Found", new byte[0], false))
            {
                // The private field clientstarted is read by reflection. If it is renamed,
                // GetField returns null and the cast below throws.
                FieldInfo gestartet = typeof(Form2).GetField("clientstarted", BindingFlags.NonPublic | BindingFlags.Instance);
                bool beendetUndOffen = false;
                string meldung = null;
                int takte = 0;
                Einrichten(form2 =>
                {
                    // The step waits while the download is still marked started, but for at most
                    // 99 retries. At the 100th call it records the state anyway, so a stuck
                    // download fails the assertion instead of hanging the test.
                    if ((bool)gestartet.GetValue(form2) && ++takte < 100)
                    {
                        return false;
                    }
                    beendetUndOffen = !(bool)gestartet.GetValue(form2) && form2.Visible;
                    // label2 is looked up by name among Form2's direct controls.
                    meldung = form2.Controls["label2"].Text;
                    form2.Close();
                    return true;
                });
                Assert.True(beendetUndOffen);
                Assert.Equal("Download fehlgeschlagen", meldung);
                NichtsInstalliert(lauf);
            }
        }
    }
}
