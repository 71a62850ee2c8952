using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.ExceptionServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace WindowsFormsApplication1.Tests
{
    // Ein Lauf des Programms: eigene Ordner für TEMP, PROGRAMFILES, USERPROFILE und ALLUSERSPROFILE (mit den Desktop-Ordnern, die
    // Windows hat) und ein Server auf diesem Rechner, auf den die feste Downloadadresse über den Proxy zeigt.
    sealed class Lauf : IDisposable
    {
        public readonly string Wurzel = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        public readonly ManualResetEvent Gesendet = new ManualResetEvent(false);
        public readonly ManualResetEvent Beendet = new ManualResetEvent(false);
        public string Anfrage;
        private readonly TcpListener server = new TcpListener(IPAddress.Loopback, 0);

        // Der Server antwortet mit status und inhalt; mit halten kündigt er ein Byte mehr an und hält den Download offen.
        public Lauf(string status, byte[] inhalt, bool halten)
        {
            foreach (string name in new string[] { "TEMP", "PROGRAMFILES", "USERPROFILE", "ALLUSERSPROFILE" })
            {
                Environment.SetEnvironmentVariable(name, Ordner(name));
                Directory.CreateDirectory(Ordner(name));
            }
            Directory.CreateDirectory(Path.Combine(Ordner("USERPROFILE"), "Desktop"));
            Directory.CreateDirectory(Path.Combine(Ordner("ALLUSERSPROFILE"), "Desktop"));
            server.Start();
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + ((IPEndPoint)server.LocalEndpoint).Port);
            new Thread(() => Antworten(status, inhalt, halten)) { IsBackground = true }.Start();
        }

        public string Ordner(string name)
        {
            return Path.Combine(Wurzel, name);
        }

        private void Antworten(string status, byte[] inhalt, bool halten)
        {
            using (TcpClient client = server.AcceptTcpClient())
            using (NetworkStream stream = client.GetStream())
            {
                StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                Anfrage = reader.ReadLine();
                while (!String.IsNullOrEmpty(reader.ReadLine())) { }
                byte[] kopf = Encoding.ASCII.GetBytes("HTTP/1.1 " + status + "\r\nContent-Length: " + (inhalt.Length + (halten ? 1 : 0)) + "\r\nConnection: close\r\n\r\n");
                stream.Write(kopf, 0, kopf.Length);
                stream.Write(inhalt, 0, inhalt.Length);
                Gesendet.Set();
                // Bis der Client die Verbindung schließt
                try { while (stream.Read(new byte[1], 0, 1) > 0) { } } catch (IOException) { }
                Beendet.Set();
            }
        }

        public void Dispose()
        {
            server.Stop();
            Directory.Delete(Wurzel, true);
        }

        // Alle Fenster laufen auf einem STA-Thread, wie im Programm: Monos WindowsFormsSynchronizationContext hängt am ersten.
        private static readonly BlockingCollection<Action> ablaeufe = new BlockingCollection<Action>();

        static Lauf()
        {
            Thread thread = new Thread(() =>
            {
                Application.SetUnhandledExceptionMode(UnhandledExceptionMode.ThrowException);
                foreach (Action ablauf in ablaeufe.GetConsumingEnumerable()) ablauf();
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        // Führt den Ablauf auf diesem Thread aus und gibt seinen Fehler weiter.
        public static void Sta(Action ablauf)
        {
            Exception fehler = null;
            ManualResetEvent fertig = new ManualResetEvent(false);
            ablaeufe.Add(() => { try { ablauf(); } catch (Exception e) { fehler = e; } fertig.Set(); });
            Assert.True(fertig.WaitOne(TimeSpan.FromSeconds(60)), "Die Fenster sind nicht fertig geworden");
            if (fehler != null)
            {
                ExceptionDispatchInfo.Capture(fehler).Throw();
            }
        }

        // Ruft schritt im Nachrichtenfluss mit dem offenen Fenster des Typs T auf, bis er true zurückgibt.
        public static void Solange<T>(Func<T, bool> schritt) where T : Form
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                T form = Application.OpenForms.OfType<T>().SingleOrDefault();
                if (form != null && form.Visible && schritt(form))
                {
                    timer.Dispose();
                }
            };
            timer.Start();
        }
    }
}
