/*
 * Turns a job parameter JSON string into a JobParameterModel with Newtonsoft.Json, and gives null
 * instead of throwing when the text is blank or cannot be read.
 */
using Newtonsoft.Json;
using cmnDataClassBases.Model;

namespace cmnUiBases.Util
{
    /// <summary>ジョブ系ユーティリティー</summary>
    public class JobUtil
    {
        /// <summary>ジョブパラメータのJSON文字列からジョブパラメータを取得する。</summary>
        /// <param name="jsonString">ジョブパラメータのJSON文字列</param>
        /// <returns>ジョブパラメータ(空または読めない場合はnull)</returns>
        public JobParameterModel GetJobParameter(string jsonString)
        {
            if (string.IsNullOrWhiteSpace(jsonString))
            {
                return null;
            }
            try
            {
                return JsonConvert.DeserializeObject<JobParameterModel>(jsonString);
            }
            catch (JsonException)
            {
                // JsonReaderException and JsonSerializationException derive from JsonException, so
                // both malformed text and a type mismatch end here; other exception types still
                // propagate.
                return null;
            }
        }
    }
}
