/*
 * A mutable XML-like tree node holding a name, text value, parent link, children and an ordered
 * list of attribute pairs, which is searched linearly by name. findNode returns the first node
 * with a given name in a depth-first, pre-order walk.
 */
using BasicTypes;
using System.Collections.Generic;

namespace SimpleXML
{

public class SimpleXMLNode
{
	public List<Pair<string, string>> m_attributes;
	public List<SimpleXMLNode>      m_children;
	public string name;
	public string m_value;
	public SimpleXMLNode m_parent;

	public SimpleXMLNode(string name)
	{
		this.name = name;
		this.m_attributes = new List<Pair<string, string>>();
		this.m_children = new List<SimpleXMLNode>();
	}

	public bool hasAttribute(string name)
	{
		return -1 != findAttributeIndex(name);
	}

	public void setAttribute(string name, string val)
	{
		int index = findAttributeIndex(name);
		
		if (index!=-1)
			m_attributes[index].second = val;
		else
			m_attributes.Add(new Pair<string, string>(name, val));
	}

	/// <summary>
	/// A missing attribute is added with the default before the default is returned, so a lookup
	/// can change the node and make hasAttribute true afterwards.
	/// </summary>
	public string getAttribute(string name, string def = "")
	{
		int index = findAttributeIndex(name);
		if(index != -1)
			return m_attributes[index].second;
		else
			m_attributes.Add(new Pair<string, string>(name, def));
		return def;
	}

	int findAttributeIndex(string name)
	{
		for(int i = 0; i < m_attributes.Count; i++)
		{
			if(name == m_attributes[i].first)
				return i;
		}
				
		return -1;
	}
	
	/// <summary>
	/// This node is checked before its children, and the children in list order, so the
	/// shallowest-first match on the leftmost branch wins.
	/// </summary>
	public SimpleXMLNode findNode(string name)
	{
		if(this.name == name)
			return this;
		int i;
		for(i = 0; i < m_children.Count; i++)
		{
			SimpleXMLNode child = m_children[i];
			SimpleXMLNode res = child.findNode(name);
			if(res != null)
				return res;
		}
		return null;
	}
};

}
