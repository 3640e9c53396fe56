/*
 * Plays levels 1 and 2 from the state ToLevel leaves them in, sending touch, click and wait
 * commands through Game.Do. Each test then checks positions, joints, rigidbodies and which objects
 * GameObject.Find still returns, since Shown is true only for active objects.
 */
using UnityEngine;
using Xunit;

public class DrivingTests : Play
{
	[Fact]
	public void TheTrailersHitchCouplesAtTheTrucksJoint()
	{
		ToLevel(1);
		// A contact with ground must leave the joint unattached; only the hitch below couples the
		// trailer.
		Do("touch joint OnTriggerEnter ground");
		Assert.False(EuroTruckJoint.instance.attached);
		Do("touch joint OnTriggerEnter hitch", "wait 0.1");
		var trailer = GameObject.Find("trailer");
		Assert.Equal(new Vector3(100, 0, -8), trailer.transform.position);
		// The trailer's joint must hold the same Rigidbody instance that p1 returns, hence
		// Assert.Same rather than Equal.
		Assert.Same(GameObject.Find("p1").GetComponent<Rigidbody>(), trailer.GetComponent<ConfigurableJoint>().connectedBody);
		Assert.True(trailer.GetComponent<trailerAttached>().attached);
		Assert.True(EuroTruckJoint.instance.attached);
		Assert.Equal(14, Find<RCC_Camera>("carCamera").TPSDistance);
		Assert.False(Shown("trailerArrow"));
		Assert.False(Shown("boundary"));
	}

	[Fact]
	public void BothZonesHeldWithTheTrailerCountDownAndCompleteTheLevel()
	{
		ToLevel(1);
		// This touch comes before the hitch, so only the parking warning is expected; the
		// countdown needs the hitch, zone1 with the trailer and zone2 with p1 together.
		Do("wait 2", "touch zone1 OnTriggerStay trailer");
		Assert.True(Shown("parkingWarning"));
		Do("touch joint OnTriggerEnter hitch", "touch zone1 OnTriggerStay trailer", "touch zone2 OnTriggerStay p1", "wait 0.1");
		var spot = Find<MeshRenderer>("parkingSpot").material;
		Assert.Equal(Color.green, spot.color);
		Assert.Equal("3", Text("countDown"));
		Do("touch zone2 OnTriggerExit p1", "wait 0.1");
		Assert.Equal(Color.red, spot.color);
		Assert.False(Shown("parkingTimer"));
		// After re-entry the text is expected to read "2" at 1.5 s, and the completion menu is
		// expected within 3.5 s.
		Do("touch zone2 OnTriggerStay p1", "wait 1.5");
		Assert.Equal("2", Text("countDown"));
		Do("wait 2");
		Assert.True(Shown("levelCompleteMenu"));
		Assert.Equal("Cash Earned 1000", Text("cashEarn"));
		Assert.True(GameObject.Find("p1").GetComponent<Rigidbody>().isKinematic);
	}

	[Fact]
	public void LeavingTheSpotCancelsItsFreezeAndCompletionUntilItIsHeldAgain()
	{
		ToLevel(1);
		Do("wait 2", "touch joint OnTriggerEnter hitch", "touch zone1 OnTriggerStay trailer", "touch zone2 OnTriggerStay p1", "wait 0.1");
		// Trace: the countdown begins at T, p1 leaves at T + 0.1 and the wait runs to T + 2.0 with
		// the body still not kinematic; after re-entry the menu is absent at T + 4.5 and present
		// by T + 5.1, so completion counts from the re-entry, not from the first entry at T.
		Do("touch zone2 OnTriggerExit p1", "wait 1.9");
		Assert.False(GameObject.Find("p1").GetComponent<Rigidbody>().isKinematic);
		Do("touch zone2 OnTriggerStay p1", "wait 2.5");
		Assert.False(Shown("levelCompleteMenu"));
		Do("wait 0.6");
		Assert.True(Shown("levelCompleteMenu"));
	}

	[Fact]
	public void TheDestinationShowsFireworksStopsTheTruckAndCompletesAfterSevenSeconds()
	{
		ToLevel(2);
		Do("touch destination OnTriggerEnter p1");
		Assert.True(Shown("fireWorks"));
		Assert.True(Shown("destinationCamera"));
		Assert.False(Shown("carCamera"));
		Assert.Contains("GameManager plays levelCompleteSound", Output);
		var body = GameObject.Find("p1").GetComponent<Rigidbody>();
		// From the touch, the body must turn kinematic between 0.9 s and 1.1 s, and the menu must
		// appear between 6.9 s and 7.1 s.
		Do("wait 0.9");
		Assert.False(body.isKinematic);
		Do("wait 0.2");
		Assert.True(body.isKinematic);
		Do("wait 5.8");
		Assert.False(Shown("levelCompleteMenu"));
		Do("wait 0.2");
		Assert.True(Shown("levelCompleteMenu"));
	}

	[Fact]
	public void CargoOnTheGroundFallsOffHidesResetAndFailsTheLevelAfterThreeSeconds()
	{
		ToLevel(1);
		// cargo1 is expected to leave its parent, take the tag "change", hide reset, and bring the
		// failed menu between 2.9 s and 3.1 s later with a Unity Ads interstitial.
		Do("touch cargo1 OnCollisionEnter ground");
		var cargo = GameObject.Find("cargo1");
		Assert.Null(cargo.transform.parent);
		Assert.Equal("change", cargo.tag);
		Assert.False(Shown("reset"));
		Do("wait 2.9");
		Assert.False(Shown("levelFailedMenu"));
		Do("wait 0.2");
		Assert.True(Shown("levelFailedMenu"));
		Assert.Equal("Unity Ads showed an interstitial", LastAd);
	}

	[Fact]
	public void ResetReturnsToThePassedCheckpointWithTheTrailerOrToTheStartWithout()
	{
		ToLevel(1);
		Do("wait 0.3");
		// Reset first returns p1 to (100, 0, 0); after checkpoint1, checkpoint2 with the trailer
		// and the hitch, it returns to (50, 0, 200).
		var truck = GameObject.Find("p1").transform;
		truck.position = new Vector3(5, 0, 5);
		Do("click reset resetMe");
		Assert.Equal(new Vector3(100, 0, 0), truck.position);
		Do("touch checkpoint1 OnTriggerEnter p1", "touch checkpoint2 OnTriggerEnter trailer", "touch joint OnTriggerEnter hitch");
		truck.position = new Vector3(5, 0, 5);
		Do("click reset resetMe");
		Assert.Equal(new Vector3(50, 0, 200), truck.position);
	}
}
