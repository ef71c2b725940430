/* Stand-in for Shell32.dll's SHFormatDrive. The Windows shell's format dialog does not exist here, so no
   drive is formatted: the call answers SHFMT_ERROR (0xFFFFFFFF), as the shell does when the format fails. */

unsigned int SHFormatDrive(void *hwnd, unsigned int drive, unsigned int fmtID, unsigned int options)
{
	(void)hwnd; (void)drive; (void)fmtID; (void)options;
	return 0xFFFFFFFFu;
}
