/* Stand-in for user32.dll's SetProcessDPIAware, which Mono on Linux lacks.
   Built into libuser32.so beside the exe by src/WindowsFormsAppConverter.csproj. */
int SetProcessDPIAware(void)
{
    return 1;
}
