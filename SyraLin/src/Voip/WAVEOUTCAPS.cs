namespace SyraLin.Api
{
    /// <summary>
    /// The capabilities of one wave output device, as winmm's waveOutGetDevCaps reports them.
    /// </summary>
    public struct WAVEOUTCAPS
    {
        public string szPname;
    }
}
