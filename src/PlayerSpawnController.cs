/*
 * Moves the player to the spawn point whose ComingFrom matches the given name and turns it to that
 * point's Direction. Spawn points are searched fresh on each call. No match moves nothing, and two
 * matches make SingleOrDefault throw.
 */
using Articy.Unity;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class PlayerSpawnController : MonoBehaviour
{
    private List<SpawnPoint> spawnPoints = new List<SpawnPoint>();

    public void SpawnPlayer(string comingFrom)
    {
        spawnPoints.Clear();
        spawnPoints.AddRange(FindObjectsByType<SpawnPoint>(FindObjectsSortMode.None).ToList());

        var spawnPoint = spawnPoints.SingleOrDefault(p => p.ComingFrom == comingFrom);
        if (spawnPoint != null)
        {
            // The player is the single Character2D tagged "Player", and inactive objects are
            // searched too.
            var player = FindObjectsByType<Character2D>(FindObjectsInactive.Include, FindObjectsSortMode.None).SingleOrDefault(o => o.gameObject.tag == "Player");
            player.transform.position = spawnPoint.transform.position;
            player.SetDirection(spawnPoint.Direction);
        }
    }
}
