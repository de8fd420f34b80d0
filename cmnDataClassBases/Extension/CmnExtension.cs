/*
 * Shared extension methods: a null-tolerant emptiness test, and the enum-to-ID conversion the
 * constant classes use both to write IDs and to match them.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace cmnDataClassBases.Extension
{
    /// <summary>共通拡張メソッド</summary>
    public static class CmnExtension
    {
        /// <summary>要素を1つ以上持つかを返す(nullはfalse)。文字列にも使える。</summary>
        /// <typeparam name="T">要素の型</typeparam>
        /// <param name="source">対象</param>
        /// <returns>要素ありはtrue</returns>
        public static bool IsNotEmpty<T>(this IEnumerable<T> source)
        {
            // Null returns false before Any runs, and Any stops at the first element.
            return source != null && source.Any();
        }

        /// <summary>区分の値からID文字列を返す。別名の区分も値が同じなら同じIDになる。</summary>
        /// <param name="kbn">区分</param>
        /// <returns>ID文字列</returns>
        public static string GetKbnId(this Enum kbn)
        {
            // Converts through the underlying integer, so MessageResultKbn.OK gives "1" and an
            // unnamed value -1 gives "-1".
            return Convert.ToInt64(kbn, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }
    }
}
