/*
 * Holds a named list of SELRIVANClassElement entries read from a configuration section, keyed by
 * each element's Name. The typed indexers, Add, Remove and Clear are thin casts over the base
 * collection's protected methods, so key and ordering rules come from
 * ConfigurationElementCollection.
 */
using System;
using System.Configuration;

namespace  SELRIVAN.Commons.ElreVel.Settings
{
    public class SELRIVANClassCollection : ConfigurationElementCollection
    {
        public override ConfigurationElementCollectionType CollectionType
        {
            // AddRemoveClearMap lets the configuration XML use add, remove and clear entries,
            // which are applied in document order and merged with entries inherited from higher
            // configuration levels.
            get { return ConfigurationElementCollectionType.AddRemoveClearMap; }
        }

        protected override ConfigurationElement CreateNewElement()
        {
            return new SELRIVANClassElement();
        }

        protected override ConfigurationElement CreateNewElement(string elementName)
        {
            return new SELRIVANClassElement(elementName);
        }

        protected override object GetElementKey(ConfigurationElement element)
        {
            // Name is the key, so lookups and removals go by name; any element that is not an
            // SELRIVANClassElement makes this cast throw.
            return ((SELRIVANClassElement)element).Name;

        }

        new public string AddElementName
        {
            get { return base.AddElementName; }
            set { base.AddElementName = value; }
        }

        public string ClearElementName
        {
            get { return base.ClearElementName; }
            set { base.ClearElementName = value; }
        }

        new public string RemoveElementName
        {
            get { return base.RemoveElementName; }
        }

        new public int Count
        {
            get { return base.Count; }
        }

        public SELRIVANClassElement this[int index]
        {
            get { return (SELRIVANClassElement)BaseGet(index); }
            set
            {
                // Replacing at an index first removes the current occupant, so the new element
                // takes its position rather than shifting it along.
                if (BaseGet(index) != null)
                {
                    BaseRemoveAt(index);
                }
                BaseAdd(index, value);
            }
        }

        new public SELRIVANClassElement this[string Name]
        {
            get { return (SELRIVANClassElement)BaseGet(Name); }
        }

        public int IndexOf(SELRIVANClassElement form)
        {
            return BaseIndexOf(form);
        }

        public void Add(SELRIVANClassElement form)
        {
            BaseAdd(form);
        }

        public void Remove(SELRIVANClassElement form)
        {
            // An element not found in the collection is ignored; otherwise removal goes by its
            // Name, so whichever element holds that key is the one removed.
            if (BaseIndexOf(form) >= 0)
                BaseRemove(form.Name);
        }

        public void RemoveAt(int index)
        {
            BaseRemoveAt(index);
        }

        public void Remove(String name)
        {
            BaseRemove(name);
        }

        public void Clear()
        {
            BaseClear();
        }
    }
}
