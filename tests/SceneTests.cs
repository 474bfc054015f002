// The two Unity test scripts, in the example's scenes.
using System.Linq;
using UnityEngine;
using Xunit;

public class SceneTests
{
	[Fact]
	public void ProceduralSkinnedMesh_MovesLowerBoneToThreeAndBack()
	{
		Scenes.Load("skinned-mesh");
		// Sixty frames take the lower bone to a z of 3, checked to three decimals, and another
		// second brings it back to 0.
		Player.Run(1);
		Transform lower = Player.objects.Single(o => o.name == "Lower").transform;
		Assert.Equal(3, lower.localPosition.z, 3);
		Player.Run(1);
		Assert.Equal(0, lower.localPosition.z, 3);
	}

	[Fact]
	public void ResponseCurveTest_FollowsTimeAndHoldsAtTen()
	{
		Scenes.Load("response-curve");
		Transform transform = GameObject.Find("Response Curve").transform;
		// After five seconds both axes read 5. By twelve seconds, x keeps following time while y
		// holds at 10.
		Player.Run(5);
		Assert.Equal(5, transform.position.x, 3);
		Assert.Equal(5, transform.position.y, 3);
		Player.Run(7);
		Assert.Equal(12, transform.position.x, 3);
		Assert.Equal(10, transform.position.y, 3);
	}
}
