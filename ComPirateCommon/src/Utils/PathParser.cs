/*
 * Extension helpers that make a path string end with a backslash, e.g. dir becomes dir\, and that
 * create a directory, with any missing parent folders, when it does not already exist.
 */
using System;
using System.IO;

namespace Com.Pirate.Common.Utils
{
    public static class PathParser
    {
        public static string PathEndFlagCheck(this string path)
        {
            if (!path.EndsWith("\\"))
            {
                path = path + "\\";
            }
            return path;
        }

        public static void PathCreate(this string path)
        {
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
        }
    }
}
