/*
 * Makes this object follow main_obj each frame on every axis whose flag is set, leaving the other
 * coordinates as they are, and can copy the shared camera yaw into its own Y rotation.
 */
using UnityEngine;

public class privazka : MonoBehaviour
{
    public Transform main_obj;
    public bool pos_x = true;
    public bool pos_y = true;
    public bool pos_z = true;
    public bool cam_povorot = false;
    /// <summary>
    /// Shows global.pov_cam in the Inspector; it is overwritten every frame.
    /// </summary>
    public float test;

    void Update()
    {
        test=global.pov_cam;

        if (pos_x)
        {
            // Transform.position returns a copy, so the vector is edited and assigned back.
            Vector3 _vec = transform.position;
            _vec.x = main_obj.transform.position.x;
            transform.position = _vec;
        }
        if (pos_y)
        {
            Vector3 _vec = transform.position;
            _vec.y = main_obj.transform.position.y;
            transform.position = _vec;
        }
        if (pos_z)
        {
            Vector3 _vec = transform.position;
            _vec.z = main_obj.transform.position.z;
            transform.position = _vec;
        }
        if (cam_povorot)
        {
            // Only the Y angle is replaced; X and Z keep their rotation.
            Vector3 _vec = transform.eulerAngles;
            _vec.y = global.pov_cam;
            transform.eulerAngles = _vec;
        }
    }
}
