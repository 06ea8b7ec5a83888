/*
 * Hands each recorded file in lstRecFilePath to an external ArchiveReduceExe process, together
 * with a target path on the chosen drive that repeats the file's directory chain below the drive
 * root. Each source entry appends exactly one entry to lstArchivedFilePath: the target path on
 * success, or an empty string after any failure. The same object is returned, mutated.
 */
using System;
using System.Collections.Generic;
using System.IO;
using CommonLib.Units;

namespace ArchiveReduceLib
{
    public static class ArchiveReduceLib
    {
        public static RequestFileListObj ArchivngReduce(RequestFileListObj workObj, CommonLib.DRIVE_INDEX targetDrive)
        {
            for (int i = 0; i < workObj.lstRecFilePath.Count; i++)
            {
                try
                {
                    string src = workObj.lstRecFilePath[i];
                    string disk = CommonUtil.Utility.ConvertDriveIndexToDiskName(targetDrive);

                    FileInfo file = new FileInfo(src);
                    DirectoryInfo srcFileDir = file.Directory;
                    if (srcFileDir == null)
                    {
                        throw new Exception("recDir is NULL!!!");
                    }

                    // Walking up pushes directory names deepest first, so popping yields them from
                    // the top down. For D:\rec\cam1\a.dat on disk E, this builds E:\rec, then
                    // E:\rec\cam1, and the target E:\rec\cam1\a.dat. A file directly in a drive
                    // root leaves the stack empty, so the first Pop throws and the entry becomes
                    // an empty string.
                    Stack<string> structDirStack = new Stack<string>();

                    while (srcFileDir.Parent != null)
                    {
                        structDirStack.Push(srcFileDir.Name);
                        srcFileDir = srcFileDir.Parent;
                    }

                    DirectoryInfo tgtDriveDir = new DirectoryInfo(disk + @":\" + structDirStack.Pop());
                    tgtDriveDir.Create();
                    while (structDirStack.Count > 0)
                    {
                        tgtDriveDir = new DirectoryInfo(tgtDriveDir.FullName + @"\" + structDirStack.Pop());
                        tgtDriveDir.Create();
                    }

                    string tgt = tgtDriveDir.FullName + @"\" + file.Name;

                    if (file != null)
                    {
                        System.Diagnostics.Process processReduct = new System.Diagnostics.Process();
                        System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo();
                        string appPath = MSLib.MSInfo.MSInfoManager.Path;
                        startInfo.FileName = "Bin\\Service" + "\\ArchiveReduceExe.exe";
                        // Quoting both paths keeps any spaces inside them within a single
                        // argument.
                        startInfo.Arguments = "\"" + file.FullName + "\" \"" + tgt + "\"";
                        startInfo.UseShellExecute = false;
                        startInfo.RedirectStandardOutput = true;
                        startInfo.CreateNoWindow = true;
                        processReduct.StartInfo = startInfo;
                        processReduct.Start();
                        // Reading the redirected output to the end before WaitForExit stops the
                        // child from blocking on a full output pipe.
                        processReduct.StandardOutput.ReadToEnd();
                        processReduct.WaitForExit();
                        int exitCode = processReduct.ExitCode;
                        processReduct.Dispose();
                        // A nonzero exit code is treated as a failure and handled by the catch
                        // below.
                        if (exitCode != 0)
                        {
                            throw new Exception("ArchiveReduceExe exit code " + exitCode);
                        }
                    }
                    workObj.lstArchivedFilePath.Add(tgt);
                }
                catch (Exception ex)
                {
                    CommonLib.Control.NVRUtil.OutputDebugString(CommonLib.Control.eLogLevel.LEVEL_ERR, null, "ArchiveReduceLib Exception :: ArchivngReduce :: " + ex.ToString());
                    // Adding an empty string instead of skipping keeps this list aligned by index
                    // with lstRecFilePath.
                    workObj.lstArchivedFilePath.Add("");
                }
            }
            return workObj;
        }
    }
}
