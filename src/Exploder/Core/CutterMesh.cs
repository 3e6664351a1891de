/*
 * Pairs a mesh with a Vector3 centroid in one serializable value type.
 */
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.Rendering;

namespace Exploder.Core
{
    [Serializable]
    public struct CutterMesh
    {
        public Mesh mesh;
        public Vector3 centroid;
    }
}
