/*
 * Hides and locks the cursor, then each frame adds mouse motion to yaw and pitch, clamps pitch to
 * -40..30 degrees, and applies both as absolute Euler angles.
 */
using UnityEngine;

public class ControleCamRot : MonoBehaviour
{
    public float Sensibilidade, MouseX, MouseY;

    void Start()
    {
        Cursor.visible = false;
        Cursor.lockState = CursorLockMode.Locked;
    }

    // Update is called once per frame
    void Update()
    {
        MouseX +=  Input.GetAxis("Mouse X");
        MouseY -= Input.GetAxis("Mouse Y");


        if(MouseY > 30)
        {
            MouseY = 30f;
        }
        else if(MouseY < -40)
        {
            MouseY = -40f;
        }

        transform.eulerAngles = new Vector3(MouseY, MouseX, 0);
    }
}
