/*
 * Builds one shared data folder path once and exposes it read-only to the program.
 */
using System;

namespace Core
{
    public static class Constants
    {
        public static string DataPath { get; private set; }

        static Constants()
        {
            // CommonApplicationData is machine-wide, so every user gets the same path.
            DataPath = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Allatec");
        }
    }
}
