/*
 * Writes a job parameter model as INI text by reflection. WriteSection puts a model's value-like
 * properties (see IsValue) as Name=value lines, then recurses into each non-null object property
 * under a section named by its dotted property path. The root writes no header. ToText formats
 * values with the invariant culture and joins sequences with commas.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using cmnDataClassBases.Model;

namespace cmnDataClassBases.Cls
{
    /// <summary>ジョブパラメータのINI変換クラス</summary>
    public class JobIniConvertCls
    {
        /// <summary>ジョブパラメータをINI形式の文字列にする。直下の値は先頭に、入れ子の項目は[項目名]のセクションに書く。</summary>
        /// <param name="jobParam">ジョブパラメータ</param>
        /// <returns>INI文字列(nullの場合は空文字)</returns>
        public string CreateJobParamIni(JobParameterModel jobParam)
        {
            var ini = new StringBuilder();
            // A null parameter yields an empty string.
            if (jobParam != null)
            {
                WriteSection(ini, null, jobParam);
            }
            return ini.ToString();
        }

        /// <summary>1つのセクションの値を書き、入れ子の項目をその後のセクションに書く。</summary>
        /// <param name="ini">書き込み先</param>
        /// <param name="section">セクション名(直下はnull)</param>
        /// <param name="model">値を持つモデル</param>
        private void WriteSection(StringBuilder ini, string section, object model)
        {
            var properties = model.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.CanRead).ToList();
            if (section != null)
            {
                // Only nested models get a header, so root values sit above the first section.
                ini.Append('[').Append(section).Append(']').Append('\n');
            }
            // Values are written before any child section so they land under this section's
            // header; a child written first would capture them.
            foreach (var property in properties.Where(p => IsValue(p.PropertyType)))
            {
                ini.Append(property.Name).Append('=').Append(ToText(property.GetValue(model))).Append('\n');
            }
            foreach (var property in properties.Where(p => !IsValue(p.PropertyType)))
            {
                object child = property.GetValue(model);
                if (child != null)
                {
                    // Example: a JobParameterModel whose Job is set gives the root line
                    // JobPath=... and then [Job] with its JobId and DeviceName lines. A model
                    // property X inside Job would get the section [Job.X].
                    WriteSection(ini, section == null ? property.Name : section + "." + property.Name, child);
                }
            }
        }

        /// <summary>キー=値で書く型(値型、文字列、一覧)かを返す。</summary>
        /// <param name="type">型</param>
        /// <returns>値として書く場合はtrue</returns>
        private static bool IsValue(Type type)
        {
            // Value types (enums included), strings and every IEnumerable count as values, so a
            // List is written as one comma-joined key, not as sections.
            return type.IsValueType || type == typeof(string) || typeof(IEnumerable).IsAssignableFrom(type);
        }

        /// <summary>値をINIの文字列にする(一覧はカンマ区切り)。</summary>
        /// <param name="value">値</param>
        /// <returns>文字列</returns>
        private static string ToText(object value)
        {
            // Null becomes empty text. Strings are caught before the IEnumerable check, which
            // would otherwise split them into comma-separated characters.
            if (value is string || value == null)
            {
                return (string)value ?? string.Empty;
            }
            if (value is IEnumerable items)
            {
                // Each element goes back through ToText: {1,2} gives "1,2" and {"a",null} gives
                // "a,".
                return string.Join(",", items.Cast<object>().Select(ToText));
            }
            // The invariant culture keeps 1.5 as "1.5" on every locale; a bool gives True or
            // False.
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }
    }
}
