/*
 * Shared types: the drive choices, a request object that carries recording paths in and archived
 * paths out, and a logging helper that writes the level and message to trace listeners.
 */
using System.Collections.Generic;
using System.Diagnostics;

namespace CommonLib
{
    public enum DRIVE_INDEX
    {
        DRIVE_C,
        DRIVE_D,
        DRIVE_E,
        DRIVE_F
    }
}

namespace CommonLib.Units
{
    public class RequestFileListObj
    {
        public List<string> lstRecFilePath = new List<string>();
        public List<string> lstArchivedFilePath = new List<string>();
    }
}

namespace CommonLib.Control
{
    public enum eLogLevel
    {
        LEVEL_ERR
    }

    public static class NVRUtil
    {
        public static void OutputDebugString(eLogLevel level, object sender, string message)
        {
            // The sender argument is not written.
            Trace.WriteLine(level + " " + message);
        }
    }
}
