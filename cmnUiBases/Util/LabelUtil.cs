/*
 * Reads the fixed remarks entries from XML text or from a UTF-8 file. XmlConvertCls deserializes
 * the text into RemarksFixedInfoRootModel, and its RemarksFixedInfos list is returned; the file
 * variant reads the whole file and hands the text to the string variant.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using cmnDataClassBases.Model;
using cmnUiBases.Cls;

namespace cmnUiBases.Util
{
    /// <summary>帳票(備考)固定情報ユーティリティー</summary>
    public class LabelUtil
    {
        /// <summary>XML変換クラス</summary>
        private readonly XmlConvertCls xmlCls = new XmlConvertCls();

        /// <summary>備考固定情報一覧をXML文字列から取得する。</summary>
        /// <param name="xmlText">備考固定情報一覧のXML文字列</param>
        /// <returns>備考固定情報一覧(読めない場合はnull)</returns>
        public List<RemarksFixedInfoModel> GetRemarksFixedInfos(string xmlText)
        {
            // The ?. gives null, not an exception, when the converter returns no root.
            return xmlCls.GetXmlDataToModel<RemarksFixedInfoRootModel>(xmlText)?.RemarksFixedInfos;
        }

        /// <summary>備考固定情報一覧をXMLファイルから取得する。</summary>
        /// <param name="filePath">備考固定情報一覧のXMLファイルパス</param>
        /// <returns>備考固定情報一覧(ファイルがない場合はnull)</returns>
        public List<RemarksFixedInfoModel> GetRemarksFixedInfosForPath(string filePath)
        {
            // File.Exists is false for a null or empty path too, so those give null.
            return File.Exists(filePath) ? GetRemarksFixedInfos(File.ReadAllText(filePath, Encoding.UTF8)) : null;
        }
    }
}
