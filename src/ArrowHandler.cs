using UnityEngine;

/// <summary>
/// The bus's driving input. GameController turns it on and off; while it is off the player can't drive.
/// </summary>
public class ArrowHandler : MonoBehaviour {
}
