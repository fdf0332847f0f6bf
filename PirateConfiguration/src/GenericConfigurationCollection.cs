/*
 * Typed collection of keyed configuration elements. While reading configuration, the system calls
 * CreateNewElement for each entry and GetElementKey to index it by the element's Key. Callers use
 * the typed indexers and the Add and Remove wrappers.
 */
using System.Configuration;

namespace Pirate.Configuration
{
    public class GenericConfigurationCollection<T> : ConfigurationElementCollection where T : CustomizableConfigurationElement, new()
    {
        public GenericConfigurationCollection()
        {
        }

        public new T this[int index]
        {
            get
            {
                return (T)base.BaseGet(index);
            }
            set
            {
                // An occupied index is emptied first, so the new element takes that position
                // instead of shifting the old one.
                if (base.BaseGet(index) != null)
                    base.BaseRemoveAt(index);
                base.BaseAdd(index, value);
            }
        }

        public new T this[string key]
        {
            get
            {
                // Linear scan using ordinal, case-sensitive string equality that returns null when
                // no element matches.
                foreach (T item in this)
                {
                    if (item.Key == key)
                        return item;
                }
                return null;
            }
        }

        public void Add(T item)
        {
            base.BaseAdd(item);
        }

        public void Clear()
        {
            base.BaseClear();
        }

        public void Remove(T item)
        {
            base.BaseRemove(item.Key);
        }

        public void RemoveAt(int index)
        {
            base.BaseRemoveAt(index);
        }

        public void Remove(string name)
        {
            base.BaseRemove(name);
        }

        protected override object GetElementKey(ConfigurationElement element)
        {
            // The key comes from the subclass's Key override, for example DatabaseName for mapper
            // entries.
            return ((T)element).Key;
        }

        protected override ConfigurationElement CreateNewElement()
        {
            // The new() constraint on T is what makes this construction possible.
            return new T();
        }
    }
}
