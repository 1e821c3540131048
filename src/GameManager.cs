using UnityEngine;

/// <summary>
/// The race's results, read by GooglePlayConfig when it saves and reports milestones.
/// </summary>
public class GameManager : MonoBehaviour {

    public static int RecordDistance, CreditsThisRace, TotalCredits;
}
