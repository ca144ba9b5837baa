/*
 * Wraps each string in an object with a settable Value property, so a list of strings can be bound
 * through a BindingList.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace ObleDex {
    public class TypeName
    {
        private string _value;

        public TypeName(string Value)
        {
            this._value = Value;
        }

        public string Value
        {
            get { return this._value; }
            set { this._value = value; }
        }

        /// <summary>
        /// Makes one wrapper per string, keeping input order and duplicates; a null list throws at
        /// the foreach.
        /// </summary>
        public static BindingList<TypeName> GetList(List<string> devTypes)
        {
            BindingList<TypeName> binding = new BindingList<TypeName>();
            foreach(string t in devTypes)
            binding.Add(new TypeName(t));

            return binding;
        }

    } // class

} // ns
