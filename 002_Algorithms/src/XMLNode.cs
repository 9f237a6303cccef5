/*
 * Wraps a System.Xml node so callers can read attributes, run path queries and list named child
 * elements, and wraps every node it returns in a new XMLNode. A missing node gives null, while a
 * missing attribute gives an empty string.
 */
using System.Xml;

/// <summary>
/// XML节点
/// </summary>
public class XMLNode
{
    private XmlNode node;

    public XMLNode(XmlNode _node)
    {
        node = _node;
    }

    //属性值, 没有该属性时为空字符串
    public string Attribute(string name)
    {
        // Only elements carry attributes, so other nodes, such as the document node that XMLParser
        // returns, give an empty string for every name.
        XmlElement element = node as XmlElement;
        if (element == null)
        {
            return string.Empty;
        }
        return element.GetAttribute(name);
    }

    //按路径取第一个节点, 如"Setup/Public"
    public XMLNode SelectSingleNode(string path)
    {
        // The path is an XPath expression that is evaluated relative to this node.
        XmlNode result = node.SelectSingleNode(path);
        if (result == null)
        {
            return null;
        }
        return new XMLNode(result);
    }

    //名为name的子节点
    public XMLNodeList GetNodeList(string name)
    {
        XMLNodeList list = new XMLNodeList();
        foreach (XmlNode child in node.ChildNodes)
        {
            // Only direct children are checked, not deeper descendants, and text or comment nodes
            // are skipped. The name must match exactly, including case.
            if (child.NodeType == XmlNodeType.Element && child.Name == name)
            {
                list.Add(new XMLNode(child));
            }
        }
        return list;
    }
}
