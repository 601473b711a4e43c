/* Stand-in for the Windows library user32 (stubs/User32): only SystemParametersInfo, with the
 * int parameters Program.cs declares, which Program.Main calls to turn the keyboard cues
 * (underlined access keys) on at start and off at exit. Built by the program's project into
 * libuser32.so beside RENRONEX-Detal.exe, where Mono finds it for [DllImport("user32")].
 * It keeps the keyboard-cues flag that was set (Mono's Windows Forms does not read it) and,
 * like Windows, returns 0 for an action it does not carry out. */
#define SPI_SETKEYBOARDCUES 0x100B

static int keyboard_cues;

int SystemParametersInfo(int uAction, int uParam, int lpvParam, int fuWinIni)
{
    (void)uParam;
    (void)fuWinIni;
    if (uAction != SPI_SETKEYBOARDCUES)
        return 0;
    keyboard_cues = lpvParam != 0;
    return 1;
}
