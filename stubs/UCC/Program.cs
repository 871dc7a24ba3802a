// A plain stand-in for the game's System\UCC.exe, which cannot be had here. It does only the two
// commands medUCC runs: "compress F" writes F.uz, the gzip of F, and "decompress F" writes F less
// its last extension, un-gzipped; both beside F.
using System.IO;
using System.IO.Compression;

namespace UCC
{
	static class Program
	{
		static int Main(string[] args)
		{
			if (args.Length != 2)
				return 1;
			string f = args[1];
			if (args[0] == "compress")
			{
				using (Stream input = File.OpenRead(f))
				using (Stream output = new GZipStream(File.Create(f + ".uz"), CompressionMode.Compress))
					input.CopyTo(output);
			}
			else if (args[0] == "decompress")
			{
				using (Stream input = new GZipStream(File.OpenRead(f), CompressionMode.Decompress))
				using (Stream output = File.Create(Path.ChangeExtension(f, null)))
					input.CopyTo(output);
			}
			else
				return 1;
			return 0;
		}
	}
}
