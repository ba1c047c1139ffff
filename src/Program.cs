using System;
using System.Diagnostics;
using System.IO;
using System.Net;

namespace MCPL_Upgrader
{
    class Program
    {
        static void Main(string[] args)
        {
            string tPath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "MCParodyLauncher", "updater");
            string pathTxtPath = System.IO.Path.Combine(tPath, "path.txt");
            string upPath = System.IO.Path.Combine(File.ReadAllText(pathTxtPath).TrimEnd(new char[] { '\r', '\n' }), "updater.exe");

            // Set the remote file URL and local file name
            string tempUPath = System.IO.Path.Combine(tPath, "updater.exe");



            string fileUrl = Environment.GetEnvironmentVariable("UPDATER_URL") ?? "https://updates.example/MCParodyLauncher-Updater/releases/download/main/updater.exe";

            using (WebClient webClient = new WebClient())
            {
                webClient.DownloadFile(fileUrl, tempUPath);
            }
            File.Delete(upPath);
            File.Copy(tempUPath, upPath);
            File.Delete(tempUPath);
            Process.Start(upPath);
        }
    }
}
