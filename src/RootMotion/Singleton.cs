using UnityEngine;

namespace RootMotion {
	/// <summary>
	/// Base class for creating a singleton object.
	/// </summary>
	public abstract class Singleton<T>: MonoBehaviour where T: Singleton<T> {
		public static T instance { get { return sInstance; } }
		
		private static T sInstance;

		/// <summary>
		/// When overriding Awake() remember to call base.Awake().
		/// </summary>
		protected virtual void Awake() {
			// A second instance logs an error but still replaces the stored one, so instance
			// refers to the last one awoken.
			if (sInstance != null) Debug.LogError(this.name + "error: already initialized", this);
			sInstance = this as T;
		}
	}
}
