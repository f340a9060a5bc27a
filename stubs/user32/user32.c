/*
 * Stand-in for user32.dll's keybd_event, which Mono on Linux has not got: a native library that Mono
 * loads for DllImport("user32.dll") as libuser32.dll.so beside the assembly. It types nothing; it
 * writes the virtual-key code, scan code and flags it was given to standard error.
 */
#include <stdio.h>

void keybd_event(unsigned char bVk, unsigned char bScan, unsigned int dwFlags, void *dwExtraInfo)
{
    (void)dwExtraInfo;
    fprintf(stderr, "keybd_event vk=0x%02X scan=0x%02X flags=%u\n", bVk, bScan, dwFlags);
    fflush(stderr);
}
