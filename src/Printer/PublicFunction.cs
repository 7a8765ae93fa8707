/*
 * Static helpers for the printer code: a wait that keeps the window responsive, a time difference
 * and an appended log file.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace BRITETO.Printer
{
    public static class PublicFunction
    {
        public static void delay(int ms)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end)
            {
                // The form keeps handling clicks and repaints during the wait. The wait ends at
                // most about 10 ms past the deadline, and zero or negative ms returns at once.
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }
    }

    public static class GlobalCmnVar
    {
        public static double GetDateTimeSpanSeconds(DateTime prev, DateTime now)
        {
            return (now - prev).TotalSeconds;
        }
    }

    public static class GlobalUtilityVar
    {
        public static void TempLog(string text)
        {
            // Each call appends one line stamped with the local time.
            File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TempLog.txt"), DateTime.Now + " " + text + Environment.NewLine);
        }
    }

    namespace PrinterConfigure
    {
        public static class ResourceMine
        {
            public const string ReadDataNotSucess = "Reading data did not succeed.";
        }
    }
}
