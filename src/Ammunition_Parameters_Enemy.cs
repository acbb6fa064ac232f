using UnityEngine;

// The enemy's shot: flies and hits as the player's does (Ammunition_Parameters), at the player's ships.
public class Ammunition_Parameters_Enemy : Ammunition_Parameters {
}
