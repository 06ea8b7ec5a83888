using System;
using System.IO;
using System.Threading;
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
            Directory.SetCurrentDirectory(dir);
            File.Copy(Path.Combine(AppContext.BaseDirectory, "ArchiveReduceExe.sh"), "Bin\\Service\\ArchiveReduceExe.exe");
            Directory.CreateDirectory(Path.Combine(dir, "rec", "cam1"));
            RequestFileListObj workObj = new RequestFileListObj();
            foreach (string name in new string[] { "a.dat", "b.dat" })
            {
                string src = Path.Combine(dir, "rec", "cam1", name);
                File.WriteAllText(src, "frames of " + name);
                workObj.lstRecFilePath.Add(src);
            }
            workObj.lstRecFilePath.Add("");

            RequestFileListObj result = ArchiveReduceLib.ArchivngReduce(workObj, DRIVE_INDEX.DRIVE_D);

            Assert.Equal(3, result.lstArchivedFilePath.Count);
            for (int i = 0; i < 2; i++)
            {
                string src = workObj.lstRecFilePath[i];
                string tgt = dir + "/D:" + src.Replace('/', '\\');
                Assert.Equal(tgt, result.lstArchivedFilePath[i]);
                for (int n = 0; n < 50 && !(File.Exists(tgt) && File.ReadAllText(tgt) == File.ReadAllText(src)); n++)
                {
                    Thread.Sleep(100);
                }
                Assert.Equal(File.ReadAllText(src), File.ReadAllText(tgt));
            }
            Assert.Equal("", result.lstArchivedFilePath[2]);
        }
    }
}
