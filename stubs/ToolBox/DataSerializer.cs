// Stand-in for ToolBox.Serialization.DataSerializer (IntoTheDev's Save System, with the project's
// GetSerializedData/LoadFromExternal additions; not available here).
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using UnityEngine;

namespace ToolBox.Serialization
{
    /// <summary>
    /// Key/value save store with profiles. Each profile is kept in memory and written to
    /// <c>Save_{profile}.data</c> under <see cref="Application.persistentDataPath"/> on every change.
    /// Values are stored as JSON with their runtime type, so they come back as the same types
    /// (also values held in <c>object</c> slots of dictionaries and lists). Like Unity, only public
    /// fields and [SerializeField] private fields are stored, not properties.
    /// </summary>
    public static class DataSerializer
    {
        private static readonly JsonSerializerOptions Options = CreateOptions();

        private static int profile;
        private static Dictionary<string, JsonElement> store;
        private static string storePath;

        /// <summary>Switches to another profile (0: the game, 1: the remembered login); its file is read.</summary>
        public static void ChangeProfile(int profileIndex)
        {
            profile = profileIndex;
        }

        /// <summary>Stores a value under a key, as it is now.</summary>
        public static void Save<T>(string key, T dataToSave)
        {
            Store[key] = JsonSerializer.SerializeToElement<object>(dataToSave, Options);
            Write();
        }

        /// <summary>The value stored under the key, or default when the key is missing or holds another type.</summary>
        public static T Load<T>(string key)
        {
            TryLoad(key, out T data);
            return data;
        }

        /// <summary>Gives the value stored under the key; false when the key is missing or holds another type.</summary>
        public static bool TryLoad<T>(string key, out T data)
        {
            if (Store.TryGetValue(key, out JsonElement element) && element.Deserialize<object>(Options) is T value)
            {
                data = value;
                return true;
            }
            data = default;
            return false;
        }

        /// <summary>True when the key is stored in the current profile.</summary>
        public static bool HasKey(string key)
        {
            return Store.ContainsKey(key);
        }

        /// <summary>Removes the key from the current profile.</summary>
        public static void DeleteKey(string key)
        {
            if (Store.Remove(key))
            {
                Write();
            }
        }

        /// <summary>Removes every key of the current profile.</summary>
        public static void DeleteAll()
        {
            Store.Clear();
            Write();
        }

        /// <summary>The whole current profile as bytes (what its file holds).</summary>
        public static byte[] GetSerializedData()
        {
            return JsonSerializer.SerializeToUtf8Bytes(Store, Options);
        }

        /// <summary>Replaces the current profile with bytes from <see cref="GetSerializedData"/>; an empty array gives an empty store.</summary>
        public static void LoadFromExternal(byte[] data)
        {
            string path = FilePath;
            store = Parse(data);
            storePath = path;
            Write();
        }

        private static string FilePath
        {
            get { return Path.Combine(Application.persistentDataPath, "Save_" + profile + ".data"); }
        }

        /// <summary>The current profile's store, read from its file when the profile or the folder changed.</summary>
        private static Dictionary<string, JsonElement> Store
        {
            get
            {
                string path = FilePath;
                if (store == null || storePath != path)
                {
                    store = File.Exists(path) ? Parse(File.ReadAllBytes(path)) : new Dictionary<string, JsonElement>();
                    storePath = path;
                }
                return store;
            }
        }

        private static Dictionary<string, JsonElement> Parse(byte[] data)
        {
            if (data == null || data.Length == 0)
            {
                return new Dictionary<string, JsonElement>();
            }
            return JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(data, Options) ?? new Dictionary<string, JsonElement>();
        }

        private static void Write()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(storePath));
            File.WriteAllBytes(storePath, JsonSerializer.SerializeToUtf8Bytes(store, Options));
        }

        private static JsonSerializerOptions CreateOptions()
        {
            var resolver = new DefaultJsonTypeInfoResolver();
            resolver.Modifiers.Add(UnityFieldsOnly);
            var options = new JsonSerializerOptions
            {
                IncludeFields = true,
                Encoder = System.Text.Encodings.Web.JavaScriptEncoder.UnsafeRelaxedJsonEscaping,
                NumberHandling = JsonNumberHandling.AllowNamedFloatingPointLiterals,
                TypeInfoResolver = resolver,
            };
            options.Converters.Add(new TypedObjectConverter());
            return options;
        }

        /// <summary>Keeps Unity's rule: public fields (not [NonSerialized]) and [SerializeField] private fields, no properties.</summary>
        private static void UnityFieldsOnly(JsonTypeInfo typeInfo)
        {
            if (typeInfo.Kind != JsonTypeInfoKind.Object)
            {
                return;
            }
            for (int i = typeInfo.Properties.Count - 1; i >= 0; i--)
            {
                ICustomAttributeProvider member = typeInfo.Properties[i].AttributeProvider;
                if (member is PropertyInfo || (member is FieldInfo field && field.IsNotSerialized))
                {
                    typeInfo.Properties.RemoveAt(i);
                }
            }
            for (Type type = typeInfo.Type; type != null && type != typeof(object); type = type.BaseType)
            {
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (!field.IsDefined(typeof(SerializeField), true))
                    {
                        continue;
                    }
                    JsonPropertyInfo property = typeInfo.CreateJsonPropertyInfo(field.FieldType, field.Name);
                    property.Get = owner => field.GetValue(owner);
                    property.Set = (owner, value) => field.SetValue(owner, value);
                    typeInfo.Properties.Add(property);
                }
            }
        }

        /// <summary>Writes every object-typed value as {"$t": "type, assembly", "v": value} and reads it back as that type.</summary>
        private sealed class TypedObjectConverter : JsonConverter<object>
        {
            public override object Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
            {
                JsonElement element = JsonElement.ParseValue(ref reader);
                if (element.ValueKind != JsonValueKind.Object || !element.TryGetProperty("$t", out JsonElement typeName))
                {
                    return null;
                }
                Type type = Type.GetType(typeName.GetString(), true);
                return element.TryGetProperty("v", out JsonElement value) ? value.Deserialize(type, options) : Activator.CreateInstance(type);
            }

            public override void Write(Utf8JsonWriter writer, object value, JsonSerializerOptions options)
            {
                Type type = value.GetType();
                writer.WriteStartObject();
                writer.WriteString("$t", type.FullName + ", " + type.Assembly.GetName().Name);
                if (type != typeof(object))
                {
                    writer.WritePropertyName("v");
                    JsonSerializer.Serialize(writer, value, type, options);
                }
                writer.WriteEndObject();
            }
        }
    }
}
