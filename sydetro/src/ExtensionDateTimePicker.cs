/*
 * Turns a DateTimePicker's current value into display text, choosing the layout from the picker's
 * Format and CustomFormat. When iasm.Language is "", several branches build text with Korean unit
 * words (년, 월, 일, 시, 분, 초) or, for isLong, use the system long formats. Any other language value
 * falls back to zero-padded numbers or the system short formats. A custom format that none of the
 * branches names gives an empty string.
 */
using System.Runtime.Serialization.Formatters.Binary;

using System.Windows.Forms;
using System.Windows.Controls;
using Microsoft.Win32;
namespace sydetro
{
	public static class ExtensionDateTimePicker
	{
		public static string ToFormatString(this DateTimePicker dtPick, bool isLong = false)
		{
			string retVal = "";
			if (dtPick.Format == DateTimePickerFormat.Custom)
			{
				// For both the 24-hour and the tt-prefixed custom formats, the short output is
				// always 24-hour and zero-padded, so hour 9 and minute 5 give "09:05".
				if (dtPick.CustomFormat == "HH:mm" || dtPick.CustomFormat == "tt hh:mm") // 12 : 20
				{
					if (iasm.Language == "")
					{
						if (isLong)
						{
                            try
                            {
                                retVal = dtPick.Value.ToLongTimeString();
                                // Removes everything from the last colon onward, which drops the
                                // seconds from the long time string and keeps hours and minutes.
                                if(retVal.LastIndexOf(":") >= 0) retVal = retVal.Substring(0, retVal.LastIndexOf(":"));
                            } catch
                            {
                                // If the long-time path throws, falls back to unpadded Korean hour
                                // and minute text.
                                retVal = dtPick.Value.Hour.ToString() + "시 " + dtPick.Value.Minute.ToString() + "분";
                            }
						}
						else
						{
							retVal = dtPick.Value.Hour.ToString("00") + ":" + dtPick.Value.Minute.ToString("00");
						}
					}
					else
					{
						retVal = dtPick.Value.Hour.ToString("00") + ":" + dtPick.Value.Minute.ToString("00");
					}
				}
				else if (dtPick.CustomFormat == "yyyy-MM-dd HH:mm")
				{
					if (iasm.Language == "")
					{
						if (isLong)
						{
							// The long form leaves month, day, hour and minute unpadded; the short
							// branch below pads them to two digits.
							retVal = dtPick.Value.Year.ToString() + "년" + dtPick.Value.Month.ToString() + "월" + dtPick.Value.Day.ToString() + "일 " + dtPick.Value.Hour.ToString() + "시" + dtPick.Value.Minute.ToString() + "분";
						}
						else
						{
							retVal = dtPick.Value.Year.ToString() + "." + dtPick.Value.Month.ToString("00") + "." + dtPick.Value.Day.ToString("00") + " " + dtPick.Value.Hour.ToString("00") + ":" + dtPick.Value.Minute.ToString("00");
						}
					}
					else
					{
						retVal = dtPick.Value.ToShortDateString() + " " + dtPick.Value.Hour.ToString("00") + ":" + dtPick.Value.Minute.ToString("00");
					}
				}
				else if (dtPick.CustomFormat == "yyyy년 MM월")
				{
					// The Korean year-month formats ignore isLong and the language, and differ
					// only in the spaces between their parts.
					retVal = dtPick.Value.Year.ToString() + "년 " + dtPick.Value.Month.ToString("00") + "월";
				}
				else if (dtPick.CustomFormat == "yyyy년MM월")
				{
					retVal = dtPick.Value.Year.ToString() + "년" + dtPick.Value.Month.ToString("00") + "월";
				}
				else if (dtPick.CustomFormat == "yyyy년 MM월 dd일")
				{
					retVal = dtPick.Value.Year.ToString() + "년 " + dtPick.Value.Month.ToString("00") + "월 " + dtPick.Value.Day.ToString("00") + "일";
				}
				else if (dtPick.CustomFormat == "yyyy년MM월dd일")
				{
					retVal = dtPick.Value.Year.ToString() + "년" + dtPick.Value.Month.ToString("00") + "월" + dtPick.Value.Day.ToString("00") + "일";
				}
				else if (dtPick.CustomFormat == "yyyy-MM-dd HH:mm:ss")
				{
					if (iasm.Language == "")
					{
						if (isLong)
						{
							retVal = dtPick.Value.Year.ToString() + "년" + dtPick.Value.Month.ToString() + "월" + dtPick.Value.Day.ToString() + "일 " + dtPick.Value.Hour.ToString() + "시" + dtPick.Value.Minute.ToString() + "분" + dtPick.Value.Second.ToString() + "초";
						}
						else
						{
							retVal = dtPick.Value.Year.ToString() + "." + dtPick.Value.Month.ToString("00") + "." + dtPick.Value.Day.ToString("00") + " " + dtPick.Value.Hour.ToString("00") + ":" + dtPick.Value.Minute.ToString("00") + ":" + dtPick.Value.Second.ToString("00");
						}
					}
					else
					{
						retVal = dtPick.Value.ToShortDateString() + " " + dtPick.Value.ToShortTimeString();
					}
				}
			}
			else if (dtPick.Format == DateTimePickerFormat.Long || dtPick.Format == DateTimePickerFormat.Short)
			{
				if (iasm.Language == "")
				{
					if (isLong)
					{
						retVal = dtPick.Value.Year.ToString() + "년" + dtPick.Value.Month.ToString() + "월" + dtPick.Value.Day.ToString() + "일";
					}
					else
					{
						retVal = dtPick.Value.ToShortDateString();
					}
				}
				else
				{
					retVal = dtPick.Value.ToShortDateString();
				}
			}
			else if (dtPick.Format == DateTimePickerFormat.Time)
			{
				if (iasm.Language == "")
				{
					if (isLong)
					{
						retVal = dtPick.Value.ToLongTimeString();
					}
					else
					{
						retVal = dtPick.Value.ToShortTimeString();
					}
				}
				else
				{
					retVal = dtPick.Value.ToShortTimeString();
				}
			}
			return retVal;
		}
	}
}
