/*
 * Plays the lane by feeding Program.Run the commands a player would type, then checks the status
 * line it returns, the Console output, or the score and shot counts read through gameVariables.
 * Steering, the power bar, throwing, the camera, scoring and rack replacement each get their own
 * test.
 */
using System;
using System.IO;
using System.Reflection;
using Xunit;

// One class, so that no two tests share the engine's static state at once. Each starts from the
// lane that the start builds and from fresh gameVariables, and types the start's commands.
public class LaneTests {
	/// <summary>
	/// Catches Console output, where the stub's Debug.Log writes, so tests can check what the
	/// scripts logged.
	/// </summary>
	readonly StringWriter log = new StringWriter();
	readonly gameVariables getir = new gameVariables();

	public LaneTests() {
		foreach (var f in typeof(gameVariables).GetFields(BindingFlags.Static | BindingFlags.NonPublic))
			f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
		Console.SetOut(log);
		Program.Build();
	}

	static string Run(params string[] lines) {
		string status = null;
		foreach (var line in lines) status = Program.Run(line);
		return status;
	}

	[Fact]
	public void SteeringMovesAimAndCameraByKeysAndLongSwipes() {
		// Half a second is 25 frames, and the aim moves from 0.10 to -1.40, 0.06 a frame. A 150 px
		// swipe right then moves it by 1.0, and an 80 px swipe does not move it.
		Assert.StartsWith("aim -1.40 | camera -1.50 10.00", Run("hold a 0.5"));
		Assert.StartsWith("aim -0.40 | camera -0.50", Run("swipe 100 100 250 130"));
		Assert.StartsWith("aim -0.40 | camera -0.50", Run("swipe 100 100 180 100"));
	}

	[Fact]
	public void SteeringPastTheLaneEdgeStillTurnsBack() {
		// 75 frames at 0.06 would carry the aim to 4.60, yet it stops at 2.32 and still turns back
		// by 1.5.
		Assert.StartsWith("aim 2.32 | camera 2.34", Run("hold d 1.5"));
		Assert.StartsWith("aim 0.82 | camera 0.84", Run("hold a 0.5"));
	}

	[Fact]
	public void PowerBarClimbsTurnsAndFalls() {
		Assert.EndsWith("bar none", Run("wait 0"));
		// The bar's bottom stays at y 100 while its height goes 30, 60, then 31 and 14 as it
		// falls.
		Assert.EndsWith("bar 20,70 20x30", Run("wait 1"));
		Assert.EndsWith("bar 20,40 20x60", Run("wait 1"));
		Assert.EndsWith("bar 20,69 20x31", Run("wait 1"));
		Assert.EndsWith("bar 20,86 20x14", Run("wait 1.5"));
	}

	[Fact]
	public void PowerBarStandsStillWhileABallIsOut() {
		Assert.EndsWith("bar 20,69 20x31", Run("wait 1", "hold space 0.02", "wait 1"));
		// The bar holds at 31 while the ball is out. Once the ball hits laneEnd it climbs again,
		// to 46 in half a second.
		Assert.EndsWith("bar 20,54 20x46", Run("hit top(Clone) laneEnd", "wait 0.5"));
	}

	[Fact]
	public void SpaceThrowsOneBallFromTheAimWithTheBarsForce() {
		Assert.Contains("ball 0.10 3.20 -180.60", Run("wait 1", "hold space 0.02"));
		Assert.Contains("ball 0.10 3.20 -100.40", Run("hold space 0.5"));
		Assert.Equal(1, getir.GetShot());
	}

	[Fact]
	public void OnlyAnUpwardSwipeOver100PixelsThrowsAndItPushesTheBallItsWay() {
		Assert.Contains("ball none", Run("swipe 100 300 100 100", "swipe 100 100 100 190"));
		Assert.Contains("ball 0.10 3.20 -180.60", Run("swipe 150 100 140 300"));
		Assert.Contains("ball -0.40 3.20", Run("wait 0.5"));
	}

	[Fact]
	public void CameraFollowsTheBallAtItsStartOffsetUntilPastZMinus50() {
		// The camera stays 49.4 behind the ball, the same gap as -230 to -180.6, since -84.36 -
		// 49.4 = -133.76. Once the ball is past z -50 the camera stops.
		Assert.Contains("camera 0.00 10.00 -133.76 | ball 0.10 3.20 -84.36", Run("wait 1", "hold space 0.02", "wait 0.6"));
		Assert.Contains("camera 0.00 10.00 -47.14 | ball 0.10 3.20 11.88", Run("wait 0.6"));
		Assert.Contains("camera 0.00 10.00 -47.14 | ball 0.10 3.20 43.96", Run("wait 0.2"));
	}

	[Fact]
	public void TheBallScoresEachPinOnceAndThePinLeavesTwoSecondsLater() {
		Run("hold space 0.02", "hit top(Clone) lavuk3", "hit top(Clone) lavuk3", "hit top(Clone) kamera");
		// Repeat hits on one pin and a hit on the camera add nothing, so only "1" is logged.
		Assert.Equal("1" + Environment.NewLine, log.ToString());
		// 99 frames make 1.98 s, and the pin goes on the 100th frame, at 2 s.
		Assert.Contains("pins 10", Run("wait 1.98"));
		Assert.Contains("pins 9", Run("wait 0.02"));
	}

	[Fact]
	public void LaneEndReturnsTheFirstBallThenReplacesTheRack() {
		Run("hold d 0.5", "hold space 0.02", "hit top(Clone) lavuk1", "wait 2");
		Assert.StartsWith("aim 0.10 | camera 0.00 10.00 -230.00 | ball none | pins 9 | board 1", Run("hit top(Clone) laneEnd"));
		Assert.EndsWith("2. top hazır!" + Environment.NewLine, log.ToString());
		Run("hold a 0.5", "hold space 0.02", "hit top(Clone) lavuk2");
		Assert.Contains("ball -1.40", Run("hit lavuk3 laneEnd"));
		Assert.StartsWith("aim 0.10 | camera 0.00 10.00 -230.00 | ball none | pins 10 | board 2", Run("hit top(Clone) laneEnd"));
		Run("hold space 0.02", "hit top(Clone) lavuk1");
		Assert.Equal(3, getir.GetScore());
	}

	[Fact]
	public void AllTenPinsDownWithNoBallOutBringsANewRack() {
		Run("hold space 0.02");
		for (int n = 1; n <= 10; n++) Run("hit top(Clone) lavuk" + n);
		Assert.Contains("pins 10", Run("hit top(Clone) laneEnd", "hit lavuk1 laneEnd", "wait 2", "hit lavuk2 laneEnd"));
		Run("hold space 0.02", "hit top(Clone) lavuk1");
		Assert.Equal(11, getir.GetScore());
	}

	[Fact]
	public void UnknownCommandsAndNamesAreSaid() {
		Assert.Equal("unknown command: jump 1", Run("jump 1"));
		Assert.Equal("unknown command: hold x 1", Run("hold x 1"));
		Assert.Equal("no object named top(Clone)", Run("hit top(Clone) laneEnd"));
	}
}
