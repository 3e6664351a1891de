/*
 * Inspector attribute holding a header name and a colour string, which stays "white" unless the
 * second constructor supplies one.
 */
using UnityEngine;

namespace RootMotion {
	// A large header attribute
	public class LargeHeader : PropertyAttribute {
				
		public string name;
		public string color = "white";
		
		public LargeHeader(string name) {
			this.name = name;
			this.color = "white";
		}
		
		public LargeHeader(string name, string color) {
			this.name = name;
			this.color = color;
		}
	}
}
