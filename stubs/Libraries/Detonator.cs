// Replaces the Detonator explosion library (an effects renderer, not rebuilt): Explode prints
// the explosion's name, position and size.
using UnityEngine;

public class Detonator : MonoBehaviour
{
    public float size = 10f;
    public void Explode()
    {
        Debug.Log("Detonator: " + name + " explodes at " + transform.position + " size " + size.ToString("0.00"));
    }
}
