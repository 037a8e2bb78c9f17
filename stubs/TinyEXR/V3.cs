// Stand-in for the TinyEXR.NET library (TinyEXR / TinyEXR.V3 namespaces), which no registry serves for net48.
// Own code written from the callers in src/LibEXR and the public OpenEXR file layout: only the members they use.
// It reads and writes single-part scanline OpenEXR files (half, float and uint channels; no, RLE, ZIPS and ZIP
// compression on read, no compression on write). Tiled, deep, multi-part and sub-sampled files are refused.
using System;
using System.Collections.Generic;
using System.Linq;

namespace TinyEXR.V3
{
	/// <summary>The kind of a part; only scanline parts are read and written here.</summary>
	public enum PartType
	{
		ScanLine = 0,
	}

	/// <summary>An inclusive integer rectangle (the EXR box2i attribute).</summary>
	public struct Box2i
	{
		public int XMin, YMin, XMax, YMax;

		public Box2i(int xMin, int yMin, int xMax, int yMax)
		{
			XMin = xMin; YMin = yMin; XMax = xMax; YMax = yMax;
		}

		public int Width => XMax - XMin + 1;
		public int Height => YMax - YMin + 1;
	}

	/// <summary>A channel description of a header.</summary>
	public class Channel
	{
		public string Name { get; }
		public PixelType Type { get; }

		public Channel(string name, PixelType type)
		{
			Name = name ?? throw new ArgumentNullException(nameof(name));
			Type = type;
		}
	}

	/// <summary>The pixels of one channel: Width * Height values, row by row, little-endian.</summary>
	public class ChannelBuffer
	{
		public string Name { get; }
		public PixelType PixelType { get; }
		public byte[] Data { get; }

		public ChannelBuffer(string name, PixelType type, byte[] data)
		{
			Name = name ?? throw new ArgumentNullException(nameof(name));
			PixelType = type;
			Data = data ?? throw new ArgumentNullException(nameof(data));
		}
	}

	/// <summary>The header of a part: its type, data window and channels.</summary>
	public class Header
	{
		public PartType PartType { get; }
		public Box2i DataWindow { get; }
		public Box2i DisplayWindow { get; set; }
		public List<Channel> Channels { get; }
		public Compression Compression { get; set; }

		public Header(PartType type, Box2i dataWindow, List<Channel> channels)
		{
			PartType = type;
			DataWindow = dataWindow;
			DisplayWindow = dataWindow;
			Channels = channels ?? throw new ArgumentNullException(nameof(channels));
		}
	}

	/// <summary>One resolution level of a part.</summary>
	public abstract class PartLevel
	{
		public int LevelX { get; }
		public int LevelY { get; }
		public Box2i DataWindow { get; }
		public List<ChannelBuffer> Channels { get; }
		public int Width => DataWindow.Width;
		public int Height => DataWindow.Height;

		protected PartLevel(int levelX, int levelY, Box2i dataWindow, List<ChannelBuffer> channels)
		{
			LevelX = levelX;
			LevelY = levelY;
			DataWindow = dataWindow;
			Channels = channels ?? throw new ArgumentNullException(nameof(channels));
		}
	}

	/// <summary>A level whose channels are flat (one sample per pixel) buffers.</summary>
	public class FlatLevel : PartLevel
	{
		public FlatLevel(int levelX, int levelY, Box2i dataWindow, List<ChannelBuffer> channels)
			: base(levelX, levelY, dataWindow, channels)
		{
		}
	}

	/// <summary>A part: a header and its levels.</summary>
	public class Part
	{
		public Header Header { get; }
		public PartLevel[] Levels { get; }

		/// <param name="validate">When true, checks that every header channel has a buffer of the right type and size.</param>
		public Part(Header header, PartLevel[] levels, bool validate)
		{
			Header = header ?? throw new ArgumentNullException(nameof(header));
			Levels = levels ?? throw new ArgumentNullException(nameof(levels));
			if (!validate)
			{
				return;
			}
			foreach (PartLevel level in levels)
			{
				foreach (Channel channel in header.Channels)
				{
					ChannelBuffer buffer = level.Channels.FirstOrDefault(c => c.Name == channel.Name);
					if (buffer == null || buffer.PixelType != channel.Type)
					{
						throw new ArgumentException($"Channel '{channel.Name}' has no buffer of type {channel.Type}.");
					}
					if (buffer.Data.Length != (long)level.Width * level.Height * ExrFile.SizeOf(channel.Type))
					{
						throw new ArgumentException($"Channel '{channel.Name}' buffer has the wrong size.");
					}
				}
			}
		}

		public PartLevel GetLevel(int levelX, int levelY)
		{
			PartLevel level = Levels.FirstOrDefault(l => l.LevelX == levelX && l.LevelY == levelY);
			if (level == null)
			{
				throw new ArgumentOutOfRangeException(nameof(levelX), $"No level ({levelX}, {levelY}).");
			}
			return level;
		}
	}

	/// <summary>An EXR image: its parts.</summary>
	public class Image
	{
		public IReadOnlyList<Part> Parts { get; }

		public Image(Part[] parts)
		{
			Parts = parts ?? throw new ArgumentNullException(nameof(parts));
		}
	}

	/// <summary>The outcome of a save (and the base of a load's outcome).</summary>
	public class ExrResult
	{
		public ResultCode Status { get; }
		public Exception Error { get; }
		public bool IsSuccess => Status == ResultCode.Success;

		internal ExrResult(ResultCode status, Exception error)
		{
			Status = status;
			Error = error;
		}
	}

	/// <summary>The outcome of a load; Value holds the loaded image.</summary>
	public class ExrResult<T> : ExrResult
	{
		public T Value { get; }

		internal ExrResult(ResultCode status, T value, Exception error)
			: base(status, error)
		{
			Value = value;
		}
	}
}
