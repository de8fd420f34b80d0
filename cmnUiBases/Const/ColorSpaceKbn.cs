namespace cmnUiBases.Const
{
    /// <summary>色空間区分</summary>
    public static class ColorSpaceKbn
    {
        /// <summary>分光色(MCS)</summary>
        public const int CS_Mcs = 18;
    }
}
