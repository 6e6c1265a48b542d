/*
 * On startup, copies a versioned .xlsm workbook from the program's base directory into a folder
 * under the roaming application data, opens the copy and shuts the application down. The workbook
 * is copied only when the target is missing or has an older last write time. Only in that case are
 * the PDF handbook and the sample project folder, which goes under the user's documents folder,
 * refreshed as well. If the source workbook is missing, an error box is shown instead. The static
 * helpers wrap existence checks, timestamp comparison and a recursive directory copy.
 */
using System;
using System.Collections.Generic;
using System.Windows;
namespace zenteMex
{
    public class Main
    {
        public Main()
        {

            
        }
        public void RunPS()
        {
            string sZenteMexPathQuell = AppDomain.CurrentDomain.BaseDirectory;
            string Version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            Version = Left(Version, Version.Length - 2);
            string sZenteMexPathZiel = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\wingaeb\melrelin Preisspiegel";
            string sZenteMexPathMusterprojektZiel = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\wingaeb\melrelin Preisspiegel\Musterprojekt";
            string sDateiNameQuell;
            string sDateiNameZiel;
            string sDateiQuellName = sZenteMexPathQuell + @"\wingaeb Preisspiegel " + Version + ".xlsm";
            string sDateiZielName = sZenteMexPathZiel + @"\wingaeb Preisspiegel " + Version + ".xlsm";

            if (!DirectoryExists(sZenteMexPathZiel))
            {
                System.IO.Directory.CreateDirectory(sZenteMexPathZiel);
            }
            // The handbook and sample project are refreshed only inside this branch, so they are
            // updated only when the workbook itself is copied.
            if (FileExists(sDateiQuellName))
            {
                if (!FileExists(sDateiZielName) || FileIsNewer(sDateiQuellName, sDateiZielName))
                {
                    System.IO.File.Copy(sDateiQuellName, sDateiZielName, true);
                    sDateiNameQuell = sZenteMexPathQuell + @"\wingaeb Preisspiegel Handbuch.pdf";
                    sDateiNameZiel = sZenteMexPathZiel + @"\wingaeb Preisspiegel Handbuch.pdf";
                    if (FileExists(sDateiNameQuell))
                    {
                        System.IO.File.Copy(sDateiNameQuell, sDateiNameZiel, true);
                    }
                    // copy Musterprojekt

                    string sZenteMexPathMusterprojektQuell = sZenteMexPathQuell + @"\Musterprojekt";
                    // A missing target sample folder gets a full recursive copy. An existing one
                    // only has its top-level files overwritten, and its subfolders are left as
                    // they are.
                    if (DirectoryExists(sZenteMexPathMusterprojektQuell))
                    {
                        if (!DirectoryExists(sZenteMexPathMusterprojektZiel))
                        {
                            DirectoryCopy(sZenteMexPathMusterprojektQuell, sZenteMexPathMusterprojektZiel, true);
                        }
                        else
                        {
                            string[] sDateien = System.IO.Directory.GetFiles(sZenteMexPathMusterprojektQuell, "*.*", System.IO.SearchOption.TopDirectoryOnly);
                            for (int i = 0; i <= sDateien.Length - 1; i++)
                            {
                                sDateiNameQuell = sDateien[i];
                                sDateiNameZiel = System.IO.Path.Combine(sZenteMexPathMusterprojektZiel, System.IO.Path.GetFileName(sDateiNameQuell));
                                if (FileExists(sDateiNameQuell))
                                {
                                    System.IO.File.Copy(sDateiNameQuell, sDateiNameZiel, true);
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                MessageBox.Show("melrelin Preisspiegel Vorlage nicht gefunden.", "Vorlage kopieren", MessageBoxButton.OK, MessageBoxImage.Error);
                // Shutdown does not stop this method, so the return is needed to skip the .xlsx
                // copying and the Process.Start call that follow.
                App.Current.Shutdown();
                return;
            }
            string[] sDateinamenXLSX;
            // Each .xlsx in the base directory is copied on every run when its target is missing
            // or older, whatever happened with the workbook above.
            sDateinamenXLSX = System.IO.Directory.GetFiles(sZenteMexPathQuell, "*.xlsx");
            foreach (string sDateiName in sDateinamenXLSX)
            {
                sDateiQuellName = sZenteMexPathQuell + sDateiName.Substring(sZenteMexPathQuell.Length);
                string sDateiZielName2 = sZenteMexPathZiel + "//" + sDateiName.Substring(sZenteMexPathQuell.Length);
                if (FileExists(sDateiQuellName))
                {
                    if (!FileExists(sDateiZielName2) || FileIsNewer(sDateiQuellName, sDateiZielName2)) System.IO.File.Copy(sDateiQuellName, sDateiZielName2, true);
                }
            }
            // Hands the copied workbook path to Process.Start and then ends the application, so no
            // window of this program stays open.
            System.Diagnostics.Process.Start(sDateiZielName);
            System.Windows.Application.Current.Shutdown();
        }
        /// <summary>
        /// Compares last write times. Only a strictly later sPath1 returns true, so equal
        /// timestamps leave the target uncopied.
        /// </summary>
        public static bool FileIsNewer(string sPath1, string sPath2)

        {
            bool FileIsNewer;
            DateTime Date1;
            DateTime Date2;
            Date1 = System.IO.File.GetLastWriteTime(sPath1);
            Date2 = System.IO.File.GetLastWriteTime(sPath2);
            if (Date1 > Date2) FileIsNewer = true; else FileIsNewer = false;
            return FileIsNewer;

        }
        public static bool DirectoryExists(string sPath)
        {
            bool DirectoryExists = true;
            if (System.IO.Directory.Exists(sPath))
            {
                DirectoryExists = true;
            }
            else
            {
                DirectoryExists = false;
            }
            return DirectoryExists;
        }
        /// <summary>
        /// Null or empty names return false without touching the file system.
        /// </summary>
        public static bool FileExists(string strFilename)
        {
            bool FileExists = false;
            if (!string.IsNullOrEmpty(strFilename))
            {
                if (System.IO.File.Exists(strFilename))
                {
                    FileExists = true;
                }
                else
                {
                    FileExists = false;
                }
            }
            else
            {
                FileExists = false;
            }
            return FileExists;
        }
        /// <summary>
        /// Copies the files of sourceDirName first and then recurses into each subdirectory when
        /// copySubDirs is true, creating destination folders as needed.
        /// </summary>
        private static void DirectoryCopy(string sourceDirName, string destDirName, bool copySubDirs)
        {
            // Get the subdirectories for the specified directory.
            System.IO.DirectoryInfo dir = new System.IO.DirectoryInfo(sourceDirName);
            if (!dir.Exists)
            {
                throw new System.IO.DirectoryNotFoundException("Source directory does not exist or could not be found: " + sourceDirName);
            }
            System.IO.DirectoryInfo[] dirs = dir.GetDirectories();
            // If the destination directory doesn't exist, create it. 
            if (!System.IO.Directory.Exists(destDirName))
            {
                System.IO.Directory.CreateDirectory(destDirName);
            }

            // Get the files in the directory and copy them to the new location.
            System.IO.FileInfo[] files = dir.GetFiles();
            foreach (System.IO.FileInfo file in files)
            {
                string temppath = System.IO.Path.Combine(destDirName, file.Name);
                // With overwrite set to false, this throws if a file of the same name already
                // exists. RunPS calls this only when the target sample folder did not exist yet.
                file.CopyTo(temppath, false);
            }

            // If copying subdirectories, copy them and their contents to new location.
            if (copySubDirs)
            {
                foreach (System.IO.DirectoryInfo subdir in dirs)
                {
                    string temppath = System.IO.Path.Combine(destDirName, subdir.Name);
                    DirectoryCopy(subdir.FullName, temppath, copySubDirs);
                }
            }

        }
        /// <summary>
        /// Returns an empty string when length is zero or negative, or larger than the string. For
        /// example, Left("abc", 5) gives "".
        /// </summary>
        public static string Left(string s, int length)
        {
            string Left = "";
            if (s.Length >= length)
            {
                if (length > 0)
                {
                    Left = s.Substring(0, length);
                }
            }
            return Left;
        }
        /// <summary>
        /// Returns an empty string when length exceeds the string's length. For example,
        /// Right("abcd", 2) gives "cd".
        /// </summary>
        public static string Right(string s, int length)
        {
            string Right = "";
            if (!(s.Length < length))
            {
                Right = s.Substring(s.Length - length, length);
            }
            return Right;
        }
    }
}
