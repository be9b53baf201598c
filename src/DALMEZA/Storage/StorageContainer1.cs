/*
 * Stores named values as strings tagged with their original Type in one dictionary, and serializes
 * them to XML prop elements and back. Each public Add method encodes its value and hands it to a
 * private Add that refuses a name already used. Each Get method parses the stored text back and
 * returns a fixed fallback when the name is absent. ToXml writes name, value and valuetype
 * attributes, with item children for string lists, and FromXml reads that same shape. Numbers
 * inside vectors use invariant formatting so commas stay free as separators.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Security;
using UnityEngine;
using System.Xml;

namespace DALMEZA.Storage
{
    public class StorageContainer1
    {
        /// <summary>
        /// One StorageObject1 per name; the string key is the same text as the entry's Name.
        /// </summary>
        private Dictionary<string, StorageObject1> _storageDic = new Dictionary<string, StorageObject1>();
        internal string NameGameObject { get; set; }
        /// <summary>
        /// Add new storage object. Only internal code call this method.
        /// </summary>
        /// <param name="name">Name of object</param>
        /// <param name="value">Value encoded within a string</param>
        /// <param name="valueType">Original value being stored</param>
        /// <returns></returns>
        StorageObject1 Add(string name, string value, Type valueType)
        {
            StorageObject1 so = new StorageObject1();
            so.Name = name;
            so.Value = value;
            so.ValueType = valueType;
            // A second Add with the same name throws ArgumentException from Dictionary.Add, so
            // names are unique here, unlike FromXml, which quietly skips repeats.
            _storageDic.Add(name, so);
            return so;
        }
 
        /// <summary>
        /// Add new string list object. Only internal code call this method.
        /// </summary>
        /// <param name="name">Name of object</param>
        /// <param name="list">List of strings</param>
        /// <returns></returns>
        private StorageObject1 Add(string name, List<string> list)
        {
            // The entry's Value stays empty and its ValueType comes from list.GetType(); the
            // strings live only in StringList.
            StorageObject1 so = Add(name, string.Empty, list.GetType());
            // Stores the reference the caller passed, so changes the caller makes later are seen
            // here and written by ToXml.
            so.StringList = list;
            return so;
        }
 
        public void AddBool(string name, bool value)
        {
            Add(name, Convert.ToString(value), typeof (Boolean));
        }
 
        public void AddInt16(string name, short value)
        {
            Add(name, Convert.ToString(value), typeof (Int16));
        }
        
        public void AddInt32(string name, int value)
        {
            Add(name, value.ToString(), typeof (Int32));
        }
 
        public void AddFloat(string name, float value)
        {
            // Invariant formatting writes 2.25 as "2.25" on any locale, matching the invariant
            // parse in GetFloat.
            Add(name, value.ToString(CultureInfo.InvariantCulture), typeof(float));
        }
 
        public void AddString(string name, string value)
        {
            Add(name, value, typeof(string));
        }
 
        public void AddVector2(string name, Vector2 value)
        {
            // A Vector2 of (3, 0.5) is stored as "3,0.5".
            string encode = value.x.ToString(CultureInfo.InvariantCulture) + "," + value.y.ToString(CultureInfo.InvariantCulture);
            Add(name, encode, typeof(Vector2));
        }
 
        public void AddVector3(string name, Vector3 value)
        {
            // Stored as "x,y,z"; the comma is a usable separator because invariant numbers never
            // contain one.
            string encode = value.x.ToString(CultureInfo.InvariantCulture) + "," + value.y.ToString(CultureInfo.InvariantCulture) + "," + value.z.ToString(CultureInfo.InvariantCulture);
            Add(name, encode, typeof(Vector3));
        }
 
        public void AddQuaternion(string name, Quaternion value)
        {
            // Stored in x, y, z, w order, the same order GetQuaternion reads back.
            string encode = value.x.ToString(CultureInfo.InvariantCulture) + "," + value.y.ToString(CultureInfo.InvariantCulture) + "," + value.z.ToString(CultureInfo.InvariantCulture) + "," + value.w.ToString(CultureInfo.InvariantCulture);
            Add(name, encode, typeof(Quaternion));
        }
 
        public void AddStringList(string name, List<string> list)
        {
            Add(name, list);
        }
 
        public bool ContainsKey(string name)
        {
            return _storageDic.ContainsKey(name);
        }
 
        public bool GetBool(string name)
        {
            // Absent names give false; stored text that is not a true or false word makes
            // Convert.ToBoolean throw FormatException.
            bool ret = default(bool);
            if (this._storageDic.ContainsKey(name))
            {
                StorageObject1 so = this._storageDic[name];
                ret = Convert.ToBoolean(so.Value);
            }
            return ret;        
        }
 
        public float GetFloat(string name)
        {
            // Absent names give float.MinValue; stored text that is not a number makes float.Parse
            // throw.
            float ret = float.MinValue;
            if (this._storageDic.ContainsKey(name))
            {
                StorageObject1 so = this._storageDic[name];
                ret = float.Parse(so.Value, CultureInfo.InvariantCulture);
            }
            return ret;        
        }
 
        public Int16 GetInt16(string name)
        {
            // Absent names give Int16.MinValue; stored text outside -32768 to 32767 makes
            // Convert.ToInt16 throw OverflowException.
            Int16 ret = Int16.MinValue;
            if (this._storageDic.ContainsKey(name))
            {
                StorageObject1 so = this._storageDic[name];
                ret = Convert.ToInt16(so.Value);
            }
            return ret;        
        }
 
        public Int32 GetInt32(string name)
        {
            // Absent names give Int32.MinValue (-2147483648).
            Int32 ret = Int32.MinValue;
            if (this._storageDic.ContainsKey(name))
            {
                StorageObject1 so = this._storageDic[name];
                ret = Convert.ToInt32(so.Value);
            }
            return ret;        
        }
 
        public string GetString(string name)
        {
            // Absent names give the empty string, which looks the same as a stored empty value.
            string ret = string.Empty;
            if (this._storageDic.ContainsKey(name))
            {
                StorageObject1 so = this._storageDic[name];
                ret = so.Value;
            }
            return ret;        
        }
 
        /// <summary>
        /// Declared to return Vector3, so the Vector2 built here converts implicitly with z set to
        /// 0.
        /// </summary>
        public Vector3 GetVector2(string name)
        {
            Vector2 ret = Vector2.zero;
            char[] delimiters = new char[]{','};
            if (this._storageDic.ContainsKey(name))
            {
                StorageObject1 so = this._storageDic[name];
                // "3,0.5" splits into {"3", "0.5"}; too few parts make buff[1] throw
                // IndexOutOfRangeException.
                string[] buff = so.Value.Split(delimiters);
                ret.x = float.Parse(buff[0], CultureInfo.InvariantCulture);
                ret.y = float.Parse(buff[1], CultureInfo.InvariantCulture);
            }
            return ret;                
        }
 
        public Vector3 GetVector3(string name)
        {
            Vector3 ret = Vector3.zero;
            char[] delimiters = new char[]{','};
            if (this._storageDic.ContainsKey(name))
            {
                StorageObject1 so = this._storageDic[name];
                string[] buff = so.Value.Split(delimiters);
                ret.x = float.Parse(buff[0], CultureInfo.InvariantCulture);
                ret.y = float.Parse(buff[1], CultureInfo.InvariantCulture);
                ret.z = float.Parse(buff[2], CultureInfo.InvariantCulture);
            }
            return ret;                
        }
 
        public Quaternion GetQuaternion(string name)
        {
            // Absent names give the identity rotation rather than all zeros.
            Quaternion ret = Quaternion.identity;
            char[] delimiters = new char[]{','};
            if (this._storageDic.ContainsKey(name))
            {
                StorageObject1 so = this._storageDic[name];
                string[] buff = so.Value.Split(delimiters);
                ret.x = float.Parse(buff[0], CultureInfo.InvariantCulture);
                ret.y = float.Parse(buff[1], CultureInfo.InvariantCulture);
                ret.z = float.Parse(buff[2], CultureInfo.InvariantCulture);
                ret.w = float.Parse(buff[3], CultureInfo.InvariantCulture);
            }
            return ret;  
        }
 
        public List<string> GetStringList(string name)
        {
            // Absent names give a fresh empty list. Present names give the stored list object
            // itself, and a name added by a non-list method gives null, since its StringList is
            // never assigned.
            List<string> ret = new List<string>();
            if (this._storageDic.ContainsKey(name))
            {
                StorageObject1 so = this._storageDic[name];
                ret = so.StringList;
            }
            return ret;
        }

        internal string ToXml()
        {
            // Concatenates one prop element per entry with no root element around them.
            string xml = string.Empty;
            foreach(StorageObject1 so in _storageDic.Values)
            {
                // Names, values and items are escaped, so quotes, ampersands and angle brackets
                // still parse as XML. valuetype comes from Type.ToString, e.g. "System.Int32".
                xml = xml + "<prop name=\"" + SecurityElement.Escape(so.Name) + "\" value=\"" + SecurityElement.Escape(so.Value) + "\" valuetype=\"" + so.ValueType + "\">";
                // Item children are written only for entries whose ValueType is exactly
                // List<string>; all others end right after the opening tag.
                if (so.ValueType == typeof(List<string>))
                {
                    foreach(string s in so.StringList)
                    {
                        xml += "<item>" + SecurityElement.Escape(s) + "</item>";
                    }
                }
                xml += "</prop>";
            }
            return xml;
        }

        internal void FromXml(XmlNode gameObjNode)
        {
            // Each child is treated as a prop; if an attribute is missing, the indexer returns
            // null and reading .Value throws.
            foreach (XmlNode propNode in gameObjNode.ChildNodes)
            {
                StorageObject1 so = new StorageObject1();
                string propName = propNode.Attributes["name"].Value;
                string propValue = propNode.Attributes["value"].Value;
                string propType = propNode.Attributes["valuetype"].Value;
                so.Name = propName;
                so.Value = propValue;
                // Type.GetType resolves System types and the List<string> name; UnityEngine names
                // such as UnityEngine.Quaternion need the fallback lookup in the assembly that
                // holds Vector3.
                so.ValueType = Type.GetType(propType) ?? typeof(Vector3).Assembly.GetType(propType);
                
                // First entry wins: names already stored, whether added earlier or by a previous
                // load, are left unchanged.
                if (_storageDic.ContainsKey(propName) == false)
                {
                    // Matches the exact text ToXml wrote for List<string>, so item children become
                    // StringList again.
                    if (propType == typeof(List<string>).ToString())
                    {
                        so.StringList = new List<string>();
                        XmlNodeList nList = propNode.SelectNodes("item");
                        foreach(XmlNode node in nList)
                        {
                            so.StringList.Add(node.InnerText);
                        }
                    }
                    _storageDic[propName] = so;
                }

            }
        }
    }
}

/// <summary>
/// Storage object within StorageContainer
/// </summary>

namespace DALMEZA.Storage
{
    /// <summary>
    /// A single entry: the encoded Value, the ValueType it was encoded from, and a StringList used
    /// only by list entries.
    /// </summary>
    public class StorageObject1
    {
        internal string Name { get; set; }
        internal string Value { get; set; }
        internal Type ValueType { get; set; }
        internal List<string> StringList { get; set; }
    }
}
