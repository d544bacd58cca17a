using UnityEngine;

/// <summary>
/// The splash scene's loading image, shown once the splash wait is over.
/// </summary>
public class SplashScreen : LoadingScreen {

}
