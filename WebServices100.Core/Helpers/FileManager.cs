/*
 * Reads, writes and names files for the hosted services. Stored names take the relative form
 * .\Multimedia\name, and GetFullPath resolves them against the current request's environment
 * folder from ManagerHelper, refusing any result outside it. The remaining members are stateless
 * path and stream utilities.
 */
using System;
using System.IO;
using Veldevo.SageFramework.Common;
using System.Net.Http;
using System.Collections.Generic;
using System.Linq;

namespace WebServices100.Core.Helpers
{
    public sealed class FileManager
    {
        private const string CommonFileFolder = "Multimedia";

        private static FileManager instance = null;

        public static FileManager Instance
        {
            get
            {
                if (instance == null)
                {

                    lock (padlock)
                    {
                        if (instance == null)
                        {
                            instance = new FileManager();
                        }
                    }
                }
                return instance;
            }
        }

        private static readonly object padlock = new object();

        /// <summary>
        /// The caller owns the returned read-only stream and must dispose it.
        /// </summary>
        public Stream DownLoad(string fullPath)
        {
            if (!File.Exists(fullPath))
            {
                throw new Exception($"Le fichier {Path.GetFileName(fullPath)} n'existe pas dans le répertoire {Path.GetDirectoryName(fullPath)}");
            }

            return new FileStream(fullPath, FileMode.Open, FileAccess.Read);
        }

        /// <summary>
        /// Blocks on ReadAsStreamAsync; File.Create overwrites an existing file and, unlike the
        /// byte overload, needs the target directory to exist already.
        /// </summary>
        public void Upload(HttpContent httpContent, string fullPath)
        {
            if (httpContent == null)
            {
                throw new Exception("Le fichier est obligatoire");
            }

            using (Stream inputStream = httpContent.ReadAsStreamAsync().Result)
            {
                using (FileStream fileStream = File.Create(fullPath))
                {
                    inputStream.CopyTo(fileStream);
                }
            }
        }

        public void Upload(byte[] content, string fullPath)
        {
            // The environment's folder may not hold the multimedia folder yet.
            Directory.CreateDirectory(Path.GetDirectoryName(fullPath));
            using (Stream file = File.Create(fullPath))
            {
                file.Write(content, 0, content.Length);
            }
        }

        public void Delete(string path)
        {
            if (File.Exists(path))
            {
                File.Delete(path);
            }
        }

        /// <summary>
        /// Only checks that fileName has an extension; the result places the name under the
        /// Multimedia folder, e.g. a.png becomes .\Multimedia\a.png.
        /// </summary>
        public string GetDbFormattedFileName(string fileName)
        {
            FileInfo fileInfo = new FileInfo(fileName);
            if (string.IsNullOrWhiteSpace(fileInfo.Extension))
            {
                throw new Exception("Le nom du fichier n'a pas d'extension");
            }

            return $".\\{CommonFileFolder}\\{fileName}";
        }

        public string GetFullPath(string fileName)
        {
            if (string.IsNullOrWhiteSpace(fileName))
            {
                throw new ArgumentNullException(nameof(fileName), "Aucun nom de fichier associé!");
            }

            // Only dot-prefixed names are relative to the environment folder; any other name is
            // returned as given, without the containment check below.
            if (!fileName.StartsWith("."))
            {
                return fileName;
            }

            string basefolder = ManagerHelper.Instance.Folder;
            if (string.IsNullOrWhiteSpace(basefolder))
            {
                throw new Exception("Le champ Répertoire n'est pas configuré sur l'environnement!");
            }

            // All leading dots are trimmed and backslashes become the platform separator, e.g.
            // folder D:\Data with .\Multimedia\a.png gives D:\Data\Multimedia\a.png; the folder is
            // joined without adding a separator, so the stored name's leading backslash supplies
            // it.
            string fullPath = basefolder + fileName.TrimStart('.').Replace('\\', Path.DirectorySeparatorChar);

            // The root gets exactly one trailing separator so a sibling such as D:\Data2 does not
            // count as inside D:\Data; both sides are normalised full paths compared ignoring
            // case, so .. segments are resolved first.
            string root = Path.GetFullPath(basefolder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            if (!Path.GetFullPath(fullPath).StartsWith(root, StringComparison.OrdinalIgnoreCase))
            {
                throw new Exception($"Le fichier {fileName} n'est pas situé dans le répertoire {basefolder}");
            }

            return fullPath;
        }

        /// <summary>
        /// Inserts 1, 2, ... before the extension until no file of that name exists, e.g. a.png,
        /// then a1.png, then a2.png.
        /// </summary>
        public string UniqueFile(string path)
        {
            string dir = Path.GetDirectoryName(path) ?? ".";
            string file = Path.GetFileName(path);
            string name = Path.GetFileNameWithoutExtension(file);
            string ext = Path.GetExtension(file) ?? string.Empty;

            int i = 1;
            while (File.Exists(path))
            {
                path = Path.Combine(dir, string.Format("{0}{1}{2}", name, i++, ext));
            }

            return path;
        }

        private static readonly List<string> ImageExtensions = new
            List<string> { ".jpg", ".jpeg", ".jpe", ".png", ".gif", ".bmp" };

        /// <summary>
        /// Compares extensions ignoring case, so X.JPG matches; a name without an extension yields
        /// an empty extension and returns false.
        /// </summary>
        public static bool IsImageFormat(string name)
        {
            var ext = Path.GetExtension(name) ?? "";
            return ImageExtensions.Any(o => o.ToLower() == ext.ToLower());
        }

        private static readonly ISet<char> InvalidFileNameChars =
            new SortedSet<char>(Path.GetInvalidFileNameChars());

        /// <summary>
        /// Replaces each character listed by Path.GetInvalidFileNameChars with replaceChar, keeping
        /// the length; null or empty input throws.
        /// </summary>
        public static string GetSafeFileName(string name, char replaceChar = '_')
        {
            if (string.IsNullOrEmpty(name))
            {
                throw new ArgumentNullException(nameof(name));
            }

            char[] characters = name.ToCharArray();
            for (int i = 0; i < characters.Length; i++)
            {
                if (InvalidFileNameChars.Contains(characters[i]))
                {
                    characters[i] = replaceChar;
                }
            }

            return new string(characters);
        }
    }
}
