using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
using Xunit;

/// <summary>The UnityScript runtime rules that the converted scripts rest on.</summary>
public class RuntimeTests
{
	static void Scene()
	{
		Engine.Reset();
		Engine.output = null;
		Manager.GameMode = "huns";
		Counter.waveKills = 0;
	}

	[Fact]
	public void LateBoundCallsPickTheOverloadsTypedCodeWould()
	{
		// GetBytes(string), ComputeHash(byte[]), Convert.ToString(byte, int), PadLeft(int, char),
		// array Length and element, string + and number < all found by run-time types.
		string typed = HighScores.Md5Sum("Ann4242secret");
		Assert.Equal(32, typed.Length);
		Assert.Equal(typed, ExclusiveScores.Md5Sum("Ann4242secret"));
		Assert.Equal(typed, FriendRecommend.Md5Sum("Ann4242secret"));

		// TipsHUD asks Manager for its tips, reads the static GameMode through the instance and
		// draws the front tip with GUI.Label(Rect, string) given the string as object.
		Scene();
		GameObject game = new GameObject("game");
		Manager manager = (Manager)game.AddComponent(typeof(Manager));
		((Counter)game.AddComponent(typeof(Counter))).isMenu = true;
		game.AddComponent(typeof(TipsHUD));
		Engine.Frame();
		Assert.Contains(Engine.screen, item => item.kind == "label" && item.text == manager.ReadyOpenFire());
		Assert.Empty(Engine.log);
	}

	[Fact]
	public void NumbersPromoteAndCompareByValue()
	{
		Assert.Equal(2.5f, RuntimeServices.InvokeBinaryOperator("op_Addition", 2, 0.5f));
		Assert.Equal(2, RuntimeServices.InvokeBinaryOperator("op_Division", 5, 2));
		Assert.Equal(1.5f, RuntimeServices.InvokeBinaryOperator("op_Subtraction", 2f, 0.5f));
		Assert.Equal(true, RuntimeServices.InvokeBinaryOperator("op_LessThanOrEqual", -3, 0));
		Assert.Equal(false, RuntimeServices.InvokeBinaryOperator("op_LessThan", 16, 16));
		Assert.Equal("Ann42", RuntimeServices.InvokeBinaryOperator("op_Addition", "Ann", 42));
		Assert.Equal("turtle7", RuntimeServices.op_Addition("turtle", 7));
		Assert.True(RuntimeServices.EqualityOperator(3, 3f));
		Assert.False(RuntimeServices.EqualityOperator(3, 3.5f));
		Assert.Equal(3f, RuntimeServices.UnboxSingle(3));
		Assert.False(RuntimeServices.ToBool(null));
		Assert.False(RuntimeServices.ToBool(string.Empty));
		Assert.True(RuntimeServices.ToBool("failed"));
	}

	[Fact]
	public void BlowUpRaisesTheTankThroughValueTypeWriteBackAndDestroysIt()
	{
		Scene();
		GameObject tank = new GameObject("tank");
		tank.transform.position = new Vector3(1f, 2f, 3f);
		ProjectileExplosion blast = (ProjectileExplosion)new GameObject("blast").AddComponent(typeof(ProjectileExplosion));
		blast.enabled = false;
		// The position copy goes back into the transform; the write-back stops there, as the
		// transform is no value type (GameObject.transform can't be set).
		blast.BlowUp(tank);
		Assert.Equal(2.5f, tank.transform.position.y);
		Assert.True(RuntimeServices.ToBool(tank));
		// Destroy is reached through the instance: the tank is gone after the frame, and a
		// destroyed object equals null.
		Engine.Frame();
		Assert.True(RuntimeServices.EqualityOperator(tank, null));
		Assert.False(RuntimeServices.ToBool(tank));
		Assert.Empty(Engine.log);
	}

	[Fact]
	public void AnIEnumeratorReturnedToUnityRuntimeServicesRunsAsACoroutine()
	{
		Scene();
		Counter counter = (Counter)new GameObject("game").AddComponent(typeof(Counter));
		counter.isMenu = true;
		UnityRuntimeServices.Invoke(counter, "CameraShake", new object[] { 0.3f }, typeof(MonoBehaviour));
		Assert.True(counter.ShakeCamera);
		Engine.Run(0.26f);
		Assert.True(counter.ShakeCamera);
		Engine.Run(0.06f);
		Assert.False(counter.ShakeCamera);
	}
}
