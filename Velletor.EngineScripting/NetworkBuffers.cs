using System;
using System.IO;

namespace Velletor.EngineScripting
{
	/// <summary>Builds a network message payload; text is written length-prefixed in UTF-8.</summary>
	public sealed class NetworkWriter
	{
		private readonly MemoryStream stream = new();
		private readonly BinaryWriter writer;

		public NetworkWriter()
		{
			writer = new BinaryWriter(stream, System.Text.Encoding.UTF8, true);
		}

		/// <summary>
		/// A null value is written as an empty string, so the reader gets "" back and never null.
		/// </summary>
		public void WriteString(string value) => writer.Write(value ?? string.Empty);

		public byte[] ToArray()
		{
			// Flush first so bytes still buffered in the writer reach the stream before it is
			// copied.
			writer.Flush();
			return stream.ToArray();
		}
	}

	/// <summary>Reads a network message payload written by <see cref="NetworkWriter"/>.</summary>
	public sealed class NetworkReader
	{
		private readonly BinaryReader reader;

		public NetworkReader(byte[] payload)
		{
			reader = new BinaryReader(new MemoryStream(payload ?? Array.Empty<byte>(), false), System.Text.Encoding.UTF8);
		}

		public string ReadString() => reader.ReadString();
	}
}
