/*
 * Builds a serializable tree of postal addresses and metering points. Each node wraps one domain
 * object and copies its id, name and, for addresses, coordinates and level type into data-contract
 * fields. Children live in a TreeItemCollection that sets each child's parent, and Add and
 * InsertTree copy that collection into the serialized childrens list after every change. Nodes are
 * equal when they wrap objects of the same type with the same id. InsertTree uses this to merge
 * trees, while GetTreeById and ToList walk the childrens list.
 */
using PowerExt;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.Serialization;

namespace ObleDex
{
    [DataContract]
    public class ObjectsTree
    {
        private ObjectsTree Parent = null;
        private TreeItemCollection Items;
        private object _Object = null;
        public string Item_Type;

        [DataMember]
        public int id;

        [DataMember]
        public string Name;


        [DataMember]
        public string address_type;

        [DataMember]
        public double latitude;

        [DataMember]
        public double longitude;

        [DataMember]
        public List<ObjectsTree> childrens;

        public ObjectsTree(object obj)
        {
            Items = new TreeItemCollection(this);
            _Object = obj;

            // Only acc_PostAdress and acc_Point are recognised; any other object, including null,
            // gets an empty type, id -1 and an empty name.
            if (_Object is acc_PostAdress)
                Item_Type = "address";
            else if (_Object is acc_Point)
                Item_Type = "point";
            else
                Item_Type = "";

            if (_Object is acc_PostAdress)
            {
                id = ((acc_PostAdress)_Object).Id_PostAdress;
                Name = ((acc_PostAdress)_Object).Name;
                latitude = ((acc_PostAdress)_Object).Latitude ?? 0;
                longitude = ((acc_PostAdress)_Object).Longitude ?? 0;
                address_type = ((acc_PostAdress)_Object).LevelType_Id == null ? "" : ((acc_PostAdress)_Object).LevelType_Id.Name;
            }
            else if (_Object is acc_Point)
            {
                id = ((acc_Point)_Object).Id_acc_point;
                Name = ((acc_Point)_Object).Name;
            }
            else
            {
                id = -1;
                Name = "";
            }
        }

        public ObjectsTree GetParent()
        {
            return Parent;
        }

        public void SetParent(ObjectsTree item)
        {
            Parent = item;
        }

        public object GetObject()
        {
            return _Object;
        }

        /// <summary>
        /// Equality ignores the name and the parent. A node that wraps null is never equal to
        /// anything, not even to itself.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is ObjectsTree))
                return false;

            var tobj = obj as ObjectsTree;

            if (_Object == null ||
                tobj.GetObject() == null ||
                _Object.GetType() != tobj.GetObject().GetType() ||
                tobj.id != id)
                return false;

            return true;
        }

        /// <summary>
        /// Merges curr's children into this node when both are equal. For example, if this is
        /// address 5 with child 7, and curr is address 5 with children 7 (holding point 3) and 9,
        /// then 9 is added here and point 3 is merged under the existing 7. Added children are
        /// shared with curr, and their parent is reset to this node.
        /// </summary>
        public bool InsertTree(ObjectsTree curr)
        {
            if (!Equals(curr))
                return false;

            foreach (var item in curr.Items)
            {
                if (!Items.Contains(item))
                    Items.Add(item);
                else
                {
                    var lobj = Items.FirstOrDefault(i => i.Equals(item));
                    lobj.InsertTree(item);
                }
            }
            // childrens is the list that is serialized and walked; Items alone is not, so this
            // copy must follow any change to Items.
            childrens = Items.ToList();
            return true;
        }

        public void Add(ObjectsTree pnt)
        {
            Items.Add(pnt);
            childrens = Items.ToList();
        }

        /// <summary>
        /// Flattens the subtree in pre-order. It casts every node's object to acc_PostAdress, so a
        /// node holding any other type makes the cast throw.
        /// </summary>
        public List<acc_PostAdress> ToList()
        {
            var ret = new List<acc_PostAdress>();
            ret.Add((acc_PostAdress)GetObject());

            if (childrens != null)
                ret.AddRange(childrens.SelectMany(c => c.ToList()));

            return ret;
        }

        /// <summary>
        /// Depth-first search by id through childrens; returns the first node found in pre-order,
        /// or null.
        /// </summary>
        public ObjectsTree GetTreeById(int id)
        {
            if (id == this.id)
                return this;
            if (childrens == null)
                return null;
            foreach (var item in childrens)
            {
                var ret = item.GetTreeById(id);
                if (ret != null)
                    return ret;
            }
            return null;
        }

    }
    /// <summary>
    /// Collection that sets each stored node's parent to its owning node on Add, AddRange and
    /// indexed set.
    /// </summary>
    [Serializable()]
    public class TreeItemCollection : Collection<ObjectsTree>
    {
        [NonSerialized()]
        ObjectsTree Parent;

        public TreeItemCollection(ObjectsTree objectsTree)
        {
            Parent = objectsTree;
        }

        /// <summary>
        /// These members hide the base members rather than overriding them, so calls made through a
        /// Collection&lt;ObjectsTree&gt; or interface reference skip SetParent.
        /// </summary>
        public new void Add(ObjectsTree item)
        {
            item.SetParent(Parent);
            base.Add(item);
        }
        public void AddRange(IEnumerable<ObjectsTree> items)
        {
            foreach (var item in items)
            {
                Add(item);
            }
        }
        public new ObjectsTree this[int i]
        {
            get => base[i];
            set
            {
                if (value != null)
                    value.SetParent(Parent);
                base[i] = value;
            }
        }
        public bool Contains(ObjectsTree item)
        {
            return Items.Any(i => i.Equals(item));
        }
    }
}
