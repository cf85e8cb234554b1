/*
 * Checks for an update by downloading ZARAS.INF over FTP and comparing its full text with the
 * same-named file in the working directory, showing both texts in a message box when they differ.
 * Any failure, such as a missing local file, ends the program silently.
 */
using System;
using System.IO;
using System.Net;
using System.Windows.Forms;
namespace NnChkUpg
{
    static class Program
    {

        /// <summary>
        /// Az alkalmazás fő belépési pontja.
        /// </summary>
        [STAThread]
        static void Main()
        {

            FtpWebResponse response = null;
            try
            {

                string fájl = "ZARAS.INF";
                // The base URL comes from NNCHKUPG_FTP when set, otherwise the default, and a
                // slash is always added before the file name.
                FtpWebRequest request = (FtpWebRequest)WebRequest.Create((Environment.GetEnvironmentVariable("NNCHKUPG_FTP") ?? "ftp://ftp.updates.example/") + "/" + fájl);
                request.Method = WebRequestMethods.Ftp.DownloadFile;
                request.Credentials = new NetworkCredential("guest@updates.example", "<FTP_PASSWORD>");


                response = (FtpWebResponse)request.GetResponse();
                StreamReader sr = new StreamReader(response.GetResponseStream());

                string fájlFTPban;
                fájlFTPban= sr.ReadToEnd();
                sr.Close();

                StreamReader srLokális = new StreamReader(fájl);
                string fájlLokális;
                fájlLokális = srLokális.ReadToEnd();
                srLokális.Close();


                // The comparison is exact and ordinal, so a different line ending alone counts as
                // an available update.
                if (fájlLokális != fájlFTPban)
                {
                    MessageBox.Show("Jelenlegi verzió: "+Environment.NewLine +"     " + fájlLokális+ " " +Environment.NewLine+" Elérhető frissítés: " +Environment.NewLine +"     "+fájlFTPban, "Frissítés elérhető");
                }

                sr.Close();
               
            }

            catch {

            }
            finally
            {
                // This runs even after the empty catch, and a failure while closing is also
                // ignored.
                try { if (response != null) response.Close(); } catch { }
            }
        }
    }

}
