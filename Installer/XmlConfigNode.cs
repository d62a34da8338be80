/*
 * Wraps one XmlNode together with its owning document and file path, and gives attribute access,
 * XPath child lookup, node creation and removal. Each child lookup returns a new wrapper over the
 * same document and path, so edits through any wrapper change one shared document. Save writes
 * that whole document back to the file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;

internal sealed class XmlConfigNode : IConfigNode
{
    private XmlDocument document;
    private XmlNode node;
    private string filePath;
    private string baseName;

    public XmlConfigNode(XmlDocument xmlDocument, string path, XmlNode xmlNode)
    {
        this.document = xmlDocument;
        this.filePath = path;
        this.node = xmlNode;
        FileInfo info = new FileInfo(path);
        // The file name with its extension removed, so packages.xml gives packages.
        this.baseName = info.Name.Replace(info.Extension, string.Empty);
    }

    public string GetAttribute(string name, string defaultValue)
    {
        // A missing attribute returns the default; an attribute that is present but empty returns
        // an empty string.
        XmlAttribute attribute = this.node.Attributes[name];
        if (attribute == null)
        {
            return defaultValue;
        }
        return attribute.Value;
    }

    public void SetAttribute(string name, string value)
    {
        XmlAttribute attribute = this.node.Attributes[name];
        if (attribute == null)
        {
            attribute = this.node.Attributes.Append(this.document.CreateAttribute(name));
        }
        attribute.Value = value;
    }

    public bool HasAttribute(string name)
    {
        return this.node.Attributes[name] != null;
    }

    public void RemoveAttribute(string name)
    {
        XmlAttribute attribute = this.node.Attributes[name];
        if (attribute != null)
        {
            this.node.Attributes.Remove(attribute);
        }
    }

    public IConfigNode GetOrCreateNode(string path)
    {
        return this.GetOrCreateNode(path, true);
    }

    public IConfigNode GetOrCreateNode(string path, bool create)
    {
        // The path is an XPath expression relative to this node, and only the first match is used.
        XmlNode child = this.node.SelectSingleNode(path);
        if (child != null)
        {
            return new XmlConfigNode(this.document, this.filePath, child);
        }
        if (create)
        {
            // The path string is used as the new element's name, so creation suits a plain child
            // name, not a multi-step XPath.
            return this.AppendNode(path);
        }
        return null;
    }

    public List<IConfigNode> GetNodes(string path)
    {
        List<IConfigNode> result = new List<IConfigNode>();
        // Returns an empty list when nothing matches.
        foreach (XmlNode child in this.node.SelectNodes(path))
        {
            result.Add(new XmlConfigNode(this.document, this.filePath, child));
        }
        return result;
    }

    public void RemoveNodes(string path)
    {
        // The matches are copied into a list first, so removing nodes does not upset the live
        // XmlNodeList while it is being walked.
        foreach (XmlNode child in this.node.SelectNodes(path).Cast<XmlNode>().ToList())
        {
            child.ParentNode.RemoveChild(child);
        }
    }

    public IConfigNode AppendNode(string name)
    {
        XmlNode child = this.document.CreateElement(name);
        this.node.AppendChild(child);
        return new XmlConfigNode(this.document, this.filePath, child);
    }

    public string GetBaseName()
    {
        return this.baseName;
    }

    public void Save()
    {
        // The document is written to a temporary file and then copied over the target, so a failed
        // save leaves the old file in place; the temporary file is deleted only after the copy
        // succeeds.
        string tempFile = Path.GetTempFileName();
        this.document.Save(tempFile);
        File.Copy(tempFile, this.filePath, true);
        File.Delete(tempFile);
    }
}
