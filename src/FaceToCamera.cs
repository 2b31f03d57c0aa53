/*
 * Each frame, turns this object so its forward axis points away from the target camera, and falls
 * back to the main camera when no target is set.
 */
using UnityEngine;


[System.Serializable]
public class FaceToCamera : MonoBehaviour
{
    public Camera target;

    public FaceToCamera()
    {
    }

    public virtual void Update()
    {
        if (target == null)
            target = Camera.main;
        Vector3 offset = target.transform.position - transform.position;
        transform.rotation = Quaternion.LookRotation(-offset);
    }

    public virtual void Main()
    {
    }
}
