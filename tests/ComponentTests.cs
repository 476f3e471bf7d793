using UnityEngine;
using Xunit;

/// <summary>Component jobs 22-25: each put on an object in the loaded menu scene, as a scene designer would.</summary>
public class ComponentTests : Game
{
	public ComponentTests()
	{
		PlayerLoop.Load(0);
		Frames(1);
	}

	static GameObject Put<T>(Vector3 position) where T : MonoBehaviour, new()
	{
		var thing = new GameObject(typeof(T).Name);
		thing.transform.position = position;
		thing.AddComponent<T>();
		return thing;
	}

	static GUISkin Skin => GameObject.Find("MainMenu").GetComponent<MainMenu>().mySkin;

	[Fact]
	public void DragTransformFollowsThePointerInTheCameraPlaneUntilRelease()
	{
		GameObject box = Put<DragTransform>(new Vector3(0, 1, 0));
		box.AddComponent<Collider>();
		Input.MoveMouse(650, 360);
		Input.MouseButton(true);
		Frames(1);
		Input.MoveMouse(750, 300);
		Frames(1);
		float pixel = 10 * (float)System.Math.Tan(System.Math.PI / 6) / 360;
		Assert.Equal(100 * pixel, box.transform.position.x, 3);
		Assert.Equal(1 + 60 * pixel, box.transform.position.y, 3);
		Assert.Equal(0, box.transform.position.z, 3);
		Input.MouseButton(false);
		Frames(1);
		Input.MoveMouse(100, 100);
		Frames(1);
		Assert.Equal(100 * pixel, box.transform.position.x, 3);
	}

	[Fact]
	public void LocomotionDrivesTheAnimatorAndTurnsTheBody()
	{
		GameObject body = Put<LocomotionMaleScript>(Vector3.zero);
		Animator anim = body.AddComponent<Animator>();
		Input.SetAxis("Vertical", 1);
		Input.SetAxis("Horizontal", 1);
		Frames(1);
		Assert.Equal(0.02f / 0.15f, anim.GetFloat("Speed"), 4);
		Assert.Equal(0.02f / 0.15f, anim.GetFloat("Direction"), 4);
		Assert.Equal(2, body.transform.eulerAngles.y, 2);
		Input.SetAxis("Vertical", -1);
		Frames(1);
		Assert.Equal(0, body.transform.eulerAngles.y, 2);
		Input.SetAxis("Vertical", 1);
		Time.timeScale = 0.5f;
		Frames(1);
		Assert.Equal(1, body.transform.eulerAngles.y, 2);
		Time.timeScale = 1;

		Input.SetAxis("Vertical", 0);
		Input.SetAxis("Horizontal", 0);
		Input.HoldKey(KeyCode.E, true);
		Frames(1);
		Assert.Equal(0.2f, anim.GetFloat("Turn"), 4);
		Assert.Equal(3, body.transform.eulerAngles.y, 2);
		Input.HoldKey(KeyCode.E, false);

		Key(KeyCode.Space);
		Assert.True(anim.GetBool("Jump"));
		Frames(1);
		Assert.False(anim.GetBool("Jump"));
	}

	[Fact]
	public void ScoreDrawsTheScoreAndSimpleGuiReloadsTheLevel()
	{
		Score score = Put<Score>(Vector3.zero).GetComponent<Score>();
		score.myskin = Skin;
		score.zombiesscore = new Texture2D { name = "zombiesscore" };
		Put<simpleGui>(Vector3.zero).GetComponent<simpleGui>().GUISkin = Skin;
		GameManager.score = 42;
		Frames(1);
		Assert.True(Drawn("texture zombiesscore"));
		Assert.True(Drawn("label \"42\" style 23"));

		Click(660, 110);
		Assert.Equal(2, Count(Out, "[level] MainMenue"));
	}

	[Fact]
	public void EachNewMaterialIsNewWithTheMotionVectorShader()
	{
		Material first = MotionVectorMaterialFactory.NewMaterial(), second = MotionVectorMaterialFactory.NewMaterial();
		Assert.NotSame(first, second);
		Assert.Equal("Hidden/Motion Vectors", second.shader.name);
		Assert.Same(first.shader, second.shader);
	}
}
