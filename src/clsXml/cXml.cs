using System.Xml;
using clsVB6;

namespace clsXml
{
    /// <summary>XML読み込み用クラス</summary>
    public static class cXml
    {
        /// <summary>引数で指定したノードの値を取得 </summary>
        /// <param name="sXmlPath">対象となるXMLファイル名 </param>
        /// <param name="sElementName">取得対象のノード名 </param>
        /// <returns>引数で指定したノードの値</returns>
        public static string GetXmlElementValue(string sXmlPath, string sElementName)
        {
            // Xmlドキュメントのオブジェクト生成
            XmlDocument xDoc = new XmlDocument();
            // Clearing the resolver keeps Load from fetching external DTDs or entities that the
            // file refers to.
            xDoc.XmlResolver = null;


            //xmlファイルを読み込み
            xDoc.Load(sXmlPath);

            //引数で指定されたノードの先頭の値を取得 (ノードが無い、または値が無い場合は "")
            return xDoc.DocumentElement.GetElementsByTagName(sElementName)[0]?.FirstChild?.Value ?? "";
        }


        /// <summary> 引数で指定したxmlファイルを参照し、各エレメントの先頭属性の値を返す</summary>
        /// <param name="sXmlPath">   対象となるXMLファイル名 </param>
        /// <param name="sElement">取得対象のエレメント名 </param>
        /// <returns>属性の値を持つ配列</returns>
        public static string[] GetXmlAttributeValue(string sXmlPath, string sElement)
        {

            // ファイル名で指定したXmlファイルを読み込む設定
            XmlReader reader = XmlReader.Create(sXmlPath);

            //配列変数
            string[] sArray = new string[0];
            int nCnt = 0;
            string sBuf = "";

            try
            {
                //読み込んだXmlファイル（reader）をnodeで順次確認
                while (reader.Read())
                {
                    //ノードの属性取得 (指定したエレメントのみ)
                    if (reader.NodeType == XmlNodeType.Element && reader.Name == sElement)
                    {
                        //エレメントに属性が存在しているか
                        if (reader.HasAttributes)
                        {
                            //先頭属性の値
                            sBuf = cVB6.VTrim(reader.GetAttribute(0));

                            // A first attribute that is empty or only spaces after trimming is
                            // skipped, so the result can hold fewer entries than there are elements
                            // with attributes.
                            if (sBuf.Length > 0)
                            {
                                // The receiver is evaluated before the argument, so the old array is
                                // copied into the new one that is one slot longer. Each hit copies
                                // every earlier entry again.
                                sArray.CopyTo(sArray = new string[nCnt + 1], 0);
                                sArray[nCnt] = sBuf;
                                nCnt += 1;
                            }
                        }
                    }
                }
            }
            finally
            {
                //Xmlファイルのクローズ (読み込みで例外が起きても閉じる)
                reader.Close();
            }

            // An empty array, not null, when no element of that name has a non-blank first
            // attribute.
            return sArray;
        }
    }
}
