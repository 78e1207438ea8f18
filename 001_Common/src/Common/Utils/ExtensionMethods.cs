/*
 * Collects independent helpers for list shuffling, slicing and comparison, delimiter-based
 * substring extraction, a gzip-plus-Base64 string codec, and resizing and rounding of Rect values.
 * Decompress expects exactly the layout that Compress writes: a four-byte length followed by the
 * gzip stream, all encoded in Base64. Shuffle draws from the shared public Random field.
 */
#region Using

using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

#endregion

namespace Common.Utils
{
	public static class ExtensionMethods
	{
		#region Random

		public static Random Random = new Random ();

		#endregion

		#region Shuffle

		/// <summary>
		/// Shuffles in place with Fisher–Yates. For a list of 3, index 2 swaps with a random index
		/// from 0 to 2, then index 1 swaps with 0 or 1. Lists of 0 or 1 items are left unchanged.
		/// </summary>
		public static void Shuffle<T> (this IList<T> list)
		{
			int n = list.Count;
			while (n > 1) {
				n--;
				int k = Random.Next (n + 1);
				T value = list[k];
				list[k] = list[n];
				list[n] = value;
			}
		}

		#endregion

		#region SubList

		/// <summary>
		/// Copies count items starting at startIndex into a new List, and a count of 0 gives an
		/// empty list.
		/// </summary>
		public static IList<T> SubList<T> (this IList<T> list, int startIndex, int count)
		{
			List<T> newList = new List<T> ();

			for (int i = startIndex; i < (startIndex + count); i++) {
				newList.Add (list[i]);
			}

			return newList;
		}

		#endregion

		#region Identical

		/// <summary>
		/// Requires equal counts, then compares position by position using the first list's Equals,
		/// so order matters.
		/// </summary>
		public static bool Identical<T> (this IList<T> list, IList<T> otherList)
		{
			if (list.Count != otherList.Count) {
				return false;
			}

			for (int i = 0; i < list.Count; i++) {
				if (list[i].Equals (otherList[i]) == false) {
					return false;
				}
			}

			return true;
		}

		#endregion

		#region SubString

		/// <summary>
		/// A null or empty preString starts at index 0, and a null or empty postString runs to the
		/// end. postString is searched only after preString. Example: "a[bc]d" with "[" and "]"
		/// finds indexes 1 and 4 and returns "bc". If either marker is missing, the result is
		/// empty.
		/// </summary>
		public static string SubString (this string str, string preString, string postString)
		{
			if (preString == null) {
				preString = string.Empty;
			}
			if (postString == null) {
				postString = string.Empty;
			}

			int preStringIndex = preString == string.Empty ? 0 : str.IndexOf (preString);
			if (preStringIndex >= 0) {
				int postStringIndex = postString == string.Empty ? str.Length : str.IndexOf (postString, preStringIndex + preString.Length);
				if (postStringIndex >= 0) {
					return str.Substring (preStringIndex + preString.Length, postStringIndex - (preStringIndex + preString.Length));
				}
			}

			return string.Empty;
		}

		#endregion

		#region Compress

		public static string Compress (this string str)
		{
			byte[] originalAsByteArray = Encoding.UTF8.GetBytes (str);

			MemoryStream compressedMemoryStream = new MemoryStream ();

			// leaveOpen is true so the memory stream survives when the gzip stream is disposed.
			// The gzip stream must be disposed first so its final compressed block is written
			// before the bytes are read.
			using (GZipStream compressionStream = new GZipStream (compressedMemoryStream, CompressionMode.Compress, true)) {
				compressionStream.Write (originalAsByteArray, 0, originalAsByteArray.Length);
			}
			compressedMemoryStream.Position = 0;
			var compressedAsByteArray = new byte[compressedMemoryStream.Length];
			compressedMemoryStream.Read (compressedAsByteArray, 0, compressedAsByteArray.Length);

			//  Add in the 'Original' preamble to indicate the original string length
			var lengthPrefixedCompressed = new byte[compressedAsByteArray.Length + 4];
			Buffer.BlockCopy (compressedAsByteArray, 0, lengthPrefixedCompressed, 4, compressedAsByteArray.Length);
			// The length prefix uses BitConverter's platform byte order, and Decompress reads it
			// back the same way.
			Buffer.BlockCopy (BitConverter.GetBytes (originalAsByteArray.Length), 0, lengthPrefixedCompressed, 0, 4);

			return Convert.ToBase64String (lengthPrefixedCompressed);
		}

		#endregion

		#region Decompress

		public static string Decompress (this string str)
		{
			byte[] lengthPrefixedCompressed = Convert.FromBase64String (str);

			using (var compressedMemoryStream = new MemoryStream ()) {
				//  Get back the 'Original' preamble that indicates the original string length -- this is needed so we can pre-allocate our result byte[] (instead of using a loop or ByteArrayComparer)
				int decompressedLength = BitConverter.ToInt32 (lengthPrefixedCompressed, 0);

				compressedMemoryStream.Write (lengthPrefixedCompressed, 4, lengthPrefixedCompressed.Length - 4);

				var resultAsByteArray = new byte[decompressedLength];
				compressedMemoryStream.Position = 0;
				using (var decompressionStream = new GZipStream (compressedMemoryStream, CompressionMode.Decompress)) {
					// Fills a buffer sized from the prefix. With throwOnEndOfStream false, a
					// shorter stream leaves trailing zero bytes instead of throwing.
					decompressionStream.ReadAtLeast (resultAsByteArray, resultAsByteArray.Length, false);
				}

				return Encoding.UTF8.GetString (resultAsByteArray, 0, resultAsByteArray.Length);
			}
		}

		#endregion

		#region Rectangle

		public static Point Position (this Rect rect)
		{
			return new Point (rect.X, rect.Y);
		}

		public static Size Size (this Rect rect)
		{
			return new Size (rect.Width, rect.Height);
		}

		/// <summary>
		/// Grows the rect by value on every side: (10, 10, 20, 20) inflated by 2 becomes (8, 8, 24,
		/// 24). Deflate does the reverse.
		/// </summary>
		public static Rect Inflate (this Rect rect, double value)
		{
			return new Rect (rect.X - value, rect.Y - value, rect.Width + (value * 2), rect.Height + (value * 2));
		}

		public static Rect Deflate (this Rect rect, double value)
		{
			return new Rect (rect.X + value, rect.Y + value, rect.Width - (value * 2), rect.Height - (value * 2));
		}

		/// <summary>
		/// Floor, Ceiling and Round act on X, Y, width and height separately, not on the edges.
		/// </summary>
		public static Rect Floor (this Rect rect)
		{
			return new Rect (Math.Floor (rect.X), Math.Floor (rect.Y), Math.Floor (rect.Width), Math.Floor (rect.Height));
		}

		public static Rect Ceiling (this Rect rect)
		{
			return new Rect (Math.Ceiling (rect.X), Math.Ceiling (rect.Y), Math.Ceiling (rect.Width), Math.Ceiling (rect.Height));
		}

		public static Rect Round (this Rect rect)
		{
			return new Rect (Math.Round (rect.X), Math.Round (rect.Y), Math.Round (rect.Width), Math.Round (rect.Height));
		}

		#endregion
	}
}
