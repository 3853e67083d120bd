// Stand-in for ThirdPersonController, the Unity Standard Assets character script of the prototype
// hero scene (Moet, cine_inicio). Not Unity's code: only the members the game calls, doing what
// their names say for the object's CharacterController: walk by the axes, trot after
// trotAfterSeconds, run while "Fire3" is held, speed eased by speedSmoothing (inAirControlAcceleration
// in the air), turned at rotateSpeed degrees a second, gravity, and a jump of jumpHeight ("Jump"
// while canJump, or salto()). With no physics here, the floor is the height the hero starts at
// unless the CharacterController says it is grounded.
using UnityEngine;

[RequireComponent (typeof (CharacterController))]
public class ThirdPersonController : MonoBehaviour
{
	public float walkSpeed = 2, trotSpeed = 4, runSpeed = 6;
	public float inAirControlAcceleration = 3;
	public float jumpHeight = 0.5f, gravity = 20;
	public float speedSmoothing = 10, rotateSpeed = 500, trotAfterSeconds = 3;
	public bool canJump = true;

	float moveSpeed, verticalSpeed, walkTimeStart, floor;
	Vector3 moveDirection;

	void Start () { floor = transform.position.y; }

	/// <summary>Jumps at once: the upward speed that gravity brings to rest jumpHeight higher.</summary>
	public void salto () { verticalSpeed = Mathf.Sqrt (2 * jumpHeight * gravity); }

	void Update ()
	{
		CharacterController controller = GetComponent<CharacterController> ();
		bool grounded = verticalSpeed <= 0 && (controller.isGrounded || transform.position.y <= floor);
		Vector3 input = new Vector3 (Input.GetAxis ("Horizontal"), 0, Input.GetAxis ("Vertical"));
		bool moving = input.magnitude > 0.1f;
		if (!moving) walkTimeStart = Time.time;
		else
		{
			moveDirection = input.normalized;
			transform.rotation = Quaternion.RotateTowards (transform.rotation, Quaternion.LookRotation (moveDirection), rotateSpeed * Time.deltaTime);
		}
		float targetSpeed = !moving ? 0 : Input.GetButton ("Fire3") ? runSpeed : Time.time - walkTimeStart > trotAfterSeconds ? trotSpeed : walkSpeed;
		moveSpeed = Mathf.Lerp (moveSpeed, targetSpeed * Mathf.Min (input.magnitude, 1), (grounded ? speedSmoothing : inAirControlAcceleration) * Time.deltaTime);
		if (grounded)
		{
			verticalSpeed = 0;
			if (canJump && Input.GetButtonDown ("Jump")) salto ();
		}
		else verticalSpeed -= gravity * Time.deltaTime;
		Vector3 motion = (moveDirection * moveSpeed + new Vector3 (0, verticalSpeed, 0)) * Time.deltaTime;
		if (!controller.isGrounded && transform.position.y + motion.y < floor) motion.y = floor - transform.position.y;
		controller.Move (motion);
	}
}
