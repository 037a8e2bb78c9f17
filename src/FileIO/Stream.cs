using System;
using System.IO;

namespace QUAMERA.HMES.FileIO
{
	// file stream methods

	static class Stream
	{
		/// <summary>
		/// Scans every delimited token from lDataOffset to the end of the stream, skipping tokens
		/// that do not parse as integers, and leaves the reader back at lDataOffset so the caller
		/// can read the data again.
		/// </summary>
		public static long GetDataRangeLong(StreamReader streamReader, char[] caDelimiters, long lDataOffset, out long lMinimum, out long lMaximum)
		{
			// lMinimum and lMaximum are the absolute lowest and highest values throughout the file
			// e.g. 1, 2, 3, 4, 5 yields 1 and 5 respectively,
			// e.g. 0, 1, 0, 1, 0, 1, 0 also yields 0 and 1 respectively,
			// returns: the minimum to maximum range

			long lValue = 0;
			// Seeds start inverted so the first parsed value replaces both; if nothing parses they
			// stay inverted and the returned range overflows to a negative number.
			long lMinimum_ = long.MaxValue;
			long lMaximum_ = long.MinValue;

			// The scan must start at the data, not after any header text before lDataOffset.
			Stream.SetReaderPosition(streamReader, lDataOffset);

			string zLine;
			while ((zLine = streamReader.ReadLine()) != null)
			{
				// Blank lines carry no values; Split would return an empty array for them anyway.
				if (zLine == string.Empty) continue;

				// split line
				string[] zaValues = zLine.Split(caDelimiters, StringSplitOptions.RemoveEmptyEntries);

				// no values to parse?
				if (zaValues.Length <= 0) continue;

				// parse all values
				for (int iCount = 0; iCount < zaValues.Length; iCount++)
				{
					// parse line value as integer
					if (!long.TryParse(zaValues[iCount], out lValue)) continue;

					if (lValue < lMinimum_) lMinimum_ = lValue;
					if (lValue > lMaximum_) lMaximum_ = lValue;
				}
			}

			// Rewinds so the following load pass starts at the first data line rather than at end
			// of stream.
			Stream.SetReaderPosition(streamReader, lDataOffset);

			lMinimum = lMinimum_;
			lMaximum = lMaximum_;
			return (lMaximum_ - lMinimum_);
		}

		/// <summary>
		/// Unlike the integer version this makes two passes: the first finds a seed value, the
		/// second takes the real minimum and maximum. With no parsable value both stay 0.0 and the
		/// range is 0.0.
		/// </summary>
		public static double GetDataRangeDouble(StreamReader streamReader, char[] caDelimiters, long lDataOffset, out double dMinimum, out double dMaximum)
		{
			// dMinimum and dMaximum are the absolute lowest and highest values throughout the file
			// e.g. 1.0, 2.0, 3.0, 4.0, 5.0 yields 1.0 and 5.0 respectively,
			// e.g. 0.0, 1.0, 0.0, 1.0, 0.0, 1.0, 0.0 also yields 0.0 and 1.0 respectively,

			bool bMatch = false;
			double dValue;
			// These stay 0.0 if no token parses, so a file with no numbers reports a zero range.
			double dMinimum_ = 0.0;
			double dMaximum_ = 0.0;

			// get the first value as a base
			Stream.SetReaderPosition(streamReader, lDataOffset);

			string zLine;
			string[] zaValues;
			while ((zLine = streamReader.ReadLine()) != null)
			{
				if (zLine == string.Empty) continue;

				// split line
				zaValues = zLine.Split(caDelimiters, StringSplitOptions.RemoveEmptyEntries);

				// no values to parse?
				if (zaValues.Length <= 0) continue;

				// parse all values
				for (int iCount = 0; iCount < zaValues.Length; iCount++)
				{
					// parse line value as number
					if (!double.TryParse(zaValues[iCount], out dValue)) continue;

					// use the first match as a lower/upper base
					dMinimum_ = dValue;
					// Seeding from a real value keeps a file of only negative or only positive
					// numbers from having 0.0 included in its range.
					dMaximum_ = dValue;
					bMatch = true;
					break;
				}

				// The inner break only leaves the token loop; this one stops reading once the seed
				// is found.
				if (bMatch) break;
			}

			// get the actual range values
			Stream.SetReaderPosition(streamReader, lDataOffset);

			// The seed value is met again here, which is harmless since Min and Max of equal
			// values leave it unchanged.
			while ((zLine = streamReader.ReadLine()) != null)
			{
				if (zLine == string.Empty) continue;

				// split line
				zaValues = zLine.Split(caDelimiters, StringSplitOptions.RemoveEmptyEntries);

				// no values to parse?
				if (zaValues.Length <= 0) continue;

				// parse all values
				for (int iCount = 0; iCount < zaValues.Length; iCount++)
				{
					// parse line value as number
					if (!double.TryParse(zaValues[iCount], out dValue)) continue;

					// A token parsed as NaN makes both bounds NaN from this point on, because
					// Math.Min and Math.Max propagate NaN.
					dMinimum_ = Math.Min(dMinimum_, dValue);
					dMaximum_ = Math.Max(dMaximum_, dValue);
				}
			}

			// Same rewind as the integer version so the caller can read the data after measuring
			// it.
			Stream.SetReaderPosition(streamReader, lDataOffset);

			// return the dMinimum_/dMaximum_ range
			dMinimum = dMinimum_;
			dMaximum = dMaximum_;
			return (dMaximum_ - dMinimum_);
		}

