/*
 * Strips the "DRIVE_" prefix from a drive enum name, so DRIVE_D gives "D".
 */
using CommonLib;

namespace CommonUtil
{
    public static class Utility
    {
        public static string ConvertDriveIndexToDiskName(DRIVE_INDEX driveIndex)
        {
            return driveIndex.ToString().Substring("DRIVE_".Length);
        }
    }
}
