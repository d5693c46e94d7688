namespace DrariVio.Librarian
{
    internal partial class Module1
    {
        /// <summary>
        /// The overdrive's drive mode: the switch pair and trim word right after its drive word
        /// (11), as the other overdrive (drive 10, mode 11..13) places them.
        /// </summary>
        internal static unsafe int xgp_od_P_mode(EParamFuncMessage msg, UPFParam* pfp)
        {
            return OverdriveCommon_DriveMode(msg, pfp, 12, 13, 14);
        }
    }
}
