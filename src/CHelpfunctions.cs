using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text.RegularExpressions;

namespace NPC_mod
{
    public static class CHelpfunctions
    {
        // Files matching any of the patterns (such as "*.PNG"), ignoring case as Windows does.
        // A missing folder throws, as Directory.GetFiles does.
        public static List<string> GetFiles(string path, string[] patterns, SearchOption searchOption)
        {
            List<Regex> li_patterns = new List<Regex>();
            foreach (string pattern in patterns)
            {
                li_patterns.Add(new Regex("^" + Regex.Escape(pattern).Replace("\\*", ".*").Replace("\\?", ".") + "$", RegexOptions.IgnoreCase));
            }
            List<string> li_files = new List<string>();
            foreach (string file in Directory.GetFiles(path, "*", searchOption))
            {
                string fileName = Path.GetFileName(file);
                if (li_patterns.Exists(p => p.IsMatch(fileName)))
                {
                    li_files.Add(file);
                }
            }
            return li_files;
        }

        // True when both files hold the same bytes.
        public static bool FileCompare(string file1, string file2)
        {
            byte[] bytes1 = File.ReadAllBytes(file1);
            byte[] bytes2 = File.ReadAllBytes(file2);
            if (bytes1.Length != bytes2.Length)
            {
                return false;
            }
            for (int i = 0; i < bytes1.Length; i++)
            {
                if (bytes1[i] != bytes2[i])
                {
                    return false;
                }
            }
            return true;
        }

        // A new width x height bitmap with 24 bits per pixel, drawn from the image.
        public static Bitmap imageTo24BPP(ref Bitmap image, int width, int height)
        {
            Bitmap result = new Bitmap(width, height, PixelFormat.Format24bppRgb);
            using (Graphics g = Graphics.FromImage(result))
            {
                g.DrawImage(image, 0, 0, width, height);
            }
            return result;
        }
    }
}
