using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>Engine semantics the game's jobs rest on: lifecycle order, coroutines, deferred Destroy, scenes, Instantiate.</summary>
public class EngineTests
{
    private static readonly List<string> log = new List<string>();

    public EngineTests()
    {
        Engine.Reset(clearScenes: true);
        log.Clear();
    }

    private class Probe : MonoBehaviour
    {
        public static bool deactivateInAwake;
        private void Awake() { log.Add(name + ".Awake"); if (deactivateInAwake) gameObject.SetActive(false); }
        private void OnEnable() => log.Add(name + ".OnEnable");
        private void Start() => log.Add(name + ".Start");
        private void Update() => log.Add(name + ".Update");
        private void OnDisable() => log.Add(name + ".OnDisable");
        private void OnDestroy() => log.Add(name + ".OnDestroy");
    }

    private class TickerBase : MonoBehaviour
    {
        private IEnumerator Tick()
        {
            while (true) { log.Add("tick"); yield return null; }
        }
    }

    private class Ticker : TickerBase
    {
        public IEnumerator Outer()
        {
            log.Add("outer start");
            yield return Inner();
            log.Add("outer end " + Time.time.ToString("0.0"));
        }

        private IEnumerator Inner()
        {
            yield return new WaitForSeconds(1f);
            log.Add("inner waited");
            yield return new WaitUntil(() => Time.time >= 1.5f);
        }
    }

    [Serializable]
    public class Settings
    {
        public int level = 3;
        public List<string> tags;
    }

    private class Holder : MonoBehaviour
    {
        public UnityEvent onDone;
        [SerializeField] private List<int> numbers;
        public Transform[] points;
        public Settings settings;
        public Probe child;
        public GameObject outside;
        public int count;
        private int hidden = 7;
        public List<int> Numbers => numbers;
        public int Hidden { get => hidden; set => hidden = value; }
        public void Done() => log.Add(name + ".Done");
    }

    [Fact]
    public void LifecycleRunsInUnityOrderAndSelfDeactivationInAwakeHoldsOnEnable()
    {
        var go = new GameObject("A");
        go.AddComponent<Probe>();
        Assert.Equal(new[] { "A.Awake", "A.OnEnable" }, log);

        Engine.Frame();
        Engine.Frame();
        Assert.Equal(new[] { "A.Awake", "A.OnEnable", "A.Start", "A.Update", "A.Update" }, log);

        log.Clear();
        var parent = new GameObject("P");
        go.transform.SetParent(parent.transform);
        parent.SetActive(false);
        Assert.Equal(new[] { "A.OnDisable" }, log);
        Engine.Frame();
        parent.SetActive(true);
        go.GetComponent<Probe>().enabled = false;
        go.GetComponent<Probe>().enabled = true;
        Assert.Equal(new[] { "A.OnDisable", "A.OnEnable", "A.OnDisable", "A.OnEnable" }, log);

        log.Clear();
        var b = new GameObject("B");
        b.SetActive(false);
        b.AddComponent<Probe>();
        Assert.Empty(log);
        b.SetActive(true);
        Assert.Equal(new[] { "B.Awake", "B.OnEnable" }, log);

        Engine.Frame();
        log.Clear();
        Probe.deactivateInAwake = true;
        var c = new GameObject("C");
        c.AddComponent<Probe>();
        Probe.deactivateInAwake = false;
        Engine.Frame();
        Assert.Equal(new[] { "C.Awake", "A.Update", "B.Update" }, log);
        Assert.False(c.activeSelf);
        log.Clear();
        c.SetActive(true);
        Engine.Frame();
        Assert.Equal(new[] { "C.OnEnable", "C.Start", "A.Update", "B.Update", "C.Update" }, log);
    }

    [Fact]
    public void CoroutinesNestWaitScaledTimeAndStopByNameOrDeactivation()
    {
        var go = new GameObject("T");
        var t = go.AddComponent<Ticker>();
        Time.timeScale = 0.5f;
        t.StartCoroutine(t.Outer());
        Assert.Equal(new[] { "outer start" }, log);
        Engine.RunFor(1.9f);
        Assert.DoesNotContain("inner waited", log);
        Engine.RunFor(0.2f);
        Assert.Contains("inner waited", log);
        Assert.True(Engine.RunUntil(() => log.Exists(l => l.StartsWith("outer end")), 5f));
        Assert.Contains("outer end 1.5", log);

        log.Clear();
        t.StartCoroutine("Tick");
        Assert.Equal(new[] { "tick" }, log);
        Engine.Frame();
        t.StopCoroutine("Tick");
        Engine.Frame();
        Assert.Equal(new[] { "tick", "tick" }, log);

        log.Clear();
        t.StartCoroutine("Tick");
        t.enabled = false;
        Engine.Frame();
        Assert.Equal(2, log.Count);
        go.SetActive(false);
        go.SetActive(true);
        Engine.Frame();
        Assert.Equal(2, log.Count);
    }

