/*
 * Reads an XML stream into a tree of SimpleXMLNode objects whose top-level elements are kept in
 * m_nodes. The constructor calls parse repeatedly with no parent. Each parse call reads forward to
 * the next element, attaches it, copies its attributes and recurses for its children. It returns
 * the element, or null at an end tag or at the end of input.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml;
using UnityEngine;

namespace SimpleXML
{
    public class SimpleXMLDOM
    {
        public List<SimpleXMLNode> m_nodes;

        public SimpleXMLDOM(XmlTextReader reader)
        {
            m_nodes = new List<SimpleXMLNode>();
            if (reader != null)
            {
                // With no resolver, external resources such as DTDs are not fetched.
                reader.XmlResolver = null;
            }
            while (parse(reader, null) != null) ;
        }

        /// <summary>
        /// Returns the first match from the roots in document order, leaving the search inside each
        /// root to SimpleXMLNode.findNode.
        /// </summary>
        public SimpleXMLNode findNode(string name)
        {
            for (int i = 0; i < m_nodes.Count; i++)
            {
                SimpleXMLNode n = m_nodes[i].findNode(name);
                if (n != null)
                {
                    return n;
                }
            }
            return null;
        }

        public SimpleXMLNode parse(XmlTextReader reader, SimpleXMLNode parent_node)
        {
            while (!reader.EOF)
            {
                reader.Read();
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:
                        // add node to children
                        SimpleXMLNode node = new SimpleXMLNode(reader.LocalName);
                        node.m_parent = parent_node;

                        if (parent_node != null)
                        {
                            parent_node.m_children.Add(node);
                        }
                        else
                        {
                            m_nodes.Add(node);
                        }

                        // Read before moving to the attributes, since the reader then sits on an
                        // attribute and no longer reports the element as empty. An empty element
                        // such as <a/> has no end tag, so parsing children for it would consume
                        // the parent's closing tag.
                        bool is_empty = reader.IsEmptyElement;

                        if (reader.HasAttributes)
                        {
                            while (reader.MoveToNextAttribute())
                            {
                                node.setAttribute(reader.Name, reader.Value);
                            }
                        }

                        // parse children if not empty
                        if (!is_empty)
                        {
                            while (parse(reader, node) != null) ;
                        }
                        return node;
                    case XmlNodeType.Attribute:
                        if (parent_node != null)
                        {
                            // set attribute
                            parent_node.setAttribute(reader.Name, reader.Value);
                        }
                        else
                        {
                            throw new Exception("Attribute without a node: " + reader.Name + " = " + reader.Value);
                        }
                        break;
                    case XmlNodeType.EndElement:
                        // Ends the child loop of the calling parse; at top level it stops the
                        // constructor's loop.
                        return null;
                    case XmlNodeType.Text:
                        if (parent_node != null)
                        {
                            // Each text or CDATA piece replaces m_value, so for
                            // <a>x<![CDATA[y]]></a> the value is y; text outside any element is
                            // ignored.
                            parent_node.m_value = reader.Value;
                        }
                        break;
                    case XmlNodeType.CDATA:
                        if (parent_node != null)
                        {
                            parent_node.m_value = reader.Value;
                        }
                        break;
                    // Comments, whitespace, declarations and other node types are skipped.
                    default:
                        break;
                }
            }
            return null;
        }

    }
}
