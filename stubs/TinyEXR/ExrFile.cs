// Stand-in for the TinyEXR.NET library: reading and writing of single-part scanline OpenEXR files,
// written from the public OpenEXR file layout (see V3.cs).
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;

namespace TinyEXR
{
	/// <summary>The sample type of a channel, with its code in the file.</summary>
	public enum PixelType
	{
		Uint = 0,
		Half = 1,
		Float = 2,
	}

	/// <summary>The compression of a file, with its code in the file.</summary>
	public enum Compression
	{
		None = 0, RLE = 1, ZIPS = 2, ZIP = 3, PIZ = 4, PXR24 = 5, B44 = 6, B44A = 7, DWAA = 8, DWAB = 9,
	}

	/// <summary>The status of a load or save.</summary>
	public enum ResultCode
	{
		Success = 0,
		InvalidArgument = -1,
		InvalidFile = -2,
		Unsupported = -3,
		CannotOpenFile = -4,
		CannotWriteFile = -5,
	}

	/// <summary>Half-float conversion (IEEE 754 binary16), done by hand because net48 has no System.Half.</summary>
	internal static class HalfConverter
	{
		public static float ToSingle(ushort h)
		{
			int sign = (h >> 15) & 1, exp = (h >> 10) & 0x1f, mant = h & 0x3ff;
			float value;
			if (exp == 0)
			{
				value = mant * (1f / 16777216f); // subnormal: mant * 2^-24
			}
			else if (exp == 31)
			{
				value = mant == 0 ? float.PositiveInfinity : float.NaN;
			}
			else
			{
				value = (float)((1024 + mant) * Math.Pow(2, exp - 25));
			}
			return sign == 1 ? -value : value;
		}

		public static unsafe ushort FromSingle(float f)
		{
			uint bits = *(uint*)&f;
			uint sign = (bits >> 16) & 0x8000;
			int fexp = (int)((bits >> 23) & 0xff);
			uint mant = bits & 0x7fffff;
			if (fexp == 0xff)
			{
				return (ushort)(sign | 0x7c00 | (mant != 0 ? 0x200u : 0u));
			}
			int exp = fexp - 127 + 15;
			if (exp >= 31)
			{
				return (ushort)(sign | 0x7c00);
			}
			if (exp <= 0)
			{
				if (exp < -10)
				{
					return (ushort)sign;
				}
				uint full = mant | 0x800000;
				int shift = 14 - exp;
				uint hm = full >> shift, rem = full & ((1u << shift) - 1), halfway = 1u << (shift - 1);
				if (rem > halfway || (rem == halfway && (hm & 1) != 0))
				{
					hm++;
				}
				return (ushort)(sign | hm);
			}
			uint h = sign | ((uint)exp << 10) | (mant >> 13);
			uint r = mant & 0x1fff;
			if (r > 0x1000 || (r == 0x1000 && (h & 1) != 0))
			{
				h++; // may carry into the exponent, up to infinity
			}
			return (ushort)h;
		}
	}

	/// <summary>The one-call loader: all pixels as RGBA floats.</summary>
	public static class Exr
	{
		/// <summary>
		/// Loads the first part of an EXR file as width * height * 4 floats (R, G, B, A per pixel, rows top down).
		/// A file with only a Y channel fills R, G and B from it; a missing A is 1.
		/// </summary>
		public static ResultCode LoadEXR(string path, out float[] rgba, out int width, out int height)
		{
			rgba = null;
			width = height = 0;
			var result = V3.ExrFile.LoadFromFile(path);
			if (!result.IsSuccess)
			{
				return result.Status;
			}
			V3.PartLevel level = result.Value.Parts[0].GetLevel(0, 0);
			width = level.Width;
			height = level.Height;
			int count = width * height;
			rgba = new float[count * 4];
			string[] names = { "R", "G", "B", "A" };
			for (int c = 0; c < 4; c++)
			{
				V3.ChannelBuffer buffer = level.Channels.FirstOrDefault(b => b.Name == names[c]);
				if (buffer == null && c < 3)
				{
					buffer = level.Channels.FirstOrDefault(b => b.Name == "Y");
				}
				for (int i = 0; i < count; i++)
				{
					rgba[i * 4 + c] = buffer == null ? (c == 3 ? 1f : 0f) : ReadSample(buffer, i);
				}
			}
			return ResultCode.Success;
		}

