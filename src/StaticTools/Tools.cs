using System;
using System.IO;

namespace StaticTools
{
    public static class Tools
    {
        // Appends "date time text" to logName.log, and to the console when show is true.
        public static void ShowLogForceShow(string text, string logName, bool show)
        {
            string line = DateTime.Now + " " + text;
            File.AppendAllText(logName + ".log", line + Environment.NewLine);
            if (show)
            {
                Console.WriteLine(line);
            }
        }
    }
}
