/*
 * Marks where the player arrives from ComingFrom and which way it faces. In the editor it draws a
 * small sphere and a unit-length ray along Direction.
 */
using Articy.Unity;
using UnityEngine;

public class SpawnPoint : MonoBehaviour
{
    public string ComingFrom;
    public string SpriteResolverCategory;
    public string SpriteResolverLabel;
    public Vector2 Direction;

    private void OnDrawGizmos()
    {
        Gizmos.DrawSphere(transform.position, 0.2f);
        Gizmos.DrawRay(transform.position, Direction.normalized);
    }
}
