// Replacements for the FPS kit's classes, written from their callers in FPSPlayer and GameManager: only the
// members those read or call.
using System.Collections;
using UnityEngine;

/// <summary>Fades the screen over fadeLength seconds (this stand-in draws nothing): fading in, the fade object
/// then removes itself; fading out, the current level then loads again.</summary>
public class LevelLoadFade : MonoBehaviour
{
	public void FadeAndLoadLevel(Color fadeColor, float fadeLength, bool fadeIn) => StartCoroutine(Fade(fadeLength, fadeIn));

	IEnumerator Fade(float fadeLength, bool fadeIn)
	{
		for (float t = 0; t < fadeLength; t += Time.deltaTime) yield return null;
		if (fadeIn) Destroy(gameObject);
		else Application.LoadLevel(Application.loadedLevel);
	}
}

/// <summary>The red overlay of a hit (this stand-in draws nothing): removes itself after fadeLength seconds.</summary>
public class PainFade : MonoBehaviour
{
	public void FadeIn(Color fadeColor, float fadeLength) => StartCoroutine(Fade(fadeLength));

	IEnumerator Fade(float fadeLength)
	{
		for (float t = 0; t < fadeLength; t += Time.deltaTime) yield return null;
		Destroy(gameObject);
	}
}

public class HealthText : MonoBehaviour
{
	public float healthGui;
	public Color textColor = Color.white;
}

public class Ironsights : MonoBehaviour
{
	public bool reloading;
}

public class FPSRigidBodyWalker : MonoBehaviour
{
	public bool canRun;
	public float sprintStopTime;
}

public class PlayerWeapons : MonoBehaviour
{
	public static bool showweaponswitch;
	public GameObject[] weaponOrder;
	public int childNum;
	public bool switching;
}

public class WeaponBehavior : MonoBehaviour
{
	public static bool showfire;
	public float meleeSwingDelay;
	public bool unarmed;
	public int bulletsPerClip = 30;
	public int bulletsToReload = 30;
	public float reloadLastStartTime;
	public float reloadLastTime;
	public bool lastReload;
}
