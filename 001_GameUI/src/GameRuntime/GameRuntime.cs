/*
 * Builds a tree of RuntimeObject nodes that mirrors objects whose classes carry RuntimeClassAttr
 * or DynamicRuntimeClassAttr, using reflection. createRuntimeObject wraps an object in a
 * RuntimeClass. Each field marked RuntimeMember becomes a child built by the same call, and each
 * marked property becomes a RuntimeProperty leaf that reads and writes the live property through
 * its PropertyInfo. Children are kept in a SortedDictionary keyed by identifier, so a dotted path
 * is resolved one segment per level. GameRuntime holds a lazily created static root: objects are
 * attached to it by name, and detaching a node by path disposes its whole subtree.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace GameRuntime {

    public class RuntimeObject {
        /// <summary>
        /// The wrapped instance for a RuntimeClass, or the owning instance for a RuntimeProperty;
        /// the plain root node built by GameRuntime leaves it null.
        /// </summary>
        protected object m_object;
        /// <summary>
        /// Null means the node is detached; addChild refuses any child whose parent is already set.
        /// </summary>
        internal RuntimeObject m_parent = null;
        internal string m_identifier = string.Empty;
        /// <summary>
        /// Sorted by key with the default string comparer, so getChild(int) follows key order
        /// rather than insertion order.
        /// </summary>
        protected SortedDictionary<string, RuntimeObject> m_children = new SortedDictionary<string, RuntimeObject>();

        public RuntimeObject() { }

        //---------------------------------------------------- CHILDREN MANIPULATION
        internal RuntimeObject getChild(string id) { return m_children[id]; }

        /// <summary>
        /// The parent and identifier are assigned before the dictionary insert; Add throws
        /// ArgumentException when the id is already used by a sibling.
        /// </summary>
        internal void addChild(string id, RuntimeObject child) {
            if (child.m_parent != null) {
                throw new Exception("Object already have some parent");
            }
            child.m_parent = this;
            child.m_identifier = id;
            m_children.Add(id, child);
        }

        /// <summary>
        /// The subtree is disposed before it is unlinked, so the removed node and all its
        /// descendants end up with no parent and no children.
        /// </summary>
        internal void removeChild(string id) {
            m_children[id].dispose();
            m_children.Remove(id);
        }

        /// <summary>
        /// Recursive, depth first: children are disposed before this node's own links are cleared.
        /// </summary>
        internal virtual void dispose() {
            foreach(var child in m_children) {
                child.Value.dispose();
            }
            m_parent = null;
            m_children.Clear();
        }

        /// <summary>
        /// Needs a parent; on the root or on a detached node, m_parent is null and this throws
        /// NullReferenceException.
        /// </summary>
        internal void removeFromTree() {
            m_parent.removeChild(m_identifier);
        }
        //-------------------------------------------------------- COMMON GETTERS
        public Type getType() {
            // Reports the wrapped object's runtime type, so it needs a non-null m_object.
            return m_object.GetType();
        }

        //-------------------------------------------------------- CHILDS
        public RuntimeObject get() {
            return this;
        }

        /// <summary>
        /// Splits on dots, so "a.b.c" gives three segments that are resolved one level each; an
        /// empty path returns this node.
        /// </summary>
        public RuntimeObject get(string path) {
            if (path == string.Empty) {
                return this;
            }
            string[] paths = path.Split('.');

            return this.get(paths);
        }

        /// <summary>
        /// Each call consumes one segment. For ["a","b"]: start 0 finds child a, a.get(path,1)
        /// finds b, and b.get(path,2) returns b because 2 &gt;= 2.
        /// </summary>
        public RuntimeObject get(string[] path, int start = 0) {
            if (start >= path.Length) {
                return this;
            }
            RuntimeObject obj = getChild(path[start]);
            return obj.get(path, start + 1);
        }

        //-------------------------------------------------------- INSPECTING
        public int getChildCount() {
            return m_children.Count;
        }

        /// <summary>
        /// A linear walk over the sorted entries, so it costs O(n); an index that is negative or
        /// not below the count returns null.
        /// </summary>
        public RuntimeObject getChild(int index) {
            int id = 0;
            foreach (var x in m_children) {
                if (id == index) {
                    return x.Value;
                }

                id++;
            }
            return null;
        }

        public string getName() {
            return m_identifier;
        }

        /// <summary>
        /// The object is wrapped through createRuntimeObject, so it must be of a marked class and
        /// must not be null.
        /// </summary>
        public void createAndAddChild(string name, object child) {
            var tmp = createRuntimeObject(child);
            addChild(name, tmp);
        }

        //-------------------------------------------------------- PRINT COMMANDS
        internal static string makeSpaces(int count) {
            // Built by repeated concatenation; a count of zero or less gives an empty string.
            string ret_val = string.Empty;
            for (int i = 0; i < count; i++) {
                ret_val += " ";
            }

            return ret_val;
        }

        /// <summary>
        /// The base versions throw NotSupportedException; subclasses override only the operations
        /// that apply to them.
        /// </summary>
        public virtual string print(int offset = 0) { throw new NotSupportedException(); }
        public virtual T getAs<T>() { throw new NotSupportedException(); }
        public virtual void set<T>(T newValue) { throw new NotSupportedException(); }

        //-------------------------------------------------------- STATIC METHODES FOR CREATE
        public static RuntimeObject createRuntimeObject(object obj, int rec_lvl = 0) {
            //find out if parameter is runtimeClass
            if (obj == null) {
                throw new Exception("You cannot add class to runtime that is actually null");
            }
            // The steps are: validate the class attribute, create the wrapper, optionally publish
            // it into the object, then attach each marked member as a child.
            Type type = obj.GetType();
            RuntimeClassAttr attr = null;
            DynamicRuntimeClassAttr dynamic_attr = null;
            
            // The loop stops at the first attribute of either kind, and only that one is kept.
            foreach (Attribute a in Attribute.GetCustomAttributes(type)) {
                attr = a as RuntimeClassAttr;
                dynamic_attr = a as DynamicRuntimeClassAttr;
                if (attr != null || dynamic_attr != null) {
                    break;
                }
            } 
            if (attr == null && dynamic_attr == null) {
                throw new Exception("You cannot add class to runtime that is not marked as runtimeable");
            }

            // For a dynamic class, the new wrapper is written into the instance field named by the
            // attribute, so the object can reach its own node; the search includes non-public
            // fields.
            RuntimeObject rt = new RuntimeClass(obj);
            if (dynamic_attr != null) {
                FieldInfo info = type.GetField(dynamic_attr.m_runtime_object_path, BindingFlags.FlattenHierarchy | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
                if (info == null) {
                    throw new Exception("Dynamic runtime object doesn't have (or have too many) RuntimeObjects");
                }
                info.SetValue(obj, rt);
            }

            // iterate members
            foreach (var member in type.GetMembers(BindingFlags.FlattenHierarchy | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)) {
                // Only the first RuntimeMember on a member counts, and its identifier, if not
                // empty, replaces the member name as the child key.
                RuntimeMember member_attr = null;
                foreach (var attribute in member.GetCustomAttributes(false)) {
                    member_attr = attribute as RuntimeMember;
                    if (member_attr != null) {
                        break;
                    }
                }

                if (member_attr == null) {
                    continue;
                }

                // A marked field recurses, so its current value must be non-null and of a marked
                // class, or this call throws; rec_lvl only feeds the console trace.
                if (member.MemberType == MemberTypes.Field) {
                    // some convert and create
                    Console.WriteLine(rec_lvl + " Great, we have field, name: " + member.Name);
                    FieldInfo field_info = member as FieldInfo;
                    object newObject = field_info.GetValue(obj);
                    if (newObject == null) {
                        throw new Exception("Instance members marked as runtimeInterface cannot be null during Runtime registeration");
                    }

                    RuntimeObject runtime = createRuntimeObject(newObject, rec_lvl + 1);
                    String name = field_info.Name;
                    if (member_attr.m_identifier != string.Empty) {
                        name = member_attr.m_identifier;
                    }
                    rt.addChild(name, runtime);
                }
                // A marked property does not recurse: it becomes a leaf bound to obj and read on
                // demand, so later changes to its value are seen.
                if (member.MemberType == MemberTypes.Property) {
                    Console.WriteLine(rec_lvl + " Great, we have property, name: " + member.Name);
                    PropertyInfo property_info = member as PropertyInfo;
                    RuntimeObject runtime = RuntimeProperty.createProperty(obj, property_info);
                    String name = member.Name;
                    if (member_attr.m_identifier != string.Empty) {
                        name = member_attr.m_identifier;
                    }
                    rt.addChild(name, runtime);
                }
            }

            return rt;
        }
    }

    public class RuntimeClass : RuntimeObject  {
        public RuntimeClass(object obj) {
            m_object = obj;
        }

        /// <summary>
        /// Each child prints at offset + 1 spaces. For example, a class with one property child
        /// prints its two header lines unindented and then " RuntimeProperty".
        /// </summary>
        public override string print(int offset = 0) {
            string ret_string = makeSpaces(offset) + "RuntimeClass type: " + m_object.GetType().Name + "\n";
            ret_string += makeSpaces(offset) + "Children: \n";
            foreach(KeyValuePair<string, RuntimeObject> entry in m_children) {
                ret_string += makeSpaces(offset) + "Child name: " + entry.Key + " is:\n";
                ret_string += entry.Value.print(offset + 1);

            }

            return ret_string;
        }

        /// <summary>
        /// Defers to the base, which throws NotSupportedException, so a class node cannot be read
        /// as a value.
        /// </summary>
        public override T getAs<T>() {
            return base.getAs<T>();
        }
    }

    public class RuntimeProperty : RuntimeObject {
        /// <summary>
        /// Describes the property on the owner held in m_object; dispose clears it, so the node
        /// cannot be used after removal.
        /// </summary>
        protected PropertyInfo m_property_info;

        internal RuntimeProperty(object parent, PropertyInfo property_info) {
            m_object = parent;
            m_property_info = property_info;
        }
        internal override void dispose() {
            m_property_info = null;
            base.dispose();
        }
        //----------------------------------VALUE STUFF
        public override string print(int offset = 0) {
            string ret_string = makeSpaces(offset) + "RuntimeProperty\n";
            return ret_string;
        }

        public static RuntimeProperty createProperty(object parent, PropertyInfo property) {
            RuntimeProperty property_rt = new RuntimeProperty(parent, property);
            return property_rt;
        }
        //---------------------------------- TYPE STUFF
        public Type getPropertyType() {
            return m_property_info.PropertyType;
        }

        //---------------------------------- NON TEMPLATED
        public object getPropertyValue() {
            var value = m_property_info.GetValue(m_object, null);
            return value;
        }

        /// <summary>
        /// The value is passed through unconverted, so PropertyInfo.SetValue throws
        /// ArgumentException when its type does not fit the property.
        /// </summary>
        public void setPropertyValue(object obj) {
            if (m_property_info.CanWrite == false) {
                throw new Exception("This proprety doesn't have setter");
            }

            m_property_info.SetValue(m_object, obj, null);
        }

        //---------------------------------- TEMPLATED
        public override T getAs<T>() {
            // Only value-type properties are read; Convert.ChangeType converts the boxed value,
            // for example an int 5 read with T = float gives 5.0f. Reference-type properties
            // throw.
            if (m_property_info.CanRead == false) {
                throw new Exception("This property doesn't have getter");
            }
            Type my_type = m_property_info.PropertyType;
            object value = m_property_info.GetValue(m_object, null);
            if (my_type.IsValueType == true) {
                return (T)Convert.ChangeType(value, typeof(T));
            }
            throw new Exception("Only value types are supported at the moment");
        }

        /// <summary>
        /// Unlike getAs, nothing is converted here: set&lt;int&gt; on a float property makes
        /// SetValue throw ArgumentException.
        /// </summary>
        public override void set<T>(T newValue) {

            if (m_property_info.CanWrite == false) {
                throw new Exception("This property doesn't have setter");
            }
            m_property_info.SetValue(m_object, newValue, null);
        }
    }


    /// <summary>
    /// Inherited = false means a subclass of a marked class is rejected unless it carries the
    /// attribute itself.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public class RuntimeClassAttr : Attribute {
        public RuntimeClassAttr() { }
    }

    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public class DynamicRuntimeClassAttr : Attribute {
        /// <summary>
        /// The name of an instance field on the marked class; it must be able to hold a
        /// RuntimeClass.
        /// </summary>
        internal string m_runtime_object_path;
        public DynamicRuntimeClassAttr(string path) { m_runtime_object_path = path; }
    }

    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property, Inherited = false)]
    public class RuntimeMember : Attribute {
        internal string m_identifier;
        /// <summary>
        /// An empty identifier tells createRuntimeObject to use the field or property name as the
        /// child key.
        /// </summary>
        public RuntimeMember() { m_identifier = string.Empty; }
        public RuntimeMember(string identifier) { m_identifier = identifier; }
    }

    public class RuntimeInterface {
        internal object m_owner;
        public RuntimeInterface(object owner) {
            m_owner = owner;
        }
    }

    public class GameRuntime {
        public GameRuntime() { }

        /// <summary>
        /// Created on first use by getRoot and shared by all callers; it is a plain RuntimeObject
        /// with no wrapped object.
        /// </summary>
        private static RuntimeObject m_root = null;

        public static RuntimeObject getRoot() {
            if (m_root == null) {
                m_root = new RuntimeObject();
            }
            return m_root;
        }
        
        public static void addToRoot(string name, object obj) {
            getRoot();
            // getRoot runs first so m_root is non-null; the name must not already be used at the
            // root.
            m_root.addChild(name, RuntimeObject.createRuntimeObject(obj));
        }

        public static void removeFromRoot(string name) { 
            getRoot();
            // The name is parsed as a dotted path, so a nested node can be detached too; a missing
            // segment throws KeyNotFoundException.
            var child = m_root.get(name);
            child.removeFromTree();
        }

        public static void removeFromRoot(object obj) { 
        
        }
    }
}
