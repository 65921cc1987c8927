/*
 * Compares dates, files and strings for equality or order. The date checks compare individual
 * calendar and clock fields rather than whole DateTime values, so DateTime.Kind and any ticks
 * below the last compared field never affect the result. Files are compared either through the
 * iasm text helper or by reading both streams byte by byte. FileCompare turns every I/O exception
 * into false, so a false result can also mean "could not read".
 */
using sydetro;
using sydetro.Type;
using Microsoft.Win32;
using System;
using System.IO;
using System.Windows.Forms;

namespace sydetro.Base.Functions
{
    /// <summary>
    /// 비교관련 함수
    /// </summary>
	public class Compair : CBase
    {
        #region 생성자/소멸자

        public Compair()
            : base()
        {
        }

        /// <summary>
        /// Hands pClass to the CBase constructor; nothing else is initialised here.
        /// </summary>
        public Compair(CRoot pClass)
            : base(pClass)
        {

        }

        #endregion 생성자/소멸자


        #region public

        /// <summary>
        /// Stops at whole seconds, so 10:00:00.100 and 10:00:00.900 on the same day compare equal.
        /// Kind is never read, so a UTC and a local value with matching fields also count as the
        /// same.
        /// </summary>
        public bool isSameDate(DateTime date1, DateTime date2)
        {
            bool result = false;

            if (date1.Year == date2.Year &&
                date1.Month == date2.Month &&
                date1.Day == date2.Day &&
                date1.Hour == date2.Hour &&
                date1.Minute == date2.Minute &&
                date1.Second == date2.Second)
            {
                result = true;
            }

            return result;
        }

        /// <summary>
        /// True only when date2 is strictly later than date1. Equal values give 0 seconds and
        /// return false. With date1 at 10:00:00 and date2 at 10:00:01, the difference is 1 &gt; 0,
        /// so the result is true.
        /// </summary>
        public bool isDateRecent(DateTime date1, DateTime date2)
        {
            bool result = false;

            if (date2.Subtract(date1).TotalSeconds >0)
                result = true;

            return result;
        }

