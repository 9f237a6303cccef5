using System.Collections.Generic;

/// <summary>
/// XML节点列表
/// </summary>
public class XMLNodeList : List<XMLNode>
{
}
