/* Stand-in for the Windows library user32 (stubs/User32): only SystemParametersInfo, with the
 * parameters Program.cs declares, which Program.Main calls to read the keyboard cues
 * (underlined access keys) at start, turn them on, and put them back at exit. Built by the
 * program's project into libuser32.so beside RENRONEX-Detal.exe, where Mono finds it for
 * [DllImport("user32")]. It keeps the keyboard-cues flag that was set (Mono's Windows Forms does
 * not read it) and, like Windows, returns 0 for an action it does not carry out. */
#include <stdint.h>

#define SPI_GETKEYBOARDCUES 0x100A
#define SPI_SETKEYBOARDCUES 0x100B

static int keyboard_cues;

int SystemParametersInfo(int uAction, int uParam, void *pvParam, int fuWinIni)
{
    (void)uParam;
    (void)fuWinIni;
    if (uAction == SPI_GETKEYBOARDCUES) {
        *(int *)pvParam = keyboard_cues;
        return 1;
    }
    if (uAction != SPI_SETKEYBOARDCUES)
        return 0;
    /* The set passes the flag itself, as an int, where the pointer goes. */
    keyboard_cues = (int)(intptr_t)pvParam != 0;
    return 1;
}
