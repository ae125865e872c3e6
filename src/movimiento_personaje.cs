/*
 * Moves a CharacterController from the horizontal and vertical input axes and adds a jump whose
 * vertical speed is smoothed over jumpSpeedTime. Update only records a Jump press. FixedUpdate
 * consumes it, so a press made between physics steps is not lost.
 */
using System;
using Boo.Lang.Runtime;

[Serializable]
public class movimiento_personaje : UnityEngine.MonoBehaviour
{
	public float movSpeed;

	public float jumpSpeed;

	public float jumpSpeedTime;

	public float gravity;

	private float jumpSpeedV;

	private float jumpY;

	private UnityEngine.Vector3 moveDirection;

	public float gTime;

	public float gDirection;

	private bool jumpPressed;

	public virtual void Update()
	{
		if (UnityEngine.Input.GetButtonDown("Jump"))
		{
			jumpPressed = true;
		}
	}

	public virtual void FixedUpdate()
	{
		UnityEngine.CharacterController characterController = (UnityEngine.CharacterController) GetComponent(typeof(UnityEngine.CharacterController));
		moveDirection = transform.TransformDirection(new UnityEngine.Vector3(UnityEngine.Input.GetAxis("Horizontal") * movSpeed, 0f, UnityEngine.Input.GetAxis("Vertical") * movSpeed));
		// gTime counts the physics steps since the character was last grounded, so a jump is
		// accepted only within the first three steps after leaving the ground.
		if (jumpPressed && !(gTime >= 3f))
		{
			jumpY = gDirection * jumpSpeed;
		}
		jumpPressed = false;
		if ((characterController.collisionFlags & UnityEngine.CollisionFlags.Above) != 0)
		{
			jumpY = 0f;
		}
		// The gravity term grows with gTime, so the fall speeds up the longer the character stays
		// airborne. A gDirection of -1 flips both the jump and the gravity.
		jumpY -= gDirection * gravity * gTime * UnityEngine.Time.deltaTime;
		moveDirection.y = UnityEngine.Mathf.SmoothDamp(moveDirection.y, jumpY, ref jumpSpeedV, jumpSpeedTime);
		gTime += 1f;
		if (characterController.isGrounded)
		{
			gTime = 0f;
		}
		characterController.Move(moveDirection * UnityEngine.Time.deltaTime);
	}
	
	public movimiento_personaje()
	{
		movSpeed = 10f;
		jumpSpeed = 100f;
		jumpSpeedTime = 0.1f;
		gravity = 20f;
		gDirection = 1f;
	}
}
