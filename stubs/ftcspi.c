/*
 * Stand-in for FTDI's FTCSPI.dll: the SPI interface library of an FT2232 USB adapter, here with one
 * menu key attached (MenuConnect's legacy ovens read and write menu keys and firmware through it).
 * Mapped by the dllmap in MenuConnect.exe.config; below are the entry points the program calls.
 * Calling convention and parameter blocks as in FTCSPI.h (BOOL and DWORD 4 bytes).
 *
 * The key is a serial EEPROM of 32 KiB with 16-bit addresses and 64-byte pages, kept in a file
 * (32768 bytes; a missing file is a blank key, all 0xFF). It understands the commands the program
 * sends, the first control byte of SPI_Write / SPI_Read:
 *   0x06 WREN                          (SPI_Write) set the write enable latch
 *   0x02 WRITE addr-hi addr-lo + data  (SPI_Write) needs the latch, writes within one 64-byte page
 *                                      and clears the latch
 *   0x03 READ  addr-hi addr-lo         (SPI_Read)  reads on from the address, wrapping at 32 KiB
 * Anything else fails with FTC_FAILED_TO_COMPLETE_COMMAND.
 *
 * Settings (read at each call):
 *   FTCSPI_KEY_FILE   the key's file; default $XDG_DATA_HOME/FTCSPI/menukey.bin, else
 *                     $HOME/.local/share/FTCSPI/menukey.bin (Mono's LocalApplicationData)
 *   FTCSPI_NO_DEVICE  set and not "0": no adapter is plugged in (no devices, DEVICE_NOT_FOUND)
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>

typedef unsigned int DWORD;
typedef int BOOL;
typedef DWORD FTC_STATUS;
typedef DWORD FTC_HANDLE;

#define FTC_SUCCESS                    0
#define FTC_INVALID_HANDLE             1
#define FTC_DEVICE_NOT_FOUND           2
#define FTC_IO_ERROR                   4
#define FTC_FAILED_TO_COMPLETE_COMMAND 20
#define FTC_INVALID_DEVICE_NAME_INDEX  22
#define FTC_INVALID_DEVICE_NAME        25

#define KEY_SIZE   32768
#define PAGE_SIZE  64
#define HANDLE     0x5350
#define DEV_NAME   "Dual RS232 A"
#define DEV_LOCID  0x0121

static int bWriteEnabled;

static int bNoDevice(void)
{
	const char *sz = getenv("FTCSPI_NO_DEVICE");
	return sz && *sz && strcmp(sz, "0");
}

static const char *szKeyFile(void)
{
	static char szPath[4096];
	char *pc;
	const char *sz = getenv("FTCSPI_KEY_FILE");
	if (sz && *sz)
		return sz;
	if ((sz = getenv("XDG_DATA_HOME")) && *sz)
		snprintf(szPath, sizeof szPath, "%s/FTCSPI/menukey.bin", sz);
	else
		snprintf(szPath, sizeof szPath, "%s/.local/share/FTCSPI/menukey.bin", getenv("HOME") ? getenv("HOME") : ".");
	for (pc = strchr(szPath + 1, '/'); pc; pc = strchr(pc + 1, '/')) {
		*pc = 0;
		mkdir(szPath, 0755);
		*pc = '/';
	}
	return szPath;
}

/* The key's whole content; 0 when the file can't be read or written. */
static int bKeyIo(unsigned char *pucKey, int bStore)
{
	FILE *f;
	size_t n;
	if (bStore) {
		if (!(f = fopen(szKeyFile(), "wb")))
			return 0;
		n = fwrite(pucKey, 1, KEY_SIZE, f);
		return (0 == fclose(f)) && (KEY_SIZE == n);
	}
	memset(pucKey, 0xFF, KEY_SIZE);
	if ((f = fopen(szKeyFile(), "rb"))) {
		fread(pucKey, 1, KEY_SIZE, f);
		fclose(f);
	}
	return 1;
}

FTC_STATUS SPI_GetNumDevices(DWORD *lpdwNumDevices)
{
	*lpdwNumDevices = bNoDevice() ? 0 : 1;
	return FTC_SUCCESS;
}

FTC_STATUS SPI_GetDeviceNameLocID(DWORD dwIndex, char *lpDeviceName, DWORD dwBufferSize, DWORD *lpdwLocationID)
{
	if (bNoDevice())
		return FTC_DEVICE_NOT_FOUND;
	if (0 != dwIndex)
		return FTC_INVALID_DEVICE_NAME_INDEX;
	snprintf(lpDeviceName, dwBufferSize, "%s", DEV_NAME);
	*lpdwLocationID = DEV_LOCID;
	return FTC_SUCCESS;
}

FTC_STATUS SPI_OpenEx(char *lpDeviceName, DWORD dwLocationID, FTC_HANDLE *pftHandle)
{
	if (bNoDevice())
		return FTC_DEVICE_NOT_FOUND;
	if (strcmp(lpDeviceName, DEV_NAME) || (DEV_LOCID != dwLocationID))
		return FTC_INVALID_DEVICE_NAME;
	*pftHandle = HANDLE;
	bWriteEnabled = 0;
	return FTC_SUCCESS;
}

