/*
 * Fieldless message; Create returns a new instance on every call.
 */
using PubSubSystem;

[System.Serializable]
public class PSMToggleBackpackInventory : IMessage
{
    public static PSMToggleBackpackInventory Create()
    {
        return new PSMToggleBackpackInventory();
    }
}
