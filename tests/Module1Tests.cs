/*
 * Tests Module1's record reading and writing through memory streams, and its message lookup from
 * language data in an existing folder and a missing one.
 */
using System.IO;
using Xunit;

public class Module1Tests
{
	[Fact]
	public unsafe void DataRecordReadsBackWhatWasWrittenAndRefusesAChangedByte()
	{
		byte[] arubRecord = { 1, 2, 3, 250, 0, 77 };
		MemoryStream clsFile = new MemoryStream();
		fixed (byte* pubRecord = arubRecord)
			Assert.True(Module1.bWriteDataRecord(pubRecord, (ushort)arubRecord.Length, new BinaryWriter(clsFile), true));
		// A written record is two bytes longer than its data: 6 bytes are written as 8.
		Assert.Equal(arubRecord.Length + 2, clsFile.Length);

		byte[] arubRead = new byte[arubRecord.Length];
		fixed (byte* pubRead = arubRead)
			Assert.True(Module1.bReadDataRecord(pubRead, (ushort)arubRead.Length, new BinaryReader(new MemoryStream(clsFile.ToArray())), true));
		Assert.Equal(arubRecord, arubRead);

		byte[] arubChanged = clsFile.ToArray();
		// Flipping one bit of the stored data makes the read report failure.
		arubChanged[2] ^= 0x10;
		fixed (byte* pubRead = arubRead)
			Assert.False(Module1.bReadDataRecord(pubRead, (ushort)arubRead.Length, new BinaryReader(new MemoryStream(arubChanged)), true));
	}

	[Fact]
	public void MessageTextsComeFromTheLanguageDatabases()
	{
		Assert.Equal("Category is full", Module1.szGetMessageText("MSG_CAT_FULL", "English", ""));
		// A folder that does not exist yields null rather than throwing.
		Assert.Null(Module1.szGetMessageText("MSG_CAT_FULL", "English", "no such folder/"));
	}
}
