using System;
using System.Collections.Generic;

namespace Norvatec.Framework.Collections;

/// <summary>
/// Tree of dotted names. AddChild inserts at the front, so Children lists the newest additions
/// first.
/// </summary>
public class StringTreeCollection
{
    protected StringTreeCollection parent;
    private string data;
    private readonly LinkedList<StringTreeCollection> children;

    public StringTreeCollection()
        : this(string.Empty, null)
    { }

    public StringTreeCollection(string data)
        : this(data, null)
    { }

    public StringTreeCollection(string data, StringTreeCollection parent)
    {
        this.Data = data;
        this.parent = parent;
        this.children = new LinkedList<StringTreeCollection>();
    }

    public string Data { get => this.data; set => this.data = value; }

    public LinkedList<StringTreeCollection> Children => this.children;

    public StringTreeCollection AddChild(string data)
    {
        StringTreeCollection child = new StringTreeCollection(data, this);
        this.Children.AddFirst(child);
        return child;
    }

    public StringTreeCollection AddChild(StringTreeCollection child)
    {
        child.parent = this;
        this.Children.AddFirst(child);
        return child;
    }

    /// <summary>
    /// Rebuilt up the parent chain on every read. A root "Player" with a child "Name" gives
    /// "Player.Name"; under a root with empty data the same child gives ".Name".
    /// </summary>
    public string Path
    {
        get
        {
            StringTreeCollection parent = this.parent;
            if (((parent != null) ? parent.Path : null) is not null)
            {
                return this.parent.Path + "." + this.Data;
            }
            return this.Data ?? string.Empty;
        }
    }

    /// <summary>
    /// Recursively retrieves the full paths of all childless nodes in the tree.
    /// </summary>
    /// <remarks>This method performs a depth-first traversal of the tree structure, starting from the
    /// current node, and collects the full paths of all childless descendant nodes. Each path is included in the returned
    /// <see cref="HashSet{T}"/> only once, even if multiple nodes share the same path.</remarks>
    /// <returns>A <see cref="HashSet{T}"/> containing the full paths of all childless nodes.</returns>
    internal HashSet<string> GetAllChildrenPaths()
    {
        HashSet<string> childrenPaths = new HashSet<string>();

        foreach (StringTreeCollection child in this.Children)
        {
            // Only leaves are collected. This node and inner nodes never appear, and a node with
            // no children returns an empty set.
            if (child.Children.Count <= 0)
            {
                childrenPaths.Add(child.Path);
            }
            else
            {
                childrenPaths.UnionWith(child.GetAllChildrenPaths());
            }
        }

        return childrenPaths;
    }

    /// <summary>
    /// Exact matches ignore case. Otherwise the search descends into the first child whose path,
    /// followed by a dot, begins path (ignoring case), and returns null when nothing matches.
    /// </summary>
    internal StringTreeCollection GetChild(string path)
    {
        foreach (StringTreeCollection child in this.Children)
        {
            if (path.Equals(child.Path, StringComparison.InvariantCultureIgnoreCase))
            {
                return child;
            }
            if (path.StartsWith(child.Path + ".", StringComparison.OrdinalIgnoreCase))
            {
                return child.GetChild(path);
            }
        }
        return null;
    }
}
