// Stand-in for UnityEngine.SceneManagement's SceneManager (Unity engine, not available here): scenes built by registered builders.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.SceneManagement
{
    /// <summary>Loads and unloads scenes; a scene's content comes from the builder registered under its name.</summary>
    public static class SceneManager
    {
        private static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
        private static readonly List<SceneData> loaded = new List<SceneData>();
        private static SceneData active, dontDestroy, building;

        internal static SceneData TargetScene => building ?? active;

        /// <summary>Registers the builder that creates a scene's GameObjects (stand-in for the scene file).</summary>
        public static void RegisterScene(string name, Action builder) => builders[name] = builder;

        /// <summary>Number of loaded scenes (DontDestroyOnLoad not counted).</summary>
        public static int sceneCount => loaded.Count;

        /// <summary>The loaded scene at the index.</summary>
        public static Scene GetSceneAt(int index) => new Scene(loaded[index]);

        /// <summary>All loaded scenes.</summary>
        [Obsolete("Use SceneManager.sceneCount and SceneManager.GetSceneAt(int index) to loop the all scenes instead.")]
        public static Scene[] GetAllScenes() => loaded.Select(s => new Scene(s)).ToArray();

        /// <summary>The active scene (the first loaded unless changed; additive loads don't change it).</summary>
        public static Scene GetActiveScene() => new Scene(active);

        /// <summary>Makes a loaded scene the active one.</summary>
        public static bool SetActiveScene(Scene scene)
        {
            if (scene.data == null || !scene.data.isLoaded || !loaded.Contains(scene.data)) return false;
            active = scene.data;
            return true;
        }

        /// <summary>The loaded scene with the name (invalid if none).</summary>
        public static Scene GetSceneByName(string name) => new Scene(loaded.FirstOrDefault(s => s.name == name));

        /// <summary>Loads a scene now (additive unless Single); the first loaded scene becomes active.</summary>
        public static void LoadScene(string sceneName, LoadSceneMode mode = LoadSceneMode.Additive)
        {
            if (mode == LoadSceneMode.Single)
                foreach (SceneData s in loaded.ToArray()) Unload(s);
            Load(sceneName);
        }

        /// <summary>Loads a scene over the next frames; isDone turns true when its objects are awake.</summary>
        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode)
        {
            var op = new AsyncOperation();
            op.work = () => LoadScene(sceneName, mode);
            Engine.AddOperation(op, 2, true);
            return op;
        }

        /// <summary>Unloads the scene with the name over the next frame, destroying its objects.</summary>
        public static AsyncOperation UnloadSceneAsync(string sceneName)
        {
            SceneData d = loaded.FirstOrDefault(s => s.name == sceneName);
            if (d == null) throw new ArgumentException("Scene to unload is invalid");
            var op = new AsyncOperation();
            op.work = () => Unload(d);
            Engine.AddOperation(op, 1, false);
            return op;
        }

        /// <summary>Unloads the scene over the next frame.</summary>
        public static AsyncOperation UnloadSceneAsync(Scene scene) => UnloadSceneAsync(scene.name);

        private static void Load(string name)
        {
            var d = new SceneData { name = name };
            loaded.Add(d);
            if (active == null) active = d;
            SceneData previous = building;
            building = d;
            Engine.BeginDefer();
            try
            {
                if (builders.TryGetValue(name, out Action builder)) builder();
            }
            finally
            {
                building = previous;
                d.isLoaded = true;
                Engine.EndDefer();
            }
        }

        private static void Unload(SceneData d)
        {
            if (!loaded.Contains(d)) return;
            foreach (GameObject go in Engine.objects.ToArray())
                if (!go.isDestroyed && go.transform.parent == null && go.sceneData == d) Engine.DestroyNow(go);
            loaded.Remove(d);
            d.isLoaded = false;
            if (active == d) active = loaded.FirstOrDefault();
        }

        internal static void MoveToDontDestroyOnLoad(GameObject root)
        {
            if (dontDestroy == null) dontDestroy = new SceneData { name = "DontDestroyOnLoad", isLoaded = true };
            root.sceneData = dontDestroy;
        }

        internal static void ResetScenes(bool clearRegistered)
        {
            foreach (SceneData s in loaded) s.isLoaded = false;
            loaded.Clear();
            active = dontDestroy = building = null;
            if (clearRegistered) builders.Clear();
        }
    }
}
