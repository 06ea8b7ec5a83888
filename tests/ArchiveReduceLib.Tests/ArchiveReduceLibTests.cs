/*
 * Runs the reducer inside a fresh temporary working directory holding a stub executable, then
 * checks the returned paths and the copied contents.
 */
using System;
using System.IO;
using CommonLib;
using CommonLib.Units;
using Xunit;

namespace ArchiveReduceLib.Tests
{
    public class ArchiveReduceLibTests
    {
        [Fact]
        public void ArchivngReduceCopiesRecordingsUnderTargetDrive()
        {
            string dir = Directory.CreateTempSubdirectory().FullName;
            // Makes the relative destination below resolve inside the temp directory.
            Directory.SetCurrentDirectory(dir);
            File.Copy(Path.Combine(AppContext.BaseDirectory, "ArchiveReduceExe.sh"), "Bin\\Service\\ArchiveReduceExe.exe");
            Directory.CreateDirectory(Path.Combine(dir, "rec", "cam1"));
            string src = Path.Combine(dir, "rec", "cam1", "a.dat");
            File.WriteAllText(src, "frames");
            RequestFileListObj workObj = new RequestFileListObj();
            workObj.lstRecFilePath.Add(src);
            workObj.lstRecFilePath.Add(src + ".missing");
            workObj.lstRecFilePath.Add("");

            RequestFileListObj result = ArchiveReduceLib.ArchivngReduce(workObj, DRIVE_INDEX.DRIVE_D);

            // The real file maps to the working directory plus "/D:" plus its path with
            // backslashes; missing and empty inputs yield empty strings at their positions.
            Assert.Equal(new string[] { dir + "/D:" + src.Replace('/', '\\'), "", "" }, result.lstArchivedFilePath);
            Assert.Equal("frames", File.ReadAllText(result.lstArchivedFilePath[0]));
        }
    }
}