        /// <summary>
        /// Compares only the fields that Flag names, from the year down, except for the HOUR_
        /// flags, which ignore the date. ALL_MILS is treated exactly like the full millisecond
        /// flag. Any flag value not tested in this chain falls through with result still false.
        /// </summary>
        public bool isSameDate(DateTime date1, DateTime date2, DateCompairFlag Flag)
        {
            bool result = false;

            if (Flag == DateCompairFlag.YEAR_MONTH_DAY_HOUR_MIN_SEC_MIL || Flag == DateCompairFlag.ALL_MILS)
            {
                if (date1.Year == date2.Year &&
                          date1.Month == date2.Month &&
                          date1.Day == date2.Day &&
                          date1.Hour == date2.Hour &&
                          date1.Minute == date2.Minute &&
                          date1.Second == date2.Second &&
                          date1.Millisecond == date2.Millisecond)
                {
                    result = true;
                }
            }
            else if (Flag == DateCompairFlag.YEAR_MONTH_DAY_HOUR_MIN_SEC)
            {
                if (date1.Year == date2.Year &&
                          date1.Month == date2.Month &&
                          date1.Day == date2.Day &&
                          date1.Hour == date2.Hour &&
                          date1.Minute == date2.Minute &&
                          date1.Second == date2.Second)
                {
                    result = true;
                }
            }
            else if (Flag == DateCompairFlag.YEAR_MONTH_DAY_HOUR_MIN)
            {
                if (date1.Year == date2.Year &&
                          date1.Month == date2.Month &&
                          date1.Day == date2.Day &&
                          date1.Hour == date2.Hour &&
                          date1.Minute == date2.Minute)
                {
                    result = true;
                }
            }
            else if (Flag == DateCompairFlag.YEAR_MONTH_DAY_HOUR)
            {
                if (date1.Year == date2.Year &&
                          date1.Month == date2.Month &&
                          date1.Day == date2.Day &&
                          date1.Hour == date2.Hour)
                {
                    result = true;
                }
            }
            else if (Flag == DateCompairFlag.YEAR_MONTH_DAY)
            {
                if (date1.Year == date2.Year &&
                    date1.Month == date2.Month &&
                    date1.Day == date2.Day)
                {
                    result = true;
                }
            }
            else if (Flag == DateCompairFlag.YEAR_MONTH)
            {
                if (date1.Year == date2.Year &&
                    date1.Month == date2.Month)
                {
                    result = true;
                }
            }
            else if (Flag == DateCompairFlag.YEAR)
            {
                if (date1.Year == date2.Year)
                {
                    result = true;
                }
            }
            else if (Flag == DateCompairFlag.HOUR_MIN_SEC)
            {
                // The date is ignored here, so 09:15:30 on two different days matches.
                if (date1.Hour == date2.Hour &&
                   date1.Minute == date2.Minute &&
                   date1.Second == date2.Second)
                {
                    result = true;
                }
            }
            else if (Flag == DateCompairFlag.HOUR_MIN)
            {
                if (date1.Hour == date2.Hour &&
                   date1.Minute == date2.Minute)
                {
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// Passes both paths straight to iasm.File.isSameFileText and returns its answer unchanged.
        /// </summary>
        public bool isSameFileText(string file1, string file2)
        {
            return iasm.File.isSameFileText(file1, file2);
        }

        /// <summary>
        /// Membership test after ToTrimLower is applied to both sides. A null or empty array
        /// returns false, and the loop stops at the first match.
        /// </summary>
        public bool HaveData(string[] array, string checkitem)
        {
            checkitem = checkitem.ToTrimLower();
            bool result = false;
            if (array == null || array.Length == 0)
                return result;

            for (int i = 0; i < array.Length; i++)
            {
                if (array[i].ToTrimLower() == checkitem)
                {
                    result = true;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Byte-for-byte equality. Identical path strings return true without opening anything.
        /// That string test is exact and ordinal, so two spellings of one path are still compared
        /// by content.
        /// </summary>
        public bool FileCompare(string file1, string file2)
        {
            FileStream fs1 = null;
            FileStream fs2 = null;
            try
            {
                //파일비교
                // 두 파일이 다르면 false 
                if (file1 == file2)
                {
                    return true;
                }
                // Each holds a ReadByte result: 0–255 for a byte, or -1 at end of stream.
                int file1byte;
                int file2byte;

                // Open the two files.
                fs1 = new FileStream(file1, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                // Both files open read-only with FileShare.ReadWrite, so files another process
                // holds open for writing can still be read.
                fs2 = new FileStream(file2, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);

                // Check the file sizes. If they are not the same, the files 
                // are not the same.
                if (fs1.Length != fs2.Length)
                {
                    // Close the file
                    fs1.Close();
                    fs2.Close();

                    // Return false to indicate files are different
                    return false;
                }

                // Read and compare a byte from each file until either a
                // non-matching set of bytes is found or until the end of
                // file1 is reached.
                do
                {
                    // Read one byte from each file.
                    file1byte = fs1.ReadByte();
                    // The lengths are already known to be equal, so both streams reach -1
                    // together. The loop therefore ends on the first differing byte or at the
                    // shared end. With "abc" against "abd", it stops at 99 vs 100.
                    file2byte = fs2.ReadByte();
                }
                while ((file1byte == file2byte) && (file1byte != -1));

                // Close the files.
                fs1.Close();
                // The difference is zero only if the loop ended on -1 == -1, that is, every byte
                // matched.
                fs2.Close();

                // Return the success of the comparison. "file1byte" is 
                // equal to "file2byte" at this point only if the files are 
                // the same.
                return ((file1byte - file2byte) == 0);

            }
            catch
            {
                // A missing file, denied access or a sharing violation all land here as false.
                return false;
            }
            finally
            {
                // Runs on every path, including the early returns. Closing a FileStream that is
                // already closed has no further effect.
                if (fs1 != null) fs1.Close();
                if (fs2 != null) fs2.Close();
            }
        }

        #endregion public
    }
}
