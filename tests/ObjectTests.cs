/*
 * Checks single-purpose object scripts: each test builds a small scene, sends one message by hand,
 * then reads transforms, velocities, renderer flags or the last drawn icon.
 */
using UnityEngine;
using Xunit;

public class ObjectTests : SceneTest {
	[Fact]
	public void BlobShadowStaysAboveItsTiltedParentAndLooksDown() {
		GameObject car = new GameObject("Car");
		car.transform.position = new Vector3(3, 1, -2);
		car.transform.rotation = Quaternion.Euler(0, 30, 20);
		BlobShadowController shadow = Script<BlobShadowController>();
		shadow.transform.parent = car.transform;

		Send(shadow, "Update");

		// The offset is added along world y, not along the car's tilted up. Facing straight down,
		// the shadow turns its top toward the car's heading, (0.5, 0, 0.866) for Euler(0, 30, 20),
		// since the roll about z does not move forward.
		AssertNear(new Vector3(3, 1 + 8.246965f, -2), shadow.transform.position);
		AssertNear(-Vector3.up, shadow.transform.forward);
		AssertNear(car.transform.forward, shadow.transform.rotation * Vector3.up);
	}

	[Fact]
	public void DisableObjectsHidesAllRenderersInsideTheTrigger() {
		GameObject house = new GameObject("House");
		Renderer walls = house.AddComponent<MeshRenderer>();
		GameObject roofObject = new GameObject("Roof");
		roofObject.transform.parent = house.transform;
		Renderer roof = roofObject.AddComponent<MeshRenderer>();
		DisableObjects trigger = Script<DisableObjects>();
		trigger.theObject = house;
		Send(trigger, "Start");
		Collider car = Body("Player").GetComponent<Collider>();

		Send(trigger, "OnTriggerEnter", car);
		// The roof's renderer sits on a child object, so the trigger also reaches renderers below
		// theObject.
		Assert.False(walls.enabled);
		Assert.False(roof.enabled);

		Send(trigger, "OnTriggerExit", car);
		Assert.True(walls.enabled);
		Assert.True(roof.enabled);
	}

	[Fact]
	public void EffectsAreOffBelowGoodOnFromGoodAndUnassignedOnesSkipped() {
		EffectController controller = Script<EffectController>();
		controller.glowEffect = controller.gameObject.AddComponent<GlowEffectThreshold_26>();
		controller.motionBlur = controller.gameObject.AddComponent<MotionBlurEdge>();
		controller.colorCorrection = controller.gameObject.AddComponent<ColorCorrectionEffect>();

		// Simple ranks below Good in QualityLevel, so every effect is switched off; at Good they
		// are all switched on.
		QualitySettings.currentLevel = QualityLevel.Simple;
		Send(controller, "Update");
		Assert.False(controller.glowEffect.enabled);
		Assert.False(controller.motionBlur.enabled);
		Assert.False(controller.colorCorrection.enabled);

		QualitySettings.currentLevel = QualityLevel.Good;
		Send(controller, "Update");
		Assert.True(controller.glowEffect.enabled);
		Assert.True(controller.motionBlur.enabled);
		Assert.True(controller.colorCorrection.enabled);
	}

	[Fact]
	public void FollowerTurnsFlatTowardItsWaypointAndStopsWithinOneUnit() {
		Transform waypoint = new GameObject("Waypoint").transform;
		waypoint.position = new Vector3(10, 5, 10);
		FollowWaypoints follower = Script<FollowWaypoints>();
		follower.gameObject.AddComponent<Rigidbody>();
		follower.wp = waypoint;
		// Time.deltaTime is static, so it stays 1 for tests that run after this one.
		Time.deltaTime = 1f;

		Send(follower, "Update");
		// The waypoint at (10, 5, 10) is 15 away. The facing drops y and gives (0.707, 0, 0.707),
		// while the velocity keeps y: (10, 5, 10) / 15 * 5 = (3.33, 1.67, 3.33).
		AssertNear(new Vector3(0.70710677f, 0, 0.70710677f), follower.transform.forward);
		AssertNear(new Vector3(10, 5, 10).normalized * 5f, follower.rigidbody.velocity);

		waypoint.position = new Vector3(0.5f, 0, 0.5f);
		// At (0.5, 0, 0.5) the waypoint is about 0.71 away, within one unit, so the follower
		// stops.
		Send(follower, "Update");
		AssertNear(Vector3.zero, follower.rigidbody.velocity);
	}

	[Fact]
	public void PatrolSwapsTargetsWithinTwoUnits() {
		Transform target1 = new GameObject("Target 1").transform;
		target1.position = new Vector3(10, 0, 0);
		Transform target2 = new GameObject("Target 2").transform;
		target2.position = new Vector3(-10, 0, 0);
		PFStar star = Script<PFStar>();
		NavMeshAgent agent = star.gameObject.AddComponent<NavMeshAgent>();
		star.target1 = target1;
		star.target2 = target2;

		Send(star, "Start");
		// Steering is the engine's, so the test moves the transform itself; remainingDistance is a
		// straight line, 10 here, so the target holds.
		AssertNear(target1.position, agent.destination);
		Send(star, "Update");
		AssertNear(target1.position, agent.destination);

		// At (9, 0, 0) target 1 is one unit away, under two, so the agent switches to target 2; at
		// (-9, 0, 0) it switches back the same way.
		star.transform.position = new Vector3(9, 0, 0);
		Send(star, "Update");
		AssertNear(target2.position, agent.destination);

		star.transform.position = new Vector3(-9, 0, 0);
		Send(star, "Update");
		AssertNear(target1.position, agent.destination);
	}

	[Fact]
	public void WaypointDrawsItsIconAtItsPosition() {
		ShowWaypoint waypoint = Script<ShowWaypoint>();
		waypoint.transform.position = new Vector3(1, 2, 3);

		Send(waypoint, "OnDrawGizmos");

		Assert.Equal("waypoint.png", Gizmos.lastIcon.name);
		AssertNear(new Vector3(1, 2, 3), Gizmos.lastIcon.center);
	}
}
