/*
 * Generic tree node with read-only data, an optional parent and a linked list of children, able to
 * look up a child by a 1-based position.
 */
using System.Collections.Generic;

namespace Norvatec.Framework.Collections;

public class TreeCollection<T>
{
    readonly protected LinkedList<TreeCollection<T>> children;
    readonly protected TreeCollection<T> parent;
    private readonly T data;

    public TreeCollection()
    {
        this.data = default;
        this.parent = null;
        this.children = new LinkedList<TreeCollection<T>>();
    }

    public TreeCollection(T data, TreeCollection<T> parent)
    {
        this.data = data;
        this.parent = parent;
        this.children = new LinkedList<TreeCollection<T>>();
    }

    public T Data { get => this.data; }

    public TreeCollection<T> GetChild(int i)
    {
        foreach (TreeCollection<T> child in this.children)
        {
            // Pre-decrement makes the index 1-based: i of 1 returns the first child and 3 the
            // third, while 0 or a position past the end returns null.
            if (--i == 0)
            {
                return child;
            }
        }

        return null;
    }
}
