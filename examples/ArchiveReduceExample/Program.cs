/*
 * Builds a request from the command line, runs the archive reducer for one drive and prints each
 * archived path it returns, with trace output sent to the console.
 */
using System;
using System.Diagnostics;
using CommonLib;
using CommonLib.Units;

namespace ArchiveReduceExample
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            Trace.Listeners.Add(new ConsoleTraceListener());
            RequestFileListObj workObj = new RequestFileListObj();
            // Index 0 holds the drive name, so only the later arguments are recording paths.
            for (int i = 1; i < args.Length; i++)
            {
                workObj.lstRecFilePath.Add(args[i]);
            }
            DRIVE_INDEX targetDrive = Enum.Parse<DRIVE_INDEX>(args[0]);
            foreach (string path in ArchiveReduceLib.ArchiveReduceLib.ArchivngReduce(workObj, targetDrive).lstArchivedFilePath)
            {
                Console.WriteLine(path);
            }
        }
    }
}