		private static float ReadSample(V3.ChannelBuffer buffer, int index)
		{
			switch (buffer.PixelType)
			{
				case PixelType.Uint: return BitConverter.ToUInt32(buffer.Data, index * 4);
				case PixelType.Half: return HalfConverter.ToSingle(BitConverter.ToUInt16(buffer.Data, index * 2));
				default: return BitConverter.ToSingle(buffer.Data, index * 4);
			}
		}
	}
}

namespace TinyEXR.V3
{
	/// <summary>Loads and saves EXR images.</summary>
	public static class ExrFile
	{
		private const int Magic = 20000630;
		private const int TiledFlag = 0x200, DeepFlag = 0x800, MultiPartFlag = 0x1000;

		internal static int SizeOf(PixelType type) => type == PixelType.Half ? 2 : 4;

		private static int LinesPerBlock(Compression compression)
		{
			switch (compression)
			{
				case Compression.None: case Compression.RLE: case Compression.ZIPS: return 1;
				case Compression.ZIP: case Compression.PXR24: return 16;
				case Compression.DWAB: return 256;
				default: return 32;
			}
		}

		public static ExrResult<Image> LoadFromFile(string path)
		{
			if (string.IsNullOrEmpty(path))
			{
				return new ExrResult<Image>(ResultCode.InvalidArgument, null, new ArgumentNullException(nameof(path)));
			}
			byte[] file;
			try
			{
				file = File.ReadAllBytes(path);
			}
			catch (Exception e)
			{
				return new ExrResult<Image>(ResultCode.CannotOpenFile, null, e);
			}
			try
			{
				return Load(new BinaryReader(new MemoryStream(file), Encoding.UTF8));
			}
			catch (Exception e)
			{
				// A truncated or malformed file: short reads, bad offsets or sizes.
				return new ExrResult<Image>(ResultCode.InvalidFile, null, e);
			}
		}

		private static ExrResult<Image> Fail(ResultCode code, string message)
		{
			return new ExrResult<Image>(code, null, new InvalidDataException(message));
		}

		private static ExrResult<Image> Load(BinaryReader reader)
		{
			if (reader.ReadInt32() != Magic)
			{
				return Fail(ResultCode.InvalidFile, "Not an OpenEXR file.");
			}
			int version = reader.ReadInt32();
			// Tiled, deep and multi-part files are refused here with Unsupported, whereas the
			// native TinyEXR library that this stub imitates loads tiled and multi-part files.
			if ((version & 0xff) != 2 || (version & (TiledFlag | DeepFlag | MultiPartFlag)) != 0)
			{
				return Fail(ResultCode.Unsupported, "Only single-part scanline OpenEXR 2 files are supported.");
			}

			List<Channel> channels = null;
			Box2i? dataWindow = null, displayWindow = null;
			Compression compression = Compression.None;
			for (string name = ReadString(reader); name.Length > 0; name = ReadString(reader))
			{
				ReadString(reader); // attribute type
				int size = reader.ReadInt32();
				byte[] value = reader.ReadBytes(size);
				if (value.Length != size)
				{
					throw new EndOfStreamException();
				}
				var attribute = new BinaryReader(new MemoryStream(value), Encoding.UTF8);
				switch (name)
				{
					case "channels":
						channels = new List<Channel>();
						for (string channelName = ReadString(attribute); channelName.Length > 0; channelName = ReadString(attribute))
						{
							var type = (PixelType)attribute.ReadInt32();
							attribute.ReadBytes(4); // pLinear and reserved
							int xSampling = attribute.ReadInt32(), ySampling = attribute.ReadInt32();
							if (xSampling != 1 || ySampling != 1)
							{
								return Fail(ResultCode.Unsupported, "Sub-sampled channels are not supported.");
							}
							if (!Enum.IsDefined(typeof(PixelType), type))
							{
								return Fail(ResultCode.InvalidFile, $"Channel '{channelName}' has an unknown pixel type.");
							}
							channels.Add(new Channel(channelName, type));
						}
						break;
					case "compression": compression = (Compression)value[0]; break;
					case "dataWindow": dataWindow = ReadBox(attribute); break;
					case "displayWindow": displayWindow = ReadBox(attribute); break;
				}
			}
			if (channels == null || dataWindow == null)
			{
				return Fail(ResultCode.InvalidFile, "The header has no channels or data window.");
			}
			// This stub decodes only uncompressed, RLE, ZIPS and ZIP blocks. A PIZ file, which
			// TinyEXR decodes, gives Unsupported here, and so does any other compression.
			if (compression != Compression.None && compression != Compression.RLE && compression != Compression.ZIPS && compression != Compression.ZIP)
			{
				return Fail(ResultCode.Unsupported, $"Compression {compression} is not supported.");
			}

			Box2i window = dataWindow.Value;
			int width = window.Width, height = window.Height;
			if (width <= 0 || height <= 0)
			{
				return Fail(ResultCode.InvalidFile, "The data window is empty.");
			}
			int[] rowBytes = channels.Select(c => width * SizeOf(c.Type)).ToArray();
			int lineBytes = rowBytes.Sum();
			var data = channels.Select((c, i) => new byte[(long)rowBytes[i] * height]).ToArray();

			int linesPerBlock = LinesPerBlock(compression);
			int blocks = (height + linesPerBlock - 1) / linesPerBlock;
			var offsets = new long[blocks];
			for (int i = 0; i < blocks; i++)
			{
				offsets[i] = reader.ReadInt64();
			}
			foreach (long offset in offsets)
			{
				reader.BaseStream.Position = offset;
				int y = reader.ReadInt32();
				int size = reader.ReadInt32();
				int lines = Math.Min(linesPerBlock, window.YMax - y + 1);
				if (y < window.YMin || lines <= 0 || size < 0)
				{
					return Fail(ResultCode.InvalidFile, $"Bad scanline block at offset {offset}.");
				}
				byte[] block = reader.ReadBytes(size);
				int expected = lines * lineBytes;
				if (block.Length != size)
				{
					throw new EndOfStreamException();
				}
				if (size != expected)
				{
					block = Decompress(compression, block, expected);
				}
				int position = 0;
				for (int line = 0; line < lines; line++)
				{
					int row = y - window.YMin + line;
					for (int c = 0; c < channels.Count; c++)
					{
						Buffer.BlockCopy(block, position, data[c], row * rowBytes[c], rowBytes[c]);
						position += rowBytes[c];
					}
				}
			}

			var header = new Header(PartType.ScanLine, window, channels)
			{
				DisplayWindow = displayWindow ?? window,
				Compression = compression,
			};
			var buffers = channels.Select((c, i) => new ChannelBuffer(c.Name, c.Type, data[i])).ToList();
			var part = new Part(header, new PartLevel[] { new FlatLevel(0, 0, window, buffers) }, false);
			return new ExrResult<Image>(ResultCode.Success, new Image(new[] { part }), null);
		}