		public static string ReadText(StreamReader streamReader, int iLength)
		{
			char[] caBuffer = new char[iLength];

			// Read may return fewer chars than requested near the end of the stream; unfilled
			// slots stay '\0' and are kept in the returned string, so the result always has
			// iLength chars.
			streamReader.Read(caBuffer, 0, iLength);

			return new string(caBuffer);
		}

		/// <summary>
		/// Repositions the underlying stream and drops the reader's internal buffer so the next
		/// read begins exactly at lPosition.
		/// </summary>
		public static void SetReaderPosition(StreamReader streamReader, long lPosition)
		{
			streamReader.BaseStream.Position = lPosition;

			// clear any possible line buffer the stream reader might have
			// without this the 'ReadLine' function will skip the first line upon set position
			streamReader.DiscardBufferedData();

			// The position is set again after discarding, so the base stream is at lPosition
			// whatever the discard did.
			streamReader.BaseStream.Position = lPosition;
		}

		public static void SkipLines(StreamReader streamReader, int iSkipLineCount)
		{
			// Zero or negative counts skip nothing.
			if (iSkipLineCount <= 0) return;

			for (int iCount = 0; iCount < iSkipLineCount; iCount++)
			{
				// Stops at end of stream instead of failing when the file has fewer lines than
				// requested.
				if (streamReader.ReadLine() == null) break;
			}
		}

		public static void WriteCR(StreamWriter streamWriter)
		{
			streamWriter.Write("\r");
		}

		public static void WriteCRLF(StreamWriter streamWriter)
		{
			streamWriter.Write("\r\n");
		}

		public static void WriteEOL(StreamWriter streamWriter)
		{
			// Uses the platform line ending, which is "\r\n" on Windows.
			streamWriter.Write(Environment.NewLine);
		}

		public static void WriteEOL(StreamWriter streamWriter, FileLayout.EEOLDelimiter eEOLDelimiter)
		{
			switch (eEOLDelimiter)
			{
				// Auto and any unlisted value both fall back to the platform line ending.
				case FileLayout.EEOLDelimiter.Auto:
				default:
				{
					Stream.WriteEOL(streamWriter);
					break;
				}
				case FileLayout.EEOLDelimiter.LF:
				{
					Stream.WriteLF(streamWriter);
					break;
				}
				case FileLayout.EEOLDelimiter.CR:
				{
					Stream.WriteCR(streamWriter);
					break;
				}
				case FileLayout.EEOLDelimiter.CRLF:
				{
					Stream.WriteCRLF(streamWriter);
					break;
				}
			}
		}

		public static void WriteLF(StreamWriter streamWriter)
		{
			streamWriter.Write("\n");
		}
	}
}
