using UnityEngine;

/// <summary>
/// Base of the managers that live once for the whole game. The first instance to wake becomes
/// <see cref="Instance"/> and survives scene changes; any later copy destroys itself.
/// </summary>
public class MonoBehaviourSingletonPersistent<T> : MonoBehaviour where T : Component
{
    private static T instance;

    /// <summary>
    /// The live instance. Read before its Awake has run (another object's Awake), it is looked up
    /// among the loaded objects.
    /// </summary>
    public static T Instance
    {
        get
        {
            if (instance == null)
            {
                instance = FindObjectOfType<T>();
            }
            return instance;
        }
    }

    /// <summary>
    /// Registers this object as the instance and keeps it across scene loads, or destroys this
    /// object when another instance already exists.
    /// </summary>
    public virtual void Awake()
    {
        if (instance == null || instance == this)
        {
            instance = this as T;
            DontDestroyOnLoad(gameObject);
        }
        else
        {
            Destroy(gameObject);
        }
    }
}
