/*
 * Debug-only assertion and logging helpers, plus GameObject helpers for visibility, activation,
 * colliders, centroids and explodability checks. Calls to Assert, Warning and Log are compiled
 * out, arguments included, unless UNITY_EDITOR_DEBUG is defined. Most helpers rely on Unity's
 * object truth test, so a null or destroyed GameObject is ignored or reported as inactive.
 * GetCentroid, SetVisible and EnableCollider act on the object and on the children that
 * GetComponentsInChildren finds.
 */
using UnityEngine;
using System.Diagnostics;
using UnityObject = UnityEngine.Object;

namespace Exploder
{
    public static class ExploderUtils  
    {        
        [System.Diagnostics.Conditional("UNITY_EDITOR_DEBUG")]
        public static void Assert(bool condition, string message)
        {
            if (!condition)
            {
                UnityEngine.Debug.LogError("Assert! " + message);
                // Debug.Break pauses the editor so the failing state can be inspected.
                UnityEngine.Debug.Break();
            }            
        }

        [System.Diagnostics.Conditional("UNITY_EDITOR_DEBUG")]
        public static void Warning(bool condition, string message)
        {
            if (!condition)
            {
                UnityEngine.Debug.LogWarning("Warning! " + message);
            }
        }

        [System.Diagnostics.Conditional("UNITY_EDITOR_DEBUG")]
        public static void Log(string message)
        {
            UnityEngine.Debug.Log(message);            
        }        

        /// <summary>
        /// Averages the bounds centers of every MeshRenderer found under obj, and each renderer
        /// counts equally whatever its size: centers (0,0,0) and (2,0,4) give (1,0,2). With no
        /// MeshRenderer it uses the first SkinnedMeshRenderer's bounds center, and otherwise the
        /// transform position.
        /// </summary>
        public static Vector3 GetCentroid(GameObject obj)
        {
            var renderers = obj.GetComponentsInChildren<MeshRenderer>();
            var centroid = Vector3.zero;
            if (renderers == null || renderers.Length == 0)
            {
                var skinRender = obj.GetComponentInChildren<SkinnedMeshRenderer>();
                if (skinRender)
                {
                    var bounds = skinRender.bounds;
                    return bounds.center;
                }
                return obj.transform.position;
            }
            foreach (var item in renderers)
            {
                centroid += item.bounds.center;
            }
            return centroid / renderers.Length;
        }

        public static void SetVisible(GameObject obj, bool status)
        {
            if (obj)
            {
                var renderers = obj.GetComponentsInChildren<MeshRenderer>();
                foreach (var item in renderers)
                {
                    item.enabled = status;
                }
            }
        }

        public static void ClearLog()
        {
        }

        /// <summary>
        /// Reports activeSelf, so an object under an inactive parent can still return true.
        /// </summary>
        public static bool IsActive(GameObject obj)
        {
            if (obj)
            {
                return obj.activeSelf;
            }
            return false;
        }

        public static void SetActive(GameObject obj, bool status)
        {
            if (obj)
            {
                obj.SetActive(status);
            }
        }

        /// <summary>
        /// Works depth-first and switches each child's subtree before the object itself.
        /// </summary>
        public static void SetActiveRecursively(GameObject obj, bool status)
        {
            if (obj)
            {
                var count = obj.transform.childCount;
                for (var i = 0; i < count; i++)
                {
                    SetActiveRecursively(obj.transform.GetChild(i).gameObject, status);
                }                
                obj.SetActive(status);
            }
        }

        public static void EnableCollider(GameObject obj, bool status)
        {
            if (obj)
            {
                var colliders = obj.GetComponentsInChildren<Collider>();

                foreach (var item in colliders)
                {
                    item.enabled = status;
                }
            }
        }

        /// <summary>
        /// True when obj has an Explodable component or, failing that, carries the tag in
        /// ExploderObject.Tag.
        /// </summary>
        public static bool IsExplodable(UnityEngine.GameObject obj)
        {
            var ret = obj.GetComponent<Explodable>() != null;

            if (!ret)
                ret = obj.CompareTag(ExploderObject.Tag);

            return ret;
        }
    }
}
