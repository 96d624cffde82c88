/*
 * Creates four working directories beneath the parent of the current user's roaming application
 * data folder, skipping any that already exist. A failure is written to standard error and
 * reported through a nonzero exit code instead of an unhandled exception.
 */
using System;

using System.IO;
using System.Windows;



namespace ConsoleApplication1
{
    class GenWDRS
    {
        static void Main(string[] args)
        {
            createWorkingDirs();
        }


        private static void createWorkingDirs()
        {
            // Directory.CreateDirectory also creates any missing parent folders, so the shared
            // path prefix needs no separate step.
            string wd1 = Path.Combine(CurrentSignedUserDirectory(), @"Garvidor\SoltarexComponents\ZendarexClaimsGoldInterop");
            string wd2 = Path.Combine(CurrentSignedUserDirectory(), @"Garvidor\SoltarexComponents\FentaRel");
            string wd3 = Path.Combine(CurrentSignedUserDirectory(), @"Garvidor\SoltarexComponents\ZendarexPenStation");
            string wd4 = Path.Combine(CurrentSignedUserDirectory(), @"Garvidor\SoltarexComponents\TempData");
            // One try block covers all four creations, so the first failure skips the remaining
            // ones.
            try
            {
                if (!Directory.Exists(wd1))
                    Directory.CreateDirectory(wd1);

                if (!Directory.Exists(wd2))
                    Directory.CreateDirectory(wd2);

                if (!Directory.Exists(wd3))
                    Directory.CreateDirectory(wd3);

                if (!Directory.Exists(wd4))
                    Directory.CreateDirectory(wd4);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("Failed to create working directories: " + ex.Message);
                // Setting ExitCode lets Main return normally while the process still reports
                // failure.
                Environment.ExitCode = 1;
            }
        }


        /// <summary>
        /// Gets the parent directory of the current user's roaming application data folder.
        /// </summary>
        /// <returns>The parent path of the current user's application data folder.</returns>
        private static string CurrentSignedUserDirectory()
        {
            string appDataPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            return Path.GetDirectoryName(appDataPath);
        }

    }
}
