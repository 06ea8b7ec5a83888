/*
 * Exposes the application's base directory as a shared, writable static path.
 */
using System;

namespace MSLib.MSInfo
{
    public static class MSInfoManager
    {
        public static string Path = AppContext.BaseDirectory;
    }
}
