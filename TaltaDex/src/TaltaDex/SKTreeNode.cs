/*
 * Builds a tree of values in which each node keeps a list of its children and reaches its parent
 * only through a weak reference. Level and Position are computed on every read by walking up
 * through Parent. Traverse, Flatten and the printing methods go depth first, visiting each node
 * before its children. Sorting works only when T implements IComparable, and nodes are compared by
 * their values.
 */
using System;
using System.Collections.Generic;

namespace TaltaDex
{
    public class SKTreeNode<T> : IComparable
    {

        public SKTreeNode(T value)
        {
            _value = value;
        }

        /// <summary>
        /// Sets Parent, then parent.AddChild appends this node and sets Parent again. With a null
        /// parent, the node starts as a root.
        /// </summary>
        public SKTreeNode(T value, SKTreeNode<T> parent)
        {
            _value = value;
            this.Parent = parent;
            if (parent != null) {
                parent.AddChild(this);
            }
        }

        public SKTreeNode<T> this[int i]
        {
            get { return _children[i]; }
        }

        public T Value { get { return _value; } }

        public List<SKTreeNode<T>> Children
        {
            get { return _children; }
        }

        protected readonly T _value;
        /// <summary>
        /// Stored as a WeakReference, so this link alone does not keep the parent alive. Parent
        /// reads it back through SKUtils and may then be null.
        /// </summary>
        protected WeakReference _weakParent;
        protected readonly List<SKTreeNode<T>> _children = new List<SKTreeNode<T>>();

        public SKTreeNode<T> Parent
        {
            get { return (SKTreeNode<T>)SKUtils.getWeakObject(_weakParent); }
            protected set { SKUtils.setWeakObject(ref this._weakParent, value); }
        }

        /// <summary>
        /// IndexOf gives -1 when the parent no longer lists this node; a root reports 0.
        /// </summary>
        public int Position
        {
            get
            {
                if (Parent != null)
                    return Parent.Children.IndexOf(this);
                else
                    return 0;
            }
        }

        /// <summary>
        /// Counts steps up to the root: the root is 0, its child 1, a grandchild 2.
        /// </summary>
        public int Level
        {
            get
            {
                if (Parent != null)
                    return Parent.Level + 1;
                else
                    return 0;
            }
        }

        public bool IsRoot
        {
            get { return Parent == null; }
        }

        public bool IsLeaf
        {
            get { return Children.Count == 0; }
        }
        /// <summary>
        /// Evaluated once for each closed type T. For example, it is true for int or string and
        /// false for a class without IComparable.
        /// </summary>
        protected static bool IsComparable = typeof(IComparable).IsAssignableFrom(typeof(T));

        public SKTreeNode<T> AddChild(T value)
        {
            var node = new SKTreeNode<T>(value);
            node.Parent = this;
            _children.Add(node);
            return node;
        }
        /// <summary>
        /// The node is not removed from an earlier parent's Children, so adding an attached node
        /// leaves it in both lists.
        /// </summary>
        public void AddChild(SKTreeNode<T> value)
        {
            value.Parent=this;
            _children.Add(value);
            return;
        }
        public bool AddChildren(List<T> values)
        {
            if (values != null)
            {
                foreach (var value in values)
                    AddChild(value);
                return true;
            }
            else
            {
                return false;
            }
        }

        public bool AddChildren(params T[] values)
        {
            if (values != null)
            {
                foreach (var value in values)
                    AddChild(value);
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Only the list entry is removed; the child's Parent still points here.
        /// </summary>
        public bool RemoveChild(SKTreeNode<T> node)
        {
            return _children.Contains(node) && _children.Remove(node);
        }

        /// <summary>
        /// Clears only this node's Parent; the former parent's Children still hold it.
        /// </summary>
        public void Detach()
        {
            Parent = null;
        }

        public void Traverse(Action<T> action)
        {
            action(Value);
            foreach(var child in _children)
                child.Traverse(action);
        }

        public List<T> Flatten()
        {
            var list = new List<T>();
            list.Add(_value);
            foreach (var child in _children)
                list.AddRange(child.Flatten());
            return list;
        }

        protected void DoSort()
        {
            // List.Sort calls CompareTo on the nodes, which compares their values. The sort is not
            // stable, so equal values may change order.
            _children.Sort();
            foreach (var child in _children)
                child.DoSort();
        }

        public bool Sort()
        {
            if (IsComparable)
            {
                DoSort();
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Prints the root, then each descendant on its own line with two dashes per level. A with
        /// child B and grandchild C gives "A\n--B\n----C".
        /// </summary>
        public override string ToString()
        {
            string str = _value.ToString() ;
            foreach (var child in _children)
                str += child.PrettyPrint("\n--");
            return str;
        }

        public string PrettyPrint(string prefix)
        {
            string str = prefix + _value.ToString();
            foreach (var child in _children)
                str += child.PrettyPrint(prefix + "--");
            return str;
        }

        /// <summary>
        /// Returns 0, meaning equal, for a non-comparable T or for an object that is not a node. A
        /// null Value throws when T is comparable.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (IsComparable && obj is SKTreeNode<T>)
                return ((IComparable)Value).CompareTo(((SKTreeNode<T>)obj).Value);
            else
                return 0;
        } 
    }


}