    [Fact]
    public void DestroyWaitsForEndOfFrameThenObjectsEqualNull()
    {
        var panel = new GameObject("Panel");
        for (int i = 0; i < 3; i++) new GameObject("Child" + i).transform.SetParent(panel.transform);
        Probe probe = panel.transform.GetChild(0).gameObject.AddComponent<Probe>();
        log.Clear();

        foreach (Transform child in panel.transform) UnityEngine.Object.Destroy(child.gameObject);
        Assert.Equal(3, panel.transform.childCount);
        Assert.False(probe == null);
        Assert.Empty(log);

        Engine.Frame();
        Assert.Equal(0, panel.transform.childCount);
        Assert.True(probe == null);
        Assert.True(probe.gameObject == null);
        Assert.False(probe);
        Assert.Equal(new[] { "Child0.Start", "Child0.Update", "Child0.OnDisable", "Child0.OnDestroy" }, log);
        Assert.Null(UnityEngine.Object.FindObjectOfType<Probe>(true));
    }

    [Fact]
    public void AdditiveScenesLoadAndUnloadOverFramesAndKeepTheActiveScene()
    {
        SceneManager.RegisterScene("MainScene", () =>
        {
            var keeper = new GameObject("Keeper");
            keeper.AddComponent<Probe>();
            Assert.Empty(log);
        });
        SceneManager.RegisterScene("Loc_A", () => new GameObject("Npc").AddComponent<Probe>());

        SceneManager.LoadScene("MainScene");
        Assert.Equal(new[] { "Keeper.Awake", "Keeper.OnEnable" }, log);
        Assert.Equal("MainScene", SceneManager.GetActiveScene().name);

        AsyncOperation load = SceneManager.LoadSceneAsync("Loc_A", LoadSceneMode.Additive);
        Assert.False(load.isDone);
        Assert.True(Engine.RunUntil(() => load.isDone, 1f));
        Assert.Equal("MainScene", SceneManager.GetActiveScene().name);
        Assert.Equal(2, SceneManager.sceneCount);
        Assert.Equal("Loc_A", SceneManager.GetSceneAt(1).name);
        Probe npc = GameObject.Find("Npc").GetComponent<Probe>();
        Assert.Equal("Loc_A", npc.gameObject.scene.name);

        AsyncOperation unload = SceneManager.UnloadSceneAsync("Loc_A");
        Assert.False(unload.isDone);
        Assert.True(Engine.RunUntil(() => unload.isDone, 1f));
        Assert.True(npc == null);
        Assert.Contains("Npc.OnDestroy", log);
        Assert.Equal(1, SceneManager.sceneCount);
        Assert.False(GameObject.Find("Keeper") == null);

        SceneManager.LoadScene("Loc_Unknown");
        Assert.Equal(2, SceneManager.sceneCount);
        Assert.Empty(SceneManager.GetSceneByName("Loc_Unknown").GetRootGameObjects());
    }

    [Fact]
    public void InstantiateDeepClonesAndRemapsInternalReferences()
    {
        var outside = new GameObject("Outside");
        var prefab = Engine.MakePrefab(new GameObject("Bubble"));
        var childGo = new GameObject("Text");
        childGo.transform.SetParent(prefab.transform);
        childGo.transform.localPosition = new Vector3(1f, 2f, 0f);
        Probe childProbe = childGo.AddComponent<Probe>();
        Holder holder = prefab.AddComponent<Holder>();
        holder.child = childProbe;
        holder.outside = outside;
        holder.count = 5;
        holder.Hidden = 9;
        holder.Numbers.Add(4);
        holder.settings.tags.Add("x");
        holder.onDone.AddListener(holder.Done);
        Assert.Empty(log);
        Assert.Null(UnityEngine.Object.FindObjectOfType<Holder>(true));

        var parent = new GameObject("Parent");
        parent.transform.position = new Vector3(10f, 0f, 0f);
        Holder clone = UnityEngine.Object.Instantiate(holder, parent.transform);

        Assert.Equal(new[] { "Text.Awake", "Text.OnEnable" }, log);
        Assert.Equal("Bubble(Clone)", clone.name);
        Assert.Same(parent.transform, clone.transform.parent);
        Assert.NotSame(childProbe, clone.child);
        Assert.Same(clone.transform.Find("Text").GetComponent<Probe>(), clone.child);
        Assert.Equal(new Vector3(11f, 2f, 0f), clone.child.transform.position);
        Assert.Same(outside, clone.outside);
        Assert.Equal(5, clone.count);
        Assert.Equal(7, clone.Hidden);
        Assert.Equal(new[] { 4 }, clone.Numbers);
        Assert.NotSame(holder.Numbers, clone.Numbers);
        Assert.Equal(new[] { "x" }, clone.settings.tags);
        Assert.NotSame(holder.settings, clone.settings);
        clone.onDone.Invoke();
        Assert.Equal("Bubble(Clone).Done", log[^1]);
    }

    [Fact]
    public void AddComponentCreatesSerializableFieldsAndFindsHonourInactive()
    {
        var go = new GameObject("H");
        Holder h = go.AddComponent<Holder>();
        Assert.NotNull(h.onDone);
        Assert.NotNull(h.Numbers);
        Assert.NotNull(h.points);
        Assert.Equal(3, h.settings.level);
        Assert.NotNull(h.settings.tags);
        Assert.Null(h.child);

        go.SetActive(false);
        Assert.Null(UnityEngine.Object.FindObjectOfType<Holder>());
        Assert.Same(h, UnityEngine.Object.FindObjectOfType<Holder>(true));
        Assert.Single(UnityEngine.Object.FindObjectsByType<Holder>(FindObjectsInactive.Include, FindObjectsSortMode.None));
        Assert.Null(GameObject.Find("H"));
        Assert.Same(h, go.GetComponent<Holder>());
    }
}
