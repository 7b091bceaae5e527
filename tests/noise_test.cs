/*
 * Samples Noise 200 times, requiring each value within 0 to 0.5 and each step at most 0.05.
 */
using Xunit;

public class noise_test {
	[Fact]
	public void noise_stays_in_range_and_changes_smoothly() {
		var n = new Noise(1f);
		float first = n._Update(), last = first, moved = 0;
		for (int i = 0; i < 200; i++) {
			float v = n._Update();
			Assert.InRange(v, 0f, 0.5f);
			Assert.InRange(v - last, -0.05f, 0.05f);
			moved = System.Math.Max(moved, System.Math.Abs(v - first));
			last = v;
		}
		// Requires some sample to lie more than 0.01 from the first, so a constant output fails.
		Assert.True(moved > 0.01f);
	}
}
