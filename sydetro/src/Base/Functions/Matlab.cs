/*
 * Reads a comma-separated text file into a rectangular double matrix, with one row per line and as
 * many columns as the widest line; shorter lines keep zeros in their trailing cells.
 */
using System;
using System.Linq;

namespace sydetro.Base.Functions
{
    public class Matlab : CBase
    {
        /// <summary>
        /// The path joins dir, filecore and fileext with no separator added. Returns null when the
        /// file is not found. C# prefers the two-string overload below when an optional argument
        /// would be omitted, so this one runs only when fileext is passed.
        /// </summary>
        public double[,] GetArrayFromCSV(string dir, string filecore, string fileext = ".txt")
        {
            string ff = dir + filecore + fileext;
            if (!iasm.File.FileExist(ff, true)) return null;

            string[] datas = iasm.File.OpenTextLine(ff);

            // Ouput Row Size 구함:  for Max
            int rowsize = datas.Length;
            int colsize = 0;
            // This first pass only measures: lines "1,2" and "3,4,5" give a 2×3 matrix. An empty
            // file gives a 0×0 array.
            for (int i = 0; i < datas.Length; i++)
            {
                string[] items = datas[i].Split(",");
                colsize = Math.Max(colsize, items.Length);
            }

            double[,] Ans = new double[rowsize, colsize];

            for (int i = 0; i < datas.Length; i++)
            {
                string[] items = datas[i].Split(",");
                for (int j = 0; j < items.Length; j++)
                {
                    Ans[i, j] = items[j].ToDouble();
                }
            }

            return Ans;
        }

        /// <summary>
        /// Same parsing, with dir and filename joined as given.
        /// </summary>
        public double[,] GetArrayFromCSV(string dir, string filename)
        {
            string ff = dir + filename;
            if (!iasm.File.FileExist(ff, true)) return null;

            string[] datas = iasm.File.OpenTextLine(ff);

            // Ouput Row Size 구함:  for Max
            int rowsize = datas.Length;
            int colsize = 0;
            for (int i = 0; i < datas.Length; i++)
            {
                string[] items = datas[i].Split(",");
                colsize = Math.Max(colsize, items.Length);
            }

            double[,] Ans = new double[rowsize, colsize];

            for (int i = 0; i < datas.Length; i++)
            {
                string[] items = datas[i].Split(",");
                for (int j = 0; j < items.Length; j++)
                {
                    Ans[i, j] = items[j].ToDouble();
                }
            }

            return Ans;
        }
    }
}
