/*
 * Defines the output port interface kind and turns a kind into its ID text through the shared
 * GetKbnId extension.
 */
using cmnDataClassBases.Extension;

namespace cmnDataClassBases.Const
{
    /// <summary>出力ポート定数</summary>
    public static class OutPortConst
    {
        /// <summary>インターフェース区分</summary>
        public enum InterFaceKbn
        {
            /// <summary>未定義</summary>
            UNDEFINED = 0,
        }

        /// <summary>インターフェース区分のIDを返す。</summary>
        /// <param name="kbn">インターフェース区分</param>
        /// <returns>ID</returns>
        public static string Id(InterFaceKbn kbn)
        {
            // The ID is the decimal value, so UNDEFINED gives "0".
            return kbn.GetKbnId();
        }
    }
}
