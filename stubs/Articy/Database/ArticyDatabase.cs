// Stand-in for the articy:draft Unity runtime's ArticyDatabase (articy runtime, not available here).
using Articy.Unity.Localization;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using Articy.Unity.Interfaces;
using UnityEngine;

namespace Articy.Unity
{
    /// <summary>
    /// The articy database: every exported object, the global variables, the script handlers and
    /// the localization. Loaded on first use from the articy data JSON file (the setting
    /// ARTICY_DATA, default articy-data.json beside the program; format: see ArticyDataLoader).
    /// </summary>
    public static class ArticyDatabase
    {
        private static bool loaded;
        private static readonly List<ArticyObject> objects = new List<ArticyObject>();
        private static readonly Dictionary<ulong, ArticyObject> objectsById = new Dictionary<ulong, ArticyObject>();
        private static readonly Dictionary<string, ArticyObject> objectsByName = new Dictionary<string, ArticyObject>();
        private static readonly ArticyLocalization localization = new ArticyLocalization();
        private static readonly ArticyObjectNotifications objectNotifications = new ArticyObjectNotifications();
        private static BaseGlobalVariables globalVariables;
        private static BaseScriptFragments scriptFragments;

        /// <summary>The data file read by the next load: ARTICY_DATA, or articy-data.json beside the program.</summary>
        public static string DataPath
        {
            get
            {
                var path = Environment.GetEnvironmentVariable("ARTICY_DATA");
                return string.IsNullOrEmpty(path) ? Path.Combine(AppContext.BaseDirectory, "articy-data.json") : path;
            }
        }

        /// <summary>The global variables (the generated ArticyGlobalVariables, registered by its Init).</summary>
        public static BaseGlobalVariables DefaultGlobalVariables
        {
            get
            {
                EnsureLoaded();
                return globalVariables;
            }
        }

        /// <summary>The object whose methods scripts call when no other is given.</summary>
        public static IBaseScriptMethodProvider DefaultMethodProvider { get; set; }

        /// <summary>The generated script handlers (stand-in: what ArticyScriptCondition/Instruction call).</summary>
        public static BaseScriptFragments ScriptFragments
        {
            get
            {
                EnsureLoaded();
                return scriptFragments;
            }
        }

        /// <summary>The localization of the current language.</summary>
        public static ArticyLocalization Localization
        {
            get
            {
                EnsureLoaded();
                return localization;
            }
        }

        /// <summary>Where object property changes are reported.</summary>
        public static ArticyObjectNotifications ObjectNotifications { get { return objectNotifications; } }

        /// <summary>The object with technical name aTechnicalName (or a "0x" hex / decimal id), or null.</summary>
        public static ArticyObject GetObject(string aTechnicalName)
        {
            EnsureLoaded();
            return Find(aTechnicalName);
        }

        /// <summary>The object with id aId, or null.</summary>
        public static ArticyObject GetObject(ulong aId)
        {
            EnsureLoaded();
            ArticyObject obj;
            return objectsById.TryGetValue(aId, out obj) ? obj : null;
        }

        /// <summary>The object with technical name aTechnicalName if it is a T, else null.</summary>
        public static T GetObject<T>(string aTechnicalName) where T : class
        {
            return GetObject(aTechnicalName) as T;
        }

        /// <summary>The object with id aId if it is a T, else null.</summary>
        public static T GetObject<T>(ulong aId) where T : class
        {
            return GetObject(aId) as T;
        }

        /// <summary>Every object that is a T (subclasses included), in file order.</summary>
        public static List<T> GetAllOfType<T>()
        {
            EnsureLoaded();
            var result = new List<T>();
            foreach (var obj in objects)
            {
                if (obj is T t)
                {
                    result.Add(t);
                }
            }
            return result;
        }

        /// <summary>
        /// Drops the loaded objects; they are loaded again from the data file, so every object is
        /// reachable again with its first values. The global variables (and their listeners) stay.
        /// </summary>
        public static void ClearDatabase()
        {
            loaded = false;
            EnsureLoaded();
        }

