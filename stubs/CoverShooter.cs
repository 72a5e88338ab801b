// Stand-in for the game's character package: only the members HealthGui and the start use.
using UnityEngine;

namespace CoverShooter;

public class CharacterHealth : MonoBehaviour
{
    public float Health;
    public float MaxHealth;
}

public class CharacterMotor : MonoBehaviour
{
    // The motor of the player on this machine, set once that player is in the game.
    public static CharacterMotor myPlayer;
}
