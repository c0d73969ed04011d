/*
 * Spins the attached object each frame at per-axis rates in degrees per second, defaulting to 180
 * around X.
 */
using System;
using UnityEngine;

[Serializable]
public class SM_rotateThis : MonoBehaviour {
    public float rotationSpeedX, rotationSpeedY, rotationSpeedZ;
    Vector3 rotationVector;

    public SM_rotateThis() {
        rotationSpeedX = 180;
        rotationVector = new Vector3(rotationSpeedX, rotationSpeedY, rotationSpeedZ);
    }

    /// <summary>
    /// Multiplying by frame time keeps the spin rate independent of frame rate.
    /// </summary>
    public virtual void Update() => this.transform.Rotate(new Vector3(rotationSpeedX, rotationSpeedY, rotationSpeedZ) * Time.deltaTime);

    public virtual void Main() {
    }
}
