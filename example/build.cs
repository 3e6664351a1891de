using UnityEngine;

/// <summary>
/// What a scene file would hold, made by hand: named objects in their places, their components and the layers.
/// </summary>
public static class build
{
    public static GameObject obj(string name, GameObject parent = null, float x = 0, float y = 0, float z = 0)
    {
        var g = new GameObject(name);
        if (parent != null) g.transform.SetParent(parent.transform, false);
        g.transform.localPosition = new Vector3(x, y, z);
        return g;
    }

    public static T add<T>(this GameObject g) where T : Component
    {
        return g.AddComponent<T>();
    }

    public static int layer(string name)
    {
        return LayerMask.NameToLayer(name);
    }

    public static LayerMask mask(params string[] names)
    {
        int value = 0;
        foreach (string name in names) value |= 1 << layer(name);
        return value;
    }

    /// <summary>
    /// Prefabs are assets, not scene objects: they sit under an inactive holder, so that only their copies run.
    /// </summary>
    public static GameObject prefab(string name)
    {
        if (!prefabs)
        {
            prefabs = obj("prefabs");
            prefabs.SetActive(false);
        }
        return obj(name, prefabs);
    }

    static GameObject prefabs;
}
