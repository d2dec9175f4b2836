using System;
using System.Collections.Generic;
using Articy.Unity;
using UnityEngine;

namespace Articy.LanveNor
{
    /// <summary>
    /// Serializable list wrappers, one for each element type the generated objects keep in a list.
    /// ArticyValue gives each an empty list to start with, never null.
    /// </summary>
    [Serializable]
    public class ArticyValueListInputPin : ArticyValue<List<InputPin>>
    {
    }
    
    [Serializable]
    public class ArticyValueListOutputPin : ArticyValue<List<OutputPin>>
    {
    }
    
    [Serializable]
    public class ArticyValueListOutgoingConnection : ArticyValue<List<OutgoingConnection>>
    {
    }
    
    [Serializable]
    public class ArticyValueListLocationAnchor : ArticyValue<List<LocationAnchor>>
    {
    }
    
    [Serializable]
    public class ArticyValueListVector2 : ArticyValue<List<Vector2>>
    {
    }
    
}