		/// <summary>Undoes RLE or zlib compression, then the byte predictor and the two-half interleave.</summary>
		private static byte[] Decompress(Compression compression, byte[] block, int expected)
		{
			var packed = new byte[expected];
			int length = 0;
			if (compression == Compression.RLE)
			{
				for (int i = 0; i < block.Length;)
				{
					int count = (sbyte)block[i++];
					if (count < 0)
					{
						Buffer.BlockCopy(block, i, packed, length, -count);
						i -= count;
						length -= count;
					}
					else
					{
						for (int n = 0; n <= count; n++)
						{
							packed[length++] = block[i];
						}
						i++;
					}
				}
			}
			else if (compression == Compression.ZIP || compression == Compression.ZIPS)
			{
				// A zlib stream: a 2-byte header, then raw deflate.
				using (var inflater = new DeflateStream(new MemoryStream(block, 2, block.Length - 2), CompressionMode.Decompress))
				{
					for (int n; length < expected && (n = inflater.Read(packed, length, expected - length)) > 0;)
					{
						length += n;
					}
				}
			}
			if (length != expected)
			{
				throw new InvalidDataException("A scanline block does not unpack to its size.");
			}
			for (int i = 1; i < expected; i++)
			{
				packed[i] = (byte)(packed[i - 1] + packed[i] - 128);
			}
			var result = new byte[expected];
			int half = (expected + 1) / 2;
			for (int i = 0; i < expected; i++)
			{
				result[i] = packed[(i & 1) == 0 ? i / 2 : half + i / 2];
			}
			return result;
		}

