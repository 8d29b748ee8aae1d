// Stand-in for GFAutoPrint.exe, the separate program that LJWebView.PrintQueue starts to work off
// its print queue. The real program is not in this repository; this one prints no page: it reads
// printqueue.txt in the current folder, lists the jobs it finds on the console and in printed.txt
// there (in place of a printer), and deletes the queue file.
using System;
using System.IO;
using System.Text;

namespace GFAutoPrint
{
    public static class Program
    {
        public static int Main()
        {
            string queue = Path.Combine(Environment.CurrentDirectory, "printqueue.txt");
            if (!File.Exists(queue))
            {
                Console.WriteLine("GFAutoPrint: no printqueue.txt");
                return 1;
            }
            string[] lines = File.ReadAllLines(queue, Encoding.UTF8);
            StringBuilder printed = new StringBuilder();
            for (int i = 1; i < lines.Length; i++)
            {
                string[] job = lines[i].Split('\t');
                if (job.Length < 3) continue;
                printed.AppendLine("printer [" + job[0] + "] url [" + job[1] + "] " + job[2]);
            }
            if (lines.Length > 0) printed.AppendLine(lines[0]);
            Console.Write(printed.ToString());
            File.AppendAllText(Path.Combine(Environment.CurrentDirectory, "printed.txt"), printed.ToString(), Encoding.UTF8);
            File.Delete(queue);
            return 0;
        }
    }
}
