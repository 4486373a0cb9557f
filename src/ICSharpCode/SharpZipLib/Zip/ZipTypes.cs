/*
 * Shared contracts for zip archives: compression method codes, whether updates go through a
 * temporary copy or straight to the stream, storage that supplies temporary, final and copied
 * streams, data sources per entry or for a whole source, a factory for tagged extra data, and the
 * stages and strategy of archive testing with a status callback.
 */
using System.IO;

namespace ICSharpCode.SharpZipLib.Zip
{
	public enum CompressionMethod
	{
		Stored = 0,
		Deflated = 8,
		Deflate64 = 9,
		BZip2 = 11,
		WinZipAES = 99,
	}

	public enum FileUpdateMode
	{
		Safe = 0,
		Direct = 1,
	}

	public interface IArchiveStorage
	{
		FileUpdateMode UpdateMode { get; }
		Stream GetTemporaryOutput();
		Stream ConvertTemporaryToFinal();
		Stream MakeTemporaryCopy(Stream stream);
		Stream OpenForDirectUpdate(Stream stream);
		void Dispose();
	}

	public interface IDynamicDataSource
	{
		Stream GetSource(ZipEntry entry, string name);
	}

	public interface IStaticDataSource
	{
		Stream GetSource();
	}

	internal interface ITaggedDataFactory
	{
		ITaggedData Create(short tag, byte[] data, int offset, int count);
	}

	public enum TestOperation
	{
		Initialising = 0,
		EntryHeader = 1,
		EntryData = 2,
		EntryComplete = 3,
		MiscellaneousTests = 4,
		Complete = 5,
	}

	public enum TestStrategy
	{
		FindFirstError = 0,
		FindAllErrors = 1,
	}

	public enum UseZip64
	{
		Off = 0,
		On = 1,
		Dynamic = 2,
	}

	public delegate void ZipTestResultHandler(TestStatus status, string message);
}
