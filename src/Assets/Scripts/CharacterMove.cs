/*
 * Moves the CharacterController each frame from the horizontal and vertical input axes, relative
 * to the object's facing.
 */
using UnityEngine;

[System.Serializable]
public class CharacterMove : MonoBehaviour {
    public float speed = 6.0F;
    private Vector3 moveDirection = Vector3.zero;

    void Update()
    {
        CharacterController controller = (CharacterController) GetComponent(typeof(CharacterController));
        moveDirection = new Vector3(Input.GetAxis("Horizontal"), 0, Input.GetAxis("Vertical"));
        moveDirection = transform.TransformDirection(moveDirection);
        // Example: full forward input at speed 6 over a 0.5 s frame moves 3 units.
        moveDirection *= speed;
        controller.Move(moveDirection * Time.deltaTime);
    }
}
