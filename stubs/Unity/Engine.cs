// Stand-in for the Unity player loop (Unity engine, not available here): frames, lifecycle, coroutines, destroy, input for the host.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.Audio;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace UnityEngine
{
    /// <summary>Runs the engine: frame loop, messages in Unity's order, coroutines, deferred Destroy, and input for the host and tests.</summary>
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        private static readonly List<Behaviour> behaviours = new List<Behaviour>();
        private static readonly List<Coroutine> coroutines = new List<Coroutine>();
        private static readonly List<Behaviour> startQueue = new List<Behaviour>();
        private static readonly List<Object> toDestroy = new List<Object>();
        private static readonly ConcurrentQueue<Action> posted = new ConcurrentQueue<Action>();
        private static readonly List<(AsyncOperation op, int readyFrame, bool isLoad)> operations = new List<(AsyncOperation, int, bool)>();
        private static readonly Stack<List<GameObject>> deferred = new Stack<List<GameObject>>();
        private static readonly Dictionary<(System.Type, string), MethodInfo> methodCache = new Dictionary<(System.Type, string), MethodInfo>();

        internal static bool InFrame, InEndOfFrame;

        /// <summary>Set by Application.Quit.</summary>
        public static bool IsQuitting { get; set; }

        /// <summary>The mouse position Input.mousePosition reports (screen pixels).</summary>
        public static Vector3 MousePosition { get; set; }

        /// <summary>The texture last given to Cursor.SetCursor.</summary>
        public static Texture2D CursorTexture { get; internal set; }

        /// <summary>The snapshot last transitioned to with AudioMixerSnapshot.TransitionTo.</summary>
        public static AudioMixerSnapshot AudioSnapshot { get; internal set; }

        /// <summary>Exceptions thrown by messages, coroutines and posted actions (logged and swallowed, as Unity does).</summary>
        public static readonly List<Exception> Exceptions = new List<Exception>();

        // ---------------------------------------------------------------- frame loop

        /// <summary>One frame: posted actions, pending Starts, Update, coroutines, scene operations, end of frame, Destroy.</summary>
        public static void Frame(float deltaTime = 1f / 60f)
        {
            InFrame = true;
            try
            {
                Time.frameCount++;
                Time.deltaTime = deltaTime * Time.timeScale;
                Time.time += Time.deltaTime;
                Input.BeginFrame();

                while (posted.TryDequeue(out Action action)) Safe(action);

                Behaviour[] starts = startQueue.ToArray();
                startQueue.Clear();
                foreach (Behaviour b in starts)
                {
                    b.startQueued = false;
                    if (b.isDestroyed || b.started || !b.isActiveAndEnabled) continue;
                    b.started = true;
                    InvokeMessage(b, "Start");
                }

                // Only Start and Update are sent in a frame. This loop has no FixedUpdate or
                // LateUpdate step, both of which Unity sends, so those methods never run here.
                foreach (Behaviour b in behaviours.ToArray())
                    if (b.started && !b.isDestroyed && b.isActiveAndEnabled)
                        InvokeMessage(b, "Update");

                foreach (Coroutine c in coroutines.ToArray())
                {
                    if (c.done) continue;
                    if (!OwnerRunning(c)) { c.Stop(); continue; }
                    if (c.ReadyInUpdate()) c.Run();
                }

                foreach (var entry in operations.ToArray())
                {
                    if (Time.frameCount >= entry.readyFrame - 1 && entry.isLoad) entry.op.progress = Math.Max(entry.op.progress, 0.9f);
                    if (Time.frameCount >= entry.readyFrame && (!entry.isLoad || entry.op.allowSceneActivation))
                    {
                        operations.Remove(entry);
                        entry.op.Finish();
                    }
                }

                InEndOfFrame = true;
                foreach (Coroutine c in coroutines.ToArray())
                    if (c.ReadyAtEndOfFrame() && OwnerRunning(c)) c.Run();
                InEndOfFrame = false;

                while (toDestroy.Count > 0)
                {
                    Object o = toDestroy[0];
                    toDestroy.RemoveAt(0);
                    DestroyNow(o);
                }

                coroutines.RemoveAll(c => c.done);
                behaviours.RemoveAll(b => b.isDestroyed);
                objects.RemoveAll(g => g.isDestroyed);
            }
            finally
            {
                InFrame = false;
                InEndOfFrame = false;
            }
        }

        /// <summary>Runs 60 frames per second for the given seconds.</summary>
        public static void RunFor(float seconds)
        {
            int frames = (int)Math.Ceiling(seconds * 60f - 1e-4f);
            for (int i = 0; i < frames; i++) Frame();
        }

        /// <summary>Runs frames until the condition holds (true) or maxSeconds pass (false).</summary>
        public static bool RunUntil(Func<bool> condition, float maxSeconds = 30f)
        {
            int frames = (int)Math.Ceiling(maxSeconds * 60f);
            for (int i = 0; i < frames; i++)
            {
                if (condition()) return true;
                Frame();
            }
            return condition();
        }

        /// <summary>Thread-safe: runs the action on the main loop in the next frame.</summary>
        public static void Post(Action action) => posted.Enqueue(action);

        /// <summary>Destroys every object, unloads every scene and clears the engine's statics (registered scenes stay unless clearScenes).</summary>
        public static void Reset(bool clearScenes = false)
        {
            foreach (GameObject go in objects.ToArray())
                if (!go.isDestroyed && go.transform.parent == null) DestroyNow(go);
            objects.Clear();
            behaviours.Clear();
            coroutines.Clear();
            startQueue.Clear();
            toDestroy.Clear();
            while (posted.TryDequeue(out _)) { }
            operations.Clear();
            deferred.Clear();
            SceneManager.ResetScenes(clearScenes);
            Time.Reset();
            Input.Reset();
            PlayerPrefs.Reset();
            Resources.cache.Clear();
            MousePosition = Vector3.zero;
            Cursor.visible = true;
            CursorTexture = null;
            AudioSnapshot = null;
            IsQuitting = false;
            Exceptions.Clear();
        }

        // ---------------------------------------------------------------- input

        /// <summary>Makes Input.GetKeyDown(key) (or GetMouseButtonDown for Mouse0..2) true for the next frame.</summary>
        public static void PressKey(KeyCode key)
        {
            lock (Input.queued) Input.queued.Add(key);
        }

        /// <summary>Clicks the active object with the name: its interactable Button's onClick, else its IPointerClickHandlers and EventTrigger PointerClick entries (bubbling to parents as Unity does).</summary>
        public static bool Click(string gameObjectName) => Click(FindActive(gameObjectName));

        /// <summary>Clicks the active object (see Click by name).</summary>
        public static bool Click(GameObject go)
        {
            GameObject target = ClickTarget(go, out IPointerClickHandler[] handlers);
            if (target == null) return false;
            var data = new PointerEventData(EventSystem.current)
            {
                position = go.transform.position,
                pointerCurrentRaycast = new RaycastResult { gameObject = go },
                pointerPress = target,
                pointerClick = target,
                pointerEnter = go
            };
            foreach (IPointerClickHandler h in handlers) Safe(() => h.OnPointerClick(data));
            return true;
        }

        /// <summary>
        /// The object a click on the active object reaches now: the first of it and its parents with
        /// enabled click handlers (null when none, or when its Button is not interactable).
        /// </summary>
        public static GameObject ClickTarget(GameObject go, out IPointerClickHandler[] handlers)
        {
            handlers = null;
            // No screen-position raycast is made. An active object whose own graphics or colliders
            // take raycasts, or that has neither, is reached even when another object covers it or
            // it lies off screen, unlike a click through Unity's EventSystem.
            if (go == null || !go.activeInHierarchy || !IsRaycastTarget(go)) return null;
            for (GameObject target = go; target != null; target = target.transform.parent?.gameObject)
            {
                handlers = target.GetComponents<IPointerClickHandler>()
                    .Where(h => !(h is Behaviour b) || b.isActiveAndEnabled).ToArray();
                if (handlers.Length == 0) continue;
                Button button = target.GetComponent<Button>();
                // Here a Button that is disabled or not interactable, on the first object that has
                // enabled handlers, cancels the whole click, so that object's other click handlers
                // get nothing. In Unity's event system a disabled Button is simply not a handler,
                // and a non-interactable one ignores the click while the other handlers on its
                // object still run.
                if (button != null && (!button.isActiveAndEnabled || !button.IsInteractable())) return null;
                return target;
            }
            return null;
        }

        /// <summary>Sets the text of the active object's input field (TMP_InputField or InputField), or moves its Slider to the number given (invariant culture).</summary>
        public static bool Type(string gameObjectName, string text)
        {
            GameObject go = FindActive(gameObjectName);
            if (go == null) return false;
            foreach (Component c in go.GetComponents<Component>())
            {
                if (c is Slider slider && slider.IsInteractable()
                    && float.TryParse(text, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out float number))
                {
                    slider.value = number;
                    return true;
                }
                string typeName = c.GetType().Name;
                if (typeName != "TMP_InputField" && typeName != "InputField" && !(c is InputField)) continue;
                PropertyInfo p = c.GetType().GetProperty("text", typeof(string));
                if (p == null || !p.CanWrite) continue;
                p.SetValue(c, text);
                return true;
            }
            return false;
        }

        private static GameObject FindActive(string name)
            => LiveObjects().FirstOrDefault(g => g.name == name && g.activeInHierarchy);

        private static bool IsRaycastTarget(GameObject go)
        {
            for (Transform t = go.transform; t != null; t = t.parent)
            {
                CanvasGroup g = t.GetComponent<CanvasGroup>();
                if (g != null && g.enabled && !g.blocksRaycasts) return false;
            }
            Graphic[] graphics = go.GetComponents<Graphic>();
            Collider2D[] colliders = go.GetComponents<Collider2D>();
            if (graphics.Length == 0 && colliders.Length == 0) return true;
            return graphics.Any(g => g.enabled && g.raycastTarget) || colliders.Any(c => c.enabled);
        }

        // ---------------------------------------------------------------- objects and lookups

        internal static void Register(GameObject go)
        {
            objects.Add(go);
            go.sceneData = SceneManager.TargetScene;
            if (deferred.Count > 0)
            {
                go.pending = true;
                deferred.Peek().Add(go);
            }
        }

        internal static void RegisterComponent(Component c)
        {
            if (c is Behaviour b) behaviours.Add(b);
        }

        internal static bool IsPrefabPart(GameObject go) => go.Root.isPrefab;

        private static bool Inert(GameObject go) => go.isDestroyed || go.pending || IsPrefabPart(go);

        internal static IEnumerable<GameObject> LiveObjects()
            => objects.ToArray().Where(g => !g.isDestroyed && !IsPrefabPart(g));

        internal static List<T> FindAll<T>(bool includeInactive) where T : Object
        {
            var found = new List<T>();
            foreach (GameObject go in LiveObjects())
            {
                if (!includeInactive && !go.activeInHierarchy) continue;
                if (go is T g) { found.Add(g); continue; }
                foreach (Component c in go.components)
                    if (c is T t && !c.isDestroyed) found.Add(t);
            }
            return found;
        }

        /// <summary>Marks a GameObject as a prefab asset: it and its children never wake, update or show up in Find; Instantiate clones it into the scene. Parent children to it before adding their components.</summary>
        public static GameObject MakePrefab(GameObject go)
        {
            go.isPrefab = true;
            return go;
        }

        internal static void BeginDefer() => deferred.Push(new List<GameObject>());

        internal static void EndDefer()
        {
            List<GameObject> list = deferred.Pop();
            foreach (GameObject go in list) go.pending = false;
            foreach (GameObject go in list)
                if (!go.isDestroyed && go.activeInHierarchy) ActivateTree(go);
        }

        // ---------------------------------------------------------------- lifecycle

        internal static void ActivateComponent(Component c)
        {
            if (Inert(c.owner)) return;
            Wake(c);
        }

        private static void Wake(Component c)
        {
            if (c.isDestroyed) return;
            if (!c.awoken)
            {
                c.awoken = true;
                InvokeMessage(c, "Awake");
            }
            if (c is Behaviour b && b.enabled && !b.onEnableCalled && !b.isDestroyed && b.owner.activeInHierarchy)
            {
                b.onEnableCalled = true;
                InvokeMessage(b, "OnEnable");
                if (!b.started && !b.startQueued)
                {
                    b.startQueued = true;
                    startQueue.Add(b);
                }
            }
        }

        internal static void ActivateTree(GameObject go)
        {
            if (Inert(go) || !go.activeInHierarchy) return;
            foreach (Component c in go.components.ToArray())
            {
                if (go.isDestroyed || !go.activeInHierarchy) return;
                Wake(c);
            }
            foreach (Transform child in go.transform.children.ToArray())
                if (child.owner.activeSelf) ActivateTree(child.owner);
        }

        internal static void DeactivateTree(GameObject go)
        {
            if (Inert(go)) return;
            foreach (Component c in go.components.ToArray())
            {
                if (c is Behaviour b && b.onEnableCalled)
                {
                    b.onEnableCalled = false;
                    InvokeMessage(b, "OnDisable");
                }
                if (c is MonoBehaviour m) StopCoroutines(m, null);
            }
            foreach (Transform child in go.transform.children.ToArray())
                if (child.owner.activeSelf) DeactivateTree(child.owner);
        }

        internal static void OnEnabledChanged(Behaviour b)
        {
            if (b.owner == null || Inert(b.owner) || !b.awoken || !b.owner.activeInHierarchy) return;
            if (b.enabled) Wake(b);
            else if (b.onEnableCalled)
            {
                b.onEnableCalled = false;
                InvokeMessage(b, "OnDisable");
            }
        }

        internal static void ScheduleDestroy(Object obj)
        {
            if (obj == null) return;
            if (obj is Transform) { Debug.LogError("Can't destroy Transform component."); return; }
            if (!toDestroy.Contains(obj)) toDestroy.Add(obj);
        }

        internal static void DestroyNow(Object obj)
        {
            if (ReferenceEquals(obj, null) || obj.isDestroyed) return;
            switch (obj)
            {
                case GameObject go:
                    if (go.activeInHierarchy) DeactivateTree(go);
                    DestroyTree(go);
                    go.transform.parentTransform?.children.Remove(go.transform);
                    break;
                case Component c:
                    if (c is Behaviour b && b.onEnableCalled)
                    {
                        b.onEnableCalled = false;
                        InvokeMessage(b, "OnDisable");
                    }
                    DestroyComponent(c);
                    c.owner?.components.Remove(c);
                    break;
                default:
                    obj.isDestroyed = true;
                    break;
            }
        }

        // As in Unity, every component of the tree gets OnDestroy while the tree is still whole (its
        // components and children are not yet fake-null), and only then is all of it destroyed.
        private static void DestroyTree(GameObject go)
        {
            SendOnDestroy(go);
            MarkDestroyed(go);
        }

        private static void SendOnDestroy(GameObject go)
        {
            bool inert = Inert(go);
            foreach (Component c in go.components.ToArray())
                if (c.awoken && !inert && !c.isDestroyed) InvokeMessage(c, "OnDestroy");
            foreach (Transform child in go.transform.children.ToArray()) SendOnDestroy(child.owner);
        }

        private static void MarkDestroyed(GameObject go)
        {
            foreach (Component c in go.components.ToArray()) DestroyComponent(c);
            go.isDestroyed = true;
            foreach (Transform child in go.transform.children.ToArray()) MarkDestroyed(child.owner);
        }

        private static void DestroyComponent(Component c)
        {
            if (c is MonoBehaviour m) StopCoroutines(m, null);
            c.isDestroyed = true;
        }

        // ---------------------------------------------------------------- messages and coroutines

        internal static MethodInfo FindMethod(System.Type type, string name)
        {
            lock (methodCache)
            {
                if (methodCache.TryGetValue((type, name), out MethodInfo cached)) return cached;
                MethodInfo found = null;
                for (System.Type t = type; t != null && found == null; t = t.BaseType)
                    found = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, System.Type.EmptyTypes, null);
                methodCache[(type, name)] = found;
                return found;
            }
        }

        internal static void InvokeMessage(Object target, string message)
        {
            MethodInfo m = FindMethod(target.GetType(), message);
            if (m == null) return;
            try
            {
                object result = m.Invoke(target, null);
                // Any message that returns an IEnumerator is started as a coroutine named after
                // the message, Awake, OnEnable and Update included. Unity accepts a coroutine only
                // from some messages such as Start and rejects one from Update.
                if (result is IEnumerator routine && target is MonoBehaviour mb) StartCoroutine(mb, routine, message);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException ?? e);
            }
        }

        private static void Safe(Action action)
        {
            try { action(); }
            catch (Exception e) { Debug.LogException(e); }
        }

        internal static bool CanStartCoroutine(MonoBehaviour owner)
        {
            if (owner == null || owner.gameObject == null || !owner.gameObject.activeInHierarchy)
            {
                Debug.LogError($"Coroutine couldn't be started because the game object '{owner?.name}' is inactive!");
                return false;
            }
            return true;
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            if (routine == null || !CanStartCoroutine(owner)) return null;
            var c = new Coroutine(owner, routine, methodName);
            coroutines.Add(c);
            c.Run();
            return c;
        }

        internal static void StopCoroutines(MonoBehaviour owner, string methodName)
        {
            foreach (Coroutine c in coroutines)
                if (ReferenceEquals(c.owner, owner) && (methodName == null || c.methodName == methodName)) c.Stop();
        }

        private static bool OwnerRunning(Coroutine c)
            => !c.owner.isDestroyed && c.owner.gameObject != null && c.owner.gameObject.activeInHierarchy;

        internal static void AddOperation(AsyncOperation op, int frames, bool isLoad)
            => operations.Add((op, Time.frameCount + frames, isLoad));
    }
}
