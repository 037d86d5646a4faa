/*
 * A Json.NET contract resolver that leaves out chosen JSON properties of chosen types when
 * serializing. The ignore lists are filled through IgnoreProperty and read in CreateProperty as
 * each property contract is built.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System;
using System.Collections.Generic;
using System.Reflection;

namespace MIDAVO.Digital.Global.Core.Common
{
    public class PropertyIgnoreSerializerContractResolver : DefaultContractResolver
    {
        private readonly Dictionary<Type, HashSet<string>> _ignores;

        public PropertyIgnoreSerializerContractResolver()
        {
            _ignores = new Dictionary<Type, HashSet<string>>();
        }

        /// <summary>
        /// Adds names to the type's set, so repeated names are stored only once; call it before
        /// this resolver builds a contract for the type, because built contracts are cached and
        /// reused.
        /// </summary>
        public void IgnoreProperty(Type type, params string[] jsonPropertyNames)
        {
            if (!_ignores.ContainsKey(type))
            {
                _ignores[type] = new HashSet<string>();
            }

            foreach (var prop in jsonPropertyNames)
            {
                _ignores[type].Add(prop);
            }
        }

        protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
        {
            var p = base.CreateProperty(member, memberSerialization);
            // The match uses the type that declares the property and its JSON name, so a name
            // registered on a derived type does not hide a property declared on its base.
            if (IsIgnored(p.DeclaringType, p.PropertyName))
            {
                // Both flags are set so the property is never written, whatever else decides on
                // serialization.
                p.ShouldSerialize = i => false;
                p.Ignored = true;
            }

            return p;
        }

        private bool IsIgnored(Type type, string jsonPropertyName)
        {
            if (!_ignores.ContainsKey(type))
            {
                return false;
            }

            return _ignores[type].Contains(jsonPropertyName);
        }
    }
}
