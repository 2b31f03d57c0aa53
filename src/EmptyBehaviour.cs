/*
 * Declares a serializable component whose constructor and Main are both empty.
 */
using UnityEngine;

[System.Serializable]
public class EmptyBehaviour : MonoBehaviour {
    public EmptyBehaviour() {
    }
    public virtual void Main() {
    }
}
