/*
 * Converts between models and XML text with XmlSerializer. CreateModelToXmlString serializes T to
 * UTF-8 text with no BOM and no namespace declarations. SubstringDataTag returns only the root
 * element's inner markup. GetXmlDataToModel turns text into T, giving null for empty or unreadable
 * input, and GetReadFileXmlDataToModel reads a UTF-8 file and passes its text to it.
 */
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace cmnUiBases.Cls
{
    /// <summary>XML変換クラス。モデルとXML文字列の相互変換を行う。</summary>
    public class XmlConvertCls
    {
        /// <summary>モデルをXML文字列(UTF-8)に変換する。</summary>
        /// <typeparam name="T">モデルの型</typeparam>
        /// <param name="model">変換するモデル</param>
        /// <param name="noDeclarationFlg">trueはXML宣言を出力しない、falseは出力する</param>
        /// <returns>XML文字列</returns>
        public string CreateModelToXmlString<T>(T model, bool noDeclarationFlg = true)
        {
            var serializer = new XmlSerializer(typeof(T));
            var namespaces = new XmlSerializerNamespaces();
            // An empty prefix bound to the empty namespace stops the serializer from adding xsi
            // and xsd declarations on the root.
            namespaces.Add(string.Empty, string.Empty);
            // With no BOM, the returned string doesn't start with U+FEFF. The declaration is left
            // out unless noDeclarationFlg is false.
            var settings = new XmlWriterSettings
            {
                Encoding = new UTF8Encoding(false),
                OmitXmlDeclaration = noDeclarationFlg,
            };
            using (var stream = new MemoryStream())
            {
                // The writer is disposed before the stream is read so its buffered output is
                // flushed into it.
                using (var writer = XmlWriter.Create(stream, settings))
                {
                    serializer.Serialize(writer, model, namespaces);
                }
                return new UTF8Encoding(false).GetString(stream.ToArray());
            }
        }

        /// <summary>XML文字列から宣言とルート要素の前後タグを取り除き、ルート要素の内容を返す。</summary>
        /// <param name="xml">XML文字列</param>
        /// <returns>ルート要素の内容(空文字または空要素の場合は空文字)</returns>
        public string SubstringDataTag(string xml)
        {
            // Null or empty returns empty text. Other input that isn't well-formed XML makes
            // LoadXml throw, and that isn't caught here.
            if (string.IsNullOrEmpty(xml))
            {
                return string.Empty;
            }
            // Whitespace nodes are kept so the content keeps its spacing: <Data> <A>1</A></Data>
            // gives " <A>1</A>", and <Data/> gives empty text.
            var document = new XmlDocument { PreserveWhitespace = true };
            document.LoadXml(xml);
            return document.DocumentElement.InnerXml;
        }

        /// <summary>XML文字列をモデルに変換する。</summary>
        /// <typeparam name="T">モデルの型</typeparam>
        /// <param name="text">XML文字列</param>
        /// <returns>モデル(null、空または読めない文字列の場合はnull)</returns>
        public T GetXmlDataToModel<T>(string text) where T : class
        {
            if (string.IsNullOrEmpty(text))
            {
                return null;
            }
            // XmlSerializer reports a type it can't handle, malformed XML or a root that doesn't
            // match T as InvalidOperationException, which becomes null. Other exceptions reach the
            // caller.
            try
            {
                var serializer = new XmlSerializer(typeof(T));
                using (var reader = new StringReader(text))
                {
                    return serializer.Deserialize(reader) as T;
                }
            }
            catch (System.InvalidOperationException)
            {
                return null;
            }
        }

        /// <summary>XMLファイル(UTF-8)を読み込みモデルに変換する。</summary>
        /// <typeparam name="T">モデルの型</typeparam>
        /// <param name="path">ファイルパス</param>
        /// <returns>モデル(ファイルがない場合はnull)</returns>
        public T GetReadFileXmlDataToModel<T>(string path) where T : class
        {
            // A missing file or a null or empty path returns null. Read errors on an existing file
            // are not caught.
            if (!File.Exists(path))
            {
                return null;
            }
            return GetXmlDataToModel<T>(File.ReadAllText(path, Encoding.UTF8));
        }
    }
}