FTC_STATUS SPI_Close(FTC_HANDLE ftHandle)
{
	return (HANDLE == ftHandle) ? FTC_SUCCESS : FTC_INVALID_HANDLE;
}

FTC_STATUS SPI_InitDevice(FTC_HANDLE ftHandle, DWORD dwClockDivisor)
{
	return (HANDLE == ftHandle) ? FTC_SUCCESS : FTC_INVALID_HANDLE;
}

FTC_STATUS SPI_SetGPIOs(FTC_HANDLE ftHandle, void *pChipSelectsDisableStates, void *pHighInputOutputPins)
{
	return (HANDLE == ftHandle) ? FTC_SUCCESS : FTC_INVALID_HANDLE;
}

FTC_STATUS SPI_Write(FTC_HANDLE ftHandle, void *pWriteStartCondition, BOOL bClockOutDataBitsMSBFirst,
	BOOL bClockOutDataBitsPosEdge, DWORD dwNumControlBitsToWrite, unsigned char *pWriteControlBuffer,
	DWORD dwNumControlBytesToWrite, BOOL bWriteDataBits, DWORD dwNumDataBitsToWrite,
	unsigned char *pWriteDataBuffer, DWORD dwNumDataBytesToWrite, void *pWaitDataWriteComplete,
	void *pHighPinsWriteActiveStates)
{
	static unsigned char arucKey[KEY_SIZE];
	DWORD i, dwAddress;

	if (HANDLE != ftHandle)
		return FTC_INVALID_HANDLE;
	if ((8 == dwNumControlBitsToWrite) && (0x06 == pWriteControlBuffer[0])) {
		bWriteEnabled = 1;
		return FTC_SUCCESS;
	}
	if ((24 != dwNumControlBitsToWrite) || (0x02 != pWriteControlBuffer[0]) || !bWriteEnabled ||
		!bWriteDataBits || (dwNumDataBitsToWrite != dwNumDataBytesToWrite * 8) || (dwNumDataBytesToWrite > PAGE_SIZE))
		return FTC_FAILED_TO_COMPLETE_COMMAND;
	bWriteEnabled = 0;
	dwAddress = ((pWriteControlBuffer[1] << 8) | pWriteControlBuffer[2]) % KEY_SIZE;
	bKeyIo(arucKey, 0);
	for (i = 0; i < dwNumDataBytesToWrite; i++)
		arucKey[(dwAddress & ~(PAGE_SIZE - 1)) | ((dwAddress + i) & (PAGE_SIZE - 1))] = pWriteDataBuffer[i];
	return bKeyIo(arucKey, 1) ? FTC_SUCCESS : FTC_IO_ERROR;
}

FTC_STATUS SPI_Read(FTC_HANDLE ftHandle, void *pReadStartCondition, BOOL bClockOutControlBitsMSBFirst,
	BOOL bClockOutControlBitsPosEdge, DWORD dwNumControlBitsToWrite, unsigned char *pWriteControlBuffer,
	DWORD dwNumControlBytesToWrite, BOOL bClockInDataBitsMSBFirst, BOOL bClockInDataBitsPosEdge,
	DWORD dwNumDataBitsToRead, unsigned char *pReadDataBuffer, DWORD *lpdwNumDataBytesReturned,
	void *pHighPinsReadActiveStates)
{
	static unsigned char arucKey[KEY_SIZE];
	DWORD i, dwAddress;

	if (HANDLE != ftHandle)
		return FTC_INVALID_HANDLE;
	if ((24 != dwNumControlBitsToWrite) || (0x03 != pWriteControlBuffer[0]) || (dwNumDataBitsToRead > 65536 * 8))
		return FTC_FAILED_TO_COMPLETE_COMMAND;
	dwAddress = (pWriteControlBuffer[1] << 8) | pWriteControlBuffer[2];
	bKeyIo(arucKey, 0);
	for (i = 0; i < dwNumDataBitsToRead / 8; i++)
		pReadDataBuffer[i] = arucKey[(dwAddress + i) % KEY_SIZE];
	*lpdwNumDataBytesReturned = dwNumDataBitsToRead / 8;
	return FTC_SUCCESS;
}

FTC_STATUS SPI_GetErrorCodeString(char *lpLanguage, FTC_STATUS StatusCode, char *lpErrorMessageBuffer, DWORD dwBufferSize)
{
	const char *sz;
	switch (StatusCode) {
	case FTC_SUCCESS:                    sz = "Success"; break;
	case FTC_INVALID_HANDLE:             sz = "Invalid device handle"; break;
	case FTC_DEVICE_NOT_FOUND:           sz = "Device not found"; break;
	case FTC_IO_ERROR:                   sz = "Input/output error"; break;
	case FTC_FAILED_TO_COMPLETE_COMMAND: sz = "Failed to complete command"; break;
	case FTC_INVALID_DEVICE_NAME_INDEX:  sz = "Invalid device name index"; break;
	case FTC_INVALID_DEVICE_NAME:        sz = "Invalid device name"; break;
	default:                             sz = "Unknown error"; break;
	}
	snprintf(lpErrorMessageBuffer, dwBufferSize, "%s", sz);
	return FTC_SUCCESS;
}
