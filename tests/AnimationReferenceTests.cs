/*
 * Checks AnimationReference sampling in both formats. The old format negates X position and the Y
 * and Z Euler angles, while the new format keeps X position and reads rotation from the qRot
 * curves. Length and Exists follow pos_x, and the normalized getters scale their argument by that
 * length.
 */
using GalsaNia.Unity.AnimationSystem;
using UnityEngine;
using Xunit;

public class AnimationReferenceTests
{
    /// <summary>
    /// Builds a curve from flat time,value pairs: Curve(0, 0, 2, 1) gives a key at 0 s with value 0
    /// and one at 2 s with value 1, and integer division drops an odd trailing value.
    /// </summary>
    static AnimationCurve Curve(params float[] timesAndValues)
    {
        var keys = new Keyframe[timesAndValues.Length / 2];
        for (int i = 0; i < keys.Length; i++)
            keys[i] = new Keyframe(timesAndValues[2 * i], timesAndValues[2 * i + 1]);
        return new AnimationCurve(keys);
    }

    /// <summary>
    /// Compares the components to 4 decimal places, since the Euler conversion leaves float
    /// rounding that exact equality would reject.
    /// </summary>
    static void AssertRotation(Quaternion expected, Quaternion actual)
    {
        Assert.Equal(expected.x, actual.x, 4);
        Assert.Equal(expected.y, actual.y, 4);
        Assert.Equal(expected.z, actual.z, 4);
        Assert.Equal(expected.w, actual.w, 4);
    }

    [Fact]
    public void OldFormatNegatesXPositionAndNewFormatKeepsIt()
    {
        var reference = new AnimationReference { pos_x = Curve(1, 3), pos_y = Curve(1, 4), pos_z = Curve(1, 5) };
        Vector3 old = reference.GetReferencePosition(1);
        // Only X flips sign in the old format: 3 becomes -3, while 4 and 5 pass through.
        Assert.Equal((-3f, 4f, 5f), (old.x, old.y, old.z));

        reference.newFormat = true;
        Assert.Equal(3f, reference.GetReferencePosition(1).x);
    }

    [Fact]
    public void LengthAndExistsFollowPosX()
    {
        // With no pos_x, Length is 0 and Exists is false even though pos_y spans 5 s.
        var empty = new AnimationReference { pos_y = Curve(0, 0, 5, 1) };
        Assert.Equal(0f, empty.Length);
        Assert.False(empty.Exists);

        var reference = new AnimationReference { pos_x = Curve(0, 0, 2, 1), pos_y = Curve(0, 0, 5, 1) };
        Assert.Equal(2f, reference.Length);
        Assert.True(reference.Exists);
    }

    [Fact]
    public void NormalizedTimeSamplesAtThatFractionOfLength()
    {
        var reference = new AnimationReference { newFormat = true, pos_x = Curve(0, 0, 1, 7, 2, 9), qRot_w = Curve(0, 0, 1, 0.5f, 2, 1) };
        // Length is 2, so 0.5 samples at 1 s, where pos_x is 7 and qRot_w is 0.5.
        Assert.Equal(7f, reference.GetNormalizedReferencePosition(0.5f).x);
        Assert.Equal(0.5f, reference.GetNormalizedReferenceRotation(0.5f).w);
    }

    [Fact]
    public void OldFormatKeepsXAngleAndNegatesYAndZWhileNewFormatReturnsQRot()
    {
        AssertRotation(Quaternion.Euler(30, 0, 0), new AnimationReference { rot_x = Curve(1, 30) }.GetReferenceRotation(1));
        AssertRotation(Quaternion.Euler(0, -40, 0), new AnimationReference { rot_y = Curve(1, 40) }.GetReferenceRotation(1));
        AssertRotation(Quaternion.Euler(0, 0, -50), new AnimationReference { rot_z = Curve(1, 50) }.GetReferenceRotation(1));

        // rot_x is set too, to show that the new format ignores the Euler curves and returns the
        // qRot values unchanged.
        var reference = new AnimationReference { newFormat = true, rot_x = Curve(1, 30),
            qRot_x = Curve(1, 0.1f), qRot_y = Curve(1, 0.2f), qRot_z = Curve(1, 0.3f), qRot_w = Curve(1, 0.4f) };
        Quaternion q = reference.GetReferenceRotation(1);
        Assert.Equal((0.1f, 0.2f, 0.3f, 0.4f), (q.x, q.y, q.z, q.w));
    }
}
