/* Stand-in for the Windows system library user32.dll, which Mono on Linux cannot load.
   Only GetSystemMetrics, the one function Preview calls (for SM_CYCAPTION).
   The build compiles it to libuser32.so beside MimeTor.exe, where Mono looks for "user32.dll". */
#define SM_CYCAPTION 4

int GetSystemMetrics(int nIndex)
{
    /* 19: the caption height of Mono's Windows Forms under X11 (SystemInformation.CaptionHeight) */
    return nIndex == SM_CYCAPTION ? 19 : 0;
}