        /// <summary>
        /// Stand-in only, for tests: forgets everything (objects, global variables with their
        /// listeners, script handlers, method provider); the next use loads again from DataPath.
        /// </summary>
        public static void Reset()
        {
            loaded = false;
            objects.Clear();
            objectsById.Clear();
            objectsByName.Clear();
            localization.Clear();
            globalVariables = null;
            scriptFragments = null;
            DefaultMethodProvider = null;
        }

        private static void EnsureLoaded()
        {
            if (loaded)
            {
                return;
            }
            loaded = true;
            objects.Clear();
            objectsById.Clear();
            objectsByName.Clear();
            localization.Clear();
            var types = ProjectTypes();
            if (globalVariables == null)
            {
                var type = types.Find(t => typeof(BaseGlobalVariables).IsAssignableFrom(t) && !t.IsAbstract);
                if (type != null)
                {
                    globalVariables = (BaseGlobalVariables)Activator.CreateInstance(type, true);
                    globalVariables.Init();
                }
            }
            if (scriptFragments == null)
            {
                var type = types.Find(t => typeof(BaseScriptFragments).IsAssignableFrom(t) && !t.IsAbstract);
                if (type != null)
                {
                    scriptFragments = (BaseScriptFragments)Activator.CreateInstance(type, true);
                    scriptFragments.OnAfterDeserialize();
                }
            }
            var path = DataPath;
            if (!File.Exists(path))
            {
                Debug.LogWarning("articy: no data file at " + path + "; the database has no objects");
                return;
            }
            var byName = new Dictionary<string, Type>();
            foreach (var type in types)
            {
                byName[type.FullName] = type;
            }
            ArticyDataLoader.Load(path, name => byName.TryGetValue(name, out var t) ? t : null, Register, Find, localization);
        }

        private static void Register(ArticyObject aObject)
        {
            objects.Add(aObject);
            objectsById[aObject.Id] = aObject;
            if (!string.IsNullOrEmpty(aObject.TechnicalName))
            {
                objectsByName[aObject.TechnicalName] = aObject;
            }
        }

        private static ArticyObject Find(string aKey)
        {
            if (aKey == null)
            {
                return null;
            }
            ArticyObject obj;
            if (objectsByName.TryGetValue(aKey, out obj))
            {
                return obj;
            }
            ulong id;
            if (aKey.StartsWith("0x", StringComparison.OrdinalIgnoreCase)
                ? ulong.TryParse(aKey.Substring(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out id)
                : ulong.TryParse(aKey, NumberStyles.None, CultureInfo.InvariantCulture, out id))
            {
                objectsById.TryGetValue(id, out obj);
            }
            return obj;
        }

        /// <summary>The types of the loaded assemblies and of the assemblies they reference (the game's generated code).</summary>
        private static List<Type> ProjectTypes()
        {
            var seen = new HashSet<string>();
            var queue = new Queue<Assembly>(AppDomain.CurrentDomain.GetAssemblies());
            var types = new List<Type>();
            while (queue.Count > 0)
            {
                var assembly = queue.Dequeue();
                var name = assembly.GetName().Name;
                if (!seen.Add(name) || IsFrameworkAssembly(name) || assembly.IsDynamic)
                {
                    continue;
                }
                try
                {
                    types.AddRange(assembly.GetTypes());
                }
                catch (ReflectionTypeLoadException e)
                {
                    types.AddRange(Array.FindAll(e.Types, t => t != null));
                }
                foreach (var reference in assembly.GetReferencedAssemblies())
                {
                    if (!seen.Contains(reference.Name) && !IsFrameworkAssembly(reference.Name))
                    {
                        try
                        {
                            queue.Enqueue(Assembly.Load(reference));
                        }
                        catch (IOException)
                        {
                        }
                    }
                }
            }
            return types;
        }

        private static bool IsFrameworkAssembly(string aName)
        {
            return aName.StartsWith("System", StringComparison.Ordinal) || aName.StartsWith("Microsoft", StringComparison.Ordinal)
                || aName.StartsWith("xunit", StringComparison.Ordinal) || aName == "mscorlib" || aName == "netstandard"
                || aName.StartsWith("testhost", StringComparison.Ordinal);
        }
    }
}
