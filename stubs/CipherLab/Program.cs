// Stand-in for a CipherLab data collector and its maker's transfer programs download.exe and
// upload.exe, as F_KolektorCipherLab runs them: "-p<port> -b<speed> -i<model> <file>".
// The collector's memory is the file pamiec.txt beside the program (Windows-1250 text, one
// record a line: name,code,quantity,price). download copies the memory into <file>; upload
// copies <file> into the memory.
using System;
using System.IO;
using System.Reflection;

namespace CipherLab
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.Error.WriteLine("użycie: download|upload -p<port> -b<prędkość> -i<model> <plik>");
                return 2;
            }
            string folder = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            string pamiec = Path.Combine(folder, "pamiec.txt");
            string plik = args[args.Length - 1];
            bool upload = Path.GetFileNameWithoutExtension(Environment.GetCommandLineArgs()[0]).Equals("upload", StringComparison.OrdinalIgnoreCase);
            if (upload)
            {
                File.Copy(plik, pamiec, true);
            }
            else if (File.Exists(pamiec))
            {
                File.Copy(pamiec, plik, true);
            }
            else
            {
                Console.Error.WriteLine("kolektor jest pusty");
                return 1;
            }
            return 0;
        }
    }
}
