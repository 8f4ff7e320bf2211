// Stand-in for UnityEngine.JsonUtility: hands on to Newtonsoft.Json, over fields as Unity serializes them
// (public or [SerializeField], not [NonSerialized]).
using System;
using System.Collections.Generic;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace UnityEngine
{
    public static class JsonUtility
    {
        private static readonly JsonSerializerSettings settings = new JsonSerializerSettings { ContractResolver = new FieldResolver() };

        /// <summary>
        /// Newtonsoft also fills dictionary fields and accepts top-level arrays. Unity's
        /// JsonUtility skips or rejects these. Malformed text raises Newtonsoft's JsonException,
        /// not Unity's ArgumentException.
        /// </summary>
        public static T FromJson<T>(string json) { return JsonConvert.DeserializeObject<T>(json, settings); }

        private class FieldResolver : DefaultContractResolver
        {
            protected override List<MemberInfo> GetSerializableMembers(Type objectType)
            {
                List<MemberInfo> fields = new List<MemberInfo>();
                for (Type t = objectType; t != null && t != typeof(object); t = t.BaseType)
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if ((f.IsPublic || f.IsDefined(typeof(SerializeField))) && !f.IsDefined(typeof(NonSerializedAttribute))) fields.Add(f);
                return fields;
            }

            protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
            {
                JsonProperty p = base.CreateProperty(member, memberSerialization);
                // Readonly fields are made writable and get filled from the JSON, whereas Unity's
                // serializer leaves readonly fields out.
                p.Readable = true;
                p.Writable = true;
                return p;
            }
        }
    }
}
