using UnityEngine;

public class SoundManager : MonoBehaviour {

    /// <summary>
    /// Plays the named sound effect from the game's resources.
    /// </summary>
    public static void PlaySfx(string name) {
        AudioSource.PlayClipAtPoint(Resources.Load<AudioClip>(name), Vector3.zero);
    }
}