		/// <summary>Saves the image as an uncompressed single-part scanline file; channels are stored sorted by name.</summary>
		public static ExrResult SaveToFile(Image image, string path)
		{
			if (image == null || string.IsNullOrEmpty(path) || image.Parts.Count == 0)
			{
				return new ExrResult(ResultCode.InvalidArgument, new ArgumentException("No image or path."));
			}
			if (image.Parts.Count > 1 || image.Parts[0].Header.PartType != PartType.ScanLine)
			{
				return new ExrResult(ResultCode.Unsupported, new NotSupportedException("Only one scanline part can be saved."));
			}
			Part part = image.Parts[0];
			PartLevel level = part.GetLevel(0, 0);
			Box2i window = part.Header.DataWindow;
			int width = window.Width, height = window.Height;
			List<Channel> channels = part.Header.Channels.OrderBy(c => c.Name, StringComparer.Ordinal).ToList();
			var buffers = new List<byte[]>();
			foreach (Channel channel in channels)
			{
				ChannelBuffer buffer = level.Channels.FirstOrDefault(b => b.Name == channel.Name);
				if (buffer == null || buffer.PixelType != channel.Type || width <= 0 || height <= 0
					|| buffer.Data.Length != (long)width * height * SizeOf(channel.Type))
				{
					return new ExrResult(ResultCode.InvalidArgument, new ArgumentException($"Channel '{channel.Name}' has no matching buffer."));
				}
				buffers.Add(buffer.Data);
			}

			var header = new MemoryStream();
			var writer = new BinaryWriter(header, Encoding.UTF8);
			writer.Write(Magic);
			writer.Write(2);
			WriteAttribute(writer, "channels", "chlist", w =>
			{
				foreach (Channel channel in channels)
				{
					WriteString(w, channel.Name);
					w.Write((int)channel.Type);
					w.Write(0); // pLinear and reserved
					w.Write(1); // x sampling
					w.Write(1); // y sampling
				}
				w.Write((byte)0);
			});
			// The header's Compression is ignored in this stub, so every file is written
			// uncompressed. TinyEXR writes with the compression that the header names.
			WriteAttribute(writer, "compression", "compression", w => w.Write((byte)Compression.None));
			WriteAttribute(writer, "dataWindow", "box2i", w => WriteBox(w, window));
			WriteAttribute(writer, "displayWindow", "box2i", w => WriteBox(w, part.Header.DisplayWindow));
			WriteAttribute(writer, "lineOrder", "lineOrder", w => w.Write((byte)0)); // increasing y
			WriteAttribute(writer, "pixelAspectRatio", "float", w => w.Write(1f));
			WriteAttribute(writer, "screenWindowCenter", "v2f", w => { w.Write(0f); w.Write(0f); });
			WriteAttribute(writer, "screenWindowWidth", "float", w => w.Write(1f));
			writer.Write((byte)0);
			writer.Flush();

			int[] rowBytes = channels.Select(c => width * SizeOf(c.Type)).ToArray();
			long lineBytes = rowBytes.Sum();
			long first = header.Length + 8L * height;
			try
			{
				using (var output = new BinaryWriter(File.Create(path)))
				{
					header.WriteTo(output.BaseStream);
					for (int row = 0; row < height; row++)
					{
						output.Write(first + row * (8 + lineBytes));
					}
					for (int row = 0; row < height; row++)
					{
						output.Write(window.YMin + row);
						output.Write((int)lineBytes);
						for (int c = 0; c < channels.Count; c++)
						{
							output.Write(buffers[c], row * rowBytes[c], rowBytes[c]);
						}
					}
				}
			}
			catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is NotSupportedException)
			{
				return new ExrResult(ResultCode.CannotWriteFile, e);
			}
			return new ExrResult(ResultCode.Success, null);
		}

		private static string ReadString(BinaryReader reader)
		{
			var bytes = new List<byte>();
			for (byte b = reader.ReadByte(); b != 0; b = reader.ReadByte())
			{
				bytes.Add(b);
			}
			return Encoding.UTF8.GetString(bytes.ToArray());
		}

		private static void WriteString(BinaryWriter writer, string text)
		{
			writer.Write(Encoding.UTF8.GetBytes(text));
			writer.Write((byte)0);
		}

		private static Box2i ReadBox(BinaryReader reader)
		{
			return new Box2i(reader.ReadInt32(), reader.ReadInt32(), reader.ReadInt32(), reader.ReadInt32());
		}

		private static void WriteBox(BinaryWriter writer, Box2i box)
		{
			writer.Write(box.XMin);
			writer.Write(box.YMin);
			writer.Write(box.XMax);
			writer.Write(box.YMax);
		}

		private static void WriteAttribute(BinaryWriter writer, string name, string type, Action<BinaryWriter> value)
		{
			var stream = new MemoryStream();
			value(new BinaryWriter(stream, Encoding.UTF8));
			WriteString(writer, name);
			WriteString(writer, type);
			writer.Write((int)stream.Length);
			stream.WriteTo(writer.BaseStream);
		}
	}
}
