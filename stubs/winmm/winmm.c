/* Stand-in for Windows' winmm.dll in SyraLin's build under Mono (SyraLin.exe.config maps winmm.dll to
   libwinmm.so). SyraLin calls only PlaySound. There is no sound device to drive here, so it plays
   nothing and answers as a played (or stopped) sound would. */
int PlaySound(const void *sound, int module, int flags)
{
    return 1;
}
