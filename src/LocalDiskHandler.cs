/*
 * Writes service data to local disk. SaveMetaDataFile writes text into a fixed file under the
 * MetaDataPath setting, and SavePosterFile downloads a full-size image and a thumbnail from URLs
 * built from settings into the PosterPath folder. Both normalize their configured prefixes by
 * appending a separator when it is missing.
 */
using System;
using System.Net;
using System.IO;

namespace ZalvaTo
{
    class LocalDiskHandler
    {        
        public LocalDiskHandler()
        {

        }

        public bool SaveMetaDataFile(string fileData, string fileName)
        {
            var rstValue = false;

            try
            {
                var dirName = Properties.Settings.Default.MetaDataPath;

                // Adds a trailing backslash so that plain concatenation with the file name gives a
                // valid path, e.g. "C:\meta" becomes "C:\meta\feature.txt".
                if(!dirName.EndsWith("\\"))
                {
                    dirName = dirName + "\\";
                }

                if(!Directory.Exists(dirName))
                {
                    Directory.CreateDirectory(dirName);
                }

                // Always writes to "feature.txt" in that folder. StreamWriter overwrites an
                // existing file, so each call replaces the previous contents.
                using (var sw = new StreamWriter( dirName + "feature.txt"))
                {
                    sw.WriteLine(fileData.ToString());
                }

                rstValue = true;
            }
            catch
            {
                // Any I/O or settings failure is reported only as false.
                rstValue = false;
            }

            return rstValue;
        }

        public bool SavePosterFile(string fileName, string posterName)
        {
            var rstValue = false;
            var prifixURL = Properties.Settings.Default.PosterURL;
            var prifixDir = Properties.Settings.Default.PosterPath;
            var prifixThumbURL = Properties.Settings.Default.ThumbnailURL;
            // The thumbnail folder is read from the same PosterPath setting as the full-size
            // poster.
            var prifixThumbDir = Properties.Settings.Default.PosterPath;

            if(!prifixURL.EndsWith("/"))
            {
                prifixURL = prifixURL + "/";
            }

            if(!prifixThumbURL.EndsWith("/"))
            {
                prifixThumbURL = prifixThumbURL + "/";
            }

            if (!prifixDir.EndsWith("\\"))
            {
                prifixDir = prifixDir + "\\";
            }

            if (!prifixThumbDir.EndsWith("\\"))
            {
                prifixThumbDir = prifixThumbDir + "\\";
            }

            if (!Directory.Exists(prifixDir))
            {
                Directory.CreateDirectory(prifixDir);
            }

            // Local names are the trimmed fileName plus a suffix, e.g. "abc " gives "abc.jpg" and
            // "abc_thumb.jpg". The remote names reuse posterName under two different URL prefixes.
            var diskFileName = prifixDir + fileName.Trim() + ".jpg";
            var diskFileThumbName = prifixThumbDir + fileName.Trim() + "_thumb.jpg";
            var URLName = prifixURL + posterName;
            var thumbURLName = prifixThumbURL + posterName;
            
            using (WebClient client = new WebClient())
            {
                try
                {
                    // Each download has its own try, so a failed poster does not stop the
                    // thumbnail download.
                    client.DownloadFile(URLName, diskFileName);
                }
                catch
                {
                }

                try
                {
                    client.DownloadFile(thumbURLName, diskFileThumbName);
                }
                catch
                {
                }

                // Set to true whenever the WebClient block is reached, whether or not either
                // download succeeded.
                rstValue = true;
            }

            return rstValue;
        }
    }
}
