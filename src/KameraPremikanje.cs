/*
 * Keeps the camera at the offset from the player that it had at Start, and reapplies that offset
 * after all Update calls each frame.
 */
using UnityEngine;

public class KameraPremikanje : MonoBehaviour
{
    public GameObject igralec;
    private Vector3 odmik;
    
    void Start()
    {
        odmik =transform.position - igralec.transform.position;
    }

    void LateUpdate()
    {
        transform.position = igralec.transform.position + odmik;
    }
}
