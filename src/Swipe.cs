/*
 * While a touch is moving over a collider tagged Levels, moves the assigned object to follow that
 * finger. The collider is found by a raycast of up to 50 units from the main camera.
 */
using UnityEngine;


[System.Serializable]
public class Swipe : MonoBehaviour
{
    public GameObject @object;

    public Swipe()
    {
    }

    public virtual void Update()
    {
        int index = 0;
        Touch[] touches = Input.touches;
        for (int length = touches.Length; index < length; ++index)
        {
            Ray ray = Camera.main.ScreenPointToRay(touches[index].position);
            RaycastHit hitInfo = new RaycastHit();
            if (Physics.Raycast(ray, out hitInfo, 50f) && hitInfo.collider.tag == "Levels" && touches[index].phase == TouchPhase.Moved)
            {
                // The world origin is converted into camera space, and its depth minus 0.5 sets
                // how far in front of the camera the object is placed.
                Vector3 origin = Camera.main.transform.InverseTransformPoint(0.0f, 0.0f, 0.0f);
                this.@object.transform.position = Camera.main.ScreenToWorldPoint(new Vector3(touches[index].position.x, touches[index].position.y, origin.z - 0.5f));
            }
        }
    }

    public virtual void Main()
    {
    }
}
