// Stand-in for the host program's splash-screen helper (Nova.Base.SplashToWPF), which can't be had.
namespace Nova.Base.SplashToWPF
{
    public static class Splasher
    {
        /// <summary>
        /// The host closes its splash screen here so that it does not hide a dialog. There is no
        /// splash screen outside the host, so there is nothing to close.
        /// </summary>
        public static void Close()
        {
        }
    }
}
