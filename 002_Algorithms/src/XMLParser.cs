/*
 * Loads XML text into an XmlDocument and returns the document wrapped as the root XMLNode; text
 * that is not well-formed XML makes LoadXml throw.
 */
using System.Xml;

/// <summary>
/// XML文本解析, 返回文档节点
/// </summary>
public class XMLParser
{
    public XMLNode Parse(string content)
    {
        XmlDocument document = new XmlDocument();
        document.LoadXml(content);
        return new XMLNode(document);
    }
}
