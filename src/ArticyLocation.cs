/*
 * Inspector data that links an object to an Articy location, with canvas-fit and pixels-per-unit
 * settings.
 */
using Articy.Unity;
using Articy.Unity.Interfaces;
using UnityEngine;

public class ArticyLocation : MonoBehaviour
{
    [ArticyTypeConstraint(typeof(ILocation))]
    public ArticyRef location;
    public bool fitToCanvas = true;
    public int pixelsToUnits = 100;
}
