using UnityEngine;

namespace RootMotion {
	/// <summary>
	/// Warning logger class. Use this to warn the developer about any issues with the component's setup and how to fix them.
	/// </summary>
	public static class Warning {
		
		// Logs a warning
		public delegate void Logger(string message);
		/// <summary>
		/// This flag is shared by all callers, so after one warning every later warning is dropped
		/// until it is reset.
		/// </summary>
		public static bool logged;

		// Send warning to a logger
		public static void Log(string message, Logger logger, bool logInEditMode = false) {
			// Outside play mode nothing is logged unless logInEditMode is set.
			if (!logInEditMode && !Application.isPlaying) return;
			if (logged) return;
			if (logger != null) logger.Invoke(message);
			// Set even when logger is null, which still blocks later warnings.
			logged = true;
		}

		// Log warning to console. Context needs to be a component that is affected by the problem so that it is highlighted when clicked on in the console window.
		public static void Log(string message, Transform context, bool logInEditMode = false) {
			if (!logInEditMode && !Application.isPlaying) return;
			if (logged) return;
			Debug.LogWarning(message, context);
			logged = true;
		}
	}
}
