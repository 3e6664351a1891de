using System;
using UnityEngine;

namespace Gaia
{
    [System.Serializable]
	public struct ProtoDNAInst
	{
		public ResourceProtoDNA dna;			//Full DNA
		public Vector3 locationWU;				//Location in world units
		public Vector3 locationTU;				//Location in terrain units
		public int age;							//Age or seed of the instance
	}
}
